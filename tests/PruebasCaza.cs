/*
 * Plays the hunt scene through the console. Each test saves its prefs and loads the desert with
 * Cazar, then drives frames, taps, drags, keys and messages. It checks the scene's objects, the
 * saved values, the sounds printed as "suena:" lines and what the screen draws. Birds and crates
 * are found by tag (pato1 to pato4, caja_bala, caja_tiempo). A destroyed object is checked with
 * Assert.False, since a destroyed object converts to false. The base constructor resets the shared
 * engine state before each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The hunt: its levels, the birds, the shots, the crates, the aim and the round's end.</summary>
public class PruebasCaza : Prueba
{
    /// <summary>
    /// Level 1 is clear: sky cielo1, light range 300, no rain, and a tree clone present. Level 2 is
    /// a storm: sky cielo6, range 20, is_lluvia saved as 1, one rain object, one thunder clone and
    /// no tree.
    /// </summary>
    [Theory]
    [InlineData(1, "cielo1", 300, 0)]
    [InlineData(2, "cielo6", 20, 1)]
    public void El_desierto_arma_un_nivel_despejado_o_con_tormenta(int nivel, string cielo, float luz, int lluvia)
    {
        Cazar(nivel);

        Assert.Equal(cielo, RenderSettings.skybox.name);
        Assert.Equal("desierto_1", Objeto("fondo_plano").GetComponent<Renderer>().material.mainTexture.name);
        Assert.Equal(luz, Objeto("PuntoLuz1").GetComponent<Light>().range);
        Assert.Equal(lluvia, PlayerPrefs.GetInt("is_lluvia"));
        Assert.Equal(lluvia, ConTag("lluvia").Length);
        Assert.Equal(lluvia, Motor.Objetos.Count(g => g.name == "trueno(Clone)"));
        Assert.Equal(lluvia == 0, Objeto("arbol1(Clone)") != null);
    }

    [Fact]
    public void Las_aves_salen_cada_86_fotogramas_a_sus_cuatro_puestos_vuelan_y_se_relanzan()
    {
        Cazar();
        // The first bird appears on frame 86, not 85. Eighty-six frames later post pato2 is still
        // empty. By frame 347 every one of the four posts holds one bird, and the first bird has
        // flown to positive z.
        Jugar("esperar 85");
        Assert.Empty(ConTag("pato1"));
        Jugar("esperar 1");
        GameObject primera = ConTag("pato1").Single();
        Jugar("esperar 86");
        Assert.Empty(ConTag("pato2"));
        Jugar("esperar 175");
        Assert.All(new[] { "pato1", "pato2", "pato3", "pato4" }, puesto => Assert.Single(ConTag(puesto)));
        Assert.True(primera.transform.position.z > 0);

        // After 1500 more frames the first bird is destroyed, so it converts to false, and pato1
        // holds a fresh bird: birds are relaunched rather than lost.
        Jugar("esperar 1500");
        Assert.False(primera);
        Assert.Single(ConTag("pato1"));
    }

    [Fact]
    public void El_lanzador_toma_la_velocidad_del_nivel_elegido()
    {
        // This is saved before Cazar, which does not touch velocity_level3, so the launcher reads
        // 7. One frame then moves the bird 7 × frame time toward negative x, checked to four
        // decimal places.
        Jugar("guardar velocity_level3 float 7");
        Cazar(3);
        Jugar("esperar 200");
        GameObject ave = ConTag("pato1").Single();
        float x = ave.transform.position.x;
        Jugar("esperar 1");

        Assert.Equal(-7 * Motor.duracionFotograma, ave.transform.position.x - x, 4);
    }

    [Fact]
    public void Cada_especie_del_mapa_puede_salir_tambien_el_fenix_del_mapa_1()
    {
        Cazar();
        LanzarPatos lanzador = Objeto("terreno").GetComponent<LanzarPatos>();
        // A thousand random launches make it near certain that each species turns up, the phoenix
        // included on map 1; each species is checked by its "(Clone)" copy.
        for (int i = 0; i < 1000; i++)
            lanzador.SendMessage("LanzarAveByProbabilidad");

        Assert.All(new[] { "pato", "loro", "tordo", "fenix" }, especie => Assert.Contains(Motor.Objetos, g => g.name == especie + "(Clone)"));
    }

    [Fact]
    public void Cada_punto_de_caida_puede_recibir_cajas_de_los_dos_tipos()
    {
        Cazar();
        LanzarPatos lanzador = Objeto("terreno").GetComponent<LanzarPatos>();
        // Two hundred drops must place both crate types at all four x points: -6, -2, 2 and 6.
        for (int i = 0; i < 200; i++)
            lanzador.SendMessage("LanzarSalvavidas");

        Assert.All(new[] { "caja_bala", "caja_tiempo" }, tipo =>
            Assert.Equal(new[] { -6f, -2f, 2f, 6f }, ConTag(tipo).Select(c => c.transform.position.x).Distinct().OrderBy(x => x)));
    }

    [Fact]
    public void Tocar_el_boton_de_disparo_gasta_una_bala_y_dispara_al_frente()
    {
        Cazar();
        // The tap at 1150,600 is the fire button. The bullet count goes from 40 to 39, the shot
        // sound is printed, and the bullet already lies past z = 1, in front of the player.
        Jugar("tocar 1150 600");

        Assert.Equal(39, Mira.numero_balas);
        Assert.Contains("suena: disparo1", salida.ToString());
        Assert.NotNull(Objeto("rafaga(Clone)"));
        Assert.True(ConTag("bala").Single().transform.position.z > 1);
    }

    [Fact]
    public void El_boton_izquierdo_del_raton_dispara_solo_tras_Q()
    {
        Cazar();
        // Without Q the left button does nothing; after Q the same press fires.
        Jugar("boton_raton 0 abajo");
        Assert.Equal(40, Mira.numero_balas);

        Jugar("tecla Q", "boton_raton 0 abajo");
        Assert.Equal(39, Mira.numero_balas);
    }

    [Fact]
    public void La_bala_desaparece_a_los_nueve_decimos_de_segundo()
    {
        Cazar();
        // The bullet still exists 50 frames after the tap and is gone 4 frames later; 0.9 seconds
        // of game time ends inside that window.
        Jugar("tocar 1150 600", "esperar 50");
        Assert.Single(ConTag("bala"));

        Jugar("esperar 4");
        Assert.Empty(ConTag("bala"));
    }

    [Fact]
    public void Un_ave_alcanzada_se_cuenta_sangra_cae_y_se_relanza()
    {
        Cazar();
        Jugar("esperar 200");
        GameObject ave = ConTag("pato1").Single();
        // Disparar leads the shot by the bird's motion over one frame. A hit adds 1 to exactly one
        // species count, pays coins and spills blood. Five frames later the bird is lower, and 80
        // frames after that it is destroyed and a new bird sits on pato1.
        Disparar(ave);

        Assert.Equal(1, Mira.num_patos + Mira.num_loros + Mira.num_tordos + Mira.num_fenix);
        Assert.True(PlayerPrefs.GetInt("monedas") > 0);
        Assert.NotNull(Objeto("sangre(Clone)"));
        float y = ave.transform.position.y;
        Jugar("esperar 5");
        Assert.True(ave.transform.position.y < y);
        Jugar("esperar 80");
        Assert.False(ave);
        Assert.Single(ConTag("pato1"));
    }

    [Theory]
    [InlineData("ClassPato", "num_patos", 1)]
    [InlineData("ClassLoro", "num_loros", 3)]
    [InlineData("ClassTordo", "num_tordos", 6)]
    [InlineData("ClassFenix", "num_fenix", 10)]
    public void Cada_especie_alcanzada_se_cuenta_y_da_sus_monedas(string especie, string cuenta, int monedas)
    {
        Cazar();
        // Reads the species prefab from LanzarPatos by reflection and places it at (0, 8, 15),
        // straight ahead of the unturned view, so a tap on the fire button hits it within 20
        // frames.
        GameObject prefab = (GameObject)typeof(LanzarPatos).GetField(especie).GetValue(Objeto("terreno").GetComponent<LanzarPatos>());
        Object.Instantiate(prefab, new Vector3(0, 8, 15), Quaternion.identity);
        Jugar("tocar 1150 600", "esperar 20");

        // Coins start at 0, so the saved total is the species' pay: 1, 3, 6 or 10.
        Assert.Equal(1, typeof(Mira).GetField(cuenta).GetValue(Mira));
        Assert.Equal(monedas, PlayerPrefs.GetInt("monedas"));
    }

    [Fact]
    public void Las_cajas_caen_con_F_G_H_J_en_sus_puntos_y_se_desvanecen()
    {
        Cazar();
        // Each key drops a time crate at one point; sorted, the crates sit at x -6, -2, 2 and 6.
        // After 300 frames the crate's alpha is below 0.99, and within 100 more it is destroyed.
        Jugar("tecla F", "tecla G", "tecla H", "tecla J");
        Assert.Equal(new[] { -6f, -2f, 2f, 6f }, ConTag("caja_tiempo").Select(c => c.transform.position.x).OrderBy(x => x));

        GameObject caja = ConTag("caja_tiempo")[0];
        Jugar("esperar 300");
        Assert.InRange(caja.GetComponent<Renderer>().material.color.a, 0, 0.99f);
        Jugar("esperar 100");
        Assert.False(caja);
    }

    [Fact]
    public void Una_caja_de_balas_alcanzada_da_diez_balas_con_su_sonido_y_explota()
    {
        Cazar();
        // The message to arbol drops one bullet crate. Hitting it destroys it, spends one shot and
        // adds ten bullets: 40 − 1 + 10 = 49. Only the bullet sound plays.
        Jugar("mensaje arbol LanzarBala2");
        GameObject caja = ConTag("caja_bala").Single();
        Disparar(caja);

        Assert.False(caja);
        Assert.Equal(40 - 1 + 10, Mira.numero_balas);
        Assert.Contains("suena: sonido_bala", salida.ToString());
        Assert.DoesNotContain("suena: sonido_tiempo", salida.ToString());
        Assert.NotNull(Objeto("explosion(Clone)"));
    }

    [Fact]
    public void Una_caja_de_tiempo_alcanzada_da_diez_segundos_hasta_el_tiempo_del_nivel()
    {
        Cazar();
        // From 35 seconds a hit adds 10, giving 45 less the time Disparar's waits use, hence the
        // range 44 to 45. The second crate would push the time past 50, so it stops at the level's
        // time and then runs down a little: 49.5 to 50.
        Mira.tiempo_actual = 35;
        Jugar("tecla G");
        Disparar(ConTag("caja_tiempo").Single());
        Assert.InRange(Mira.tiempo_actual, 44, 45);
        Assert.Contains("suena: sonido_tiempo", salida.ToString());
        Assert.DoesNotContain("suena: sonido_bala", salida.ToString());

        Jugar("tecla H");
        Disparar(ConTag("caja_tiempo").Single());
        Assert.InRange(Mira.tiempo_actual, 49.5f, 50);
    }

    [Fact]
    public void Arrastrar_gira_la_vista_hasta_80_grados()
    {
        Cazar();
        // Each pixel turns the view 0.24 degrees, so 100 px gives 24. Another 400 px would reach
        // 120, but the turn stops at 80. Then 100 px back gives 80 − 24 = 56.
        Jugar("arrastrar 500 400 600 400");
        Assert.Equal(24, Objeto("jugador").transform.eulerAngles.y, 2);

        Jugar("arrastrar 500 400 900 400");
        Assert.Equal(80, Objeto("jugador").transform.eulerAngles.y, 2);

        // From the limit, the way back turns at once.
        Jugar("arrastrar 500 400 400 400");
        Assert.Equal(56, Objeto("jugador").transform.eulerAngles.y, 2);

        // A drag lifted over the fire button ends there too: the next one turns from where it left.
        Jugar("arrastrar 980 600 1100 600", "arrastrar 500 400 550 400");
        // The drag over the button adds 8.64 degrees before it ends, and the next 50 px add 12: 56
        // + 8.64 + 12 = 76.64. Pitch stays 0 because every drag is level.
        Assert.Equal(76.64, Objeto("jugador").transform.eulerAngles.y, 2);
        Assert.Equal(0, Objeto("jugador").transform.eulerAngles.x, 2);
    }

    [Fact]
    public void El_boton_de_la_barra_de_tiempo_la_oculta_y_la_devuelve()
    {
        Cazar();
        // The bar's button moves with the bar. Tapped at y 120, it slides the bar above y -85 and
        // shows btn_down. Tapped at y 30, it brings the bar back to y 0 or more and shows btn_up.
        Jugar("tocar 640 120", "esperar 30");
        Assert.True(Motor.Pantalla.Single(d => d.textura == "barra").rect.y < -85);
        Assert.Contains(Motor.Pantalla, d => d.textura == "btn_down");

        Jugar("tocar 640 30", "esperar 30");
        Assert.True(Motor.Pantalla.Single(d => d.textura == "barra").rect.y >= 0);
        Assert.Contains(Motor.Pantalla, d => d.textura == "btn_up");
    }

    [Fact]
    public void Con_el_raton_la_vista_gira_solo_mientras_se_sostiene_el_boton_derecho()
    {
        Cazar();
        // After Q, moving the mouse alone leaves the yaw at 0. With the right button held, the
        // same 100 px turn the view into the 10 to 80 range. Once the button is released, ten
        // frames change nothing.
        Jugar("tecla Q", "raton 640 360", "raton 740 360", "esperar 10");
        Assert.Equal(0, Objeto("jugador").transform.eulerAngles.y, 2);

        Jugar("raton 640 360", "boton_raton 1 abajo", "raton 740 360", "esperar 10");
        float giro = Objeto("jugador").transform.eulerAngles.y;
        Assert.InRange(giro, 10, 80);

        Jugar("boton_raton 1 arriba");
        giro = Objeto("jugador").transform.eulerAngles.y;
        Jugar("esperar 10");
        Assert.Equal(giro, Objeto("jugador").transform.eulerAngles.y, 2);
    }

    [Fact]
    public void Sin_tiempo_se_pierde_y_atras_cuenta_un_cofre_y_vuelve_al_menu()
    {
        Cazar();
        // 3010 frames outlast the level's time, so the game freezes at timeScale 0 with the loss
        // screen, its labels and a score of 0. Atrás at 990,580 loads the main menu and adds one
        // chest.
        Jugar("esperar 3010");
        Assert.Equal(0, Time.timeScale);
        string fin = Pantalla();
        Assert.All(new[] { "\"¡Perdiste!\"", "\"Puntos\"", "\"Tiempo\"", "\"Arma\"", "\"Atrás\"", "\"= 0\"", "imagen arma1 " }, texto => Assert.Contains(texto, fin));

        Jugar("tocar 990 580");
        Assert.Equal("menu_principal", Motor.EscenaActual);
        Assert.Equal(1, PlayerPrefs.GetInt("count_cofre"));
    }

    [Fact]
    public void Sin_balas_se_pierde_y_ya_no_se_dispara()
    {
        // This is saved before Cazar, so the hunt starts with one bullet. Its shot ends the round
        // with the loss screen, and a second tap neither makes a bullet nor drops the count below
        // 0.
        Jugar("guardar num_balas int 1");
        Cazar();
        Jugar("tocar 1150 600");
        Assert.Contains("\"¡Perdiste!\"", Pantalla());

        Jugar("tocar 1150 600");
        Assert.Single(ConTag("bala"));
        Assert.Equal(0, Mira.numero_balas);
    }

    [Fact]
    public void Alcanzar_el_objetivo_gana_con_la_pantalla_de_resultados()
    {
        Cazar();
        // One phoenix, sent straight to the player, is enough to win level 1. The win screen shows
        // x1 and = 10, and Atrás counts a chest as it does after a loss.
        Jugar("mensaje jugador IncremetarNumFenix", "esperar 60");
        Assert.Equal(0, Time.timeScale);
        string fin = Pantalla();
        Assert.All(new[] { "\"¡Ganaste!\"", "\"x1\"", "\"= 10\"", "\"Atrás\"" }, texto => Assert.Contains(texto, fin));
        Assert.DoesNotContain("Perdiste", fin);

        Jugar("tocar 990 580");
        Assert.Equal("menu_principal", Motor.EscenaActual);
        Assert.Equal(1, PlayerPrefs.GetInt("count_cofre"));
    }

    [Fact]
    public void La_primera_partida_muestra_el_tutorial_hasta_tocar_pausa()
    {
        // Without mostrar_tutorial saved, the tutorial shows and time freezes.
        Jugar("guardar nivel_mapa int 1", "guardar nivel_parcial int 1", "cargar desierto", "esperar 2");
        string tutorial = Pantalla();
        Assert.All(new[] { "para apuntar", "abajo a la derecha", "para cerrar la ayuda", "¡A cazar!" }, texto => Assert.Contains(texto, tutorial));
        Assert.Equal(0, Time.timeScale);

        // Escape leaves the tutorial as it is; the pause button still closes it.
        Jugar("tecla escape", "tocar 1200 60");
        // After the pause button, mostrar_tutorial is 1 and the pause screen replaces the help.
        // Continuar at 640,220 resumes at timeScale 1 with the fire button drawn.
        Assert.Equal(1, PlayerPrefs.GetInt("mostrar_tutorial"));
        string pausa = Pantalla();
        Assert.DoesNotContain("¡A cazar!", pausa);
        Assert.Contains("\"Continuar\"", pausa);

        Jugar("tocar 640 220");
        Assert.Equal(1, Time.timeScale);
        string caza = Pantalla();
        Assert.DoesNotContain("Continuar", caza);
        Assert.Contains("imagen btnDisparar", caza);
    }

    [Fact]
    public void La_pausa_con_escape_cambia_y_guarda_el_sonido_continua_y_sale_al_menu()
    {
        Cazar();
        // The music is the player's AudioSource. Each tap on Sonido at 640,340 flips the saved
        // sound between 0 and 1 and stops or plays the music. Then Continuar resumes, the button
        // at 1200,60 pauses again, and Salir del nivel at 640,455 returns to the menu.
        AudioSource musica = Objeto("jugador").GetComponent<AudioSource>();
        Jugar("tecla escape", "esperar 1");
        Assert.Equal(0, Time.timeScale);
        string pausa = Pantalla();
        Assert.All(new[] { "\"Continuar\"", "\"Sonido\"", "\"Salir del nivel\"" }, texto => Assert.Contains(texto, pausa));
        Assert.DoesNotContain("btnDisparar", pausa);

        Jugar("tocar 640 340");
        Assert.Equal(0, PlayerPrefs.GetFloat("sonido"));
        Assert.False(musica.isPlaying);
        Jugar("tocar 640 340");
        Assert.Equal(1, PlayerPrefs.GetFloat("sonido"));
        Assert.True(musica.isPlaying);

        Jugar("tocar 640 220");
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("imagen btnDisparar", Pantalla());
        Jugar("tocar 1200 60");
        Assert.Equal(0, Time.timeScale);
        Jugar("tocar 640 455");
        Assert.Equal("menu_principal", Motor.EscenaActual);
    }
}
