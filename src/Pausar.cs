using UnityEngine;

public class Pausar : MonoBehaviour {
	
	
	private bool pauseEnabled;
	private bool IsTerminado;
	
	public Texture2D fondo;
	public Texture2D btnSonido;
	public Texture2D btnSonido_h;
	public Texture2D btnSonido2;
	public Texture2D btnSonido2_h;
	public Texture2D btnVolver;
	public Texture2D btnVolver_h;
	public Texture2D btnSalir;
	public Texture2D btnSalir_h;
	public Texture2D fondoTutorial1;
	public Texture2D fondoTutorial2;
	private bool IsTutorial;
	private int count_tutor=1;
	public Font fuente;
	public Font fuente_otra;
	
	private GUIStyle textMarcador;
	private GUIStyle textMarcador_h;
	private int tamaño_textMarcador;
	
	private GUIStyle texto_sonido;
	private GUIStyle texto_volver;
	private GUIStyle texto_salir;
	
	private float px_fondo;
	private float py_fondo;
	private float w_fondo;
	private float h_fondo;
	
	private float px_sonido;
	private float py_sonido;
	private float w_sonido;
	private float h_sonido;
	
	private float px_volver;
	private float py_volver;
	private float w_volver;
	private float h_volver;
	
	private float px_salir;
	private float py_salir;
	private float w_salir;
	private float h_salir;
	
	private Texture2D botonSonido;
	private Texture2D botonVolver;
	private Texture2D botonSalir;
	
	public Texture2D textura_opaco;
	
	public GUIStyle texto_tutorial1;
	private int tamaño_texto_tutorial;
	public GUIStyle texto_tutorial2;
	private int tamaño_texto_tutorial2;
	
	void Start () 
	{
		
		// PlayerPrefs.GetFloat returns 0 for a missing key, so sound starts paused until "sonido"
		// has been saved as 1.
		if(PlayerPrefs.GetFloat("sonido")!=1)
		{
			AudioSource audio1 = GetComponent<AudioSource>();
			audio1.Pause();
			if(PlayerPrefs.GetInt("is_lluvia")==1)
			{
				// Needs an object tagged "lluvia" with an AudioSource whenever "is_lluvia" is 1.
				AudioSource audio2 = GameObject.FindGameObjectWithTag("lluvia").GetComponent<AudioSource>();
				audio2.Pause();
			}
		}
		botonSalir = btnSalir;
		if(PlayerPrefs.GetFloat("sonido")==1)
		{
			botonSonido = btnSonido;
		}
		else
		{
			botonSonido = btnSonido2;
		}
		botonVolver = btnVolver;
		
		pauseEnabled = false;
		// Time.timeScale is global and survives scene loads, so it is reset here in case the game
		// was paused when it left a scene.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Cursor.visible = false;
		
		
		//definiciones de posicionamiento de la imagen del fondo
		float proporcion = (float)fondo.width / (float)fondo.height;
		// This is integer arithmetic and is truncated before the float store. For example,
		// 1366*40/100 gives 546.
		w_fondo = Screen.width*40/100;
		h_fondo = w_fondo/proporcion;
		px_fondo = (Screen.width-w_fondo)/2f;
		py_fondo = (Screen.height-h_fondo)/2f;
		
		//definiciones de posicionamiento de la imagen del sonido
		proporcion = (float)btnSonido.width / (float)btnSonido.height;
		w_sonido = w_fondo * 14f / 100f;
		h_sonido = w_sonido/proporcion;
		px_sonido = px_fondo + (w_fondo-w_sonido)/2f;
		// The buttons stack from top to bottom at 15% (volver), 40% (sonido) and 66% (salir) of
		// the panel height.
		py_sonido = py_fondo + h_fondo*0.4f;
		
		//definiciones de posicionamiento de la imagen del boton volver
		proporcion = (float)btnVolver.width / (float)btnVolver.height;
		w_volver = w_fondo * 15f / 100f;
		h_volver = w_volver/proporcion;
		px_volver = px_fondo + (w_fondo-w_volver)/2f;
		py_volver = py_fondo + h_fondo*0.15f;
		
		//definiciones de posicionamiento de la imagen del boton salir
		proporcion = (float)btnSalir.width / (float)btnSalir.height;
		w_salir = w_fondo * 7f / 100f;
		h_salir = w_salir/proporcion;
		px_salir = px_fondo + (w_fondo-w_salir)/2f;
		py_salir = py_fondo + h_fondo*0.66f;
		
		//definiciones de posicionamiento de los textos
		tamaño_textMarcador = (int)(h_fondo*0.05f);
		textMarcador = new GUIStyle ();
		textMarcador.normal.textColor = Color.white;
		textMarcador.alignment = TextAnchor.UpperCenter;
		textMarcador.font = fuente;
		textMarcador.fontSize = tamaño_textMarcador; 
		textMarcador_h = new GUIStyle ();
		textMarcador_h.normal.textColor = Color.yellow;
		textMarcador_h.alignment = TextAnchor.UpperCenter;
		textMarcador_h.font = fuente;
		textMarcador_h.fontSize = tamaño_textMarcador;
		
		// All three share one style instance. Highlighting swaps the reference instead of changing
		// the style, so the shared instance is never mutated.
		texto_sonido = textMarcador;
		texto_volver = textMarcador;
		texto_salir = textMarcador;
		
		
		//definiciones para el tutorial
		tamaño_texto_tutorial = (int)(h_fondo*0.08f);
		texto_tutorial1 = new GUIStyle ();
		texto_tutorial1.normal.textColor = Color.white;
		texto_tutorial1.alignment = TextAnchor.UpperCenter;
		texto_tutorial1.font = fuente_otra;
		texto_tutorial1.fontSize = tamaño_texto_tutorial;
		
		tamaño_texto_tutorial2 = (int)(h_fondo*0.15f);
		texto_tutorial2 = new GUIStyle ();
		texto_tutorial2.normal.textColor = Color.white;
		texto_tutorial2.alignment = TextAnchor.UpperCenter;
		texto_tutorial2.font = fuente_otra;
		texto_tutorial2.fontSize = tamaño_texto_tutorial2;
		
		
		// GetInt returns 0 for a missing key, so the tutorial shows until "mostrar_tutorial" is
		// saved as non-zero.
		int mostrar_tutorial = PlayerPrefs.GetInt("mostrar_tutorial");
		if(mostrar_tutorial==0)
		{
			IsTutorial=true;
		}
	}
	
