using System;
using System.Globalization;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Plays the player's part: one action a line, with the frames it takes run through the engine.
/// Screen coordinates count from the top-left corner, as the screen printout shows them. What the
/// player would see and hear is written to salida: each clip as it plays, each scene as it loads,
/// the quit, and the screen or the scene's objects when asked.
/// </summary>
public class Consola
{
    private readonly TextWriter salida;
    private string escena;

    public Consola(TextWriter salida)
    {
        this.salida = salida;
    }

    /// <summary>
    /// Opens the game as the engine does: the scenes registered, random seeded, the main menu loaded
    /// and its first frame run, before the player can do anything.
    /// </summary>
    public void Abrir()
    {
        Escenas.Registrar();
        UnityEngine.Random.InitState(1);
        Ejecutar("cargar menu_principal");
        Fotogramas(1);
    }

    /// <summary>Runs one line; false once the run is over, by "fin" or by Application.Quit.</summary>
    public bool Ejecutar(string linea)
    {
        string[] p = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0 || p[0].StartsWith("#"))
            return true;
        switch (p[0])
        {
            case "tocar":
                Tocar(TouchPhase.Began, Numero(p[1]), Numero(p[2]));
                Tocar(TouchPhase.Ended, Numero(p[1]), Numero(p[2]));
                break;
            case "arrastrar":
                float x1 = Numero(p[1]), y1 = Numero(p[2]), x2 = Numero(p[3]), y2 = Numero(p[4]);
                Tocar(TouchPhase.Began, x1, y1);
                for (int i = 1; i <= 10; i++)
                    Tocar(TouchPhase.Moved, x1 + (x2 - x1) * i / 10, y1 + (y2 - y1) * i / 10);
                Tocar(TouchPhase.Ended, x2, y2);
                break;
            case "tecla":
                Motor.Pulsar(Enum.Parse<KeyCode>(p[1], true));
                Fotogramas(1);
                break;
            case "raton":
                Motor.MoverRaton(Numero(p[1]), Screen.height - Numero(p[2]));
                Fotogramas(1);
                break;
            case "boton_raton":
                Motor.BotonRaton(int.Parse(p[1]), p[2] == "abajo");
                Fotogramas(1);
                break;
            case "esperar":
                Fotogramas(int.Parse(p[1]));
                break;
            case "cargar":
                Motor.CargarEscena(p[1]);
                Informar();
                break;
            case "guardar":
                string valor = string.Join(" ", p.Skip(3));
                if (p[2] == "int") PlayerPrefs.SetInt(p[1], int.Parse(valor));
                else if (p[2] == "float") PlayerPrefs.SetFloat(p[1], Numero(valor));
                else PlayerPrefs.SetString(p[1], valor);
                break;
            case "mensaje":
                GameObject objeto = Motor.Objetos.First(g => g.name == p[1]);
                if (p.Length > 3) objeto.SendMessage(p[2], int.Parse(p[3]));
                else objeto.SendMessage(p[2]);
                Informar();
                break;
            case "anuncio":
                if (p[1] == "clic") PantallaDeAnuncios.Clic();
                else if (p[1] == "cerrar") PantallaDeAnuncios.Cerrar();
                else PantallaDeAnuncios.FalloSiguiente = string.Join(" ", p.Skip(2));
                Informar();
                break;
            case "pantalla":
                Pantalla();
                break;
            case "objetos":
                foreach (GameObject g in Motor.Objetos)
                    salida.WriteLine(g.name + " [" + g.tag + "] " + g.transform.position);
                break;
            case "fin":
                return false;
            default:
                salida.WriteLine("? " + linea);
                break;
        }
        return !Motor.Cerrada;
    }

    private static float Numero(string texto)
    {
        return float.Parse(texto, CultureInfo.InvariantCulture);
    }

    // A touch at a point of the screen printout: touches count y from the bottom.
    private void Tocar(TouchPhase fase, float x, float y)
    {
        Motor.Tocar(fase, x, Screen.height - y);
        Fotogramas(1);
    }

    private void Fotogramas(int n)
    {
        for (int i = 0; i < n && !Motor.Cerrada; i++)
        {
            Motor.Fotograma();
            Informar();
        }
    }

    private void Informar()
    {
        if (escena != Motor.EscenaActual)
            salida.WriteLine("escena: " + Motor.EscenaActual);
        escena = Motor.EscenaActual;
        foreach (string sonido in Motor.Sonidos)
            salida.WriteLine("suena: " + sonido);
        Motor.Sonidos.Clear();
        if (Motor.Cerrada)
            salida.WriteLine("Application.Quit");
    }

    // What the last GUI pass drew, in order; an outlined text, drawn nine times, is written once.
    private void Pantalla()
    {
        salida.WriteLine("cielo: " + (RenderSettings.skybox ? RenderSettings.skybox.name : "(ninguno)"));
        if (PantallaDeAnuncios.Actual != null)
            salida.WriteLine("anuncio: " + PantallaDeAnuncios.Actual.adUnitId);
        string anterior = null;
        foreach (Dibujo d in Motor.Pantalla)
        {
            if (d.textura != null)
                salida.WriteLine("imagen " + d.textura + " " + d.rect);
            else if (d.texto != anterior)
                salida.WriteLine("texto \"" + d.texto + "\" " + d.rect);
            anterior = d.texto;
        }
    }
}
