/*
 * Runs a touch-driven weapon shop screen. Start sizes every texture, label and hit box from the
 * background's height and loads the equipped weapon from PlayerPrefs. Update slides a paged row of
 * ten weapon tiles and turns touches into equip or purchase actions, and OnGUI redraws everything
 * from the fields Update leaves behind. Unlock state lives only in PlayerPrefs keys "ok_arm_N",
 * which are re-read every frame rather than cached. Tile positions x1..x10 are rebuilt from ancla
 * each frame and drive both drawing and Sensibilidad's hit tests, so the two stay aligned. Weapon
 * names, bullet counts and prices are written separately in Update's branches and OnGUI's labels
 * and must be kept matching by hand.
 */
using UnityEngine;

public class Armas : MonoBehaviour {
public Texture2D fondo_opaco;
public Texture2D btncomprar, btncomprar_h;
/// <summary>
/// Geometry of the two buttons in the buy prompt. They share width, height and y; x1 is the left
/// button that Sensibilidad reports as 2435 and Update treats as cancel, and x2 is the right one,
/// reported as 5464, which confirms the purchase.
/// </summary>
private float cor_btncomprar_x1, cor_btncomprar_x2, cor_btncomprar_y, w_btncomprar, h_btncomprar;
Texture2D mi_boton1, mi_boton2;

public Texture2D fondo, marco;
private float px_fondo, py_fondo, w_fondo, h_fondo, px_marco, py_marco, w_marco, h_marco;
public Texture2D capa;
/// <summary>
/// Large image of the equipped weapon drawn in the header. It stays unassigned when the stored
/// tipo_arma is outside 1..10.
/// </summary>
Texture2D mi_arma_roja;
private float px_mi_arma_roja, py_mi_arma_roja, w_mi_arma_roja, h_mi_arma_roja;

AudioClip sonido;
private string mensaje = string.Empty;

/// <summary>
/// indice_arma and numero_monedas hold the weapon index and price that the buy prompt applies when
/// "yes" is tapped. They are set together whenever IsComprar turns true.
/// </summary>
int indice_arma = 1, numero_monedas = 1;
/// <summary>
/// Shot sounds, one per weapon index, played when that weapon is equipped and the sound setting is
/// on.
/// </summary>
public AudioClip disparo1;
public AudioClip disparo2;
public AudioClip disparo3;
public AudioClip disparo4;
public AudioClip disparo5;
public AudioClip disparo6;
public AudioClip disparo7;
public AudioClip disparo8;
public AudioClip disparo9;
public AudioClip disparo10;

/// <summary>
/// arm1..arm10 are the tile images for unlocked weapons, ac1..ac10 the locked versions, and
/// mi_arm1..mi_arm10 hold whichever one DefinirArmasBloqueadas picked this frame.
/// </summary>
public Texture2D arm1;
private float px_arm1, py_arm1, w_arm1, h_arm1;
public Texture2D arm2;
private float px_arm2, py_arm2, w_arm2, h_arm2;
public Texture2D arm3;
private float px_arm3, py_arm3, w_arm3, h_arm3;
public Texture2D arm4;
private float px_arm4, py_arm4, w_arm4, h_arm4;
public Texture2D arm5;
private float px_arm5, py_arm5, w_arm5, h_arm5;
public Texture2D arm6;
private float px_arm6, py_arm6, w_arm6, h_arm6;
public Texture2D arm7;
private float px_arm7, py_arm7, w_arm7, h_arm7;
public Texture2D arm8;
private float px_arm8, py_arm8, w_arm8, h_arm8;
public Texture2D arm9;
private float px_arm9, py_arm9, w_arm9, h_arm9;
public Texture2D arm10;
private float px_arm10, py_arm10, w_arm10, h_arm10;

public Texture2D izquierda;
private float px_izquierda, py_izquierda, w_izquierda, h_izquierda;
public Texture2D derecha;
private float px_derecha, py_derecha, w_derecha, h_derecha;

/// <summary>
/// Bullet and coin icons drawn on every tile, sized from the tile width a.
/// </summary>
public Texture2D bala;
private float px_bala, py_bala, w_bala, h_bala;
public Texture2D moneda;
private float px_moneda, py_moneda, w_moneda, h_moneda;
GUIStyle textTitulo;
int	tamaño_textTitulo;
GUIStyle textTitulo2;
int tamaño_textTitulo2;
GUIStyle textTitulo3;
int tamaño_textTitulo3;
GUIStyle textMarcador;
GUIStyle textMarcador_h;
int tamaño_textMarcador;
public Font fuente;

GUIStyle textItems;
GUIStyle textItems_h;
int tamaño_textItems;

/// <summary>
/// ancla is the left edge of the first tile including the current scroll offset; ancla2 and ancla3
/// are where pages 1 and 2 start; x1..x10 are tile left edges; q is the top of the area below the
/// frame and alto_reg its height.
/// </summary>
private float ancla, ancla2, ancla3, q, x1, x2, x3, x4, x5, x6, x7, x8, x9, x10, x11, x12, margen, lado_base, alto_reg, separacion;

public Texture2D arm_b1;
private float px_arm_b1, py_arm_b1, w_arm_b1, h_arm_b1;
public Texture2D arm_b2;
private float px_arm_b2, py_arm_b2, w_arm_b2, h_arm_b2;
public Texture2D arm_b3;
private float px_arm_b3, py_arm_b3, w_arm_b3, h_arm_b3;
public Texture2D arm_b4;
private float px_arm_b4, py_arm_b4, w_arm_b4, h_arm_b4;
public Texture2D arm_b5;
private float px_arm_b5, py_arm_b5, w_arm_b5, h_arm_b5;
public Texture2D arm_b6;
private float px_arm_b6, py_arm_b6, w_arm_b6, h_arm_b6;
public Texture2D arm_b7;
private float px_arm_b7, py_arm_b7, w_arm_b7, h_arm_b7;
public Texture2D arm_b8;
private float px_arm_b8, py_arm_b8, w_arm_b8, h_arm_b8;
public Texture2D arm_b9;
private float px_arm_b9, py_arm_b9, w_arm_b9, h_arm_b9;
public Texture2D arm_b10;
private float px_arm_b10, py_arm_b10, w_arm_b10, h_arm_b10;

public Texture2D ac1, ac2, ac3, ac4, ac5, ac6, ac7, ac8, ac9, ac10;

Texture2D mi_arm1, mi_arm2, mi_arm3, mi_arm4, mi_arm5, mi_arm6, mi_arm7, mi_arm8, mi_arm9, mi_arm10;

/// <summary>
/// These mirror the PlayerPrefs keys "nombre_arma", "tipo_arma", "num_balas" and "num_monedas".
/// num_monedas is the equipped weapon's price shown in the header, not the coin balance, which is
/// kept under "monedas".
/// </summary>
string nombre;
int tipo_arma, num_balas, num_monedas;
/// <summary>
/// nivel is the top y of the tile row, p the vertical padding, s the gap between tiles, b the arrow
/// width, a the tile width, h the height of a tile's hit box, and alto_arma the drawn height of
/// tile images.
/// </summary>
float nivel, p, s, b, a, h, alto_arma;

GUIStyle fuente_nombres_armas;
float tamaño_fuente_nombres;
public GUIStyle textObjetive;
public GUIStyle textButons;
public Font mi_fuente;
/// <summary>
/// IsComprar shows the buy prompt and blocks tile taps until a prompt button is pressed.
/// IsNoComprar shows the not-enough-coins overlay until a touch falls through to the final else in
/// Update.
/// </summary>
bool IsComprar = false, IsNoComprar = false;
/// <summary>
/// Current page, 0 to 2. Ten tiles at four per page leave page 2 with only tiles 9 and 10.
/// </summary>
int saltos = 0;
/// <summary>
/// IsDez1 means a leftward slide is in progress and IsDez2 a rightward one. Each arrow tap sets one
/// flag and clears the other, so at most one is true.
/// </summary>
bool IsDez1 = false, IsDez2 = false;
/// <summary>
/// Value of ancla on page 0, fixed after Start and used as the base of every scroll target.
/// </summary>
float inicio;

/// <summary>
/// Volume passed to PlayClipAtPoint for the shot sounds.
/// </summary>
public float volumen = 1.0f;

/// <summary>
/// Returns true when the key "ok_arm_"+i exists, whatever value it holds. Weapon 1 has no purchase
/// branch in Update, so that path never writes "ok_arm_1".
/// </summary>
private bool Desbloquear(int i){

	bool desbloquear = false;
	if(PlayerPrefs.HasKey("ok_arm_"+i)){
		desbloquear = true;
	}
	return desbloquear;
}

