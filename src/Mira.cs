/*
 * Runs one timed shooting level. Start reads the level's point goal and time limit, plus the saved
 * weapon and bullet count, from PlayerPrefs; it spawns the weapon as a child and sizes the HUD
 * from the screen. Update sums points from four target counters and ends the level on reaching the
 * goal, on running out of time or on having no bullets. It also counts the timer down and turns
 * this object by touch drags or, after Q is pressed, by right-button mouse drags. OnGUI draws the
 * crosshair, buttons and top bar. The private counter, time, bullet and pause methods have no
 * callers here; Unity's SendMessage can reach such methods by name, as this class does with
 * components on the object tagged "jugador".
 */
using UnityEngine;
using Facebook;

public class Mira : MonoBehaviour {

    /// <summary>
    /// Played by IncrementarTiempo, and only when the "sonido" preference equals 1 and a clip is
    /// assigned.
    /// </summary>
    public AudioClip sonido_tiempo;
    /// <summary>
    /// Played by IncrementarBalas under the same "sonido" and assigned-clip condition as
    /// sonido_tiempo.
    /// </summary>
    public AudioClip sonido_bala;

	/// <summary>
	/// Crosshair texture that OnGUI draws. InstanciarArma chooses it from mira1 to mira5; it stays
	/// unset when the weapon number is outside 1 to 10.
	/// </summary>
	private Texture2D mira;
	
	/// <summary>
	/// Besides being a crosshair choice, mira1 gives the aspect ratio Start uses to size whichever
	/// crosshair is drawn.
	/// </summary>
	public Texture2D mira1;
	public Texture2D mira2;
	public Texture2D mira3;
	public Texture2D mira4;
	public Texture2D mira5;

    public Texture2D btnDisparar;
	public Texture2D btnDisparar_hover;
    /// <summary>
    /// Texture currently drawn for the fire button. A touch that begins on the button switches it
    /// to btnDisparar_hover; a touch that ends there switches it back to btnDisparar.
    /// </summary>
    private Texture2D boton_disparar;

    public Texture2D btn_down;
    public Texture2D btn_up;
    /// <summary>
    /// Holds btn_up while the bar is shown or sliding down, and btn_down once the bar has slid
    /// fully above the screen.
    /// </summary>
    private Texture2D boton_repliegue;
    private float w_btn_down;
    private float h_btn_down;

	public Texture2D barra;
    public Texture2D barra_textura;
    /// <summary>
    /// Top edge of the bar in GUI pixels. It moves 5 pixels per frame between tope and
    /// -barra_height, and the bar labels and the fold button follow it.
    /// </summary>
    private float posy_barra;

    /// <summary>
    /// Starts from the "num_balas" preference, or 40 when the key is absent. Update ends the level
    /// when it is zero or below.
    /// </summary>
    public int numero_balas;

    //variables para el posicionamiento de los botones 
    private float btnDisparar_x;
    private float btnDisparar_y;

    //variables para definir el tamaño de los elementos
    private float btnDisparar_width;
    private float btnDisparar_height;
    /// <summary>
    /// Fold-button position: horizontally centred, and placed just under the bar's bottom edge.
    /// </summary>
    private float posx_btn_down;
    private float posy_btn_down;

    private float mira_width;
    private float mira_height;
    private float barra_width;
    private float barra_height;
    private float barra_textura_width;
    private float barra_textura_height;
    /// <summary>
    /// Full bar width, kept so that IncrementarTiempo can rebuild barra_textura_width from the
    /// fraction of time left.
    /// </summary>
    private float barra_textura_width_aux;
    private float patito_width;
    private float patito_height;

    //para el temporizador
    private float tiempo_total;
    /// <summary>
    /// Seconds remaining, reduced by Time.deltaTime each unpaused frame. It is capped at
    /// tiempo_total when time is added.
    /// </summary>
    public float tiempo_actual;

    /// <summary>
    /// Kill counters. Update weights them 1, 3, 6 and 10 points, the same amounts the Incremetar
    /// methods add to the saved coin total.
    /// </summary>
    public int num_patos;
    public int num_loros;
    public int num_tordos;
    public int num_fenix;
    private int total_puntos;
    /// <summary>
    /// Toggled by the Q key; while true, right-button mouse drags turn the object in addition to
    /// touch input.
    /// </summary>
    private bool IsMouse = false;
    /// <summary>
    /// Grows by one each time the frame counter n wraps, which happens once every 59 unpaused
    /// frames while time remains.
    /// </summary>
    private int incrase;
    /// <summary>
    /// Flipped by Pausar. While set, neither Update's game logic nor OnGUI's drawing runs.
    /// </summary>
    private bool IsPausa;

    //armas y posiciones de las armas
    public int num_pistola;
    public GameObject Pos_Pistola1;
    public GameObject Pos_Pistola2;
    public GameObject Pos_Pistola3;
    public GameObject Pos_Pistola4;
    public GameObject Pos_Pistola5;
    public GameObject Pos_Pistola6;
    public GameObject Pos_Pistola7;
    public GameObject Pos_Pistola8;
    public GameObject Pos_Pistola9;
    public GameObject Pos_Pistola10;

    public GameObject Pistola1;
    public GameObject Pistola2;
    public GameObject Pistola3;
    public GameObject Pistola4;
    public GameObject Pistola5;
    public GameObject Pistola6;
    public GameObject Pistola7;
    public GameObject Pistola8;
    public GameObject Pistola9;
    public GameObject Pistola10;

    /// <summary>
    /// Together these pick the level: level number = (nivel_mapa - 1) * 10 + nivel_parcial. For
    /// example, map 2 with part 3 reads the "level13" keys.
    /// </summary>
    private int nivel_parcial;
    private int nivel_mapa;

    //Botones del tutorial
    private bool IsTutorial;
    public Texture2D btnPausar;
    /// <summary>
    /// The pause button is anchored to the top-right corner and is 11% of the screen width wide.
    /// </summary>
    private float corx_btnpausar;
    private float cory_btnpausar;
    private float w_btnpausar;
    private float h_btnpausar;
    public Texture2D fndObjetive;

    private float corx_fndObjetive;
    private float cory_fndObjetive;
    private float w_fndObjetive;
    private float h_fndObjetive;

