/*
 * Each test writes a student profile with a stored level for one course, opens that course in the
 * test host, clicks through its intro and questions, then checks the screen's fields and the level
 * written back to the database. Curso builds the profile and opens the screen. Responder answers
 * by reading the correct key from the screen's own Resp_Todas at its current Num_Pregunta, so it
 * follows whatever question is showing. Ayuda.Jugar clears PlayerPrefs on every start, so only the
 * ID_Firebase set here points the course at a profile.
 */
using System.Collections.Generic;
using Firebase.Auth;
using UnityEngine;
using Xunit;

public class Cursos_Pruebas
{
    // The course opened for a new student whose level in it is the one given, then the lines.
    static Anfitrion Curso(string curso, out string id, int nivel, params string[] lineas)
    {
        id = Ayuda.Perfil("alumno", "fundador0", "fundador0");
        // Substring(4) drops the first four characters of the course name, so "Pre_Financiera"
        // writes the field "Financiera". The level is written before the screen opens, so the
        // screen starts from it.
        Ayuda.Escribir(id + "/0/" + curso.Substring(4), nivel);
        Anfitrion anfitrion = Ayuda.Jugar("Vacio", "pref ID_Firebase " + id, "open " + curso);
        foreach (string linea in lineas)
        {
            anfitrion.Ejecutar(linea);
        }
        return anfitrion;
    }

    // Answers the questions on screen in turn, right or wrong, each time waiting until the next
    // one is on screen.
    static void Responder(Anfitrion anfitrion, params bool[] respuestas)
    {
        // dynamic lets one helper drive any of the four course screens, binding Resp_Todas and
        // Num_Pregunta by name at run time.
        dynamic curso = anfitrion.Guion;
        foreach (bool bien in respuestas)
        {
            // The key is read again on every turn, because Num_Pregunta moves on after each answer
            // and its wait.
            string clave = curso.Resp_Todas[curso.Num_Pregunta];
            // A wrong answer clicks "B" when the key is "A" and "A" for any other key, so it never
            // matches. For example, key "C" with bien false clicks Seleccion_A.
            anfitrion.Ejecutar("click Seleccion_" + (bien ? clave : clave == "A" ? "B" : "A"));
            anfitrion.Ejecutar("wait 3.2");
        }
    }

    [Theory]
    [InlineData("Pre_Financiera")]
    [InlineData("Pre_Inteligencia")]
    [InlineData("Pre_Nutricion")]
    [InlineData("Pre_Urbanidad")]
    public void Dos_semanas_aprobadas_suben_el_nivel_del_curso_y_vuelven_a_Mi_Perfil(string nombre)
    {
        // Level 0 opens the first week, with its intro text_1 shown and the questions hidden until
        // Boton_continuar.
        Anfitrion anfitrion = Curso(nombre, out string id, 0);
        dynamic curso = anfitrion.Guion;
        Assert.True(curso.text_1.activeSelf);
        Assert.False(curso.GO_Preguntas.activeSelf);

        anfitrion.Ejecutar("click Boton_continuar");
        Assert.True(curso.GO_Preguntas.activeSelf);
        Assert.False(curso.text_1.activeSelf);
        // The first question is preguntas[1], so questions are numbered from 1.
        Assert.Equal(curso.preguntas[1], curso.Texto_pregunta.text);
        Responder(anfitrion, true, true, true, true, true);
        Assert.True(curso.text_2.activeSelf);
        // Passing one week only moves on to the next week's intro, text_2. The stored level stays
        // 0, read back as a long.
        Assert.Equal(0L, Ayuda.Leer(id + "/0/" + nombre.Substring(4)));

        anfitrion.Ejecutar("click Boton_continuar");
        Responder(anfitrion, true, true, true, true, true);
        // Passing the second week of the pair raises the stored level from 0 to 1 and returns to
        // Mi_Perfil.
        Assert.Equal(1L, Ayuda.Leer(id + "/0/" + nombre.Substring(4)));
        Assert.Equal("Mi_Perfil", anfitrion.Escena);
    }

    [Fact]
    public void Las_dos_ultimas_semanas_de_Financiera_se_aprueban()
    {
        // Level n opens week 2n+1: level 5 gives week 11 here, and level 1 gives week 3 below.
        Anfitrion anfitrion = Curso("Pre_Financiera", out string id, 5, "click Boton_continuar");
        Pre_Financiera curso = (Pre_Financiera)anfitrion.Guion;
        Assert.Equal(11, curso.Num_semana);
        Responder(anfitrion, true, true, true, true);
        // The fifth answer is clicked before the wait, so Resp_Jujador[5] is checked while the
        // question is still on screen.
        anfitrion.Ejecutar("click Seleccion_C");
        Assert.True(curso.Resp_Jujador[5]);
        anfitrion.Ejecutar("wait 3.2");
        Assert.Equal(12, curso.Num_semana);

        anfitrion.Ejecutar("click Boton_continuar");
        // Three right and two wrong pass week 12, which ends the pair and raises Financiera from 5
        // to 6.
        Responder(anfitrion, true, true, true, false, false);
        Assert.Equal(6L, Ayuda.Leer(id + "/0/Financiera"));
    }