	/// <summary>
	/// Once set, EventoPausar ignores every pause or resume request, and nothing shown clears the
	/// flag. It ignores them as well while the tutorial shows.
	/// </summary>
	void Terminado()
	{
		IsTerminado=true;
	}
	
	//funcion para pausar o despausar el juego
	public void EventoPausar()
	{
		if(IsTerminado==false && IsTutorial==false)
		{
			if(pauseEnabled==true)
			{
				pauseEnabled = false;
				Time.timeScale = 1;
				AudioListener.volume = 1;
				Cursor.visible = false;
				GameObject.FindWithTag("jugador").GetComponent("Mira").SendMessage("Pausar");
			}
			else if(pauseEnabled==false)
			{
				pauseEnabled = true;
				Time.timeScale = 0;
				Cursor.visible = true;
				GameObject.FindWithTag("jugador").GetComponent("Mira").SendMessage("Pausar");
			}
		}
	}
	
	//da por terminado el tutorial
	public void CerrarTutorial()
	{
		// pauseEnabled stays true after this, so the pause menu shows once the tutorial closes,
		// and Mira, which took the tap that closed it, pauses with it.
		IsTutorial=false;
		GameObject.FindWithTag("jugador").GetComponent("Mira").SendMessage("Pausar");
	}
	
	void Update ()
	{
		// Runs every frame while the tutorial is open, keeping the game frozen behind the overlay.
		// Mira is not paused, as its pause button closes the tutorial.
		if(IsTutorial == true)
		{
			pauseEnabled = true;
			Time.timeScale = 0;
			Cursor.visible = true;
		}
		if(IsTutorial==true)
		{
			// count_tutor cycles through 0..100. Update still runs at timeScale 0, so the cycle is
			// driven by frames, not game time.
			if(count_tutor>=100)
			{
				count_tutor=0;
			}
			else
			{
				count_tutor++;
			}
		}
		
		
		//capturar el click de escape para pausar el juego
		if(Input.GetKeyDown("escape"))
		{
			EventoPausar();
		}
		
		//dentro del pausar:
		if(pauseEnabled==true)
		{
			//evento de eleccion de los botones
			foreach (Touch touch in Input.touches) 
			{
				if (touch.phase == TouchPhase.Began) 
				{
					//definiciones del resplandor del boton presionado
					int marcador = Sensibilidad(touch.position.x, touch.position.y);
					if(marcador==1)
					{
						texto_sonido=textMarcador_h;
						if(PlayerPrefs.GetFloat("sonido")==1)
						{
							botonSonido=btnSonido_h;
							// Muting or unmuting saves the choice immediately, so it carries over
							// to the next Start.
							PlayerPrefs.SetFloat("sonido",0);
							AudioSource audio1 = GetComponent<AudioSource>();
							audio1.Pause();
							if(PlayerPrefs.GetInt("is_lluvia")==1)
							{
								AudioSource audio2 = GameObject.FindGameObjectWithTag("lluvia").GetComponent<AudioSource>();
								audio2.Pause();
							}
						}
						else
						{
							botonSonido=btnSonido2_h;
							PlayerPrefs.SetFloat("sonido",1);
							AudioSource audio1 = GetComponent<AudioSource>();
							audio1.Play();
							if(PlayerPrefs.GetInt("is_lluvia")==1)
							{
								AudioSource audio2 = GameObject.FindGameObjectWithTag("lluvia").GetComponent<AudioSource>();
								audio2.Play();
							}
						}
					}
					else if(marcador == 2)
					{
						if(pauseEnabled==true)
						{ 
							GameObject.FindWithTag("jugador").GetComponent("Mira").SendMessage("Pausar");
							pauseEnabled = false;
							Time.timeScale = 1;
							AudioListener.volume = 1;
							Cursor.visible = false;
						}
						else if(pauseEnabled==false)
						{
							GameObject.FindWithTag("jugador").GetComponent("Mira").SendMessage("Pausar");
							pauseEnabled = true;
							Time.timeScale = 0;
							Cursor.visible = true;
						}
					}
					else if(marcador==3) //boton: salir de la escena
					{
						
						texto_salir=textMarcador_h;
						botonSalir=btnSalir_h;
						// timeScale is not reset before loading, so the next scene must set it
						// itself.
						Application.LoadLevel("menu_principal");
					}
				}
				else if(touch.phase == TouchPhase.Ended)
				{
					//quitar el resplandor de los botones
					texto_sonido=textMarcador;
					texto_volver=textMarcador;
					texto_salir=textMarcador;
					botonSalir=btnSalir;
					// The normal sound icon is picked from the value just saved, so the icon
					// matches the new state.
					if(PlayerPrefs.GetFloat("sonido")==1)
					{
						botonSonido = btnSonido;
						
					}
					else
					{
						botonSonido=btnSonido2;
					}
					botonVolver=btnVolver;
				}
			}
		}
	}
	