	/// <summary>
	/// Per-frame rotation step for mouse mode. The touch branch declares its own local temp, which
	/// hides this field inside that block.
	/// </summary>
	private Vector3 temp;

    /// <summary>
    /// Touch drag anchors. xi/yi mark where the current drag segment started; xi_acum/yi_acum hold
    /// the last seen touch position and are used to spot a change of direction.
    /// </summary>
    private float xi;
	private float yi;
	private float xi_acum;
	private float yi_acum;
    /// <summary>
    /// Mouse-mode anchors. xi_pc is where the right-button drag is measured from, var_acu_x_pc is
    /// last frame's horizontal offset, and dir_pc_x is the side of the anchor the pointer was on.
    /// </summary>
    private float xi_pc;
    private float var_acu_x_pc;
    private float yi_pc;
    private bool girar_pc;
    private int dir_pc_x;


    public GUIStyle customGuiStyle;
    /// <summary>
    /// Replaced in DefinirConstantes when the map and part match a case. A missing preference key
    /// yields 0, which wins the level on the first unpaused frame.
    /// </summary>
    private int objetivo_puntos = 2;

    /// <summary>
    /// Angles are kept in drag units, clamped to ±500, and mapped to ±80 degrees by *80/500. The
    /// _aux fields hold the value at the start of the current drag segment, so a new segment
    /// continues from where the last one left off.
    /// </summary>
    private float ang_acumx_aux;
    private float ang_acumx;
    private float ang_acumy_aux;
    private float ang_acumy;
    private float marcax;
    private float marcax_aux;
    private float marcay;
    private float marcay_aux;
    private float angulox;
    private float anguloy;
    /// <summary>
    /// Drag direction for the current stroke: 1 or -1 once the first move sets it, and 0 after the
    /// stroke ends.
    /// </summary>
    private int dirx;
    private int diry;
    /// <summary>
    /// Multiplier from pixels dragged to angle units in touch mode, and from pixel offset to
    /// degrees per second in mouse mode.
    /// </summary>
    private float vel = 1.5f;

	/// <summary>
	/// These styles are rebuilt in Start, so values set on them in the inspector are replaced. The
	/// "b" variants are white and serve as the outline in DibujarTextoConBorde.
	/// </summary>
	public GUIStyle customGuiStyle_1;
	public GUIStyle customGuiStyle_2;
	public GUIStyle customGuiStyle_3;
	public GUIStyle customGuiStyle_4;
	public GUIStyle customGuiStyle_1b;
	public GUIStyle customGuiStyle_2b;
	public GUIStyle customGuiStyle_3b;
	public GUIStyle customGuiStyle_4b;
	public GUIStyle textObjetive;
	/// <summary>
	/// Frame counter that runs from 0 to 58 and then wraps, advancing incrase.
	/// </summary>
	private int n;
	/// <summary>
	/// Bar width removed per frame, assuming 60 frames per second. Example: a 580 px bar with a
	/// 60-second level loses 580 / 3600 ≈ 0.16 px each frame.
	/// </summary>
	private float cuota;
	/// <summary>
	/// True while a touch drag has moved. A new touch in the free area then leaves the drag anchors
	/// alone, so a second finger does not restart the stroke.
	/// </summary>
	private bool IsMove;
	private bool IsRepUp;
	/// <summary>
	/// Slide state of the bar. It starts shown, and each fold-button touch swaps which of the two
	/// flags is true.
	/// </summary>
	private bool IsRepDow=true;
    private string mensaje = string.Empty;
    private string mensaje2 = string.Empty;
	/// <summary>
	/// Initial bar offset from the top, half a percent of the screen height.
	/// </summary>
	private float tope;
    public float volumen = 1;

    /// <summary>
    /// Spawns weapon prefab number n at its matching spawn point and parents it to this transform,
    /// so it turns with the view. Weapons 6 to 10 reuse crosshairs 1 to 5. For any other n nothing
    /// is spawned and mira keeps its previous value.
    /// </summary>
    private void InstanciarArma(int n)
    {
        switch (n)
        {
            case 1:
                mira = mira1;
                GameObject arma1 = Instantiate(Pistola1, Pos_Pistola1.transform.position, Pos_Pistola1.transform.rotation);
                arma1.transform.parent = this.transform;
                break;
            case 2:
                mira = mira2;
                GameObject arma2 = Instantiate(Pistola2, Pos_Pistola2.transform.position, Pos_Pistola2.transform.rotation);
                arma2.transform.parent = this.transform;
                break;
            case 3:
                mira = mira3;
                GameObject arma3 = Instantiate(Pistola3, Pos_Pistola3.transform.position, Pos_Pistola3.transform.rotation);
                arma3.transform.parent = this.transform;
                break;
            case 4:
                mira = mira4;
                GameObject arma4 = Instantiate(Pistola4, Pos_Pistola4.transform.position, Pos_Pistola4.transform.rotation);
                arma4.transform.parent = this.transform;
                break;
            case 5:
                mira = mira5;
                GameObject arma5 = Instantiate(Pistola5, Pos_Pistola5.transform.position, Pos_Pistola5.transform.rotation);
                arma5.transform.parent = this.transform;
                break;
            case 6:
                mira = mira1;
                GameObject arma6 = Instantiate(Pistola6, Pos_Pistola6.transform.position, Pos_Pistola6.transform.rotation);
                arma6.transform.parent = this.transform;
                break;
            case 7:
                mira = mira2;
                GameObject arma7 = Instantiate(Pistola7, Pos_Pistola7.transform.position, Pos_Pistola7.transform.rotation);
                arma7.transform.parent = this.transform;
                break;
            case 8:
                mira = mira3;
                GameObject arma8 = Instantiate(Pistola8, Pos_Pistola8.transform.position, Pos_Pistola8.transform.rotation);
                arma8.transform.parent = this.transform;
                break;
            case 9:
                mira = mira4;
                GameObject arma9 = Instantiate(Pistola9, Pos_Pistola9.transform.position, Pos_Pistola9.transform.rotation);
                arma9.transform.parent = this.transform;
                break;
            case 10:
                mira = mira5;
                GameObject arma10 = Instantiate(Pistola10, Pos_Pistola10.transform.position, Pos_Pistola10.transform.rotation);
                arma10.transform.parent = this.transform;
                break;
        }
    }

