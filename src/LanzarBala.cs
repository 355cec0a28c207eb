/*
 * Fires the player's weapon from touch or mouse input. Start picks the shot sound from the saved
 * weapon type and sizes a fire button in the bottom-right corner. Update sends input to Disparar,
 * and Sensibilidad tests each touch against that button. Disparar spends one round through the
 * player's Mira component, then spawns a short-lived flash and a bullet at PosicionRafaga.
 */
using System.Collections;
using UnityEngine;

public class LanzarBala : MonoBehaviour 
{
	public float volumen=0.1f;

	//Tipos de Sonido de las pistolas y otras armas
	AudioClip sonido;
	public AudioClip disparo1,disparo2,disparo3,disparo4,
	disparo5,disparo6,disparo7,disparo8,disparo9,disparo10;

	public Transform PosicionRafaga;
	Transform transform;
	
	//Variables btnDisparar
	public Texture2D btnDisparar,btnDisparar_hover;
	
	//Bala de gun
	public Rigidbody mibala;
	
	public GameObject mirafaga;
	
	int velocidad=70;
	
	ArrayList ValoresRotacion;
	
	float angulo,btnDisparar_x,btnDisparar_y,btnDisparar_width,btnDisparar_height;
	
	float vel=1.0f;
	
	// Mousw control
	bool IsMouse;
	Vector3 temp;
	
	// Touch
	float xi, yi;
	
//==========================START============================	
void Start()
{	


	//=================SONIDOS==================
	int arma=PlayerPrefs.GetInt("tipo_arma");
	// A saved weapon type outside 1 to 10 leaves sonido unset, and Disparar then plays no sound.
	switch(arma)
	{
	
		case 1:
			sonido = disparo1;
		break;
		case 2:
			sonido = disparo2;
		break;
		case 3:
			sonido = disparo3;
		break;
		case 4:
			sonido = disparo4;
		break;
		case 5:
			sonido = disparo5;
		break;

		case 6:
			sonido = disparo6;
		break;
		case 7:
			sonido = disparo7;
		break;
		case 8:
			sonido = disparo8;
		break;
		case 9:
			sonido = disparo9;
		break;
		case 10:
			sonido = disparo10;
		break;

	}

		//=============Control en el android
		float HWratio = (float)btnDisparar.height / btnDisparar.width;
		
		// The button is a fifth of the screen width and keeps the texture's aspect ratio. For
		// example, on a 1280x720 screen with a 200x100 texture it is 256x128, placed at x 1024, y
		// 592. The width product is divided as an integer before it becomes a float.
		btnDisparar_width = Screen.width * 20 / 100;
		btnDisparar_height = btnDisparar_width * HWratio;
		
		btnDisparar_x = Screen.width - btnDisparar_width;
		btnDisparar_y = Screen.height - btnDisparar_height;
		
		


	transform = GetComponent<Transform>();

	//valores Para la rotacion entre los 3 eventos 235 415 100
	ValoresRotacion = new ArrayList();
	ValoresRotacion.Add(235);
	ValoresRotacion.Add(415);
	ValoresRotacion.Add(100);

}


void Disparar()
{
	// Ammo is kept on the object tagged "jugador", and nothing in this method runs when it is
	// zero.
	Mira other =GameObject.FindGameObjectWithTag ("jugador").GetComponent <Mira>();
	int numero_balas = other.numero_balas;

	if(numero_balas > 0)
	{

		other.SendMessage("DisminuirBalas");


		if((PlayerPrefs.GetFloat("sonido")==1)
		   && sonido)

		{
		AudioSource.PlayClipAtPoint(sonido,transform.position,volumen);
	}


	transform.Rotate(0,0,angulo);
	
	
	//Instanciar Bala
	GameObject clone;
	clone=Instantiate(mirafaga,PosicionRafaga.transform.position, PosicionRafaga.transform.rotation);
	
	Rigidbody instantiatedProjectile = Instantiate(mibala, PosicionRafaga.position, PosicionRafaga.rotation);

	// The bullet moves at velocidad (70) along this object's forward axis.
	instantiatedProjectile.GetComponent<Rigidbody>().velocity = transform.TransformDirection(Vector3.forward * velocidad);
	
	clone.transform.Rotate(-15,0,0);
	// The flash is removed after 0.3 s and the bullet after 0.9 s.
	Destroy(clone, 0.3f);
	
	
	Destroy(instantiatedProjectile.gameObject, 0.9f);
	
	}
}


//=====UPDATE =================
void Update () 
{

		// Mobile Touch Control 
		foreach (var touch in Input.touches)
		{

			// Only the first frame of a touch counts, so holding a finger down fires once.
			if (touch.phase == TouchPhase.Began)
			{
				if (Sensibilidad(touch.position.x, touch.position.y) == 1)
				{
				print ("Hola mundo");
					Disparar();


				}
				else
				{
				xi = touch.position.x;
				yi = touch.position.y;
			}
			}
		
	}

		
		// Cambiar de control de  mouse a boton para android	
		//Boton control sensibilidad 
		if (Input.GetKeyDown(KeyCode.Q))
		{
			// Q turns mouse firing on and off, and it starts off.
			if (IsMouse)
			{
				IsMouse=false;
			}
			else
			{
				IsMouse=true;
			}
		}
		
		
		if (IsMouse && Input.GetButtonDown("Fire1"))
		{
			Disparar();
		}

}
	
int Sensibilidad(float _x , float _y)
{
	// Touch y counts from the bottom of the screen, but the button rectangle was laid out from the
	// top, so y is flipped before the bounds test.
	float _iy = Screen.height - _y;
	int _state=0;

	if(_x >btnDisparar_x && _x < btnDisparar_x+btnDisparar_width 
	   && _iy > btnDisparar_y && _iy < btnDisparar_y+btnDisparar_height)
	{
		_state = 1;

	}

	return _state;
}
	
	
}// END