	// Use this for initialization
	void Start () {

		// Both prompt buttons start with the normal texture; Update switches them to the highlight
		// texture on a press and back when the touch ends.
		mi_boton1 = btncomprar;
		mi_boton2 = btncomprar;
		
        // Each of these four blocks writes a default on first run and reads the stored value
        // afterwards. The defaults match weapon 1: name 25MM, 40 bullets, price 0.
        if (!PlayerPrefs.HasKey("nombre_arma")) {
        nombre =  "25MM";
        PlayerPrefs.SetString("nombre_arma",  nombre);
		}else{
		nombre = PlayerPrefs.GetString("nombre_arma");	
		}
		
		if (!PlayerPrefs.HasKey("num_balas")) {
        num_balas = 40;
        PlayerPrefs.SetInt("num_balas", num_balas);
		}else{
		num_balas = PlayerPrefs.GetInt("num_balas");	
		}
		
		if (!PlayerPrefs.HasKey("num_monedas")) {
        num_monedas = 0;
        PlayerPrefs.SetInt("num_monedas", num_monedas);
		}else{
		num_monedas =PlayerPrefs.GetInt("num_monedas");	
		}
		
		if (!PlayerPrefs.HasKey("tipo_arma")) {
        tipo_arma = 1;
        PlayerPrefs.SetInt("tipo_arma", tipo_arma);
		mi_arma_roja = arm_b1;
		}else{
		tipo_arma = PlayerPrefs.GetInt("tipo_arma");
		
		// Maps the stored weapon index 1..10 to its header image; any other value leaves
		// mi_arma_roja unassigned.
		switch (tipo_arma) {
            case 1:  mi_arma_roja = arm_b1;
                     break;
            case 2:  mi_arma_roja = arm_b2;
                     break;
            case 3:  mi_arma_roja = arm_b3;
                     break;
			case 4:  mi_arma_roja = arm_b4;
                     break;
			case 5:  mi_arma_roja = arm_b5;
                     break;
			case 6:  mi_arma_roja = arm_b6;
                     break;
			case 7:  mi_arma_roja = arm_b7;
                     break;
			case 8:  mi_arma_roja = arm_b8;
                     break;
			case 9:  mi_arma_roja = arm_b9;
                     break;
			case 10:  mi_arma_roja = arm_b10;
                     break;
			}
		}
		w_mi_arma_roja = w_arm_b6;
		h_mi_arma_roja = h_arm_b6;
		
		// The background fills the full screen height, takes its width from its own aspect ratio
		// and is centred horizontally. For example, a 1600x900 texture on a 1024x768 screen gives
		// h_fondo 768, w_fondo about 1365.3 and px_fondo about -170.7, so it overflows both sides.
		float fondoaspect = (float)(fondo.width) / (float)(fondo.height);
		h_fondo = Screen.height * 1.0f;
		w_fondo = h_fondo * fondoaspect;
		px_fondo = (Screen.width - w_fondo)/2;
		py_fondo = 0;
		
		// The frame is 85% of the background width, centred within it, and starts 6% of the
		// background height from the top.
		fondoaspect = (float)(marco.width) / (float)(marco.height);
		w_marco = w_fondo*0.85f;
		h_marco = w_marco / fondoaspect;
		px_marco = px_fondo + ((w_fondo -w_marco) / 2);
		py_marco = py_fondo + h_fondo*0.06f;
		
		
		// q sits 1% of the background height below the frame, and alto_reg is the height that
		// remains down to the bottom.
		q = py_marco + h_marco + h_fondo*0.01f;
		alto_reg = h_fondo - q;
				
		// Every header weapon image is scaled to 70% of the background height, with its width
		// taken from that image's aspect ratio.
		float escala_general1 = 0.7f;
	
		float a_arm_b1 =  (float)(arm_b1.width) / (float)(arm_b1.height);
		h_arm_b1 = h_fondo * escala_general1;
		w_arm_b1 = h_arm_b1 * a_arm_b1;
		
		float a_arm_b2 =  (float)(arm_b2.width) / (float)(arm_b2.height);
		h_arm_b2 = h_fondo * escala_general1;
		w_arm_b2 = h_arm_b2 *  a_arm_b2;
				
		float a_arm_b3 =  (float)(arm_b3.width) / (float)(arm_b3.height);
		h_arm_b3 = h_fondo * escala_general1;
		w_arm_b3 = h_arm_b3 *  a_arm_b3;
	
		float a_arm_b4 =  (float)(arm_b4.width) / (float)(arm_b4.height);
		h_arm_b4 = h_fondo * escala_general1;
		w_arm_b4 = h_arm_b4 *  a_arm_b4;
		
		float a_arm_b5 =  (float)(arm_b5.width) / (float)(arm_b5.height);
		h_arm_b5 = h_fondo * escala_general1;
		w_arm_b5 = h_arm_b5 *  a_arm_b5;
		
		float a_arm_b6 =  (float)(arm_b6.width) / (float)(arm_b6.height);
		h_arm_b6 = h_fondo * escala_general1;
		w_arm_b6 = h_arm_b6 * a_arm_b6;
		
		float a_arm_b7 =  (float)(arm_b7.width) / (float)(arm_b7.height);
		h_arm_b7 = h_fondo * escala_general1;
		w_arm_b7 = h_arm_b7 * a_arm_b7;
		
		float a_arm_b8 =  (float)(arm_b8.width) / (float)(arm_b8.height);
		h_arm_b8 = h_fondo * escala_general1;
		w_arm_b8 = h_arm_b8 *  a_arm_b8;
		
		float a_arm_b9 =  (float)(arm_b9.width) / (float)(arm_b9.height);
		h_arm_b9 = h_fondo * escala_general1;
		w_arm_b9 = h_arm_b9 * a_arm_b9;
		
		float a_arm_b10 =  (float)(arm_b10.width) / (float)(arm_b10.height);
		h_arm_b10 = h_fondo * escala_general1;
		w_arm_b10 = h_arm_b10 * a_arm_b10;
		
		
		// Font sizes scale with the background height and are truncated to int. With h_fondo 1080
		// they come to 64 for the title, 43 for the two subtitles, 32 for the markers and 27 for
		// the items.
		tamaño_textTitulo = (int)( h_fondo * 0.06f);
		textTitulo = new GUIStyle ();
		textTitulo.normal.textColor = Color.red;
		textTitulo.alignment=TextAnchor.UpperLeft;
		textTitulo.fontSize = tamaño_textTitulo;
		
		tamaño_textTitulo2 = (int)( h_fondo * 0.04f);
		textTitulo2 = new GUIStyle ();
		textTitulo2.normal.textColor = Color.white;
		textTitulo2.alignment=TextAnchor.UpperLeft;
		textTitulo2.fontSize = tamaño_textTitulo2;
		
		tamaño_textTitulo3 = (int)( h_fondo * 0.04f);
		textTitulo3 = new GUIStyle ();
		textTitulo3.normal.textColor = Color.red;
		textTitulo3.alignment=TextAnchor.UpperLeft;
		textTitulo3.fontSize = tamaño_textTitulo3;
		
		tamaño_textMarcador = (int)( h_fondo * 0.03f);
		textMarcador = new GUIStyle ();
		textMarcador.normal.textColor = Color.gray;
		textMarcador.alignment=TextAnchor.UpperCenter;
		textMarcador.fontSize = tamaño_textMarcador;
		
		textMarcador_h = new GUIStyle ();
		textMarcador_h.normal.textColor = Color.blue;
		textMarcador_h.alignment=TextAnchor.UpperCenter;
		textMarcador_h.fontSize = tamaño_textMarcador;
		
		tamaño_textItems = (int)( h_fondo * 0.025f);
		textItems = new GUIStyle ();
		textItems.normal.textColor = Color.gray;
		textItems.alignment=TextAnchor.MiddleCenter;
		textItems.fontSize = tamaño_textItems;
		
		textItems_h = new GUIStyle ();
		textItems_h.normal.textColor = Color.gray;
		textItems_h.alignment=TextAnchor.MiddleCenter;
		textItems_h.fontSize = tamaño_textItems;
		
		// Buy buttons are a quarter of the background width and keep their texture's aspect ratio.
		// They are centred at 33% and 66% of the screen width, not the background width, with
		// their top edge at the screen's vertical midpoint.
		float a_btncomprar =  (float)(btncomprar.width) / (float)(btncomprar.height);
		w_btncomprar =  w_fondo * 0.25f;
		h_btncomprar =  w_btncomprar / a_btncomprar;
		cor_btncomprar_x1 = Screen.width * 0.33f - w_btncomprar / 2;
		cor_btncomprar_x2 = Screen.width * 0.66f - w_btncomprar / 2;
		cor_btncomprar_y = Screen.height * 0.5f;
		
		// textObjetive and textButons are public, but these assignments replace any style set in
		// the inspector.
		textObjetive = new GUIStyle();
		textObjetive.fontSize = (int)(Screen.height * 0.06f);
		textObjetive.alignment = TextAnchor.UpperCenter;
		textObjetive.normal.textColor = Color.white;
		
		 textButons = new GUIStyle ();
		textButons.fontSize = (int)(Screen.height * 0.045f);
		textButons.font = mi_fuente;
		textButons.alignment = TextAnchor.UpperCenter;
		textButons.normal.textColor = Color.white;
		
		// The tile row starts 17% of the way down the area below the frame.
		nivel = q + alto_reg * 0.17f;
		
		// Four tiles per page fit between the two arrows. With w_fondo 1000: s is 30, b is 50 and
		// a is (1000 - 210 - 100) / 4 = 172.5. Starting at ancla = px_fondo + 110, tile 4 ends at
		// px_fondo + 890, leaving one gap s before the right arrow at px_fondo + 920. h runs from
		// nivel to p above the bottom, minus a further p.
		p = h_fondo * 0.03f; s = w_fondo * 0.03f; b = w_fondo * 0.05f;
		a = (w_fondo - 7*s - 2*b) / 4; 	h = h_fondo - nivel - 2*p;
	
		
		// Every tile image is drawn at arm_b1's aspect ratio, so other tile images are stretched
		// to that shape.
		float a_arm =  (float)(arm_b1.width) / (float)(arm_b1.height);
		alto_arma = a / a_arm;
		
		// One page step is 4a + 5s + b. With the numbers above that is 890, so page 1 starts at
		// px_fondo + 1000, just past the background's right edge, and stays hidden until the row
		// slides.
		ancla = px_fondo + 2*s + b;
		ancla2 =  ancla + 5*s + 4*a + b;
		ancla3 =  ancla2 + 5*s + 4*a + b;
		
		x1 = ancla; x2 = ancla +a+s; x3 = ancla + a*2+s*2; x4 = ancla+a*3+s*3;	
		x5 = ancla2;x6 = ancla2+a+s; x7 = ancla2+a*2+s*2; x8 = ancla2+a*3+s*3;
		x9 = ancla3;x10 = ancla3+a+s; 
		
		inicio = ancla;
		
		tamaño_fuente_nombres=(int)(Screen.height * 0.02f);
		fuente_nombres_armas = new GUIStyle();
		fuente_nombres_armas.fontSize = (int)tamaño_fuente_nombres;
		fuente_nombres_armas.alignment = TextAnchor.UpperCenter;
		fuente_nombres_armas.normal.textColor = Color.gray;
		
		
		
		// Arrows are b wide, keep their texture's aspect ratio and are centred vertically on the
		// tile hit band. The left one sits s inside the background's left edge and the right one s
		// inside its right edge.
		float a_izq =  (float)(izquierda.width) / (float)(izquierda.height);
		w_izquierda =  b;
		h_izquierda =  w_izquierda / a_izq;
		px_izquierda = px_fondo + s;
		py_izquierda = nivel + h/2 - h_izquierda/2;
		
	
		float a_der =  (float)(derecha.width) / (float)(derecha.height);
		w_derecha =  b;
		h_derecha =  w_derecha / a_der;
		px_derecha =  px_fondo +  w_fondo - s -w_derecha;
		py_derecha = nivel + h/2 - h_derecha/2;
	
	
		// Bullet icon is 26% and coin icon 14% of the tile width.
		float a_bala =  (float)(bala.width) / (float)(bala.height);
		w_bala =  a * 0.26f;
		h_bala =  w_bala / a_bala;
	
		float a_moneda =  (float)(moneda.width) / (float)(moneda.height);
		w_moneda =  a * 0.14f;
		h_moneda =  w_moneda / a_moneda;
		
		mensaje = "ancho_arma=" + w_arm_b6.ToString();
	}

