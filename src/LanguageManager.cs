using System.Collections.Generic;

/// <summary>
/// The captions of the pause menu, the tutorial, the results screen and the weapon shop, in the
/// game's own language.
/// </summary>
public static class LanguageManager
{
    private static readonly Dictionary<string, string> textos = new Dictionary<string, string>
    {
        //pantalla de resultados
        { "key_perdiste", "¡Perdiste!" },
        { "key_ganaste", "¡Ganaste!" },
        { "key_puntos", "Puntos" },
        { "key_tiempo", "Tiempo" },
        { "key_arma", "Arma" },
        { "key_atraz", "Atrás" },
        //menu de pausa
        { "key_continuar", "Continuar" },
        { "key_salirnivel", "Salir del nivel" },
        { "key_sonido", "Sonido" },
        //tutorial: key_tuto1 y key_tuto3 se dibujan pequeños, key_tuto2 y key_tuto4 grandes
        { "key_tuto1", "Arrastra el dedo por la pantalla para apuntar" },
        { "key_tuto2", "Dispara con el botón de abajo a la derecha" },
        { "key_tuto3", "Toca el botón de pausa, arriba a la derecha, para cerrar la ayuda" },
        { "key_tuto4", "¡A cazar!" },
        //tienda de armas
        { "key_armas", "Armas" },
        { "key_cpm_arm", "¿Comprar esta arma?" },
        { "key_cpm_arm_si", "Sí" },
        { "key_cpm_arm_no", "No" },
        { "key_cpm_arm_no_tienes", "No tienes monedas suficientes" },
    };

    public static string GetText(string key)
    {
        return textos[key];
    }
}
