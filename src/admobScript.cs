using UnityEngine;
using GoogleMobileAds.Api;

/**
	Script responsable de obtener las actualizaciones de estado de lo publicidad, 
	este script es instanciado en este caso por Menu Principal, este se encarga de 
	registrar las monedas que el usuario obtendra despues de aver visto 
	el anuncio.

	**/
public class admobScript : MonoBehaviour 
{
	//id del tipo_publi
	string id_publicidad = string.Empty;
	
	//instancia de la banner view
	private BannerView bannerView;

	//instancia de la publicidad interstitial
	private InterstitialAd interstitial;
	
	//tipo de publicidad a visualizar
	int tipo_publicidad = 0;
	
	void Start () 
	{

	}

	//pedir la publicidad
	public void PedirPublicidad(int tipo_publicidad)
	{
		this.tipo_publicidad = tipo_publicidad;
		RequestInterstitial(1);
	}
	
	//pedir la publicidad al salir
	public void PedirPublicidad_salir(int tipo_publicidad)
	{
		this.tipo_publicidad = tipo_publicidad;
		RequestInterstitial(2);
	}
	
	//pedir la publicidad del cofre
	public void PedirPublicidad_cofre(int tipo_publicidad)
	{
		this.tipo_publicidad = tipo_publicidad;
		RequestInterstitial(3);
	}

	//Crear la estructura de la banner view
	void RequestBanner()
	{
		string adUnitId = "Insertar Su ID aqui";
		
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		
		// Called when an ad is loaded.
		bannerView.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed.
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is clicked.
		bannerView.AdOpened += HandleAdOpened;
		// Called when the user returned from the app after an ad click.
		bannerView.AdClosing += HandleAdClosing;
		// Called when the user returned from the app after an ad click.
		bannerView.AdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		// Create an empty ad request.
		AdRequest request = createAdRequest();
		// Load the banner with the request.
		bannerView.LoadAd(request);
	}

	/// <summary>
	/// bannerView is assigned only in RequestBanner, so that must run before Show or Hide.
	/// </summary>
	public void ShowBanner()
	{
		bannerView.Show();
	}

	public void HideBanner()
	{
		bannerView.Hide();
	}

	/// <summary>
	/// When the banner loads, this tries to show the current interstitial and notifies a
	/// MenuPrincipal component that must sit on the same GameObject.
	/// </summary>
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		//Se ejecuta si el avizo a sido correctamente obtenido
		MonoBehaviour.print("HandleAdLoaded event received.");
		ShowInterstitial();
		
		MonoBehaviour.print("recccccc");
		
		MenuPrincipal _script = GetComponent<MenuPrincipal>();
		_script.SendMessage("RecibirMensajePositivo");
	}
	
	/// <summary>
	/// Requires MenuPrincipal on the same GameObject to receive the negative result.
	/// </summary>
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		//Se ejecuta si no se pudo obtener el aviso
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
		                    + args.Message);
		MonoBehaviour.print("fallado");

		MenuPrincipal _script = GetComponent<MenuPrincipal>();
		_script.SendMessage("RecibirMensajeNegativo");
	}

	// Callback que indica que el aviso fue abierto
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}

	// Callback que indica que el aviso se esta cerrando
	void  HandleAdClosing(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
		
	}
	
	// Callback que se llama cuando el usuario regresa de la aplicacion despues de un click en el aviso
	public void  HandleAdClosed(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosed event received");
		
	}
	// Callback que se llama cuando el evento de aviso causa que el usario abandone la aplicacion
	public void  HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		MonoBehaviour.print("HandleAdLeftApplication event received");
		
	}

	/// <summary>
	/// valor 1 and 2 pick their own unit id; any other value uses the third. Each call releases the
	/// previous interstitial, builds a new one and attaches fresh handlers to it.
	/// </summary>
	private void RequestInterstitial(int valor)
	{
		if(valor == 1)
		{
			id_publicidad = "Insertar Su ID aqui";
		}
		else if(valor == 2)
		{
			id_publicidad = "Insertar Su ID aqui";
		}
		else
		{
			id_publicidad = "Insertar Su ID aqui";
		}

		if(interstitial != null)
		{
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(id_publicidad);

		// Callback llamado cuando un avizo fue cargado.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		// Callback que indica que el avizo fue fallido al ser cargdo.
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Callback que indica que el avizo fue clickeado.
		interstitial.AdOpened += HandleInterstitialOpened;
		// Callback llamado cuando el usuario vuelve al la application despues del click en el aviso
		interstitial.AdClosing += HandleInterstitialClosing;
		// Callback que indica que el usuario vuelve al la application despues del click en el aviso
		interstitial.AdClosed += HandleInterstitialClosed;
		// Callback llamado cuando el usuario abandona la aplicacion
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		// Crear un vacio request
		AdRequest request = createAdRequest();
		// Cargar el interstitial con el request
		interstitial.LoadAd(request);
	}

	// crear el administrador de anuncios de google
	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder().Build();
	}
	
	// funcion que muestra la publicidad de interstitial
	public void ShowInterstitial()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			MonoBehaviour.print("Interstitial is not ready yet.");
		}
	}
	
	// Metodo llamado cuando se carga el interstitial ad.
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		// The ad is shown as soon as it loads, with no separate show step.
		ShowInterstitial();
		// The "statuss" and "statuss2" keys keep only the latest status text.
		PlayerPrefs.SetString("statuss","Se Cargo la publicidad");
	}
	
	// Metodo llamado cuando el interstitial ad fallo al cargar.
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		PlayerPrefs.SetString("statuss","Hubo un error al cargar la publicidad");
		if(tipo_publicidad==3)
		{
			Application.Quit();
		}
	}
	
	// Metodo llamado cuando los usuarios abren el interstitial ad
	public void HandleInterstitialOpened(object sender, System.EventArgs args)
	{
		PlayerPrefs.SetString("statuss2","Se abrio la publicidad");
		
	}
	
	// Metodo llamado cuando los uusarios regresan de la aplicacion para cerrar el interstitial ad
	void HandleInterstitialClosing(object sender, System.EventArgs args)
	{
		PlayerPrefs.SetString("statuss","Se se ejecuto el evento CLOSING de la publicidad");
	}
	
	// Metodo llamado cuando el interstitial ad se cierra y los usuario regresan a la aplicacion.
	public void HandleInterstitialClosed(object sender, System.EventArgs args)
	{
		PlayerPrefs.SetString("statuss","Se se ejecuto el evento CLOSED de la publicidad");
		if(tipo_publicidad==3)
		{
			Application.Quit();
		}
	}
	
	// Metodo llamado cuando el interstitial ad hace que el usuario abandone la aplicacion
	public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
	{
		if(tipo_publicidad==1)
		{
			MonoBehaviour.print("HandleInterstitialOpened event received");
			
			//codigo para dar las monedas al usuario
			int n_monedas = PlayerPrefs.GetInt("monedas");
			n_monedas = n_monedas+50;
			PlayerPrefs.SetInt("monedas",n_monedas);
			PlayerPrefs.SetInt("count_cofre",0);
			MenuPrincipal _script = GetComponent<MenuPrincipal>();
			_script.SonarMoneda();
		}
		PlayerPrefs.SetString("statuss2","Se se ejecuto el evento LEFTAPPLICATION de la publicidad");
	}
	
}