    void Start () 
	{
        // This must run first: tiempo_total, which it sets, feeds tiempo_actual and cuota further
        // down.
        DefinirConstantes();
        if (!PlayerPrefs.HasKey("tipo_arma"))
            num_pistola = 1;
        else
            num_pistola = PlayerPrefs.GetInt("tipo_arma");
        if (!PlayerPrefs.HasKey("num_balas"))
            numero_balas = 40;
        else
            numero_balas = PlayerPrefs.GetInt("num_balas");
        // Called only after num_pistola is known, since it selects both the prefab and the
        // crosshair.
        InstanciarArma(num_pistola);
		boton_repliegue=btn_up;
        boton_disparar = btnDisparar;
        // The countdown starts full. With no matching level, tiempo_total is 0 and the first
        // unpaused Update ends the game.
        tiempo_actual = tiempo_total;


        //dimensiones de texturas
        float alto_btnDispara = (float)btnDisparar.height / (float)btnDisparar.width;
        // Percentage sizes use integer arithmetic on Screen.width before becoming float, so they
        // are truncated. Example: width 1366 gives 20 * 1366 / 100 = 273. The height then keeps
        // the texture's aspect ratio: a 200x100 texture gives 273 * 0.5 = 136.5.
        btnDisparar_width = 20 * Screen.width / 100;
        btnDisparar_height = btnDisparar_width * alto_btnDispara;
        float alto_miraRelativo = (float)mira1.height / (float)mira1.width;
        mira_width = 15 * Screen.width / 100;
        mira_height = mira_width * alto_miraRelativo;
        float relacion_barra = ((float)barra.height / (float)barra.width);
        barra_width = 56 * Screen.width / 100;
        barra_height = barra_width * relacion_barra;
        // The timer fill is set 2% wider than the bar frame and 2 pixels shorter. For a 1366-pixel
        // screen that is 792 px versus 764 px.
        barra_textura_width = 58 * Screen.width / 100;
        barra_textura_height = barra_height - 2;
        print(alto_btnDispara.ToString());



        //posicionamiento de los botones
        btnDisparar_x = Screen.width - btnDisparar_width;
        // GUI coordinates grow downward, so this places the fire button flush in the bottom-right
        // corner.
        btnDisparar_y = Screen.height - btnDisparar_height ;



        customGuiStyle = new GUIStyle();
        // Font sizes scale with screen height. Example: 720 px high gives a 72 px font here and 43
        // px for customGuiStyle_1.
        customGuiStyle.fontSize = (int)(Screen.height * (10f / 100f));

        barra_textura_width_aux = barra_textura_width;
        // If tiempo_total is 0, this float division gives infinity rather than throwing.
        cuota = barra_textura_width / (tiempo_total * 60);
        // The chained assignment gives tope and posy_barra the same starting value.
        posy_barra=tope = Screen.height * (1f / 200f);

        // This ratio is width over height, so the height is found by dividing. Example: 1280 px
        // screen → 64 px wide; a 128x64 texture → ratio 2 → 32 px high.
        float relacion_btn_down = ((float)btn_down.width / (float)btn_down.height);
        w_btn_down = (5 * Screen.width) / 100;
        h_btn_down = w_btn_down / relacion_btn_down;
        print("ancho." + w_btn_down + ": alto:" + h_btn_down);

        // Recomputed each frame in Update as well, since the bar slides.
        posy_btn_down = posy_barra + barra_height;
        // Simplifies to (Screen.width - w_btn_down) / 2, which centres the button. Example: (1280
        // - 64) / 2 = 608.
        posx_btn_down = (((Screen.width - barra_width) / 2) + (barra_width / 2) - (w_btn_down / 2));

		// Bold green timer text with a white outline twin; sizes are 6% of the screen height.
		customGuiStyle_1 = new GUIStyle();
		customGuiStyle_1.fontSize = (int)(Screen.height * (6f / 100f));
		customGuiStyle_1.fontStyle = FontStyle.Bold;
		customGuiStyle_1.normal.textColor = new Color(0f, 1f, 0f);
		customGuiStyle_1b = new GUIStyle();
		customGuiStyle_1b.fontSize = (int)(Screen.height * (6f / 100f));
		customGuiStyle_1b.fontStyle = FontStyle.Bold;
		customGuiStyle_1b.normal.textColor = Color.white;

		// Bullet count text, drawn without an outline.
		customGuiStyle_2 = new GUIStyle();
		customGuiStyle_2.fontSize = (int)(Screen.height * (7f / 100f));
		customGuiStyle_2.fontStyle = FontStyle.Bold;
		customGuiStyle_2.normal.textColor = Color.white;

		// Score text, with a white outline twin.
		customGuiStyle_3 = new GUIStyle();
		customGuiStyle_3.fontSize = (int)(Screen.height * (5f / 100f));
		customGuiStyle_3.fontStyle = FontStyle.Bold;
		customGuiStyle_3.normal.textColor = new Color(0.8f,0.7f,0f);
		customGuiStyle_3b = new GUIStyle();
		customGuiStyle_3b.fontSize = (int)(Screen.height * (5f / 100f));
		customGuiStyle_3b.fontStyle = FontStyle.Bold;
		customGuiStyle_3b.normal.textColor = Color.white;

		// Blue style and its white twin, built here but not referenced by OnGUI in this class.
		customGuiStyle_4 = new GUIStyle();
		customGuiStyle_4.fontSize = (int)(Screen.height * (5f / 100f));
		customGuiStyle_4.fontStyle = FontStyle.Bold;
		customGuiStyle_4.normal.textColor = new Color(0f, 0.5f, 1f);
		customGuiStyle_4b = new GUIStyle();
		customGuiStyle_4b.fontSize = (int)(Screen.height * (5f / 100f));
		customGuiStyle_4b.fontStyle = FontStyle.Bold;
		customGuiStyle_4b.normal.textColor = Color.white;


		// Centred white text at 3% of the screen height.
		textObjetive = new GUIStyle();
		textObjetive.fontSize = (int)(Screen.height * (3f / 100f));
		textObjetive.alignment = TextAnchor.UpperCenter;
		textObjetive.normal.textColor = Color.white;

        //posicionamiento botones pausa y tutorial objetivo
        float relacion_btnPausa = ((float)btnPausar.height / (float)btnPausar.width);
        // Height follows the texture's own aspect ratio. The button sits at the top-right corner,
        // its left edge at Screen.width minus its width.
        w_btnpausar = (11 * Screen.width) / 100;
        h_btnpausar = w_btnpausar * relacion_btnPausa;
        corx_btnpausar = Screen.width - w_btnpausar;
        cory_btnpausar = 0;

        // Panel sized to 20% of the screen width and anchored at the top-left corner.
        float relacion_fndObjetive = ((float)fndObjetive.height / (float)fndObjetive.width);
        w_fndObjetive = (20 * Screen.width) / 100;
        h_fndObjetive = w_fndObjetive * relacion_fndObjetive;
        corx_fndObjetive = 0;
        cory_fndObjetive = 0;


        // GetInt returns 0 for a missing key, so the tutorial shows until the pause-button touch
        // in Update stores 1.
        int mostrar_tutorial_nivel1=PlayerPrefs.GetInt("mostrar_tutorial");
        if(mostrar_tutorial_nivel1==0)
        {
            IsTutorial = true;
        }

	}

