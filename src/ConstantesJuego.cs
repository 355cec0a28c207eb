/*
 * Seeds the game's persistent PlayerPrefs store when Start runs. Nine user-state keys get a
 * default only when they are absent, so values kept from earlier sessions survive. It then writes
 * three tables for levels 1 to 50 without any check: an objective integer, a time float and a
 * velocity float, each under a key made of a prefix and the level number. Because those 150 keys
 * are rewritten on every Start, the numbers here replace whatever was stored before. The component
 * keeps no fields, and all its output lives in PlayerPrefs, where DesiertoNiveles also writes the
 * is_lluvia key.
 */
using UnityEngine;
using Facebook;

/// <summary>
/// It has no fields, and its Update is empty, so everything it does happens in the single Start
/// call Unity makes for the component.
/// </summary>
public class ConstantesJuego : MonoBehaviour {

    // Use this for initialization
    void Start () {

        //VARIABLES DE ESTADO DEL USUARIO/////////////////////////

        if (!PlayerPrefs.HasKey("unlock_1"))
        {
            // Each HasKey guard writes only when the key is missing, as on a first run. A value
            // that gameplay changes later is left untouched. Both unlock-style keys start as the
            // string "ok".
            PlayerPrefs.SetString("unlock_1", "ok");
        }

        if (!PlayerPrefs.HasKey("ok_arm_1"))
        {
            // This key is stored with SetString, like unlock_1, so code reading it back must use
            // GetString rather than GetInt.
            PlayerPrefs.SetString("ok_arm_1", "ok");
        }

        if (!PlayerPrefs.HasKey("monedas"))
        {
            // monedas starts at 0 once and is never reset here, so a balance stored later persists
            // across launches.
            PlayerPrefs.SetInt("monedas", 0);
        }

        if (!PlayerPrefs.HasKey("count_publicidad"))
        {
            // count_publicidad, and count_cofre below, both start at 0. Like every guarded key,
            // they are initialised by this method but never cleared.
            PlayerPrefs.SetInt("count_publicidad", 0);
        }

        if (!PlayerPrefs.HasKey("count_cofre"))
        {
            PlayerPrefs.SetInt("count_cofre", 0);
        }

        if (!PlayerPrefs.HasKey("tipo_publicidad"))
        {
            PlayerPrefs.SetInt("tipo_publicidad", 0);
        }

        if (!PlayerPrefs.HasKey("mostrar_tutorial"))
        {
            // mostrar_tutorial starts at 0, and any later change made elsewhere is kept because
            // the guard skips existing keys.
            PlayerPrefs.SetInt("mostrar_tutorial", 0);
        }

        if (!PlayerPrefs.HasKey("is_lluvia"))
        {
            // is_lluvia starts at 0. DesiertoNiveles overwrites it with 0 or 1 for each level from
            // 1 to 10, so once one of those levels has loaded, the stored value reflects that
            // level rather than this default.
            PlayerPrefs.SetInt("is_lluvia", 0);
           
        }

        if (!PlayerPrefs.HasKey("tipo_arma"))
        {
            // tipo_arma is the only guarded integer whose default is 1 instead of 0.
            PlayerPrefs.SetInt("tipo_arma", 1);
        }

        //OBJETIVOS DE NIVELES///////////////////////////////////

        PlayerPrefs.SetInt("objetive_level1", 10);
        // The objective table has no HasKey guard, so these values replace any stored ones on
        // every Start. Editing a number here changes it for existing players on their next launch.
        PlayerPrefs.SetInt("objetive_level2",10);
        PlayerPrefs.SetInt("objetive_level3",11);
        PlayerPrefs.SetInt("objetive_level4",11);
        PlayerPrefs.SetInt("objetive_level5",12);
        PlayerPrefs.SetInt("objetive_level6",12);
        PlayerPrefs.SetInt("objetive_level7",13);
        PlayerPrefs.SetInt("objetive_level8",13);
        PlayerPrefs.SetInt("objetive_level9",14);
        PlayerPrefs.SetInt("objetive_level10",14);
        // From level 11 on, the objective is 2 * ceil(n / 2) + 4: level 11 gives 2 * 6 + 4 = 16,
        // and level 50 gives 2 * 25 + 4 = 54. Levels 1 to 10 follow ceil(n / 2) + 9 instead,
        // rising from 10 to 14.
        PlayerPrefs.SetInt("objetive_level11",16);
        PlayerPrefs.SetInt("objetive_level12",16);
        PlayerPrefs.SetInt("objetive_level13",18);
        PlayerPrefs.SetInt("objetive_level14",18);
        PlayerPrefs.SetInt("objetive_level15",20);
        PlayerPrefs.SetInt("objetive_level16",20);
        PlayerPrefs.SetInt("objetive_level17",22);
        PlayerPrefs.SetInt("objetive_level18",22);
        PlayerPrefs.SetInt("objetive_level19",24);
        PlayerPrefs.SetInt("objetive_level20",24);
        PlayerPrefs.SetInt("objetive_level21",26);
        PlayerPrefs.SetInt("objetive_level22",26);
        PlayerPrefs.SetInt("objetive_level23",28);
        PlayerPrefs.SetInt("objetive_level24",28);
        PlayerPrefs.SetInt("objetive_level25",30);
        PlayerPrefs.SetInt("objetive_level26",30);
        PlayerPrefs.SetInt("objetive_level27",32);
        PlayerPrefs.SetInt("objetive_level28",32);
        PlayerPrefs.SetInt("objetive_level29",34);
        PlayerPrefs.SetInt("objetive_level30",34);
        PlayerPrefs.SetInt("objetive_level31",36);
        PlayerPrefs.SetInt("objetive_level32",36);
        PlayerPrefs.SetInt("objetive_level33",38);
        PlayerPrefs.SetInt("objetive_level34",38);
        PlayerPrefs.SetInt("objetive_level35",40);
        PlayerPrefs.SetInt("objetive_level36",40);
        PlayerPrefs.SetInt("objetive_level37",42);
        PlayerPrefs.SetInt("objetive_level38",42);
        PlayerPrefs.SetInt("objetive_level39",44);
        PlayerPrefs.SetInt("objetive_level40",44);
        PlayerPrefs.SetInt("objetive_level41",46);
        PlayerPrefs.SetInt("objetive_level42",46);
        PlayerPrefs.SetInt("objetive_level43",48);
        PlayerPrefs.SetInt("objetive_level44",48);
        PlayerPrefs.SetInt("objetive_level45",50);
        PlayerPrefs.SetInt("objetive_level46",50);
        PlayerPrefs.SetInt("objetive_level47",52);
        PlayerPrefs.SetInt("objetive_level48",52);
        PlayerPrefs.SetInt("objetive_level49",54);
        // Level 50 is the last entry in each table, and no key for a higher level number is
        // written.
        PlayerPrefs.SetInt("objetive_level50",54);


        //TIEMPOS DE NIVELES/////////////////////////////////////

        PlayerPrefs.SetFloat("time_level1", 50);
        // Times are stored as floats and change only every ten levels: 50 for levels 1 to 10, then
        // 60, 80, 100 and 120. Level 27, for example, falls in the third block and gets 80.
        PlayerPrefs.SetFloat("time_level2",50);
        PlayerPrefs.SetFloat("time_level3",50);
        PlayerPrefs.SetFloat("time_level4",50);
        PlayerPrefs.SetFloat("time_level5",50);
        PlayerPrefs.SetFloat("time_level6",50);
        PlayerPrefs.SetFloat("time_level7",50);
        PlayerPrefs.SetFloat("time_level8",50);
        PlayerPrefs.SetFloat("time_level9",50);
        PlayerPrefs.SetFloat("time_level10",50);
        PlayerPrefs.SetFloat("time_level11",60);
        PlayerPrefs.SetFloat("time_level12",60);
        PlayerPrefs.SetFloat("time_level13",60);
        PlayerPrefs.SetFloat("time_level14",60);
        PlayerPrefs.SetFloat("time_level15",60);
        PlayerPrefs.SetFloat("time_level16",60);
        PlayerPrefs.SetFloat("time_level17",60);
        PlayerPrefs.SetFloat("time_level18",60);
        PlayerPrefs.SetFloat("time_level19",60);
        PlayerPrefs.SetFloat("time_level20",60);
        // The step between blocks widens here from 10 to 20 and stays at 20 through the last
        // block.
        PlayerPrefs.SetFloat("time_level21",80);
        PlayerPrefs.SetFloat("time_level22",80);
        PlayerPrefs.SetFloat("time_level23",80);
        PlayerPrefs.SetFloat("time_level24",80);
        PlayerPrefs.SetFloat("time_level25",80);
        PlayerPrefs.SetFloat("time_level26",80);
        PlayerPrefs.SetFloat("time_level27",80);
        PlayerPrefs.SetFloat("time_level28",80);
        PlayerPrefs.SetFloat("time_level29",80);
        PlayerPrefs.SetFloat("time_level30",80);
        PlayerPrefs.SetFloat("time_level31",100);
        PlayerPrefs.SetFloat("time_level32",100);
        PlayerPrefs.SetFloat("time_level33",100);
        PlayerPrefs.SetFloat("time_level34",100);
        PlayerPrefs.SetFloat("time_level35",100);
        PlayerPrefs.SetFloat("time_level36",100);
        PlayerPrefs.SetFloat("time_level37",100);
        PlayerPrefs.SetFloat("time_level38",100);
        PlayerPrefs.SetFloat("time_level39",100);
        PlayerPrefs.SetFloat("time_level40",100);
        PlayerPrefs.SetFloat("time_level41",120);
        PlayerPrefs.SetFloat("time_level42",120);
        PlayerPrefs.SetFloat("time_level43",120);
        PlayerPrefs.SetFloat("time_level44",120);
        PlayerPrefs.SetFloat("time_level45",120);
        PlayerPrefs.SetFloat("time_level46",120);
        PlayerPrefs.SetFloat("time_level47",120);
        PlayerPrefs.SetFloat("time_level48",120);
        PlayerPrefs.SetFloat("time_level49",120);
        PlayerPrefs.SetFloat("time_level50",120);

        //VELOCIDAD DE ENEMIGOS POR NIVELES/////////////////////

        PlayerPrefs.SetFloat("velocity_level1",2);
        // Velocities use the same ten-level blocks as the times, with values 2, 4, 6, 9 and 12, so
        // velocity_level34 holds 9.
        PlayerPrefs.SetFloat("velocity_level2",2);
        PlayerPrefs.SetFloat("velocity_level3",2);
        PlayerPrefs.SetFloat("velocity_level4",2);
        PlayerPrefs.SetFloat("velocity_level5",2);
        PlayerPrefs.SetFloat("velocity_level6",2);
        PlayerPrefs.SetFloat("velocity_level7",2);
        PlayerPrefs.SetFloat("velocity_level8",2);
        PlayerPrefs.SetFloat("velocity_level9",2);
        PlayerPrefs.SetFloat("velocity_level10",2);
        PlayerPrefs.SetFloat("velocity_level11",4);
        PlayerPrefs.SetFloat("velocity_level12",4);
        PlayerPrefs.SetFloat("velocity_level13",4);
        PlayerPrefs.SetFloat("velocity_level14",4);
        PlayerPrefs.SetFloat("velocity_level15",4);
        PlayerPrefs.SetFloat("velocity_level16",4);
        PlayerPrefs.SetFloat("velocity_level17",4);
        PlayerPrefs.SetFloat("velocity_level18",4);
        PlayerPrefs.SetFloat("velocity_level19",4);
        PlayerPrefs.SetFloat("velocity_level20",4);
        PlayerPrefs.SetFloat("velocity_level21",6);
        PlayerPrefs.SetFloat("velocity_level22",6);
        PlayerPrefs.SetFloat("velocity_level23",6);
        PlayerPrefs.SetFloat("velocity_level24",6);
        PlayerPrefs.SetFloat("velocity_level25",6);
        PlayerPrefs.SetFloat("velocity_level26",6);
        PlayerPrefs.SetFloat("velocity_level27",6);
        PlayerPrefs.SetFloat("velocity_level28",6);
        PlayerPrefs.SetFloat("velocity_level29",6);
        PlayerPrefs.SetFloat("velocity_level30",6);
        // The step grows from 2 to 3 at level 31 and stays at 3 for the final block starting at
        // level 41.
        PlayerPrefs.SetFloat("velocity_level31",9);
        PlayerPrefs.SetFloat("velocity_level32",9);
        PlayerPrefs.SetFloat("velocity_level33",9);
        PlayerPrefs.SetFloat("velocity_level34",9);
        PlayerPrefs.SetFloat("velocity_level35",9);
        PlayerPrefs.SetFloat("velocity_level36",9);
        PlayerPrefs.SetFloat("velocity_level37",9);
        PlayerPrefs.SetFloat("velocity_level38",9);
        PlayerPrefs.SetFloat("velocity_level39",9);
        PlayerPrefs.SetFloat("velocity_level40",9);
        PlayerPrefs.SetFloat("velocity_level41",12);
        PlayerPrefs.SetFloat("velocity_level42",12);
        PlayerPrefs.SetFloat("velocity_level43",12);
        PlayerPrefs.SetFloat("velocity_level44",12);
        PlayerPrefs.SetFloat("velocity_level45",12);
        PlayerPrefs.SetFloat("velocity_level46",12);
        PlayerPrefs.SetFloat("velocity_level47",12);
        PlayerPrefs.SetFloat("velocity_level48",12);
        PlayerPrefs.SetFloat("velocity_level49",12);
        // This is the last of the 150 unguarded writes. The nine guarded defaults above are the
        // only keys this method leaves alone when they already exist.
        PlayerPrefs.SetFloat("velocity_level50",12);

    }
}
