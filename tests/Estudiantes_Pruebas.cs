/*
 * Red writes a three-level network of profiles, opens the Estudiantes screen for its root, and
 * checks the student counts, complete classrooms and load after a 3 s wait. It also checks the
 * detail panel for one student, the load saved at 30 s, rank promotion from PlayerPrefs, and bonus
 * writes to parent and grandparent. Each list of children lives under the owner's id, an
 * underscore and the name given to Perfil. Each entry is a dictionary whose "Directo" holds the
 * child id.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class Estudiantes_Pruebas
{
    // A student with three directs, or as many as given (the second a Vicerrector), each with three
    // indirects, but the third with as many as given; unless all are active, the first direct and
    // the first indirect of each direct don't generate.
    static string Red(int nivel, string padre = "fundador0", string abuelo = "fundador0", int indirectos_del_tercero = 3, bool todos_activos = true, int directos_totales = 3)
    {
        // The root's children list goes under yo + "_yo", matching the name "yo" given here.
        string yo = Ayuda.Perfil("yo", padre, abuelo, nivel: nivel);
        List<object> directos = new List<object>();
        for (int d = 1; d <= directos_totales; d++)
        {
            string id = Ayuda.Perfil("dir" + d, yo, padre, d == 2 ? "Vicerrector" : "Estudiante", todos_activos || d != 1);
            directos.Add(new Dictionary<string, object> { ["Directo"] = id });
            List<object> indirectos = new List<object>();
            // The third direct gets indirectos_del_tercero children and the others get 3. The
            // defaults give 3 directs plus 9 indirects, 12 students in all.
            for (int i = 1; i <= (d == 3 ? indirectos_del_tercero : 3); i++)
            {
                indirectos.Add(new Dictionary<string, object> { ["Directo"] = Ayuda.Perfil("ind" + d + i, id, yo, genera: todos_activos || i != 1) });
            }
            Ayuda.Escribir(id + "_dir" + d, indirectos);
        }
        Ayuda.Escribir(yo + "_yo", directos);
        return yo;
    }

    [Fact]
    public void La_red_cuenta_alumnos_rangos_aulas_y_carga_y_la_guarda_cada_30_s()
    {
        string yo = Red(0);
        Anfitrion anfitrion = Ayuda.Jugar("Vacio", "pref ID_Firebase " + yo, "open Estudiantes", "wait 3");
        Estudiantes red = (Estudiantes)anfitrion.Guion;

        // With the defaults there are 12 students and one full classroom. The count splits into 11
        // Estudiante and the one Vicerrector, and all of them generate, so the load is 100%.
        Assert.Equal("12", red.T_Alumnos.text);
        Assert.Equal("1", red.T_Aulas.text);
        Assert.Equal("11", red.Cont_Estudinte.text);
        Assert.Equal("1", red.Cont_Vicerector.text);
        Assert.Equal("Carga 100%", red.Nivel_Carga.text);
        // After 3 s the screen shows the new load, but the stored value is still Perfil's initial
        // 50.
        Assert.Equal(50L, Ayuda.Leer(yo + "/0/Nivel_Carga"));

        // 3 + 28 = 31 s, past the 30 s save, so the stored load becomes 100.
        anfitrion.Ejecutar("wait 28");
        Assert.Equal(100L, Ayuda.Leer(yo + "/0/Nivel_Carga"));
    }

    [Fact]
    public void Sin_alumnos_no_guarda_carga()
    {
        string yo = Ayuda.Perfil("solo", "fundador0", "fundador0");
        // The profile has no children list. Even after 31 s the stored load stays at 50.
        Ayuda.Jugar("Vacio", "pref ID_Firebase " + yo, "open Estudiantes", "wait 31");

        Assert.Equal(50L, Ayuda.Leer(yo + "/0/Nivel_Carga"));
    }

    [Fact]
    public void Los_cambios_en_la_red_no_se_cuentan_otra_vez_ni_cambian_el_alumno_mostrado()
    {
        string yo = Red(0);
        Anfitrion anfitrion = Ayuda.Jugar("Vacio", "pref ID_Firebase " + yo, "open Estudiantes", "wait 3",
            "click Datos_Directos 1", "click Datos_Directos 2");
        Estudiantes red = (Estudiantes)anfitrion.Guion;

        // After the first count, one direct's profile changes and a fourth direct is appended
        // through a read-modify-write of the root's list.
        Ayuda.Escribir(red.ID_Directos[1] + "/0/Ultima_Conexion", "2026-12-01");
        List<object> directos = (List<object>)Ayuda.Leer(yo + "_yo");
        directos.Add(new Dictionary<string, object> { ["Directo"] = Ayuda.Perfil("nuevo", yo, "fundador0") });
        Ayuda.Escribir(yo + "_yo", directos);
        anfitrion.Ejecutar("wait 1");

        Assert.Equal(3, red.ID_Directos.Count);
        Assert.Equal(3, red.Perfil_Directos.Count);
        Assert.Equal("11", red.Cont_Estudinte.text);
        Assert.Equal("1", red.Cont_Vicerector.text);
        // The shown student is still dir3, the one Datos_Directos 2 picked, with directs indexed
        // from 0.
        Assert.Equal("dir3", red.Nombre_Alumno.text);
    }

    [Fact]
    public void Un_aula_incompleta_no_cuenta_y_la_carga_es_la_parte_activa()
    {
        // This network has 3 directs plus 3 + 3 + 2 indirects, 11 students. The third direct's two
        // children leave no full classroom. Inactive are dir1, ind11, ind21 and ind31, so 7 of 11
        // generate: 63.6%, shown as 64%.
        string yo = Red(0, indirectos_del_tercero: 2, todos_activos: false);
        Estudiantes red = (Estudiantes)Ayuda.Jugar("Vacio", "pref ID_Firebase " + yo, "open Estudiantes", "wait 3").Guion;

        Assert.Equal("11", red.T_Alumnos.text);
        Assert.Equal("0", red.T_Aulas.text);
        Assert.Equal("10", red.Cont_Estudinte.text);
        Assert.Equal("Carga 64%", red.Nivel_Carga.text);
    }

    [Fact]
    public void Un_aula_muestra_sus_alumnos_y_los_datos_de_cada_uno()
    {
        string yo = Red(0);
        Anfitrion anfitrion = Ayuda.Jugar("Vacio", "pref ID_Firebase " + yo, "open Estudiantes", "wait 3", "click Cargar_Directos 0");
        Estudiantes red = (Estudiantes)anfitrion.Guion;

        // The list shows the directs first, then each direct's indirects in order.
        Assert.Equal(new[] { "dir1", "dir2", "dir3", "ind11", "ind12", "ind13", "ind21", "ind22", "ind23", "ind31", "ind32", "ind33" },
            System.Array.ConvertAll(red.Texto_Alumno, t => t.text));
        // Colour follows rank: dir2, the Vicerrector at index 1, gets (1, 0, 0.6), and dir3, an
        // Estudiante, gets red.
        Assert.Equal(new Color(1, 0, .6f), red.Alumnos[1].color);
        Assert.Equal(new Color(1, 0, 0), red.Alumnos[2].color);

        anfitrion.Ejecutar("click Datos_Directos 1");
        Assert.Equal("dir2", red.Nombre_Alumno.text);
        Assert.Equal("Vicerrector", red.Rango_Alumno.text);
        Assert.Equal(new Color(1, 0, .6f), red.Fondo_Avatar.color);
        Assert.Equal("50%", red.Carga_Alumno.text);
        Assert.Equal("Activo", red.Estado_Alumno.text);
        Assert.Equal("05/03/2026", red.Conexion_Alumno.text);
        Assert.Equal("characters/2", red.Avatar_Alumnos.sprite.name);

        // Indirects are indexed from 0 across all directs: 0-2 are ind11 to ind13, so 4 is ind22.
        anfitrion.Ejecutar("click Datos_Indirectos 4");
        Assert.Equal("ind22", red.Nombre_Alumno.text);

        // Boton_Atras clears the panel back to an empty name, a white background and the default
        // avatar.
        anfitrion.Ejecutar("click Boton_Atras");
        Assert.Equal("", red.Nombre_Alumno.text);
        Assert.Equal(Color.white, red.Fondo_Avatar.color);
        Assert.Equal("characters/Usuario", red.Avatar_Alumnos.sprite.name);
    }

    [Fact]
    public void Un_aula_llena_y_activa_sube_a_Profesor_y_da_el_bono_al_padre_y_al_abuelo()
    {
        string padre = Ayuda.Perfil("padre", "fundador0", "fundador0");
        string abuelo = Ayuda.Perfil("abuelo", "fundador0", "fundador0");
        // The grandparent starts at 4 so the test shows the bonus is added to the stored value,
        // not overwritten.
        Ayuda.Escribir(abuelo + "/0/Bono_Profesor", 4);
        string yo = Red(3, padre, abuelo);

        // ID_Rango 2 and Genera 1 in PlayerPrefs, a stored level of 3 and one full active
        // classroom together promote to Profesor.
        Ayuda.Jugar("Vacio", "pref ID_Firebase " + yo, "pref ID_Rango 2", "pref Genera 1", "open Estudiantes", "wait 3");

        Assert.Equal("Profesor", Ayuda.Leer(yo + "/0/Rango"));
        Assert.Equal(true, Ayuda.Leer(yo + "/0/Genera_Ya"));
        Assert.Equal(1L, Ayuda.Leer(padre + "/0/Bono_Profesor"));
        // Parent and grandparent each gain one: 0 to 1 and 4 to 5.
        Assert.Equal(5L, Ayuda.Leer(abuelo + "/0/Bono_Profesor"));
    }

    [Theory]
    [InlineData(3, 9, 9, "Decano", "Bono_Decano")]
    [InlineData(4, 15, 15, "Vicerrector", "Bono_Vicerrector")]
    [InlineData(5, 30, 30, "Rector", "Bono_Rector")]
    public void Las_aulas_llenas_suben_de_rango_y_dan_el_bono_de_ese_rango(int rango, int directos, int nivel, string nuevo, string bono)
    {
        string padre = Ayuda.Perfil("padre", "fundador0", "fundador0");
        string abuelo = Ayuda.Perfil("abuelo", "fundador0", "fundador0");
        Ayuda.Escribir(abuelo + "/0/" + bono, 4);
        // Each direct has three indirects, so 9, 15 and 30 directs give 36, 60 and 120 students.
        string yo = Red(nivel, padre, abuelo, directos_totales: directos);

        Ayuda.Jugar("Vacio", "pref ID_Firebase " + yo, "pref ID_Rango " + rango, "pref Genera 1", "open Estudiantes", "wait 3");

        Assert.Equal(nuevo, Ayuda.Leer(yo + "/0/Rango"));
        Assert.Equal(1L, Ayuda.Leer(padre + "/0/" + bono));
        Assert.Equal(5L, Ayuda.Leer(abuelo + "/0/" + bono));
        // Only the bonus for the new rank is paid; the parent's Bono_Profesor stays 0.
        Assert.Equal(0L, Ayuda.Leer(padre + "/0/Bono_Profesor"));
    }

    [Theory]
    [InlineData(1, 1, 1, "Monitor")]
    [InlineData(1, 0, 1, "Estudiante")]
    [InlineData(1, 1, 0, "Estudiante")]
    [InlineData(2, 1, 1, "Estudiante")]
    public void El_rango_sube_solo_con_lo_que_pide(int rango, int genera, int nivel, string esperado)
    {
        string yo = Red(nivel);

        Ayuda.Jugar("Vacio", "pref ID_Firebase " + yo, "pref ID_Rango " + rango, "pref Genera " + genera, "open Estudiantes", "wait 3");

        Assert.Equal(esperado, Ayuda.Leer(yo + "/0/Rango"));
    }
}
