/*
 * Sets up a desert scene for one of ten levels: Start reads the nivel_parcial preference and calls
 * the matching scenario method. Odd levels get a clear sky with the two point lights at ranges 300
 * and 400. Even levels spawn rain, thunder and lightning prefabs and shrink both ranges to 20.
 * Each pair of levels shares one ground texture, from desierto_1 for levels 1 and 2 up to
 * desierto_5 for levels 9 and 10. Every scenario also stores is_lluvia, as 1 for the rainy cases
 * and 0 otherwise.
 */
using UnityEngine;

public class DesiertoNiveles : MonoBehaviour {

    /// <summary>
    /// These point lights change range between clear and rainy scenarios, and that range is their
    /// only setting changed here.
    /// </summary>
    public GameObject PuntoLuz1;
    public GameObject PuntoLuz2;
    /// <summary>
    /// Skybox materials are assigned per scenario through RenderSettings, and levels can share one:
    /// levels 2 and 6 both use cielo6.
    /// </summary>
    public Material cielo1;
    public Material cielo2;
    public Material cielo3;
    public Material cielo4;
    public Material cielo5;
    public Material cielo6;
    public Material cielo7;
    public Material cielo8;
    public Material cielo9;
    public Material cielo10;


    /// <summary>
    /// The ground object, whose renderer texture is swapped to the level's desierto texture.
    /// </summary>
    public GameObject fondo_plano;
    /// <summary>
    /// The rain prefab, spawned at pos_lluvia in every even-numbered level together with trueno and
    /// relampago at their own transforms.
    /// </summary>
    public GameObject lluvia;
    public Transform pos_lluvia;

    public GameObject trueno;
    public GameObject relampago;
    public Transform pos_relampago;
    public Transform pos_trueno;

    public Texture2D desierto_1;
    public Texture2D desierto_2;
    public Texture2D desierto_3;
    public Texture2D desierto_4;
    public Texture2D desierto_5;

    /// <summary>
    /// Placement transforms: arbol1 goes to marca11 in level 1, and arbol3 goes to marca5 in level
    /// 3.
    /// </summary>
    public Transform marca1;
    public Transform marca2;
    public Transform marca3;
    public Transform marca4;
    public Transform marca5;
    public Transform marca6;
    public Transform marca7;
    public Transform marca8;
    public Transform marca9;
    public Transform marca10;
    public Transform marca11;
    public Transform marca12;

    public GameObject arbol1;
    public GameObject arbol2;
    public GameObject arbol3;

    /// <summary>
    /// Although this field is public, Start overwrites any inspector value with the stored level
    /// number.
    /// </summary>
    public int nivel;

    // Use this for initialization
    void Start () {

         // GetInt returns 0 when nivel_parcial has never been stored, and 0 matches no case below.
         nivel = PlayerPrefs.GetInt("nivel_parcial");
	
        // There is no default branch, so any value outside 1 to 10 leaves the scene as authored
        // and the stored is_lluvia unchanged.
        switch (nivel)
        {

                 //nivel 1
            case 1:DefinirEscenario1();
                break;

                //nivel 2
            case 2: DefinirEscenario2();
                break;

                //nivel 3
            case 3: DefinirEscenario3();
                break;

                //nivel 4
            case 4: DefinirEscenario4();
                break;

                //nivel 5
            case 5: DefinirEscenario5();
                break;

                //nivel 6
            case 6: DefinirEscenario6();
                break;

                //nivel 7
            case 7: DefinirEscenario7();
                break;

                //nivel 8
            case 8: DefinirEscenario8();
                break;

                //nivel 9

            case 9: DefinirEscenario9();
                break;

                //nivel 10
            case 10:DefinirEscenario10();
                break;

        }
	
	}

	

	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Level 1: a clear sky with cielo1, the desierto_1 ground and a tree.
    /// </summary>
    void DefinirEscenario1()
    {
        // Renderer.material gives this renderer its own material instance, so the texture change
        // does not alter the shared material asset.
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_1;
        // RenderSettings.skybox is scene-wide, so this assignment sets the sky for the whole
        // level.
        RenderSettings.skybox = cielo1;
        PuntoLuz1.GetComponent<Light>().range = 300;
        PuntoLuz2.GetComponent<Light>().range = 400;

        // Only levels 1 and 3 place a tree.
        Instantiate(arbol1,marca11.position,marca11.rotation);
                
        // The 0 is written explicitly because preferences persist; without it, a 1 left by an
        // earlier rainy level would stay stored.
        PlayerPrefs.SetInt("is_lluvia", 0);
    }

