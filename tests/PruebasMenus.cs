/*
 * Drives the menu, shop, loading and vegetation scenes through the console and checks saved
 * values, the app's closing and the drawn screen. Ad tests script the ad's load, click, close or
 * failure with anuncio lines. Shop tests tap cells and arrows at fixed screen points, and the
 * results show up in saved prefs and drawn text.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu and its ads, the weapon shop, the loading image and the vegetation levels.</summary>
public class PruebasMenus : Prueba
{
    /// <summary>
    /// The base constructor has already opened the game, so the defaults are saved before any line
    /// runs. When the menu loads, a saved value such as monedas stays, while a level table entry
    /// such as objetive_level1 is written back to 10.
    /// </summary>
    [Fact]
    public void Las_constantes_guardan_los_valores_iniciales_si_faltan_y_las_tablas_siempre()
    {
        Assert.Equal(0, PlayerPrefs.GetInt("monedas"));
        Assert.Equal(1, PlayerPrefs.GetInt("tipo_arma"));
        Assert.Equal("ok", PlayerPrefs.GetString("ok_arm_1"));
        Assert.Equal(54, PlayerPrefs.GetInt("objetive_level50"));
        Assert.Equal(120, PlayerPrefs.GetFloat("time_level50"));
        Assert.Equal(12, PlayerPrefs.GetFloat("velocity_level50"));

        Jugar("guardar monedas int 70", "guardar objetive_level1 int 99", "cargar menu_principal", "esperar 1");
        Assert.Equal(70, PlayerPrefs.GetInt("monedas"));
        Assert.Equal(10, PlayerPrefs.GetInt("objetive_level1"));
    }

    [Fact]
    public void Tocar_el_anuncio_paga_cincuenta_monedas_y_suena_la_moneda()
    {
        // With 5 coins and 3 chests saved, a click on the ad pays 5 + 50 = 55, resets count_cofre
        // to 0 and plays the coin sound. The status strings follow the load, open, leave and close
        // events, and the app stays open.
        Jugar("guardar sonido float 1", "guardar monedas int 5", "guardar count_cofre int 3", "mensaje MenuPrincipal PedirPublicidad 1");
        Assert.Equal("Se Cargo la publicidad", PlayerPrefs.GetString("statuss"));
        Assert.Equal("Se abrio la publicidad", PlayerPrefs.GetString("statuss2"));
        Assert.Contains("anuncio: ", Pantalla());

        Jugar("anuncio clic");
        Assert.Equal(55, PlayerPrefs.GetInt("monedas"));
        Assert.Equal(0, PlayerPrefs.GetInt("count_cofre"));
        Assert.Contains("suena: sonido_moneda", salida.ToString());
        Assert.Equal("Se se ejecuto el evento LEFTAPPLICATION de la publicidad", PlayerPrefs.GetString("statuss2"));
        Assert.Equal("Se se ejecuto el evento CLOSED de la publicidad", PlayerPrefs.GetString("statuss"));
        Assert.False(Motor.Cerrada);
    }

    [Fact]
    public void Cerrar_el_anuncio_de_salida_cierra_la_aplicacion()
    {
        // Closing the exit ad quits the app without paying any coins.
        Jugar("mensaje MenuPrincipal PedirPublicidad_salir 3", "anuncio cerrar");

        Assert.True(Motor.Cerrada);
        Assert.Equal(0, PlayerPrefs.GetInt("monedas"));
    }

    [Fact]
    public void Si_el_anuncio_del_cofre_no_carga_se_guarda_el_error_y_se_cierra()
    {
        // The failure is set before the request, so the chest ad fails to load, the error is saved
        // and the app quits.
        Jugar("anuncio fallar sin red", "mensaje MenuPrincipal PedirPublicidad_cofre 3");

        Assert.True(Motor.Cerrada);
        Assert.Equal("Hubo un error al cargar la publicidad", PlayerPrefs.GetString("statuss"));
    }

    [Fact]
    public void La_tienda_pasa_paginas_con_las_flechas_y_escape_vuelve_al_menu()
    {
        Jugar("cargar armas", "esperar 1");
        Assert.Contains("texto \"Armas\"", Pantalla());
        // The arrows at 960,484 and 319,484 turn the pages, each turn waiting 30 frames. The first
        // cell, at (359, 291), shows each page's first weapon: 25MM, SMT 40 C, then TAURUS 58PB,
        // so four weapons fit on a page.
        Jugar("tocar 960 484", "esperar 30");
        Assert.Contains("texto \"SMT 40 C\" (359, 291", Pantalla());
        Jugar("tocar 960 484", "esperar 30");
        Assert.Contains("texto \"TAURUS 58PB\" (359, 291", Pantalla());
        Jugar("tocar 319 484", "esperar 30", "tocar 319 484", "esperar 30");
        Assert.Contains("texto \"25MM\" (359, 291", Pantalla());

        Jugar("tecla escape");
        Assert.Equal("menu_principal", Motor.EscenaActual);
    }

    [Fact]
    public void Comprar_un_arma_con_si_la_paga_y_la_desbloquea_y_con_no_no()
    {
        // The tap at 567,400 is the second cell, 37MM. No at 420,450 charges nothing. Sí at
        // 845,450 takes 200 − 150 = 50 coins and saves ok_arm_2. A further tap on the owned weapon
        // equips it.
        Jugar("guardar monedas int 200", "cargar armas", "esperar 1", "tocar 567 400");
        string pregunta = Pantalla();
        Assert.All(new[] { "\"¿Comprar esta arma?\"", "\"Sí\"", "\"No\"" }, texto => Assert.Contains(texto, pregunta));

        Jugar("tocar 420 450");
        Assert.DoesNotContain("Comprar esta arma", Pantalla());
        Assert.Equal(200, PlayerPrefs.GetInt("monedas"));
        Assert.False(PlayerPrefs.HasKey("ok_arm_2"));

        Jugar("tocar 567 400", "tocar 845 450");
        Assert.Equal(50, PlayerPrefs.GetInt("monedas"));
        Assert.True(PlayerPrefs.HasKey("ok_arm_2"));

        Jugar("tocar 567 400");
        Assert.Equal(2, PlayerPrefs.GetInt("tipo_arma"));
        Assert.Equal("37MM", PlayerPrefs.GetString("nombre_arma"));
    }

    [Fact]
    public void Sin_monedas_suficientes_la_tienda_lo_avisa_y_no_vende()
    {
        // With no coins saved the balance is 0, so the buy tap only shows the warning, and the tap
        // at 640,50 dismisses it.
        Jugar("cargar armas", "esperar 1", "tocar 567 400");
        Assert.Contains("\"No tienes monedas suficientes\"", Pantalla());

        Jugar("tocar 640 50");
        Assert.DoesNotContain("No tienes monedas suficientes", Pantalla());
        Assert.False(PlayerPrefs.HasKey("ok_arm_2"));
    }

    [Fact]
    public void Equipar_cada_arma_da_las_balas_que_muestra_su_casilla()
    {
        string[] nombres = { "25MM", "37MM", "H&K MP5 A2", "RIFLE DE C.G", "SMT 40 C", "SIG SAUER", "BAIKAL 380", "RUGGER 22LR", "TAURUS 58PB", "WALTHER 22LR" };
        // Saving ok_arm for all ten weapons makes every tap equip rather than ask to buy.
        for (int i = 1; i <= 10; i++)
            Jugar("guardar ok_arm_" + i + " texto ok");
        Jugar("cargar armas", "esperar 1");
        for (int i = 0; i < 10; i++)
        {
            // Pages turn before the fifth and ninth weapons, and the cells sit at x 421, 567, 713
            // and 859.
            if (i == 4 || i == 8)
                Jugar("tocar 960 484", "esperar 30");
            // Above the buy prompt's buttons, whose touch areas lie over the cells.
            Jugar("tocar " + (421 + 146 * (i % 4)) + " 320");
            var textos = Motor.Pantalla.Where(d => d.texto != null).ToList();
            // The cell's label is the short text with the weapon's name, and the text drawn after
            // it is the bullet count that the saved num_balas must match.
            int casilla = textos.FindIndex(d => d.texto == nombres[i] && d.rect.height < 20);

            Assert.Equal(textos[casilla + 1].texto, PlayerPrefs.GetInt("num_balas").ToString());
        }
    }

    [Fact]
    public void Cargando_dibuja_su_imagen_en_la_esquina_de_arriba()
    {
        // The loading image sits at (0, 0), 128 by 128.
        Jugar("cargar cargando", "esperar 1");

        Assert.Contains("imagen progress (0, 0, 128, 128)", Pantalla());
    }

    [Theory]
    [InlineData(1, "cielo1")]
    [InlineData(2, "cielo2")]
    public void La_vegetacion_pone_el_cielo_de_su_nivel(int nivel, string cielo)
    {
        // Each vegetation level sets its own sky.
        Jugar("cargar vegetacion" + nivel, "esperar 1");

        Assert.Equal(cielo, RenderSettings.skybox.name);
    }
}
