/*
 * Shows the end-of-round results panel over the game. Start sizes the panel, back button, bird
 * icons, weapon images and text styles from the screen size and the textures' aspect ratios. Every
 * frame, Update copies the kill counts and elapsed time from the Mira component on the object
 * tagged "jugador". TerminarJuego pauses that component, sets Time.timeScale to 0 and sets both
 * pauseEnabled, which lets OnGUI draw the panel, and IsOver, which lets touches act. Update still
 * runs at a time scale of 0, so the panel keeps showing current values, and a touch that begins on
 * the back button adds one to "count_cofre" in PlayerPrefs and loads "menu_principal".
 */
using System;
using System.Collections;
using UnityEngine;

public class GameOver : MonoBehaviour {
	/// <summary>
	/// Cleared in Start and set by TerminarJuego; OnGUI draws nothing while it is false.
	/// </summary>
	private bool pauseEnabled;


	public Texture2D fondo1;
	public Texture2D ico_pato;
	public Texture2D ico_loro;
	public Texture2D ico_tordo;
	public Texture2D ico_fenix;

	public Font fuente;
	public Font fuente2;

	/// <summary>
	/// Bird icon sizes, set once in Start: each icon is 6% of the panel height tall, and its width
	/// keeps the texture's aspect ratio.
	/// </summary>
	private float px_pato;
	private float py_pato;
	private float w_pato;
	private float h_pato;

	private float px_loro;
	private float py_loro;
	private float w_loro;
	private float h_loro;

	private float px_tordo;
	private float py_tordo;
	private float w_tordo;
	private float h_tordo;

	private float px_fenix;
	private float py_fenix;
	private float w_fenix;
	private float h_fenix;

	public Texture2D arma1;
	public Texture2D arma2;
	public Texture2D arma3;
	public Texture2D arma4;
	public Texture2D arma5;
	public Texture2D arma6;
	public Texture2D arma7;
	public Texture2D arma8;
	public Texture2D arma9;
	public Texture2D arma10;

	/// <summary>
	/// Weapon image sizes: 10% of the panel width wide, with the height taken from the texture's
	/// aspect ratio.
	/// </summary>
	private float w_arm1;
	private float h_arm1;

	private float w_arm2;
	private float h_arm2;

	private float w_arm3;
	private float h_arm3;

	private float w_arm4;
	private float h_arm4;

	private float w_arm5;
	private float h_arm5;

	private float w_arm6;
	private float h_arm6;

	private float w_arm7;
	private float h_arm7;

	private float w_arm8;
	private float h_arm8;

	private float w_arm9;
	private float h_arm9;

	private float w_arm10;
	private float h_arm10;

	public Texture2D textura_opaco;
	public Texture2D boton;
	public Texture2D boton_h;

	/// <summary>
	/// Texture drawn for the back button: boton normally, and boton_h from the moment a touch hits
	/// the button until a touch ends.
	/// </summary>
	private Texture2D button_back;
	
	/// <summary>
	/// Panel and button rectangles in GUI coordinates, with the origin at the top left, computed
	/// once in Start.
	/// </summary>
	private float width_fondo;
	private float height_fondo;
	private float width_boton;
	private float height_boton;
	
	private float posx_fondo;
	private float posy_fondo;
	private float corx_boton;
	private float cory_boton;
	
	/// <summary>
	/// Set by TerminarJuego; until then Update ignores touches on the back button.
	/// </summary>
	private bool IsOver;

	private GUIStyle customGuiStyle;
	private GUIStyle textMarcador;
	private int tamaño_textMarcador;
	private GUIStyle textMarcador2;
	private int tamaño_textMarcador2;
	private GUIStyle textPuntos;
	private int tamaño_textPuntos;
	private GUIStyle textPuntos2;
	private int tamaño_textPuntos2;
	private GUIStyle textBack;
	private int tamaño_textBack;
	private GUIStyle textBack2;
	private int tamaño_textBack2;
	private GUIStyle texttit;
	private int tamaño_texttit;
	/// <summary>
	/// Copies of the Mira counts, refreshed every Update; total_puntos weighs them at 1, 3, 6 and
	/// 10 points.
	/// </summary>
	private int num_patos;
	private int num_loros;
	private int num_tordos;
	private int num_fenix;
	private int total_puntos;

