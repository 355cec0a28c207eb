// Stand-in of the Unity engine, not Unity's code: the frame loop, the scenes and a plain physics.
// Motor is the stand-in's own entry point for the start and the tests, not a Unity class: it runs
// frames, loads the scenes the start registers, takes the player's input for the next frame and
// keeps what the last frame drew and played.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>What one GUI call drew: a texture's name or a label's text, with its rect.</summary>
    public record Dibujo(Rect rect, string textura, string texto);

    public static class Motor
    {
        public const float duracionFotograma = 1f / 60f;
        const BindingFlags Todos = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<GameObject> escena = new List<GameObject>();
        static readonly Dictionary<string, Action> escenas = new Dictionary<string, Action>();
        static readonly List<(Object obj, double cuando)> pendientes = new List<(Object, double)>();
        static HashSet<(GameObject, GameObject)> contactos = new HashSet<(GameObject, GameObject)>();
        static double tiempo;
        internal static string nivelPendiente;

        /// <summary>What the last OnGUI pass drew.</summary>
        public static readonly List<Dibujo> Pantalla = new List<Dibujo>();
        /// <summary>The clips played, in order, until the reader clears the list.</summary>
        public static readonly List<string> Sonidos = new List<string>();
        /// <summary>Set when Application.Quit is called.</summary>
        public static bool Cerrada;
        public static string EscenaActual;

        /// <summary>The scene's live objects.</summary>
        public static IEnumerable<GameObject> Objetos => escena.Where(g => g).ToList();

        public static void RegistrarEscena(string nombre, Action construir) => escenas[nombre] = construir;

        /// <summary>Destroys the scene's objects and builds the named scene.</summary>
        public static void CargarEscena(string nombre)
        {
            foreach (GameObject g in escena.ToList()) Quitar(g);
            pendientes.Clear();
            contactos.Clear();
            RenderSettings.skybox = null;
            EscenaActual = nombre;
            escenas[nombre]();
            foreach (GameObject g in escena) Despertar(g);
        }

        /// <summary>Takes an object the start built out of the scene: it gets no Start or Update until instantiated.</summary>
        public static GameObject ComoPrefab(GameObject g)
        {
            escena.Remove(g);
            g.hijos.ForEach(h => ComoPrefab(h));
            return g;
        }

        public static void Tocar(TouchPhase fase, float x, float y) => Input.toques.Add(new Touch { phase = fase, position = new Vector2(x, y) });
        public static void Pulsar(KeyCode tecla) => Input.teclas.Add(tecla);
        public static void MoverRaton(float x, float y) => Input.mousePosition = new Vector3(x, y, 0);
        public static void BotonRaton(int boton, bool abajo) => (abajo ? Input.botonesAbajo : Input.botonesArriba).Add(boton);

        /// <summary>
        /// One frame: Start for the scripts not yet started, Update, physics, OnGUI, the destroys that
        /// are due, then a pending Application.LoadLevel.
        /// </summary>
        public static void Fotograma()
        {
            tiempo += Time.deltaTime;
            List<MonoBehaviour> guiones = escena.Where(g => g).SelectMany(g => g.componentes).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour m in guiones.Where(m => !m.iniciado))
            {
                m.iniciado = true;
                Llamar(m, "Start");
            }
            foreach (MonoBehaviour m in guiones) Llamar(m, "Update");
            Fisica();
            Pantalla.Clear();
            foreach (MonoBehaviour m in guiones) Llamar(m, "OnGUI");
            foreach (var p in pendientes.Where(p => p.cuando <= tiempo).ToList())
            {
                pendientes.Remove(p);
                Quitar(p.obj);
            }
            Input.Limpiar();
            if (nivelPendiente != null)
            {
                string nombre = nivelPendiente;
                nivelPendiente = null;
                CargarEscena(nombre);
            }
        }

        internal static void DestruirEn(Object obj, float t) => pendientes.Add((obj, tiempo + t));

        static void Quitar(Object obj)
        {
            obj.destruido = true;
            if (obj is GameObject g)
            {
                g.componentes.ForEach(c => c.destruido = true);
                g.hijos.ForEach(Quitar);
                escena.Remove(g);
            }
        }

        internal static GameObject Copiar(GameObject origen, Vector3 desplazamiento)
        {
            GameObject copia = new GameObject(origen.name) { tag = origen.tag };
            copia.componentes.Clear();
            foreach (Component c in origen.componentes)
            {
                Component nuevo = c.Clonar();
                nuevo.gameObject = copia;
                copia.componentes.Add(nuevo);
            }
            copia.transform.padre = null;
            copia.transform.position = origen.transform.position + desplazamiento;
            foreach (GameObject hijo in origen.hijos) Copiar(hijo, desplazamiento).transform.parent = copia.transform;
            Despertar(copia);
            return copia;
        }

        // What Unity does as an object wakes: its audio sources set to play on awake start playing.
        static void Despertar(GameObject g)
        {
            foreach (AudioSource fuente in g.componentes.OfType<AudioSource>())
                if (fuente.playOnAwake && fuente.clip) fuente.Play();
        }

        /// <summary>SendMessage: calls the method on every script of the object, whatever its access.</summary>
        internal static void Enviar(GameObject g, string metodo, object[] valores)
        {
            bool recibido = false;
            foreach (MonoBehaviour m in g.componentes.OfType<MonoBehaviour>().Where(m => m).ToList())
            {
                MethodInfo[] metodos = m.GetType().GetMethods(Todos).Where(x => x.Name == metodo).ToArray();
                MethodInfo elegido = metodos.FirstOrDefault(x => x.GetParameters().Length == valores.Length)
                    ?? metodos.FirstOrDefault(x => x.GetParameters().Length == 0);
                if (elegido == null) continue;
                recibido = true;
                Invocar(m, elegido, elegido.GetParameters().Length == 0 ? null : valores);
            }
            if (!recibido) Debug.LogError("SendMessage " + metodo + " has no receiver!");
        }

        static void Llamar(MonoBehaviour m, string metodo, params object[] valores)
        {
            MethodInfo info = m.GetType().GetMethod(metodo, Todos);
            if (m && info != null) Invocar(m, info, valores.Length == 0 ? null : valores);
        }

        // As in Unity, a script's exception is logged and the frame goes on.
        static void Invocar(MonoBehaviour m, MethodInfo metodo, object[] valores)
        {
            try
            {
                metodo.Invoke(m, BindingFlags.DoNotWrapExceptions, null, valores, null);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// Each Rigidbody's object moves by velocity times deltaTime; when its sphere comes to touch
        /// another object's sphere on the way, both get OnCollisionEnter.
        /// </summary>
        static void Fisica()
        {
            List<GameObject> solidos = escena.Where(g => g && g.GetComponent<SphereCollider>() != null).ToList();
            HashSet<(GameObject, GameObject)> ahora = new HashSet<(GameObject, GameObject)>();
            foreach (GameObject g in escena.Where(g => g && g.GetComponent<Rigidbody>() != null).ToList())
            {
                Vector3 desde = g.transform.position;
                g.transform.position = desde + g.GetComponent<Rigidbody>().velocity * Time.deltaTime;
                SphereCollider esfera = g.GetComponent<SphereCollider>();
                if (esfera == null) continue;
                foreach (GameObject otro in solidos)
                    if (otro != g && Distancia(otro.transform.position, desde, g.transform.position) < esfera.radius + otro.GetComponent<SphereCollider>().radius)
                        ahora.Add(escena.IndexOf(g) < escena.IndexOf(otro) ? (g, otro) : (otro, g));
            }
            foreach (var (a, b) in ahora.Where(par => !contactos.Contains(par)).ToList())
            {
                Chocar(a, b);
                Chocar(b, a);
            }
            contactos = ahora;
        }

        static void Chocar(GameObject g, GameObject otro)
        {
            foreach (MonoBehaviour m in g.componentes.OfType<MonoBehaviour>().ToList())
                Llamar(m, "OnCollisionEnter", new Collision { gameObject = otro });
        }

        // The distance from p to the nearest point of the segment from a to b.
        static float Distancia(Vector3 p, Vector3 a, Vector3 b)
        {
            Vector3 ab = b - a;
            float largo = Punto(ab, ab);
            float t = largo == 0 ? 0 : Math.Clamp(Punto(p - a, ab) / largo, 0, 1);
            Vector3 d = p - (a + ab * t);
            return (float)Math.Sqrt(Punto(d, d));
        }

        static float Punto(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    }
}
