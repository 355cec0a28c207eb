// Stand-in of the ad service's Unity plug-in (GoogleMobileAds.Api): the service is not rebuilt and
// there is no network. A load gives a blank ad at once; a shown ad stays on screen until the player
// clicks it or closes it, through PantallaDeAnuncios, the stand-in's own, which can also make the
// next load fail.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    /// <summary>What a banner and an interstitial share: their events, the load and the show.</summary>
    public class Anuncio
    {
        bool cargado;

        public Anuncio(string adUnitId) => this.adUnitId = adUnitId;

        public string adUnitId { get; }

        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        public void LoadAd(AdRequest request)
        {
            string fallo = PantallaDeAnuncios.FalloSiguiente;
            PantallaDeAnuncios.FalloSiguiente = null;
            cargado = fallo == null;
            if (cargado) AdLoaded?.Invoke(this, EventArgs.Empty);
            else AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = fallo });
        }

        public bool IsLoaded() => cargado;

        public void Show()
        {
            PantallaDeAnuncios.Actual = this;
            AdOpened?.Invoke(this, EventArgs.Empty);
        }

        public void Hide()
        {
            if (PantallaDeAnuncios.Actual == this) PantallaDeAnuncios.Actual = null;
        }

        /// <summary>Releases the ad: it leaves the screen.</summary>
        public void Destroy() => Hide();

        // The player taps the ad, leaves for the advertiser and comes back.
        internal void Clic()
        {
            AdLeftApplication?.Invoke(this, EventArgs.Empty);
            Cerrar();
        }

        internal void Cerrar()
        {
            Hide();
            AdClosing?.Invoke(this, EventArgs.Empty);
            AdClosed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class BannerView : Anuncio
    {
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId) { }
    }

    public class InterstitialAd : Anuncio
    {
        public InterstitialAd(string adUnitId) : base(adUnitId) { }
    }

    /// <summary>The ad on screen, for the start and the tests to click or close.</summary>
    public static class PantallaDeAnuncios
    {
        public static Anuncio Actual;

        /// <summary>When set, the next load fails with this message.</summary>
        public static string FalloSiguiente;

        public static void Clic() => Actual?.Clic();

        public static void Cerrar() => Actual?.Cerrar();
    }
}