	private float tiempo_actual;

	/// <summary>
	/// Bird types in the order each was first seen with a count above zero; OnGUI draws one row per
	/// entry, in this order. The IsPato to IsFenix flags keep each type to a single entry.
	/// </summary>
	private ArrayList ListaTipos = new ArrayList();

	private bool IsPato;
	private bool IsLoro;
	private bool IsTordo;
	private bool IsFenix;

	/// <summary>
	/// m is the equal vertical gap between rows and above and below them, recomputed in Update; a
	/// is the rows' left edge, and b and d are the top and bottom of the list area.
	/// </summary>
	private float m;
	private float a;
	private float b;
	private float d;

	/// <summary>
	/// Weapon number read from PlayerPrefs in Start; GetInt gives 0 when the key is absent, and
	/// only the values 1 to 10 draw an image.
	/// </summary>
	private int tipo_arma;

	// Title key of the results screen; GameWin sets the win title before it ends the round.
	public string titulo = "key_perdiste";

	/// <summary>
	/// Example at 1920x1080 with a 1000x600 background: the panel is 1344 wide (70%) and 806.4
	/// tall, placed at (288, 136.8). A 400x100 button texture then gives a 336x84 button at
	/// (1316.16, 636.768). Time scale and volume are reset to 1 here.
	/// </summary>
	void Start () {
	
		tipo_arma = PlayerPrefs.GetInt("tipo_arma");

		button_back = boton;
		pauseEnabled = false;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Cursor.visible = false;
		float proporcion = (float)fondo1.width / (float)fondo1.height;

		width_fondo = (Screen.width*70)/100;
		height_fondo = width_fondo / proporcion;

		posx_fondo = (Screen.width - width_fondo)/2;
		posy_fondo = (Screen.height - height_fondo)/2;
		
		float prop_boton = (float)boton.width / (float)boton.height;
		width_boton = (width_fondo*25)/100;
		height_boton = width_boton / prop_boton;
		
		corx_boton = posx_fondo+((width_fondo*76.5f)/100);
		cory_boton = posy_fondo+((height_fondo*62)/100);

		prop_boton = (float)ico_pato.width / (float)ico_pato.height;
		h_pato = (height_fondo*6)/100;
		w_pato = h_pato*prop_boton;
		prop_boton = (float)ico_loro.width / (float)ico_loro.height;
		h_loro = (height_fondo*6)/100;
		w_loro = h_loro*prop_boton;
		prop_boton = (float)ico_tordo.width / (float)ico_tordo.height;
		h_tordo = (height_fondo*6)/100;
		w_tordo = h_tordo*prop_boton;
		prop_boton = (float)ico_fenix.width / (float)ico_fenix.height;
		h_fenix = (height_fondo*6)/100;
		w_fenix = h_fenix*prop_boton;

		prop_boton = (float)arma1.width / (float)arma1.height;
		w_arm1 = (width_fondo*10)/100;
		h_arm1 = w_arm1 / prop_boton;

		prop_boton = (float)arma2.width / (float)arma2.height;
		w_arm2 = (width_fondo*10)/100;
		h_arm2 = w_arm2 / prop_boton;

		prop_boton = (float)arma3.width / (float)arma3.height;
		w_arm3 = (width_fondo*10)/100;
		h_arm3 = w_arm3 / prop_boton;

		prop_boton = (float)arma4.width / (float)arma4.height;
		w_arm4 = (width_fondo*10)/100;
		h_arm4 = w_arm4 / prop_boton;

		prop_boton = (float)arma5.width / (float)arma5.height;
		w_arm5 = (width_fondo*10)/100;
		h_arm5 = w_arm5 / prop_boton;

		prop_boton = (float)arma6.width / (float)arma6.height;
		w_arm6 = (width_fondo*10)/100;
		h_arm6 = w_arm6 / prop_boton;

		prop_boton = (float)arma6.width / (float)arma6.height;
		w_arm6 = (width_fondo*10)/100;
		h_arm6 = w_arm6 / prop_boton;

		prop_boton = (float)arma7.width / (float)arma7.height;
		w_arm7 = (width_fondo*10)/100;
		h_arm7 = w_arm7 / prop_boton;

		prop_boton = (float)arma8.width / (float)arma8.height;
		w_arm8 = (width_fondo*10)/100;
		h_arm8 = w_arm8 / prop_boton;

		prop_boton = (float)arma9.width / (float)arma9.height;
		w_arm9 = (width_fondo*10)/100;
		h_arm9 = w_arm9 / prop_boton;

		prop_boton = (float)arma10.width / (float)arma10.height;
		w_arm10 = (width_fondo*10)/100;
		h_arm10 = w_arm10 / prop_boton;

		// The list area runs from 36.6% to 73.23% of the panel height; on an 806.4-tall panel that
		// is 295.38 pixels.
		a = posx_fondo+((width_fondo*25.3f)/100);
		b = posy_fondo+((height_fondo*36.6f)/100);
		d = posy_fondo+((height_fondo*73.23f)/100);

		customGuiStyle = new GUIStyle();
		customGuiStyle.normal.textColor=Color.white;
		customGuiStyle.fontSize = (int)(Screen.height*0.04f);

		// Font sizes scale with the button height; with 84 this gives 16 for the markers, 42 for
		// points, 33 for the time and the title, and 31 for the back label.
		tamaño_textMarcador = (int)(height_boton*0.2f);
		textMarcador = new GUIStyle();
		textMarcador.normal.textColor=Color.red;
		textMarcador.alignment = TextAnchor.UpperCenter;
		textMarcador.font = fuente;
		textMarcador.fontSize = tamaño_textMarcador;

		tamaño_textMarcador2 = (int)(height_boton*0.2f);
		textMarcador2 = new GUIStyle();
		textMarcador2.normal.textColor=Color.red;
		textMarcador2.font = fuente;
		textMarcador2.fontSize = tamaño_textMarcador;

		tamaño_textPuntos = (int)(height_boton*0.5f);
		textPuntos = new GUIStyle();
		textPuntos.normal.textColor=Color.white;
		textPuntos.alignment = TextAnchor.UpperCenter;
		textPuntos.fontSize = tamaño_textPuntos;

		tamaño_textPuntos2 =  (int)(height_boton*0.4f);
		textPuntos2 = new GUIStyle();
		textPuntos2.normal.textColor=Color.white;
		textPuntos2.alignment = TextAnchor.UpperCenter;
		textPuntos2.fontSize = tamaño_textPuntos2;

		tamaño_textBack = (int)(height_boton*0.37f);
		textBack = new GUIStyle();
		textBack.normal.textColor=Color.white;
		textBack.alignment = TextAnchor.UpperCenter;
		textBack.font = fuente;
		textBack.fontSize = tamaño_textBack;

		tamaño_textBack2 = (int)(height_boton*0.37f);
		textBack2 = new GUIStyle();
		// Dark border colour that DibujarTextoConBorde draws behind textBack.
		textBack2.normal.textColor= new Color(0.15f,0.1f,0.01f);
		textBack2.alignment = TextAnchor.UpperCenter;
		textBack2.font = fuente;
		textBack2.fontSize = tamaño_textBack2;

		tamaño_texttit = (int)(height_boton*0.4f);
		texttit = new GUIStyle();
		texttit.normal.textColor=Color.white;
		texttit.alignment = TextAnchor.MiddleCenter;
		texttit.font = fuente2;
		texttit.fontSize = tamaño_texttit;
	}

	
	/// <summary>
	/// Ends the round: pauses Mira on the "jugador" object through SendMessage, freezes game time
	/// and shows the cursor. If no object carries that tag, FindWithTag returns null and this line
	/// throws before any flag is set.
	/// </summary>
	void TerminarJuego(){
		GameObject.FindWithTag("jugador").GetComponent("Mira").SendMessage("Pausar");
		pauseEnabled = true;
		Time.timeScale = 0;
		Cursor.visible = true;
		IsOver = true;
	}
	
	
	/// <summary>
	/// Outlines text by drawing it in colorborde at the eight offsets of ancho_borde around posx
	/// and posy, then once in colortexto on top; the plain copy must come last so that it covers
	/// the centre. Every copy uses a box 23% of the panel wide and 40% of it tall.
	/// </summary>
	void DibujarTextoConBorde(float posx, float posy, string text, GUIStyle colortexto, GUIStyle colorborde, float ancho_borde){

		GUI.Label(new Rect((posx-ancho_borde),posy,width_fondo*0.23f, height_fondo*0.4f), text, colorborde );
		GUI.Label(new Rect((posx+ancho_borde),posy,width_fondo*0.23f, height_fondo*0.4f), text, colorborde );
		GUI.Label(new Rect(posx,(posy-ancho_borde),width_fondo*0.23f, height_fondo*0.4f), text, colorborde );
		GUI.Label(new Rect(posx,(posy+ancho_borde),width_fondo*0.23f, height_fondo*0.4f), text, colorborde );
		GUI.Label(new Rect((posx-ancho_borde),(posy-ancho_borde),width_fondo*0.23f, height_fondo*0.4f), text, colorborde );
		GUI.Label(new Rect((posx+ancho_borde),(posy-ancho_borde),width_fondo*0.23f, height_fondo*0.4f), text, colorborde );
		GUI.Label(new Rect((posx-ancho_borde),(posy+ancho_borde),width_fondo*0.23f, height_fondo*0.4f), text, colorborde );
		GUI.Label(new Rect((posx+ancho_borde),(posy+ancho_borde),width_fondo*0.23f, height_fondo*0.4f), text, colorborde );
		GUI.Label(new Rect((posx),(posy),width_fondo*0.23f, height_fondo*0.4f), text, colortexto );
	}
	
	
	void OnGUI(){
		if(pauseEnabled){

			// Draw order matters: the full-screen dimming texture goes first, then the panel, then
			// the button, and then the labels over them.
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), textura_opaco);
			GUI.DrawTexture(new Rect(posx_fondo,posy_fondo, width_fondo, height_fondo), fondo1);
			GUI.DrawTexture(new Rect(corx_boton,cory_boton, width_boton, height_boton), button_back);

