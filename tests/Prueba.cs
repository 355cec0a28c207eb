using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The engine's state is shared by the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens the game for each test through the start's own Consola (Abrir) and plays the player's
/// lines through it.
/// </summary>
public abstract class Prueba
{
    protected readonly StringWriter salida = new StringWriter();
    private readonly Consola consola;

    protected Prueba()
    {
        Console.SetError(TextWriter.Null);
        PlayerPrefs.DeleteAll();
        Motor.Cerrada = false;
        Motor.Sonidos.Clear();
        PantallaDeAnuncios.Actual = null;
        PantallaDeAnuncios.FalloSiguiente = null;
        Time.timeScale = 1;
        consola = new Consola(salida);
        consola.Abrir();
    }

    protected void Jugar(params string[] lineas)
    {
        foreach (string linea in lineas)
            consola.Ejecutar(linea);
    }

    /// <summary>The hunt, sound on and the tutorial already seen, at map 1 and the given level.</summary>
    protected void Cazar(int nivel = 1)
    {
        Jugar("guardar sonido float 1", "guardar nivel_mapa int 1", "guardar nivel_parcial int " + nivel,
            "guardar mostrar_tutorial int 1", "cargar desierto", "esperar 1");
    }

    /// <summary>What the start prints of the screen now.</summary>
    protected string Pantalla()
    {
        salida.GetStringBuilder().Clear();
        Jugar("pantalla");
        return salida.ToString();
    }

    protected static GameObject Objeto(string nombre) => Motor.Objetos.FirstOrDefault(g => g.name == nombre);

    protected static GameObject[] ConTag(string tag) => Motor.Objetos.Where(g => g.tag == tag).ToArray();

    protected static Mira Mira => Objeto("jugador").GetComponent<Mira>();

    /// <summary>Drags from the middle of the screen so that the player looks at the point.</summary>
    protected void Apuntar(Vector3 punto)
    {
        Vector3 d = punto - Objeto("jugador").transform.position;
        double giro = Math.Atan2(d.x, d.z) * 180 / Math.PI, cabeceo = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI;
        Vector3 angulos = Objeto("jugador").transform.eulerAngles;
        // A drag turns the view 0.24 degrees a pixel, right for right and down for down.
        double dx = (giro - Normal(angulos.y)) / 0.24, dy = (cabeceo - Normal(angulos.x)) / 0.24;
        Jugar(FormattableString.Invariant($"arrastrar 500 400 {500 + dx:F1} {400 + dy:F1}"));
    }

    /// <summary>Aims where the target will be when the bullet gets there, and fires.</summary>
    protected void Disparar(GameObject objetivo)
    {
        Vector3 antes = objetivo.transform.position;
        Jugar("esperar 1");
        Vector3 paso = objetivo.transform.position - antes, destino = objetivo.transform.position;
        for (int i = 0; i < 3; i++)
        {
            Vector3 d = destino - Objeto("jugador").transform.position;
            double vuelo = Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z) / (70 * Motor.duracionFotograma);
            // The drag takes 12 frames and the shot leaves on the next.
            destino = objetivo.transform.position + paso * (float)(13 + vuelo);
        }
        Apuntar(destino);
        Jugar("tocar 1150 600", "esperar 20");
    }

    private static double Normal(float angulo) => angulo > 180 ? angulo - 360 : angulo;
}
