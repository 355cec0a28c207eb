/*
 * Handles a bullet hitting this bird. On a collision with an object tagged "bala" it may play a
 * sound and sends IncremetarNumLoro to the Mira component on the "jugador" object. It then spawns
 * a short-lived blood effect and sends the LanzarPatos component on "terreno" a MatarPato message
 * picked by this object's tag.
 */
using UnityEngine;

public class MatarLoro : MonoBehaviour
{
    public AudioClip sonido;
    public GameObject explosion;
    public GameObject sangre;

    public float volumen = 1.0f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    private void OnCollisionEnter(Collision colision)
    {

        if (colision.gameObject.tag == "pato")
        {
            print("colisiono con otro pato");
        }
        if (colision.gameObject.tag.Equals("bala"))
        {
            //reproducir el sonido de la explosion 
            if (PlayerPrefs.GetFloat("sonido") == 1 && sonido)
            {
                AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
            }
            // If no object carries the "jugador" tag, GetComponent runs on null and throws, ending
            // this handler before the blood and slot steps.
            Mira script = GameObject.FindGameObjectWithTag("jugador").GetComponent<Mira>();
            script.SendMessage("IncremetarNumLoro");
            GameObject sangreIns = Instantiate(sangre, transform.position, transform.rotation);
            // Destroying the copy after 0.9 seconds keeps each hit from leaving a blood object in
            // the scene.
            Destroy(sangreIns, 0.9f);
            LanzarPatos lanzador = GameObject.FindGameObjectWithTag("terreno").GetComponent<LanzarPatos>();
            if (tag.Equals("pato1"))
            {
                lanzador.SendMessage("MatarPato1");
            }
            else if (tag.Equals("pato2"))
            {
                lanzador.SendMessage("MatarPato2");
            }
            else if (tag.Equals("pato3"))
            {
                lanzador.SendMessage("MatarPato3");
            }
            else if (tag.Equals("pato4"))
            {
                lanzador.SendMessage("MatarPato4");
            }

        }
        print(colision.gameObject.tag);
    }

}