			GUI.Label(new Rect(posx_fondo,posy_fondo,width_fondo, height_fondo*0.53f), LanguageManager.GetText(titulo), texttit );

			// The column headings sit on the top edge b of the list area.
			GUI.Label(new Rect(a+(w_pato*2.5f),b,w_pato*2.5f, 200), LanguageManager.GetText("key_puntos"),textMarcador );
			GUI.Label(new Rect((a+(w_pato*5.7f)),b,w_pato*1.5f,50), LanguageManager.GetText("key_tiempo"),textMarcador2 );

			string str_minutos = "00:00:00";


			// A negative time is shown as zeros; any other as hours, minutes and seconds.
			if(tiempo_actual<0)
			{
				str_minutos = "00:00:00";
			}
			else
			{
				// For example, 3725.4 seconds prints as 01:02:05: the fraction is dropped, and hh
				// holds only the hours within a day.
				str_minutos = System.TimeSpan.FromSeconds(tiempo_actual).ToString(@"hh\:mm\:ss");
			}
			GUI.Label(new Rect((a+(w_pato*7.7f)),b+(height_fondo*0.04f),w_pato*1.5f,50), str_minutos,textPuntos2 );
			GUI.Label(new Rect((a+(w_pato*5.7f)),b+(height_fondo*0.14f),w_pato*1.5f,50), LanguageManager.GetText("key_arma"),textMarcador2 );