    [Fact]
    public void Una_respuesta_mala_se_pinta_roja_y_muestra_la_buena_en_verde()
    {
        Anfitrion anfitrion = Curso("Pre_Financiera", out _, 0, "click Boton_continuar", "click Seleccion_A");
        Pre_Financiera curso = (Pre_Financiera)anfitrion.Guion;

        // Week 1's first key is B, so the click on A above is the wrong answer.
        Assert.Equal("B", curso.Resp_Todas[1]);
        Assert.Equal(Color.red, curso.Entrada_A.GetComponent<UnityEngine.UI.Image>().color);
        Assert.Equal(Color.green, curso.Entrada_B.GetComponent<UnityEngine.UI.Image>().color);
        Assert.Equal(new Color(1, 0, 0, 0.7f), curso.luz_1.color);
        // After a choice, the remaining options are disabled and the question is recorded as
        // failed.
        Assert.False(curso.Entrada_C.interactable);
        Assert.False(curso.Resp_Jujador[1]);
    }

    [Fact]
    public void Tres_de_cinco_aprueban_la_semana()
    {
        Anfitrion anfitrion = Curso("Pre_Financiera", out _, 0, "click Boton_continuar");
        Pre_Financiera curso = (Pre_Financiera)anfitrion.Guion;
        // Three right out of five pass. The week moves from 1 to 2, and round and question both
        // return to 1.
        Responder(anfitrion, true, true, true, false, false);

        Assert.Equal(2, curso.Num_semana);
        Assert.Equal(1, curso.N_rond);
        Assert.Equal(1, curso.Num_Pregunta);
    }

    [Theory]
    [InlineData("Pre_Financiera")]
    [InlineData("Pre_Inteligencia")]
    [InlineData("Pre_Nutricion")]
    [InlineData("Pre_Urbanidad")]
    public void Menos_de_tres_abren_una_ronda_de_las_falladas(string nombre)
    {
        Anfitrion anfitrion = Curso(nombre, out _, 0, "click Boton_continuar");
        dynamic curso = anfitrion.Guion;
        // Only questions 1 and 3 are right, two of five, so a second round opens.
        Responder(anfitrion, true, false, true, false, false);
        Assert.Equal(2, curso.N_rond);

        List<int> repetidas = new List<int>();
        // Each repeated question is recorded and then answered right until the round drops back to
        // 1. The repeats are exactly the failed questions 2, 4 and 5.
        while (curso.N_rond > 1)
        {
            repetidas.Add(curso.Num_Pregunta);
            Responder(anfitrion, true);
        }
        Assert.Equal(new[] { 2, 4, 5 }, repetidas);
    }

    [Fact]
    public void El_nivel_guardado_elige_la_semana()
    {
        // No Boton_continuar click here, so the intro of the week chosen by level 1 stays on
        // screen.
        Anfitrion anfitrion = Curso("Pre_Financiera", out _, 1);
        Pre_Financiera curso = (Pre_Financiera)anfitrion.Guion;
        Assert.Equal(3, curso.Num_semana);
        Assert.True(curso.text_3.activeSelf);

        anfitrion.Ejecutar("click Boton_continuar");
        Assert.Equal("Son caracteristicas de un líder:", curso.Texto_pregunta.text);
    }

    [Fact]
    public void El_menu_pausa_sigue_va_al_perfil_y_sale_cerrando_la_cesion()
    {
        // Creating an account leaves that user signed in, which gives the Si button below a
        // session to close.
        Ayuda.Cuenta(Ayuda.Unico("menu") + "@example.com", "secreto1");
        Anfitrion anfitrion = Curso("Pre_Financiera", out _, 0, "click Menu_Boton Continuar");
        Pre_Financiera curso = (Pre_Financiera)anfitrion.Guion;
        Assert.False(curso.Menu.activeSelf);
        anfitrion.Ejecutar("click Menu_Boton Menu_Pausa");
        Assert.True(curso.Menu.activeSelf);
        // Salir swaps the pause menu for the confirm panel, and No swaps it back.
        anfitrion.Ejecutar("click Menu_Boton Salir");
        Assert.False(curso.Menu_Parcial.activeSelf);
        Assert.True(curso.Menu_Parcial2.activeSelf);
        anfitrion.Ejecutar("click Menu_Boton No");
        Assert.True(curso.Menu_Parcial.activeSelf);
        Assert.False(curso.Menu_Parcial2.activeSelf);

        anfitrion.Ejecutar("click Menu_Boton Perfil");
        Assert.Equal("Mi_Perfil", anfitrion.Escena);

        // Perfil left the course, so it is opened again before the session is closed with Si.
        anfitrion.Ejecutar("open Pre_Financiera");
        anfitrion.Ejecutar("click Menu_Boton Si");
        Assert.Null(FirebaseAuth.DefaultInstance.CurrentUser);
        Assert.Equal("Inicio", anfitrion.Escena);
    }
}