	void Update () 
    {
        // Kept in step with posy_barra, which the slide code below changes each frame.
        posy_btn_down = posy_barra + barra_height;
        print(total_puntos.ToString());
        // Example: 2 of the first kind and 1 of the second give 2 * 1 + 1 * 3 = 5 points.
        total_puntos = num_patos * 1 + num_loros * 3 + num_tordos * 6 + num_fenix * 10;
        // While the flag that Pausar() toggles is set, this block and OnGUI stop.
        if (!IsPausa)
        {
            print("objetivo=" + objetivo_puntos + ": total puntos=" + total_puntos);
            //controlar cuando se cumole el objetivo
            if (total_puntos >= objetivo_puntos)
            {
                // Sent on each unpaused frame the goal stays met; this class sets no flag of its
                // own to stop repeating it. The time and bullet checks below still run on the same
                // frame.
                GameObject.FindGameObjectWithTag("jugador").GetComponent<GameWin>().SendMessage("GanarJuego");
                GameObject.FindGameObjectWithTag("jugador").GetComponent<Pausar>().SendMessage("Terminado");
            }

            // Slides the bar back down 5 px per frame until its top reaches 0 or more. It can stop
            // anywhere from 0 to 4 rather than at tope.
            if (IsRepDow)
            {
                if (posy_barra < 0)
                {
                    posy_barra = posy_barra + 5;
                }
                else
                {
                    boton_repliegue = btn_up;
                }
            }
            // Slides the bar up 5 px per frame until it is fully above the screen. Only then does
            // the button switch to btn_down.
            if (IsRepUp)
            {
                if (posy_barra > -barra_height)
                {
                    posy_barra = posy_barra - 5;
                }
                else
                {
                    boton_repliegue = btn_down;
                }
            }

            //incrementar contadores

            //llegar al final
            if (tiempo_actual > 0)
            {
                // Counts 59 frames per wrap: n climbs from 0 to 58 over 58 frames, and the next
                // frame bumps incrase and resets n.
                if (n < 58)
                {
                    n = n + 1;
                }
                else
                {
                    incrase = incrase + 1;
                    n = 0;
                }
                // The bar shrinks by a fixed amount per frame, while tiempo_actual uses real
                // elapsed time. The two agree only at 60 frames per second.
                barra_textura_width = barra_textura_width - cuota;
                tiempo_actual = tiempo_actual - Time.deltaTime;
            }
            else
            {
                // Time reached zero or below. Like the win messages, these are sent on each
                // unpaused frame the condition holds.
                GameObject.FindGameObjectWithTag("jugador").GetComponent<GameOver>().SendMessage("TerminarJuego");
                GameObject.FindGameObjectWithTag("jugador").GetComponent<Pausar>().SendMessage("Terminado");
            }
            // The empty branch means only the zero-or-below case acts, ending the level.
            if (numero_balas > 0)
            {
            }
            else
            {
                GameObject.FindGameObjectWithTag("jugador").GetComponent<GameOver>().SendMessage("TerminarJuego");
                GameObject.FindGameObjectWithTag("jugador").GetComponent<Pausar>().SendMessage("Terminado");
            }

            //opciones de juego para celular y tablets
            foreach (Touch iTouch in Input.touches)
            {
                // A touch's start is classified by Sensibilidad: 0 free area, 1 fire button, 2
                // fold button, 3 pause button.
                if (iTouch.phase == TouchPhase.Began)
                {
                    switch (Sensibilidad(iTouch.position.x, iTouch.position.y))
                    {
                        case 0:
                            if (IsMove == false)
                            {
                                // Anchors and last-seen positions start where the finger lands, so
                                // the first Moved frame has a zero offset.
                                xi = iTouch.position.x;
                                xi_acum = iTouch.position.x;
                                yi = iTouch.position.y;
                                yi_acum = iTouch.position.y;
                            }
                            break;
                        case 1:
                            mensaje = "presiono boton";
                            // Only the texture changes here; firing itself is not handled in this
                            // class.
                            boton_disparar = btnDisparar_hover;
                            break;
                        case 2:
                            // Each touch swaps the slide direction, including halfway through a
                            // slide.
                            if (IsRepDow == true)
                            {
                                IsRepUp = true;
                                IsRepDow = false;
                            }
                            else
                            {
                                IsRepUp = false;
                                IsRepDow = true;
                            }
                            break;
                        case 3:
                            // While the tutorial is showing, this touch closes it and saves the
                            // preference so it stays closed. Later touches send EventoPausar
                            // instead.
                            Pausar pausar = GameObject.FindGameObjectWithTag("jugador").GetComponent<Pausar>();
                            if (IsTutorial == true)
                            {
                                pausar.SendMessage("CerrarTutorial");
                                PlayerPrefs.SetInt("mostrar_tutorial", 1);
                                IsTutorial = false;
                            }
                            else
                                pausar.SendMessage("EventoPausar");
                            break;
                        case 4:
                            break;
                    }

                }
                else if (iTouch.phase == TouchPhase.Moved)
                {

                    // A finger that moves over the fire button does not turn the view; anywhere
                    // else it does.
                    mensaje = "se mueve";
                    // El usuario arrastró su dedo
                    if (Sensibilidad(iTouch.position.x, iTouch.position.y) == 1)
                    {

                    }
                    else
                    {
                        IsMove = true;
                        // The first movement of a stroke fixes the vertical sense: moving up
                        // (larger touch y) gives -1. The value is checked against yi_acum below.
                        if (diry == 0)
                        {
                            if (iTouch.position.y > yi)
                            {
                                //cuadrante ++++
                                diry = -1;
                                mensaje = "direccion +++++++";
                            }
                            else
                            {
                                //cuadrante ----
                                diry = 1;
                                mensaje = "direccion ----------";
                            }
                        }
                        if (dirx == 0)
                        {
                            if (iTouch.position.x > xi)
                            {
                                //derecha
                                dirx = 1;
                            }
                            else
                            {
                                //izquierda
                                dirx = -1;
                            }
                        }
                        // If the finger turns back against the current direction, the segment
                        // restarts at the turning point. The angle reached so far becomes the new
                        // base, so the view keeps its current angle instead of jumping.
                        if (dirx != 0)
                        {
                            if (dirx == 1)
                            {
                                if (iTouch.position.x < xi_acum)
                                {
                                    xi = iTouch.position.x;
                                    xi_acum = iTouch.position.x;
                                    marcax_aux = marcax;
                                    ang_acumx_aux = ang_acumx;
                                    dirx = -1;
                                }
                            }
                            else
                            {
                                if (iTouch.position.x > xi_acum)
                                {
                                    xi = iTouch.position.x;
                                    xi_acum = iTouch.position.x;
                                    marcax_aux = marcax;
                                    ang_acumx_aux = ang_acumx;
                                    dirx = 1;
                                }
                            }
                        }
                        if (diry != 0)
                        {
                            // For a stroke whose first move went down, diry is 1. A later frame
                            // with an even lower touch y re-anchors here and flips the direction.
                            if (diry == 1)
                            {
                                if (iTouch.position.y < yi_acum)
                                {
                                    yi = iTouch.position.y;
                                    yi_acum = iTouch.position.y;
                                    marcay_aux = marcay;
                                    ang_acumy_aux = ang_acumy;
                                    //cambio de ++ a --
                                    diry = -1;
                                    mensaje2 = "cambio ------------";
                                }
                            }
                            else
                            {
                                if (iTouch.position.y > yi_acum)
                                {
                                    yi = iTouch.position.y;
                                    yi_acum = iTouch.position.y;
                                    marcay_aux = marcay;
                                    ang_acumy_aux = ang_acumy;
                                    //cambio de -- a ++
                                    diry = 1;
                                    mensaje2 = "cambio ++++++++++";
                                }
                            }

                        }

                        // The angle is the segment's base plus the scaled offset. Example: base 0
                        // and a 100 px drag right give ang_acumx = 150 → angulox = 150 * 80 / 500
                        // = 24 degrees.
                        float marca_x = iTouch.position.x - xi;
                        ang_acumx = (ang_acumx_aux + (marca_x * vel));
                        angulox = (ang_acumx * 80) / 500;
                        // Vertical offset is subtracted, so dragging up lowers the x angle.
                        // Example: 50 px up from a base of 0 gives -75 → -12 degrees.
                        float marca_y = iTouch.position.y - yi;
                        ang_acumy = (ang_acumy_aux - (marca_y * vel)) ;
                        anguloy = (ang_acumy * 80) / 500;

                        Vector3 temp = this.transform.localEulerAngles;
                        // Outside ±500 units, the accumulator is pinned to the limit and the angle
                        // to ±80 degrees. Example: 600 becomes 500 and 80 degrees, so dragging
                        // back starts from the limit.
                        if (ang_acumx > -500 && ang_acumx < 500)
                        {
                        temp.y = angulox;
                        }
                        else
                        {
                            if(ang_acumx > 0)
                            {
                                ang_acumx=500;
                                temp.y = 80;
                            }
                            else
                            {
                                ang_acumx=-500;
                                temp.y = -80;
                            }
                        }

                        if (ang_acumy > -500 && ang_acumy < 500)
                        {
                        temp.x = anguloy;
                        }
                        else
                        {
                            if(ang_acumy <0 )
                            {
                                ang_acumy=-500;
                                temp.x = -80;
                            }
                            else
                            {
                                ang_acumy=500;
                                temp.x = 80;
                            }  
                        }
                        // Applied as local angles, so the rotation is relative to this object's
                        // parent.
                        this.transform.localEulerAngles = temp;
                        // Stored so that the next Moved frame can tell whether the finger
                        // reversed.
                        xi_acum = iTouch.position.x;
                        yi_acum = iTouch.position.y;
                    }

                }
                else if (iTouch.phase == TouchPhase.Stationary)
                {

                }
                else if (iTouch.phase == TouchPhase.Ended)
                {

                    // El usuario quitó su dedo

                    switch (Sensibilidad(iTouch.position.x, iTouch.position.y))
                    {
                        case 0:
                            // Ending the stroke saves the current angle as the base for the next
                            // one. A finger lifted over a button ends the stroke too, when it is the
                            // only finger down, so that a second finger on a button leaves a drag
                            // in progress alone.
                            IsMove = false;
                            dirx = 0;
                            marcax_aux = marcax;
                            ang_acumx_aux = ang_acumx;
                            diry = 0;
                            marcay_aux = marcay;
                            ang_acumy_aux = ang_acumy;
                            break;
                        case 1:
                            // Restores the normal fire texture before possibly ending the stroke.
                            mensaje = "se solt boton";
                            boton_disparar = btnDisparar;
                            if (Input.touches.Length == 1) goto case 0;
                            break;
                        case 2:
                        case 3:
                            if (Input.touches.Length == 1) goto case 0;
                            break;
                    }
                }
                else if (iTouch.phase == TouchPhase.Canceled)
                {
                    // Un sistema (sea su hardware o el SO) canceló este evento táctil
                    switch (Sensibilidad(iTouch.position.x, iTouch.position.y))
                    {
                        case 0:
                            IsMove = false;
                            dirx = 0;
                            marcax_aux = marcax;
                            ang_acumx_aux = ang_acumx;
                            diry = 0;
                            marcay_aux = marcay;
                            ang_acumy_aux = ang_acumy;
                            break;
                        case 1:
                            mensaje = "se solt boton";
                            if (Input.touches.Length == 1) goto case 0;
                            break;
                        case 2:
                        case 3:
                            if (Input.touches.Length == 1) goto case 0;
                            break;
                    }
                }
            }

            // Toggles on the key press only, not while the key is held.
            if (Input.GetKeyDown(KeyCode.Q))
            {
                if (IsMouse == true)
                {
                    IsMouse = false;
                }
                else
                {
                    IsMouse = true;
                }
            }

            // While the right button is held, the object turns at a rate proportional to the
            // pointer's offset from the press point, in degrees per second via Time.deltaTime.
            if (IsMouse == true)
            {
                if (girar_pc == true)
                {
                    // dir_pc_x is cleared at the end of each mouse frame, so it is re-decided here
                    // each frame from the pointer's side of the anchor.
                    if (dir_pc_x == 0)
                    {
                        if (Input.mousePosition.x > xi_pc)
                        {
                            dir_pc_x = 1;
                        }
                        else
                        {
                            dir_pc_x = -1;
                        }
                    }
                    if (dir_pc_x != 0)
                    {
                        if (dir_pc_x == 1)
                        {
                            // If the offset shrank since last frame, the pointer is heading back.
                            // The anchor then moves to the pointer, so the turn rate drops to
                            // zero. Example: press at 100, move to 150 (offset 50), back to 140:
                            // 40 < 50 re-anchors at 140.
                            if ((Input.mousePosition.x - xi_pc) < var_acu_x_pc)
                            {
                                xi_pc = Input.mousePosition.x;
                                yi_pc = Input.mousePosition.y;
                            }
                        }
                        else
                        {
                            if ((Input.mousePosition.x - xi_pc) > var_acu_x_pc)
                            {
                                xi_pc = Input.mousePosition.x;
                                yi_pc = Input.mousePosition.y;
                            }
                        }
                    }
                    float diferenciaX = Input.mousePosition.x - xi_pc;
                    float diferenciaY = Input.mousePosition.y - yi_pc;
                    var_acu_x_pc = diferenciaX;
                    // The horizontal offset turns about the up axis, and upward pointer motion
                    // turns about the left axis. Example: an offset of 50 turns 50 * 1.5 = 75
                    // degrees per second.
                    temp = (Vector3.up * diferenciaX + Vector3.left * diferenciaY) * vel * Time.deltaTime;
                    transform.eulerAngles += temp;
                }
                if (Input.GetMouseButtonDown(0))
                {
                    Debug.Log("Pressed left click.");
                }
                if (Input.GetMouseButtonDown(1))
                {
                    // Only x is anchored on press; yi_pc is refreshed each frame just below.
                    xi_pc = Input.mousePosition.x;
                    girar_pc = true;
                }
                // yi_pc is overwritten on every frame before the next frame's offset is taken, so
                // the vertical rate follows per-frame movement. The view turns only from a
                // right-button press until its release.
                yi_pc = Input.mousePosition.y;
                //con el click central
                if (Input.GetMouseButtonDown(2))
                {
                    Debug.Log("Pressed middle click.");
                }
                if (Input.GetMouseButtonUp(1))
                {
                    girar_pc = false;
                }
                // Cleared so the next frame picks the direction again.
                dir_pc_x = 0;
            }
        }


    }