			// Row i has its top at b + i*h_pato + (i+1)*m. With two rows and m = 66.2, they start
			// at b+66.2 and b+180.8, leaving another 66.2 below the last row. Each count label is
			// lowered by h_pato minus its font size so that it lines up with the icon's bottom,
			// and the points per type match the weights in Update.
			for (int i = 0; i < ListaTipos.Count; i++) {
				if(ListaTipos[i].Equals("pato")){
					GUI.DrawTexture(new Rect(a,b+(h_pato*i)+(m*(i+1)),w_pato, h_pato), ico_pato);
					GUI.Label (new Rect (a+w_loro,b+(h_pato*i)+(m*(i+1))+(h_pato-tamaño_textMarcador),w_pato*0.5f,200), "x"+num_patos.ToString (), textMarcador);
					GUI.Label (new Rect (a+(w_pato*2.5f), b+(h_pato*i)+(m*(i+1))+(h_pato-tamaño_textPuntos),w_pato*2.5f,200), (num_patos*(1)).ToString(), textPuntos);
				}
				else if(ListaTipos[i].Equals("loro")){
						GUI.DrawTexture(new Rect(a,b+(h_pato*i)+(m*(i+1)),w_loro, h_loro), ico_loro);
						GUI.Label (new Rect (a+w_loro,b+(h_pato*i)+(m*(i+1))+(h_pato-tamaño_textMarcador),w_pato*0.5f,200), "x"+num_loros.ToString (), textMarcador);
						GUI.Label (new Rect (a+(w_pato*2.5f), b+(h_pato*i)+(m*(i+1))+(h_pato-tamaño_textPuntos),w_pato*2.5f,200), (num_loros*(3)).ToString(), textPuntos);
				 }
				else if(ListaTipos[i].Equals("tordo")){
						GUI.DrawTexture(new Rect(a,b+(h_pato*i)+(m*(i+1)),w_tordo, h_tordo), ico_tordo);
						GUI.Label (new Rect (a+w_loro,b+(h_pato*i)+(m*(i+1))+(h_pato-tamaño_textMarcador),w_pato*0.5f,200), "x"+num_tordos.ToString (), textMarcador);
						GUI.Label (new Rect (a+(w_pato*2.5f), b+(h_pato*i)+(m*(i+1))+(h_pato-tamaño_textPuntos),w_pato*2.5f,200), (num_tordos*(6)).ToString(), textPuntos);
				 }
				else if(ListaTipos[i].Equals("fenix")){
						GUI.DrawTexture(new Rect(a,b+(h_pato*i)+(m*(i+1)),w_fenix, h_fenix), ico_fenix);
						GUI.Label (new Rect (a+w_loro,b+(h_pato*i)+(m*(i+1))+(h_pato-tamaño_textMarcador),w_pato*0.5f,200), "x"+num_fenix.ToString (), textMarcador);
						GUI.Label (new Rect (a+(w_pato*2.5f), b+(h_pato*i)+(m*(i+1))+(h_pato-tamaño_textPuntos),w_pato*2.5f,200), (num_fenix*(10)).ToString(), textPuntos);
				 }
			}