	//Esta funcion le indica que boton fue el que se toco.
	private int Sensibilidad(float _x, float _y)
	{
		int marcador=0;
		// Touch y starts at the bottom of the screen and GUI y starts at the top, so y is flipped
		// before comparing with the GUI rects.
		float _y_invertido = Screen.height-_y;
		
		//conficional si se toco el boton sonido
		if(_x>(px_sonido-tamaño_textMarcador) && _x<(px_sonido+w_sonido+tamaño_textMarcador) && _y_invertido>py_sonido && _y_invertido<(py_sonido+h_sonido+tamaño_textMarcador))
		{
			marcador = 1;
			
		}
		//conficional si se toco el boton volver
		if(_x>(px_volver-tamaño_textMarcador) && _x<(px_volver+w_volver+tamaño_textMarcador) && _y_invertido>py_volver && _y_invertido<(py_volver+h_volver+tamaño_textMarcador))
		{
			marcador = 2;
		}
		//conficional si se toco el boton salir
		if(_x>(px_salir-tamaño_textMarcador) && _x<(px_salir+w_salir+tamaño_textMarcador) && _y_invertido>py_salir && _y_invertido<(py_salir+h_salir+tamaño_textMarcador))
		{
			marcador = 3;
		}
		return marcador;
	}
	
	//dibujar las imagenes:
	void OnGUI () 
	{
		
		if(pauseEnabled == true && IsTutorial == false)
		{
			//Dibujar el evento pausar
			//Dibujar la textura de oscuridad frente al juego
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),textura_opaco);
			//Dibujar imagen del fondo
			GUI.DrawTexture(new Rect(px_fondo,py_fondo,w_fondo,h_fondo),fondo);
			//Dibujar imagen de sonido
			GUI.DrawTexture(new Rect(px_sonido,py_sonido,w_sonido,h_sonido),botonSonido);
			//Dibujar imagen del boton volver
			GUI.DrawTexture(new Rect(px_volver,py_volver,w_volver,h_volver),botonVolver);
			//Dibujar imagen del boton salir
			GUI.DrawTexture(new Rect(px_salir,py_salir,w_salir,h_salir),botonSalir);
			//Dibujar el texto de volver
			GUI.Label(new Rect(px_fondo,py_fondo+h_fondo*0.28f,w_fondo,200),LanguageManager.GetText("key_continuar"),texto_volver);
			//Dibujar el texto de salir
			GUI.Label(new Rect(px_fondo,py_fondo+h_fondo*0.8f,w_fondo,200),LanguageManager.GetText("key_salirnivel"),texto_salir);
			//Dibujar el texto del sonido
			GUI.Label(new Rect(px_fondo,py_fondo+h_fondo*0.53f,w_fondo,200),LanguageManager.GetText("key_sonido"),texto_sonido);
		}
		
		if(IsTutorial == true)
		{
			// Counts 0, 20, 40, 60, 80 and 100 show the first image, so it flashes on 6 of every
			// 101 counts.
			if(count_tutor%20==0)
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fondoTutorial1);
			}
			else
			{
				GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fondoTutorial2);
			}
			GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.15f,Screen.width*0.4f,Screen.height*0.8f),LanguageManager.GetText("key_tuto1"),texto_tutorial1);
			GUI.Label(new Rect(Screen.width*0.38f,Screen.height*0.2f,Screen.width*0.4f,Screen.height*0.8f),LanguageManager.GetText("key_tuto2"),texto_tutorial2);
			GUI.Label(new Rect(Screen.width*0.35f,Screen.height*0.6f,Screen.width*0.4f,Screen.height*0.8f),LanguageManager.GetText("key_tuto3"),texto_tutorial1);
			GUI.Label(new Rect(Screen.width*0.35f,Screen.height*0.65f,Screen.width*0.4f,Screen.height*0.8f),LanguageManager.GetText("key_tuto4"),texto_tutorial2);
		}
	}
}