	void OnGUI()
	{   
        // Nothing is drawn while paused, so the whole HUD disappears along with the frozen game
        // logic.
        if (!IsPausa)
        {
            // The crosshair is centred, then nudged 1% of the screen width right and 1% of the
            // height up.
            GUI.DrawTexture(new Rect(((Screen.width - mira_width) / 2) + (Screen.width * 1f / 100), ((Screen.height - mira_height) / 2) - (Screen.height * 1f / 100), mira_width, mira_height), mira);
            GUI.DrawTexture(new Rect(btnDisparar_x, btnDisparar_y, btnDisparar_width, btnDisparar_height),boton_disparar);

            GUI.DrawTexture(new Rect(corx_btnpausar, cory_btnpausar, w_btnpausar, h_btnpausar), btnPausar);
            //barra de herramientas y temporizador
            GUI.DrawTexture(new Rect(((Screen.width - barra_width) / 2), posy_barra, barra_width, barra_height), barra);
            // The labels after this button are placed by fractions of the bar, so they slide with
            // it. The timer's "00" format rounds, so 9.6 seconds shows as 10. The score shows as
            // points over goal.
            GUI.DrawTexture(new Rect(posx_btn_down, posy_btn_down, w_btn_down, h_btn_down), boton_repliegue);

            //temporizador
            DibujarTextoConBorde(((Screen.width - barra_width) / 2) + (barra_width *15/100), posy_barra + (barra_height * 34 / 100), tiempo_actual.ToString("00"), customGuiStyle_1,customGuiStyle_1b, Screen.width * 2f/1000);


            //num balas
            GUI.Label(new Rect(((Screen.width - barra_width) / 2) + (barra_width *395/1000), (posy_barra + (barra_height*30/100)), barra_width *23/100, barra_height*40/100), numero_balas.ToString(), customGuiStyle_2);
            //total puntos
            DibujarTextoConBorde(((Screen.width - barra_width) / 2) + (barra_width * 80 / 100), posy_barra + (barra_height * 40 / 100), total_puntos.ToString()+" / "+objetivo_puntos.ToString(), customGuiStyle_3, customGuiStyle_3b, Screen.width * 2f / 1000);
        

        }
	}
    /// <summary>
    /// Draws an outline by painting text in the outline style at the eight neighbouring offsets,
    /// then the main style on top. All nine labels use the same box size derived from the bar.
    /// Example: a 1280 px screen gives ancho_borde = 2.56 px.
    /// </summary>
    void DibujarTextoConBorde(float posx, float posy, string text, GUIStyle colortexto,GUIStyle colorborde,float ancho_borde)
    {
        GUI.Label(new Rect(posx - ancho_borde, posy, barra_width * 23/100, barra_height * 40/100), text, colorborde);
        GUI.Label(new Rect(posx + ancho_borde, posy, barra_width * 23 / 100, barra_height * 40 / 100), text, colorborde);
        GUI.Label(new Rect(posx , posy - ancho_borde,  barra_width * 23 / 100, barra_height * 40 / 100), text, colorborde);
        GUI.Label(new Rect(posx, posy + ancho_borde, barra_width * 23/100, barra_height * 40/100), text, colorborde);

        GUI.Label(new Rect(posx - ancho_borde, posy - ancho_borde, barra_width * 23 / 100, barra_height * 40 / 100), text, colorborde);
        GUI.Label(new Rect(posx + ancho_borde, posy - ancho_borde, barra_width * 23 / 100, barra_height * 40 / 100), text, colorborde);
        GUI.Label(new Rect(posx - ancho_borde, posy + ancho_borde, barra_width * 23 / 100, barra_height * 40 / 100), text, colorborde);
        GUI.Label(new Rect(posx + ancho_borde, posy + ancho_borde, barra_width * 23 / 100, barra_height * 40 / 100), text, colorborde);
        GUI.Label(new Rect(posx, posy, barra_width *23/100, barra_height*40/100), text, colortexto);
    }