    /// <summary>
    /// Level 2: a rainy version of level 1's ground under cielo6.
    /// </summary>
    void DefinirEscenario2()
    {
        RenderSettings.skybox = cielo6;
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_1;
      
        

        // Each Instantiate creates a new object, and Start runs once per component, so one
        // DesiertoNiveles spawns a single set of weather effects.
        Instantiate(lluvia, pos_lluvia.position, pos_lluvia.rotation);
        Instantiate(trueno, pos_trueno.position, pos_trueno.rotation);
        Instantiate(relampago, pos_relampago.position, pos_relampago.rotation);  
        // A range of 20 instead of 300 and 400 shrinks the area each light reaches during the
        // storm.
        PuntoLuz1.GetComponent<Light>().range = 20;
        PuntoLuz2.GetComponent<Light>().range = 20;
        PlayerPrefs.SetInt("is_lluvia", 1);
    }


    /// <summary>
    /// Level 3: a clear sky with cielo2 over desierto_2.
    /// </summary>
    void DefinirEscenario3()
    {
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_2;
        RenderSettings.skybox = cielo2;
        PuntoLuz1.GetComponent<Light>().range = 300;
        PuntoLuz2.GetComponent<Light>().range = 400;

        // arbol3 is placed at marca5's position and rotation.
        Instantiate(arbol3, marca5.position, marca5.rotation);
        PlayerPrefs.SetInt("is_lluvia", 0);
    }

    /// <summary>
    /// Level 4: a storm over desierto_2 with cielo9.
    /// </summary>
    void DefinirEscenario4()
    {

        RenderSettings.skybox = cielo9;
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_2;
        Instantiate(lluvia, pos_lluvia.position, pos_lluvia.rotation);
        Instantiate(trueno, pos_trueno.position, pos_trueno.rotation);
        Instantiate(relampago, pos_relampago.position, pos_relampago.rotation);  
        PuntoLuz1.GetComponent<Light>().range = 20;
        PuntoLuz2.GetComponent<Light>().range = 20;
        PlayerPrefs.SetInt("is_lluvia", 1);

    }


    /// <summary>
    /// Level 5: a clear sky with cielo3 on desierto_3, with no tree.
    /// </summary>
    void DefinirEscenario5()
    {
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_3;
        RenderSettings.skybox = cielo3;
        PuntoLuz1.GetComponent<Light>().range = 300;
        PuntoLuz2.GetComponent<Light>().range = 400;
        PlayerPrefs.SetInt("is_lluvia", 0);
    }

    /// <summary>
    /// Level 6: a storm over desierto_3 that reuses level 2's cielo6.
    /// </summary>
    void DefinirEscenario6()
    {
        RenderSettings.skybox = cielo6;
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_3;
        Instantiate(lluvia, pos_lluvia.position, pos_lluvia.rotation);
        Instantiate(trueno, pos_trueno.position, pos_trueno.rotation);
        Instantiate(relampago, pos_relampago.position, pos_relampago.rotation);  
        PuntoLuz1.GetComponent<Light>().range = 20;
        PuntoLuz2.GetComponent<Light>().range = 20;
        PlayerPrefs.SetInt("is_lluvia", 1);

    }


    /// <summary>
    /// Level 7: clear, with cielo4 on desierto_4.
    /// </summary>
    void DefinirEscenario7()
    {
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_4;
        RenderSettings.skybox = cielo4;
        PuntoLuz1.GetComponent<Light>().range = 300;
        PuntoLuz2.GetComponent<Light>().range = 400;
        PlayerPrefs.SetInt("is_lluvia", 0);
    }

    /// <summary>
    /// Level 8: a storm with cielo10 on desierto_4.
    /// </summary>
    void DefinirEscenario8()
    {
        RenderSettings.skybox = cielo10;
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_4;
        Instantiate(lluvia, pos_lluvia.position, pos_lluvia.rotation);
        Instantiate(trueno, pos_trueno.position, pos_trueno.rotation);
        Instantiate(relampago, pos_relampago.position, pos_relampago.rotation);  
        PuntoLuz1.GetComponent<Light>().range = 20;
        PuntoLuz2.GetComponent<Light>().range = 20;
        PlayerPrefs.SetInt("is_lluvia", 1);

    }


    /// <summary>
    /// Level 9: clear, with cielo5 on desierto_5.
    /// </summary>
    void DefinirEscenario9()
    {
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_5;
        RenderSettings.skybox = cielo5;
        PuntoLuz1.GetComponent<Light>().range = 300;
        PuntoLuz2.GetComponent<Light>().range = 400;
        PlayerPrefs.SetInt("is_lluvia", 0);
    }

    /// <summary>
    /// Level 10: a storm with cielo8 on desierto_5, the last case Start dispatches.
    /// </summary>
    void DefinirEscenario10()
    {
        RenderSettings.skybox = cielo8;
        fondo_plano.GetComponent<Renderer>().material.mainTexture = desierto_5;
        Instantiate(lluvia, pos_lluvia.position, pos_lluvia.rotation);
        Instantiate(trueno, pos_trueno.position, pos_trueno.rotation);
        Instantiate(relampago, pos_relampago.position, pos_relampago.rotation);  
        PuntoLuz1.GetComponent<Light>().range = 20;
        PuntoLuz2.GetComponent<Light>().range = 20;
        PlayerPrefs.SetInt("is_lluvia", 1);
        
    }
}