			// The total sits just above d: its top is the points font size plus 2% of the panel
			// height above the bottom of the list area.
			GUI.Label (new Rect (a+(w_pato*5), d-tamaño_textPuntos-(height_fondo*0.02f) ,w_pato*2.5f,200), "= "+total_puntos.ToString(), textPuntos);

			// The back label's border is 0.2% of the panel width thick, which is 2.688 pixels on a
			// 1344-wide panel.
			DibujarTextoConBorde(corx_boton+(width_boton*0.06f), cory_boton+(height_boton*0.43f), LanguageManager.GetText("key_atraz"), textBack, textBack2, width_fondo*0.002f);

			// The weapon image is drawn at 58% across and 53% down the panel; any other value of
			// tipo_arma draws nothing.
			switch(tipo_arma){
				case 1: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm1, h_arm1), arma1);
					          break;
				case 2: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm2, h_arm2), arma2);
						      break;
				case 3: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm3, h_arm3), arma3);
						      break;
				case 4: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm4, h_arm4), arma4);
						      break;
				case 5: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm5, h_arm5), arma5);
						      break;
				case 6: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm6, h_arm6), arma6);
						      break;
				case 7: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm7, h_arm7), arma7);
						      break;
				case 8: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm8, h_arm8), arma8);
						      break;
				case 9: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm9, h_arm9), arma9);
						      break;
				case 10: GUI.DrawTexture(new Rect(posx_fondo+(width_fondo*0.58f),posy_fondo+(height_fondo*0.53f), w_arm10, h_arm10), arma10);
						      break;
			}
		}
	 }


	/// <summary>
	/// Tests a touch against the back button. Touch positions count y from the bottom of the screen
	/// and GUI rectangles count it from the top, so y is flipped first: at a height of 1080, a
	/// touch at y 400 becomes 680, inside a button spanning 636.768 to 720.768. The bounds are
	/// strict, so a touch exactly on an edge misses.
	/// </summary>
	bool Sensibilidad(float _x, float _y){
		bool final = false;
		
		float y = Screen.height - _y;
		
		if(_x>corx_boton && _x<corx_boton+width_boton && y>cory_boton && y<cory_boton+height_boton)
		{
			final = true;
		}
		return final;
	}

	void Update () {
		// Looked up every frame; a missing "jugador" object or Mira component makes this line
		// throw.
		Mira mir = GameObject.FindGameObjectWithTag("jugador").GetComponent<Mira> ();

		num_patos = mir.num_patos;
		num_loros = mir.num_loros;
		num_tordos = mir.num_tordos;
		num_fenix = mir.num_fenix;
		// For example, num_patos 3, num_loros 2, num_tordos 1 and num_fenix 0 give 3 + 6 + 6 + 0 =
		// 15.
		total_puntos = (num_patos*(1))+(num_loros*(3))+(num_tordos*(6))+(num_fenix*(10));

		tiempo_actual = mir.tiempo_actual;
		// A type joins ListaTipos on the first frame its count is above zero and stays even if the
		// count later drops.
		if(num_patos>0 && !IsPato){
			ListaTipos.Add("pato");
			IsPato = true;
		}
		if(num_loros>0 && !IsLoro){
			ListaTipos.Add("loro");
			IsLoro = true;
		}
		if(num_tordos>0 && !IsTordo){
			ListaTipos.Add("tordo");
			IsTordo = true;
		}
		if(num_fenix>0 && !IsFenix){
			ListaTipos.Add("fenix");
			IsFenix = true;
		}

		// Splits the free height of the list area into ListaTipos.Count + 1 equal gaps. With
		// 295.38 pixels and two rows of 48.384, the result is (295.38 - 96.768) / 3 = 66.2; with
		// no rows, m is the whole height and no rows are drawn.
		m = (d-b -(ListaTipos.Count*(h_loro)))/(ListaTipos.Count + 1);

		foreach (Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began)
			{
				
				// Only a touch that begins inside the button after TerminarJuego counts: it adds
				// one to "count_cofre", which starts from 0 when unset, and loads the menu scene.
				if(IsOver){
					if(Sensibilidad(touch.position.x,touch.position.y)){
						button_back = boton_h;
						int count_cofre = PlayerPrefs.GetInt("count_cofre");
						count_cofre ++;
						PlayerPrefs.SetInt("count_cofre", count_cofre);

						Application.LoadLevel("menu_principal");
					}
				}
			}
			
			if (touch.phase==TouchPhase.Moved)
			{
				continue;
			}
			// Any touch that ends, wherever it is, restores the normal button texture; a moving
			// touch skips this check.
			if(touch.phase==TouchPhase.Ended)
			{
				button_back = boton;
			}
		}
	}
}