    //devuelve que elemento se seleciona segun los parámetros instanciados por el usuario
    int Sensibilidad(float _x, float _y)
    {
        // Touch y counts up from the bottom while GUI rectangles count down from the top, so y is
        // flipped first. Example: touch y 700 on a 720 px screen is GUI y 20.
        float _yInvertido = Screen.height - _y;
        int elemento = 0;

        // Edges are excluded by the strict comparisons, so a touch exactly on a border counts as
        // free area.
        if ((_x > btnDisparar_x) && (_x < (btnDisparar_x + btnDisparar_width)) &&
                        (_yInvertido > btnDisparar_y) && (_yInvertido < (btnDisparar_y + btnDisparar_height)))
        {
            elemento = 1;
        }
        // Checks run in order with no early return, so where areas overlap, the later one wins:
        // pause over fold over fire.
        if ((_x >posx_btn_down ) && (_x < (posx_btn_down + w_btn_down)) &&
                       (_yInvertido > posy_btn_down) && (_yInvertido < (posy_btn_down + h_btn_down)))
        {
            elemento = 2;
        }
        if ((_x > corx_btnpausar) && (_x < corx_btnpausar + w_btnpausar) && (_yInvertido > cory_btnpausar) && (_yInvertido < cory_btnpausar + h_btnpausar))
        {
            elemento = 3;
        }
        return elemento;
    }

