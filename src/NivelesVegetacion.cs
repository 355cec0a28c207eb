using UnityEngine;

public class NivelesVegetacion : MonoBehaviour 
{
	public Material cielo1;
	public Material cielo2;
	public int nivel;
	
	void Start () 
	{
		// Only nivel values 1 and 2 have a case; any other value leaves the scene's own skybox.
		switch(nivel)
		{
		case 1:
			//definición para el nivel 1
			DefinicionNivel1();
			break;
		case 2:
			//defición para el nivel 2
			DefinicionNivel2();
			break;
		}
	}
	
	void DefinicionNivel1()
	{
		RenderSettings.skybox = cielo1;
	}
	void DefinicionNivel2()
	{
		RenderSettings.skybox = cielo2;
	}
}
