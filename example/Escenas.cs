/*
 * Builds each scene's objects in code when Motor loads it. Registrar maps scene names to builder
 * methods, and Motor's CargarEscena runs the builder after clearing the old scene. Objects made
 * with new GameObject join the live scene. Those passed through Motor.ComoPrefab are taken out of
 * it again and kept only as templates for later copies. Rellenar gives a script's unset asset
 * fields named placeholders, and Asignar sets a field by its name, which is how the numbered
 * fields are filled in loops.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the game's scenes in code, as the engine loads them, with the values their components
/// get in the Inspector, and registers each by name for Application.LoadLevel. Textures, clips,
/// fonts and materials are blank placeholders named after their field.
/// </summary>
public static class Escenas
{
    public static void Registrar()
    {
        // Registrar has to run before any load, because CargarEscena looks the name up in Motor's
        // dictionary. Registering a name again replaces its builder.
        Motor.RegistrarEscena("menu_principal", ConstruirMenu);
        Motor.RegistrarEscena("desierto", ConstruirDesierto);
        // marco is set after Rellenar, so the 512x128 texture replaces the 128x128 placeholder
        // Rellenar has just given it.
        Motor.RegistrarEscena("armas", () => Rellenar(new GameObject("Armas").AddComponent<Armas>()).marco = new Texture2D(512, 128) { name = "marco" });
        Motor.RegistrarEscena("cargando", () => Rellenar(new GameObject("Cargando").AddComponent<Cargando>()));
        // The two vegetation scenes build the same script and differ only in the nivel value set
        // after Rellenar.
        Motor.RegistrarEscena("vegetacion1", () => Rellenar(new GameObject("NivelesVegetacion").AddComponent<NivelesVegetacion>()).nivel = 1);
        Motor.RegistrarEscena("vegetacion2", () => Rellenar(new GameObject("NivelesVegetacion").AddComponent<NivelesVegetacion>()).nivel = 2);
    }

    static void ConstruirMenu()
    {
        GameObject menu = new GameObject("MenuPrincipal");
        // The three scripts share one object, since MenuPrincipal reaches admobScript through
        // GetComponent.
        menu.AddComponent<ConstantesJuego>();
        Rellenar(menu.AddComponent<MenuPrincipal>());
        menu.AddComponent<admobScript>();
    }

    /// <summary>
    /// The hunt: the player at the origin looking along +z, the birds crossing in front of it from
    /// +x to -x, the crates' drop points ahead. The terrain comes first, so that the level's rain is
    /// there when Pausar looks for it.
    /// </summary>
    static void ConstruirDesierto()
    {
        // CargarEscena resets the skybox to null before building, so a scene has a sky only if its
        // builder sets one here.
        RenderSettings.skybox = new Material(Shader.Find("Skybox/6 Sided")) { name = "cielo_escena" };
        // sangre and explosion are built once and shared by every bird and crate. As prefabs, they
        // get no Start or Update of their own.
        GameObject sangre = Prefab("sangre");
        GameObject explosion = Prefab("explosion");

        GameObject terreno = Objeto("terreno", 0, 0, 0, "terreno");
        LanzarPatos lanzador = Rellenar(terreno.AddComponent<LanzarPatos>());
        // The birds start at x = 30 behind the player (z = -5), cross 10 units in front of it (z =
        // 10) from x = 20 to x = -20, and end at x = -30.
        lanzador.PuntoPartida = Objeto("PuntoPartida", 30, 8, -5);
        lanzador.PosicionSalida1 = Objeto("PosicionSalida1", 20, 8, 10);
        lanzador.PosicionLlegada1 = Objeto("PosicionLlegada1", -20, 8, 10);
        lanzador.PuntoLlegada = Objeto("PuntoLlegada", -30, 8, -5);
        lanzador.ClassPato = Ave<MatarPato>("pato", sangre, explosion);
        lanzador.ClassLoro = Ave<MatarLoro>("loro", sangre, explosion);
        lanzador.ClassTordo = Ave<MatarTordo>("tordo", sangre, explosion);
        lanzador.ClassFenix = Ave<MatarFenix>("fenix", sangre, explosion);

        DesiertoNiveles niveles = Rellenar(terreno.AddComponent<DesiertoNiveles>());
        niveles.PuntoLuz1 = Objeto("PuntoLuz1", -20, 30, 10);
        niveles.PuntoLuz1.AddComponent<Light>();
        niveles.PuntoLuz2 = Objeto("PuntoLuz2", 20, 30, 10);
        niveles.PuntoLuz2.AddComponent<Light>();
        niveles.fondo_plano = Objeto("fondo_plano", 0, 0, 0);
        niveles.fondo_plano.AddComponent<Renderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "suelo" };
        // The rain's AudioSource plays on awake, but ComoPrefab takes the object out of the scene
        // before CargarEscena wakes the scene's objects. Its clip therefore sounds only when a
        // copy is made.
        GameObject lluvia = new GameObject("lluvia") { tag = "lluvia" };
        lluvia.AddComponent<AudioSource>().clip = new AudioClip { name = "sonido_lluvia" };
        niveles.lluvia = Motor.ComoPrefab(lluvia);
        niveles.trueno = Prefab("trueno");
        niveles.relampago = Prefab("relampago");
        niveles.pos_lluvia = Objeto("pos_lluvia", 0, 20, 15).transform;
        niveles.pos_trueno = Objeto("pos_trueno", 0, 40, 40).transform;
        niveles.pos_relampago = Objeto("pos_relampago", 10, 40, 40).transform;
        niveles.marca5 = Objeto("marca5", -15, 0, 30).transform;
        niveles.marca11 = Objeto("marca11", 15, 0, 30).transform;
        niveles.arbol1 = Prefab("arbol1");
        niveles.arbol2 = Prefab("arbol2");
        niveles.arbol3 = Prefab("arbol3");

        LogicaSalvavidas logica = Objeto("arbol", 0, 0, 12, "arbol1").AddComponent<LogicaSalvavidas>();
        for (int i = 1; i <= 4; i++)
            Asignar(logica, "PuntoSalvavidas" + i, Objeto("PuntoSalvavidas" + i, 4 * i - 10, 8, 12));
        logica.CajaBalas = Caja("caja_bala", explosion);
        logica.CajaTiempo = Caja("caja_tiempo", explosion);

        GameObject jugador = Objeto("jugador", 0, 8, 0, "jugador");
        // The player stays in the scene, so "musica" plays as soon as the scene wakes.
        jugador.AddComponent<AudioSource>().clip = new AudioClip { name = "musica" };
        Mira mira = jugador.AddComponent<Mira>();
        // barra is set before Rellenar, which keeps this 512x64 texture because it fills only null
        // fields.
        mira.barra = new Texture2D(512, 64) { name = "barra" };
        Rellenar(mira);
        for (int i = 1; i <= 10; i++)
        {
            // All ten weapon slots share one point, half a unit right, half a unit down and one
            // unit ahead of the player at (0, 8, 0).
            Asignar(mira, "Pos_Pistola" + i, Objeto("Pos_Pistola" + i, 0.5f, 7.5f, 1));
            Asignar(mira, "Pistola" + i, Prefab("Pistola" + i));
        }
        LanzarBala disparo = Rellenar(jugador.AddComponent<LanzarBala>());
        disparo.PosicionRafaga = jugador.transform;
        disparo.mirafaga = Prefab("rafaga");
        GameObject bala = new GameObject("bala") { tag = "bala" };
        // The Rigidbody and the 0.3 sphere are what make Motor's physics move the bullet and test
        // it for contact.
        disparo.mibala = bala.AddComponent<Rigidbody>();
        bala.AddComponent<SphereCollider>().radius = 0.3f;
        Motor.ComoPrefab(bala);
        Rellenar(jugador.AddComponent<Pausar>());
        Rellenar(jugador.AddComponent<GameOver>());
        jugador.AddComponent<GameWin>();
    }

    static GameObject Ave<T>(string nombre, GameObject sangre, GameObject explosion) where T : MonoBehaviour, new()
    {
        // Every bird is tagged "pato", whatever its name.
        GameObject ave = new GameObject(nombre) { tag = "pato" };
        T matar = Rellenar(ave.AddComponent<T>());
        // T is generic, so the fields can only be reached by name.
        Asignar(matar, "sangre", sangre);
        Asignar(matar, "explosion", explosion);
        ave.AddComponent<Animator>();
        ave.AddComponent<SphereCollider>().radius = 1;
        ave.AddComponent<trayectoria_pato>();
        return Motor.ComoPrefab(ave);
    }

    static GameObject Caja(string tag, GameObject explosion)
    {
        GameObject caja = new GameObject(tag) { tag = tag };
        Rellenar(caja.AddComponent<Salvavidas>()).explosion = explosion;
        caja.AddComponent<Renderer>().sharedMaterial = new Material(Shader.Find("Standard")) { name = "madera" };
        caja.AddComponent<SphereCollider>().radius = 1;
        return Motor.ComoPrefab(caja);
    }

    static GameObject Objeto(string nombre, float x, float y, float z, string tag = "Untagged")
    {
        GameObject objeto = new GameObject(nombre) { tag = tag };
        objeto.transform.position = new Vector3(x, y, z);
        return objeto;
    }

    static GameObject Prefab(string nombre) => Motor.ComoPrefab(new GameObject(nombre));

    /// <summary>
    /// Only public fields are found. A name with no such field gives null, and the call then throws
    /// a NullReferenceException.
    /// </summary>
    static void Asignar(object componente, string campo, object valor) => componente.GetType().GetField(campo).SetValue(componente, valor);

    /// <summary>Gives each unset texture, clip, font and material field a blank placeholder named after it.</summary>
    static T Rellenar<T>(T componente) where T : Component
    {
        // GetFields() returns public fields only, so private fields and properties get no
        // placeholder.
        foreach (FieldInfo campo in componente.GetType().GetFields())
        {
            // Types are matched exactly: a field typed as Texture, or as any other base class,
            // gets nothing.
            object marcador = campo.FieldType == typeof(Texture2D) ? new Texture2D(128, 128) { name = campo.Name }
                : campo.FieldType == typeof(AudioClip) ? new AudioClip { name = campo.Name }
                : campo.FieldType == typeof(Font) ? new Font { name = campo.Name }
                : campo.FieldType == typeof(Material) ? new Material(Shader.Find("Standard")) { name = campo.Name }
                : null;
            // A placeholder is built for every matching field but kept only if the field is still
            // null.
            if (marcador != null && campo.GetValue(componente) == null) campo.SetValue(componente, marcador);
        }
        // The component is returned so that a caller can chain a field assignment, as in
        // Rellenar(...).nivel = 1.
        return componente;
    }
}