	// Update is called once per frame
void Update() {


		
		// Refreshed every frame because a purchase changes the PlayerPrefs keys. Since a purchase
		// runs later in this same Update, the unlocked image appears from the next frame.
		DefinirArmasBloqueadas();
     
		// Escape, which is also the Android back button, loads the main menu scene by name; that
		// scene must be in the build settings.
		if (Input.GetKeyDown("escape"))
	  {
		Application.LoadLevel("menu_principal");
	  }

		// Slides ancla 30 px per frame toward inicio minus saltos page steps, with no time
		// scaling. Then it snaps to the target and clears the flag. The else branch assumes saltos
		// is 2. With a step of 890, ancla reaches inicio-870 after 29 moves, overshoots to
		// inicio-900 on move 30, and snaps to inicio-890 on the next frame.
		if(IsDez1){
			if(saltos==1){
				if(ancla>(inicio-(4*a+5*s+b))){
					ancla-=30;
				}else{
					ancla=inicio-(4*a+5*s+b);
					IsDez1=false;	
				}
			}else{
				if(ancla>(inicio-(4*a+5*s+b)*2)){
					ancla-=30;
				}else{
					ancla=inicio-(4*a+5*s+b)*2;
					IsDez1=false;	
				}
			}
		}
		// Mirror of the leftward slide: moves right toward page 0 when saltos is 0, otherwise
		// toward page 1, and the else branch assumes saltos is 1.
		if(IsDez2){
			if(saltos==0){
				if(ancla<(inicio)){
					ancla+=30;
				}else{
					ancla=inicio;
					IsDez2=false;	
				}
			}else{
				if(ancla<(inicio-(4*a+5*s+b))){
					ancla+=30;
				}else{
					ancla=inicio-(4*a+5*s+b);
					IsDez2=false;	
				}
			}
		}
		
		// Rebuilt every frame from ancla so that drawing and Sensibilidad both follow the slide.
		ancla2 =  ancla + 5*s + 4*a + b;
		ancla3 =  ancla2 + 5*s + 4*a + b;
		
		x1 = ancla; x2 = ancla +a+s; x3 = ancla + a*2+s*2; x4 = ancla+a*3+s*3;	
		x5 = ancla2;x6 = ancla2+a+s; x7 = ancla2+a*2+s*2; x8 = ancla2+a*3+s*3;
		x9 = ancla3;x10 = ancla3+a+s; 



        // Only touches that start this frame act, and each one in Input.touches is handled in
        // turn, so two taps in one frame can both change state.
        foreach (Touch touch in Input.touches)
		{
		  if(touch.phase == TouchPhase.Began){
	      int m_area = Sensibilidad(touch.position.x, touch.position.y);
	           
			// Area 1 is the left arrow: go back a page and slide right. The saltos > 0 guard turns
			// a tap on the hidden arrow into a no-op, matching OnGUI, which only draws it when
			// saltos > 0.
			if(m_area==1){
				if(saltos>0){
					IsDez1 = false; 
					IsDez2 = true;
					saltos--;
				}
			}else if(m_area==2){
				if(saltos<2){
					saltos++;
					IsDez1 = true;
					IsDez2 = false;
				}
			}else if(m_area==3){
			
			}else if(m_area==10 && IsComprar==false){
				if(Desbloquear(1)){
					   mi_arma_roja = arm_b1;
					   w_mi_arma_roja = w_arm_b1;
		               h_mi_arma_roja = h_arm_b1;
				       // Equipping updates the header fields and writes all four PlayerPrefs keys.
				       // num_monedas takes this weapon's price.
				       nombre = "25MM";
                       num_balas = 40;
                       num_monedas = 0;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 1);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo1;
					   // The shot plays only when the float setting "sonido" is exactly 1 and a
					   // clip is assigned; a null clip converts to false.
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else{
						
				}
			}else if(m_area==20 && IsComprar==false){
				if(Desbloquear(2)){
					   mi_arma_roja = arm_b2;
					   w_mi_arma_roja = w_arm_b2;
		               h_mi_arma_roja = h_arm_b2;
				       nombre = "37MM";
                       num_balas = 50;
                       num_monedas = 150;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 2);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo2;
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else if(PlayerPrefs.GetInt("monedas")>=150){
						numero_monedas = 150;
						indice_arma = 2;
					    IsComprar = true;
					}else{IsNoComprar = true;}
			}else if(m_area==30 && IsComprar==false){
				if(Desbloquear(3)){
					   mi_arma_roja = arm_b3;
					   w_mi_arma_roja = w_arm_b3;
		               h_mi_arma_roja = h_arm_b3;
				       nombre = "H&K MP5 A2";
                       num_balas = 60;
                       num_monedas = 250;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 3);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo3;
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else if(PlayerPrefs.GetInt("monedas")>=250){
						numero_monedas =250;
						indice_arma = 3;
						IsComprar = true;
					}else{IsNoComprar = true;}
			}else if(m_area==40 && IsComprar==false){
				if(Desbloquear(4)){
					   mi_arma_roja = arm_b4;
					   w_mi_arma_roja = w_arm_b4;
		               h_mi_arma_roja = h_arm_b4;
				       nombre = "RIFLE DE C.G";
                       num_balas = 70;
                       num_monedas = 350;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 4);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo4;
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else if(PlayerPrefs.GetInt("monedas")>=350){
						numero_monedas =350;
						indice_arma = 4;
						IsComprar = true;
					}else{IsNoComprar = true;}
			}else if(m_area==50 && IsComprar==false){
				if(Desbloquear(5)){
					   mi_arma_roja = arm_b5;
					   w_mi_arma_roja = w_arm_b5;
		               h_mi_arma_roja = h_arm_b5;
				       nombre = "SMT 40 C";
                       num_balas = 80;
                       num_monedas = 450;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 5);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo5;
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else if(PlayerPrefs.GetInt("monedas")>=450){
						numero_monedas =450;
						indice_arma = 5;
						IsComprar = true;
					}else{IsNoComprar = true;}
			}else if(m_area==60 && IsComprar==false){
				if(Desbloquear(6)){
					   mi_arma_roja = arm_b6;
					   w_mi_arma_roja = w_arm_b6;
		               h_mi_arma_roja = h_arm_b6;
				       nombre = "SIG SAUER";
                       num_balas = 100;
                       num_monedas = 600;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 6);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo6;
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else if(PlayerPrefs.GetInt("monedas")>=600){
						numero_monedas =600;
						indice_arma = 6;
						IsComprar = true;
					}else{IsNoComprar = true;}
			}else if(m_area==70 && IsComprar==false){
				if(Desbloquear(7)){
					   mi_arma_roja = arm_b7;
					   w_mi_arma_roja = w_arm_b7;
		               h_mi_arma_roja = h_arm_b7;
				       nombre = "BAIKAL 380";
                       num_balas = 120;
                       num_monedas = 800;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 7);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo7;
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else if(PlayerPrefs.GetInt("monedas")>=800){
						numero_monedas =800;
						indice_arma = 7;
						IsComprar = true;
					}else{IsNoComprar = true;}
			}else if(m_area==80 && IsComprar==false){
				if(Desbloquear(8)){
					   mi_arma_roja = arm_b8;
					   w_mi_arma_roja = w_arm_b8;
		               h_mi_arma_roja = h_arm_b8;
				       nombre = "RUGGER 22LR";
                       num_balas = 140;
                       num_monedas = 1000;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 8);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo8;
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else if(PlayerPrefs.GetInt("monedas")>=1000){
						numero_monedas =1000;
						indice_arma = 8;
						IsComprar = true;
					}else{IsNoComprar = true;}
			}else if(m_area==90 && IsComprar==false){
				if(Desbloquear(9)){
					   mi_arma_roja = arm_b9;
					   w_mi_arma_roja = w_arm_b9;
		               h_mi_arma_roja = h_arm_b9;
				       nombre = "TAURUS 58PB";
                       num_balas = 160;
                       num_monedas = 1200;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 9);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo9;
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else if(PlayerPrefs.GetInt("monedas")>=1200){
						numero_monedas =1200;
						indice_arma = 9;
						IsComprar = true;
					}else{IsNoComprar = true;}
			}else if(m_area==100 && IsComprar==false){
				if(Desbloquear(10)){
					   mi_arma_roja = arm_b10;
					   w_mi_arma_roja = w_arm_b10;
		               h_mi_arma_roja = h_arm_b10;
				       nombre = "WALTHER 22LR";
                       num_balas = 180;
                       num_monedas = 1500;
                       PlayerPrefs.SetInt("num_monedas", num_monedas);
                       PlayerPrefs.SetInt("num_balas",  num_balas);
                       PlayerPrefs.SetInt("tipo_arma", 10);
                       PlayerPrefs.SetString("nombre_arma",  nombre);
					   
					   sonido = disparo10;
					   if(PlayerPrefs.GetFloat("sonido")==1 &&  sonido){
						AudioSource.PlayClipAtPoint(sonido, transform.position, volumen);
					   }
					}else if(PlayerPrefs.GetInt("monedas")>=1500){
						numero_monedas =1500;
						indice_arma = 10;
						IsComprar = true;
					}else{IsNoComprar = true;}
			}else if(m_area == 2435 && IsComprar==true){
			 mi_boton2 = btncomprar_h;
			 IsComprar=false;
			}else if(m_area == 5464 && IsComprar==true){
			mi_boton1 = btncomprar_h;
			int monedas = PlayerPrefs.GetInt("monedas");
			PlayerPrefs.SetInt("monedas",  monedas - numero_monedas);
			PlayerPrefs.SetString("ok_arm_"+indice_arma,  "ok");
			IsComprar = false;
			}else{IsNoComprar = false;}
			 
		  }else if(touch.phase == TouchPhase.Moved){
		  
		  
		  }else if(touch.phase == TouchPhase.Ended){
		    mi_boton1 = btncomprar;
			mi_boton2 = btncomprar;
		  }
	   }//foreach
    }//update
	

	
	
