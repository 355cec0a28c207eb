using UnityEngine;

/// <summary>
/// The main menu's side of admobScript, which sits on the same object: the banner's result and the
/// coin sound of a paid ad.
/// </summary>
public class MenuPrincipal : MonoBehaviour 
{
	public AudioClip sonido_moneda;
	public float volumen = 1;

	//el banner se cargo: mostrarlo
	void RecibirMensajePositivo()
	{
		GetComponent<admobScript>().ShowBanner();
	}

	//el banner fallo: ocultarlo
	void RecibirMensajeNegativo()
	{
		GetComponent<admobScript>().HideBanner();
	}

	public void SonarMoneda()
	{
		if(PlayerPrefs.GetFloat("sonido")==1 && sonido_moneda)
		{
			AudioSource.PlayClipAtPoint(sonido_moneda, transform.position, volumen);
		}
	}
}