    void IncremetarNumPato()
    {
        // Adds the same amount to the saved coin total as to the score. A missing "monedas" key
        // counts as 0.
        num_patos++;
        int temp = PlayerPrefs.GetInt("monedas");
        temp++;
        PlayerPrefs.SetInt("monedas", temp);
    }

    void IncremetarNumLoro()
    {
        // Three coins per kill, the same weight Update gives this counter.
        num_loros++;
        int temp = PlayerPrefs.GetInt("monedas");
        temp = temp + 3;
        PlayerPrefs.SetInt("monedas", temp);
    }

    void IncremetarNumTordo()
    {
        // Six coins per kill, matching the score weight.
        num_tordos++;
        int temp = PlayerPrefs.GetInt("monedas");
        temp = temp + 6;
        PlayerPrefs.SetInt("monedas", temp);
    }

    void IncremetarNumFenix()
    {
        // Ten coins per kill, matching the score weight.
        num_fenix++;
        int temp = PlayerPrefs.GetInt("monedas");
        temp = temp + 10;
        PlayerPrefs.SetInt("monedas", temp);
    }

    void IncrementarTiempo()
    {
        // The preference is read as a float, so the sound plays only when "sonido" was saved as
        // exactly 1.
        if (PlayerPrefs.GetFloat("sonido") == 1 && sonido_tiempo)
            AudioSource.PlayClipAtPoint(sonido_tiempo, transform.position, volumen);


        // Each pickup adds 10 seconds, up to the level total, and the bar width is recalculated
        // from the remaining fraction. Example: 12 seconds left of 30 becomes 22, which is 22/30
        // of the full width.
        float temporal = tiempo_actual + 10;
        // Reaching or passing the limit resets both the time and the bar to full, instead of
        // computing a fraction.
        if (temporal >= tiempo_total)
        {
            barra_textura_width = barra_textura_width_aux;
            tiempo_actual = tiempo_total;
        }
        else
        {
            tiempo_actual = temporal;
            barra_textura_width = (tiempo_actual * barra_textura_width_aux) / tiempo_total;
        }

    }

    void DisminuirBalas()
    {
        // No lower bound here; Update ends the level once the count is zero or below.
        numero_balas--;
    }

    void IncrementarBalas()
    {
        if (PlayerPrefs.GetFloat("sonido") == 1 && sonido_bala)
            AudioSource.PlayClipAtPoint(sonido_bala, transform.position, volumen);

        // Adds ten bullets with no upper limit, after the optional sound.
        numero_balas = numero_balas + 10;
    }
    void Pausar()
    {
        // Each call flips the state, so two calls resume play.
        if (IsPausa)
        {
            IsPausa = false;
        }
        else
        {
            IsPausa = true;
        }
    }