	void OnGUI(){
		
		
		// Draw order sets layering: background, frame and header first, then tiles, then the
		// overlays above the tiles, and the side masks last so they cover anything outside the
		// background.
		GUI.DrawTexture(new Rect(px_fondo,py_fondo,w_fondo,h_fondo),fondo);
		GUI.DrawTexture(new Rect(px_marco,py_marco,w_marco,h_marco),marco);
		// The equipped weapon image is always drawn in arm_b6's rectangle, whichever weapon it is.
		GUI.DrawTexture(new Rect(px_fondo + w_fondo*0.1f,py_fondo + h_fondo*0.04f,w_arm_b6,h_arm_b6),mi_arma_roja);
		
		// Header text comes from LanguageManager by key and is positioned at fractions of the
		// background in fixed 100 px boxes.
		GUI.Label(new Rect(px_fondo + w_fondo*0.15f,py_fondo + h_fondo*0.1f,100,100), LanguageManager.GetText("key_armas"), textTitulo);
		GUI.Label(new Rect(px_fondo + w_fondo*0.612f,py_fondo + h_fondo*0.42f,100,100),nombre , textTitulo3);
		GUI.Label(new Rect(px_fondo + w_fondo*0.745f,py_fondo + h_fondo*0.55f,100,100),num_balas.ToString() , textTitulo2);
	    GUI.Label(new Rect(px_fondo + w_fondo*0.852f,py_fondo + h_fondo*0.55f,100,100),num_monedas.ToString() , textTitulo2);
		
		// The left slot draws the texture named derecha and the right slot the one named
		// izquierda. Their visibility follows the same saltos bounds that Update checks before
		// changing pages.
		if(saltos>0){
		    GUI.DrawTexture(new Rect(px_izquierda, py_izquierda, w_izquierda,h_izquierda),derecha);
		}
		if(saltos<2){
		    GUI.DrawTexture(new Rect(px_derecha, py_derecha, w_derecha,h_derecha),izquierda);
		}
		
		
		// Each tile draws its name at nivel, its image half a font size lower, and its bullet and
		// coin icons with hard-coded count and price text below q. These strings must match the
		// values in Update's branch for the same weapon.
		GUI.DrawTexture(new Rect(x1,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm1);
		GUI.Label(new Rect((x1),nivel,a,tamaño_fuente_nombres),"25MM",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x1+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x1+a*0.03f,q+h_fondo*0.200f+h_fondo*0.006f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x1+a*0.29f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"40",textItems);
		GUI.Label(new Rect(x1+a*0.72f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"0",textItems);
		
		GUI.DrawTexture(new Rect(x2,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm2);
		GUI.Label(new Rect((x2),nivel,a,tamaño_fuente_nombres),"37MM",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x2+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x2+a*0.03f,q+h_fondo*0.200f+h_fondo*0.006f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x2+a*0.29f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"50",textItems);
		GUI.Label(new Rect(x2+a*0.72f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"150",textItems);
		
		GUI.DrawTexture(new Rect(x3,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm3);
		GUI.Label(new Rect((x3),nivel,a,tamaño_fuente_nombres),"H&K MP5 A2",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x3+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x3+a*0.03f,q+h_fondo*0.200f+h_fondo*0.006f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x3+a*0.29f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"60",textItems);
		GUI.Label(new Rect(x3+a*0.72f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"250",textItems);
		
		GUI.DrawTexture(new Rect(x4,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm4);
		GUI.Label(new Rect((x4),nivel,a,tamaño_fuente_nombres),"RIFLE DE C.G",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x4+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x4+a*0.03f,q+h_fondo*0.200f+h_fondo*0.006f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x4+a*0.29f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"70",textItems);
		GUI.Label(new Rect(x4+a*0.72f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"350",textItems);
		
		GUI.DrawTexture(new Rect(x5,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm5);
		GUI.Label(new Rect((x5),nivel,a,tamaño_fuente_nombres),"SMT 40 C",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x5+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x5+a*0.03f,q+h_fondo*0.200f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x5+a*0.29f,q+h_fondo*0.191f,a*0.26f,h_moneda),"80",textItems);
		GUI.Label(new Rect(x5+a*0.72f,q+h_fondo*0.191f,a*0.26f,h_moneda),"450",textItems);
		
		
		
		GUI.DrawTexture(new Rect(x6,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm6);
		GUI.Label(new Rect((x6),nivel,a,tamaño_fuente_nombres),"SIG SAUER",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x6+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x6+a*0.03f,q+h_fondo*0.200f+h_fondo*0.006f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x6+a*0.29f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"100",textItems);
		GUI.Label(new Rect(x6+a*0.72f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"600",textItems);
		
		GUI.DrawTexture(new Rect(x7,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm7);
		GUI.Label(new Rect((x7),nivel,a,tamaño_fuente_nombres),"BAIKAL 380",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x7+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x7+a*0.03f,q+h_fondo*0.200f+h_fondo*0.006f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x7+a*0.29f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"120",textItems);
		GUI.Label(new Rect(x7+a*0.72f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"800",textItems);
		
		GUI.DrawTexture(new Rect(x8,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm8);
		GUI.Label(new Rect((x8),nivel,a,tamaño_fuente_nombres),"RUGGER 22LR",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x8+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x8+a*0.03f,q+h_fondo*0.200f+h_fondo*0.006f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x8+a*0.29f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"140",textItems);
		GUI.Label(new Rect(x8+a*0.72f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"1000",textItems);
		
		GUI.DrawTexture(new Rect(x9,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm9);
		GUI.Label(new Rect((x9),nivel,a,tamaño_fuente_nombres),"TAURUS 58PB",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x9+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x9+a*0.03f,q+h_fondo*0.200f+h_fondo*0.006f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x9+a*0.29f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"160",textItems);
		GUI.Label(new Rect(x9+a*0.72f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"1200",textItems);
		
		GUI.DrawTexture(new Rect(x10,nivel + tamaño_fuente_nombres/2,a,alto_arma),mi_arm10);
		GUI.Label(new Rect((x10),nivel,a,tamaño_fuente_nombres),"WALTHER 22LR",fuente_nombres_armas);
		GUI.DrawTexture(new Rect(x10+a*0.55f,q+h_fondo*0.196f,w_moneda,h_moneda),moneda);
	    GUI.DrawTexture(new Rect(x10+a*0.03f,q+h_fondo*0.200f+h_fondo*0.006f,w_bala,h_bala),bala);
		GUI.Label(new Rect(x10+a*0.29f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"180",textItems);
		GUI.Label(new Rect(x10+a*0.72f,q+h_fondo*0.191f+h_fondo*0.006f,a*0.26f,h_moneda),"1500",textItems);
		
	
	   // The buy prompt covers the whole screen with an opaque texture, then draws the two buttons
	   // with localized labels and the question above them.
	   if(IsComprar==true){
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),fondo_opaco);
	    GUI.DrawTexture(new Rect(cor_btncomprar_x1, cor_btncomprar_y, w_btncomprar,h_btncomprar),btncomprar);
		GUI.Label(new Rect(cor_btncomprar_x1,cor_btncomprar_y*1.125f,w_btncomprar,100),LanguageManager.GetText("key_cpm_arm_no") , textButons);
		GUI.DrawTexture(new Rect(cor_btncomprar_x2, cor_btncomprar_y, w_btncomprar,h_btncomprar),btncomprar);
		GUI.Label(new Rect(cor_btncomprar_x2,cor_btncomprar_y* 1.12f,w_btncomprar,100), LanguageManager.GetText("key_cpm_arm_si"), textButons);
		GUI.Label(new Rect(0,Screen.height * 0.3f,Screen.width,100),LanguageManager.GetText("key_cpm_arm") , textObjetive);
		}
		
		// The not-enough-coins overlay covers the screen with a single localized message.
		if(IsNoComprar==true){
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),fondo_opaco);
		GUI.Label(new Rect(0,Screen.height * 0.5f,Screen.width,100),LanguageManager.GetText("key_cpm_arm_no_tienes") , textObjetive);
		}
		
		// Masks the screen strips left and right of the background, hiding tiles that slide past
		// its edges. When px_fondo is 0 or less, these strips have zero or negative width.
		GUI.DrawTexture(new Rect(0,0,px_fondo,Screen.height),capa);
	    GUI.DrawTexture(new Rect(px_fondo+w_fondo,0,Screen.width - px_fondo - w_fondo,Screen.height),capa);
		
	}//fin ONgui
	
	
	/// <summary>
	/// Picks the unlocked or locked image for each tile from the same key check Desbloquear uses,
	/// costing ten PlayerPrefs lookups per frame.
	/// </summary>
	private void DefinirArmasBloqueadas(){
	   if(Desbloquear(1)){
		   mi_arm1 = arm1;
	   }else{
		   mi_arm1 = ac1;
	   }
	   
	   if(Desbloquear(2)){
		   mi_arm2 = arm2;
	   }else{
		   mi_arm2 = ac2;
	   }
	   
	   if(Desbloquear(3)){
		   mi_arm3 = arm3;
	   }else{
		   mi_arm3 = ac3;
	   }
	   
	   if(Desbloquear(4)){
		   mi_arm4 = arm4;
	   }else{
		   mi_arm4 = ac4;
	   }
	   
	   if(Desbloquear(5)){
		   mi_arm5 = arm5;
	   }else{
		   mi_arm5 = ac5;
	   }
	   
	   if(Desbloquear(6)){
		   mi_arm6 = arm6;
	   }else{
		   mi_arm6 = ac6;
	   }
	   
	   if(Desbloquear(7)){
		   mi_arm7 = arm7;
	   }else{
		   mi_arm7 = ac7;
	   }
	   
	   if(Desbloquear(8)){
		   mi_arm8 = arm8;
	   }else{
		   mi_arm8 = ac8;
	   }
	   
	   if(Desbloquear(9)){
		   mi_arm9 = arm9;
	   }else{
		   mi_arm9 = ac9;
	   }
	   
	   if(Desbloquear(10)){
		   mi_arm10 = arm10;
	   }else{
		   mi_arm10 = ac10;
	   }
	}
	
	/// <summary>
	/// Maps a touch to an area code: 0 for nothing, 1 and 2 for the arrows, 10..100 for the tiles,
	/// and 2435 and 5464 for the prompt buttons. Later checks overwrite earlier ones, so the
	/// buttons win over tiles and tiles over arrows. As a result, a touch inside a button's
	/// rectangle reports the button code even while the prompt is closed.
	/// </summary>
	private int Sensibilidad(float _x, float _y){
	   
	   int area=0;
	   
	   // Touch positions have their origin at the bottom left while GUI rectangles use the top
	   // left, so y is flipped. With a screen height of 1080, a touch at y 200 tests as 880.
	   float _yi = Screen.height - _y;
	   
       // Bounds are strict, so a touch exactly on an edge misses. Rectangles for hidden elements
       // still respond; Update's guards decide whether that touch has any effect.
       if( _x > px_izquierda && _x < px_izquierda + w_izquierda &&  _yi > py_izquierda && _yi < py_izquierda + h_izquierda){
		       area=1;
	   }
	   
	   if( _x > px_derecha && _x < px_derecha + w_derecha &&  _yi > py_derecha && _yi < py_derecha + h_derecha){
		       area=2;
	   }
	   
	   // A tile's hit box spans width a and height h from nivel, which can differ from the drawn
	   // image height alto_arma.
	   if( _x > x1 && _x < x1 + a &&  _yi > nivel && _yi < nivel + h){
		       area=10;
	   }
	   
	   if( _x > x2 && _x < x2 + a &&  _yi > nivel && _yi < nivel + h){
		       area=20;
	   }
	   
	   if( _x > x3 && _x < x3 + a &&  _yi > nivel && _yi < nivel + h){
		       area=30;
	   }
	   
	   if( _x > x4 && _x < x4 + a &&  _yi > nivel && _yi < nivel + h){
		       area=40;
	   }
	   
	   if( _x > x5 && _x < x5 + a &&  _yi > nivel && _yi < nivel + h){
		       area=50;
	   }
	   
	   if( _x > x6 && _x < x6 + a &&  _yi > nivel && _yi < nivel + h){
		       area=60;
	   }
	   
	   if( _x > x7 && _x < x7 + a &&  _yi > nivel && _yi < nivel + h){
		       area=70;
	   }
	   
	   if( _x > x8 && _x < x8 + a &&  _yi > nivel && _yi < nivel + h){
		       area=80;
	   }
	   
	   if( _x > x9 && _x < x9 + a &&  _yi > nivel && _yi < nivel + h){
		       area=90;
	   }
	   
	   if( _x > x10 && _x < x10 + a &&  _yi > nivel && _yi < nivel + h){
		       area=100;
	   }
	   
	   // Prompt button boxes use the same rectangles OnGUI draws them in.
	   if( _x > cor_btncomprar_x1 && _x < cor_btncomprar_x1 + w_btncomprar &&  _yi > cor_btncomprar_y && _yi < cor_btncomprar_y + h_btncomprar){
		       area=2435;
	   }
	   
	   if( _x > cor_btncomprar_x2 && _x < cor_btncomprar_x2 + w_btncomprar &&  _yi > cor_btncomprar_y && _yi < cor_btncomprar_y + h_btncomprar){
		       area=5464;
	   }

      return area;	
	}
	
} // fin Armas