    void DefinirConstantes()
    {
        // Missing keys default to map 1, part 1.
        if (!PlayerPrefs.HasKey("nivel_parcial"))
            nivel_parcial = 1;
        else
            nivel_parcial = PlayerPrefs.GetInt("nivel_parcial");

        if (!PlayerPrefs.HasKey("nivel_mapa"))
            nivel_mapa = 1;
        else
            nivel_mapa = PlayerPrefs.GetInt("nivel_mapa");

        // Each map holds ten parts, read from "objetive_levelN" and "time_levelN". Missing keys
        // read as 0. A map outside 1 to 5, or a part outside 1 to 10, leaves objetivo_puntos at 2
        // and tiempo_total at 0.
        switch (nivel_mapa)
        {
            // Map 1 covers levels 1 to 10.
            case 1:
                switch (nivel_parcial)
                {
                    case 1:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level1");
                        tiempo_total = PlayerPrefs.GetFloat("time_level1");
                        break;
                    case 2:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level2");
                        tiempo_total = PlayerPrefs.GetFloat("time_level2");
                        break;
                    case 3:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level3");
                        tiempo_total = PlayerPrefs.GetFloat("time_level3");
                        break;
                    case 4:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level4");
                        tiempo_total = PlayerPrefs.GetFloat("time_level4");
                        break;
                    case 5:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level5");
                        tiempo_total = PlayerPrefs.GetFloat("time_level5");
                        break;
                    case 6:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level6");
                        tiempo_total = PlayerPrefs.GetFloat("time_level6");
                        break;
                    case 7:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level7");
                        tiempo_total = PlayerPrefs.GetFloat("time_level7");
                        break;
                    case 8:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level8");
                        tiempo_total = PlayerPrefs.GetFloat("time_level8");
                        break;
                    case 9:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level9");
                        tiempo_total = PlayerPrefs.GetFloat("time_level9");
                        break;
                    case 10:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level10");
                        tiempo_total = PlayerPrefs.GetFloat("time_level10");
                        break;
                }
                break;
            // Map 2 covers levels 11 to 20, e.g. part 3 → level 13.
            case 2:
                switch (nivel_parcial)
                {
                    case 1:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level11");
                        tiempo_total = PlayerPrefs.GetFloat("time_level11");
                        break;
                    case 2:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level12");
                        tiempo_total = PlayerPrefs.GetFloat("time_level12");
                        break;
                    case 3:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level13");
                        tiempo_total = PlayerPrefs.GetFloat("time_level13");
                        break;
                    case 4:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level14");
                        tiempo_total = PlayerPrefs.GetFloat("time_level14");
                        break;
                    case 5:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level15");
                        tiempo_total = PlayerPrefs.GetFloat("time_level15");
                        break;
                    case 6:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level16");
                        tiempo_total = PlayerPrefs.GetFloat("time_level16");
                        break;
                    case 7:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level17");
                        tiempo_total = PlayerPrefs.GetFloat("time_level17");
                        break;
                    case 8:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level18");
                        tiempo_total = PlayerPrefs.GetFloat("time_level18");
                        break;
                    case 9:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level19");
                        tiempo_total = PlayerPrefs.GetFloat("time_level19");
                        break;
                    case 10:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level20");
                        tiempo_total = PlayerPrefs.GetFloat("time_level20");
                        break;
                }
                break;
            // Map 3 covers levels 21 to 30.
            case 3:
                switch (nivel_parcial)
                {
                    case 1:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level21");
                        tiempo_total = PlayerPrefs.GetFloat("time_level21");
                        break;
                    case 2:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level22");
                        tiempo_total = PlayerPrefs.GetFloat("time_level22");
                        break;
                    case 3:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level23");
                        tiempo_total = PlayerPrefs.GetFloat("time_level23");
                        break;
                    case 4:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level24");
                        tiempo_total = PlayerPrefs.GetFloat("time_level24");
                        break;
                    case 5:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level25");
                        tiempo_total = PlayerPrefs.GetFloat("time_level25");
                        break;
                    case 6:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level26");
                        tiempo_total = PlayerPrefs.GetFloat("time_level26");
                        break;
                    case 7:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level27");
                        tiempo_total = PlayerPrefs.GetFloat("time_level27");
                        break;
                    case 8:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level28");
                        tiempo_total = PlayerPrefs.GetFloat("time_level28");
                        break;
                    case 9:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level29");
                        tiempo_total = PlayerPrefs.GetFloat("time_level29");
                        break;
                    case 10:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level30");
                        tiempo_total = PlayerPrefs.GetFloat("time_level30");
                        break;
                }
                break;
            // Map 4 covers levels 31 to 40.
            case 4:
                switch (nivel_parcial)
                {
                    case 1:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level31");
                        tiempo_total = PlayerPrefs.GetFloat("time_level31");
                        break;
                    case 2:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level32");
                        tiempo_total = PlayerPrefs.GetFloat("time_level32");
                        break;
                    case 3:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level33");
                        tiempo_total = PlayerPrefs.GetFloat("time_level33");
                        break;
                    case 4:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level34");
                        tiempo_total = PlayerPrefs.GetFloat("time_level34");
                        break;
                    case 5:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level35");
                        tiempo_total = PlayerPrefs.GetFloat("time_level35");
                        break;
                    case 6:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level36");
                        tiempo_total = PlayerPrefs.GetFloat("time_level36");
                        break;
                    case 7:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level37");
                        tiempo_total = PlayerPrefs.GetFloat("time_level37");
                        break;
                    case 8:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level38");
                        tiempo_total = PlayerPrefs.GetFloat("time_level38");
                        break;
                    case 9:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level39");
                        tiempo_total = PlayerPrefs.GetFloat("time_level39");
                        break;
                    case 10:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level40");
                        tiempo_total = PlayerPrefs.GetFloat("time_level40");
                        break;
                }
                break;
            // Map 5 covers levels 41 to 50, the highest this class reads.
            case 5:
                switch (nivel_parcial)
                {
                    case 1:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level41");
                        tiempo_total = PlayerPrefs.GetFloat("time_level41");
                        break;
                    case 2:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level42");
                        tiempo_total = PlayerPrefs.GetFloat("time_level42");
                        break;
                    case 3:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level43");
                        tiempo_total = PlayerPrefs.GetFloat("time_level43");
                        break;
                    case 4:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level44");
                        tiempo_total = PlayerPrefs.GetFloat("time_level44");
                        break;
                    case 5:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level45");
                        tiempo_total = PlayerPrefs.GetFloat("time_level45");
                        break;
                    case 6:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level46");
                        tiempo_total = PlayerPrefs.GetFloat("time_level46");
                        break;
                    case 7:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level47");
                        tiempo_total = PlayerPrefs.GetFloat("time_level47");
                        break;
                    case 8:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level48");
                        tiempo_total = PlayerPrefs.GetFloat("time_level48");
                        break;
                    case 9:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level49");
                        tiempo_total = PlayerPrefs.GetFloat("time_level49");
                        break;
                    case 10:
                        objetivo_puntos = PlayerPrefs.GetInt("objetive_level50");
                        tiempo_total = PlayerPrefs.GetFloat("time_level50");
                        break;
                }
                break;
        }
    }

    


}
