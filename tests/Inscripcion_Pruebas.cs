/*
 * Runs the sign-up wizard. Datos fills its first two screens: the terms, then mail, password,
 * confirmation and username, checked by Verificar 1, and the referrer, checked by Verificar 2.
 * Registrar then answers the security questions, picks an avatar and finishes. Tests check the
 * created account, the Usuarios entry, the referrer's children list and the new profile, as well
 * as each rejected field and the grandparent taken from the referrer's profile.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using Xunit;

public class Inscripcion_Pruebas
{
    // The wizard's first two screens, as a new user fills them in.
    static Anfitrion Datos(string correo, string confirmacion, string usuario, string referido)
    {
        // Each Verificar click comes right after the field it checks, so the marks reflect the
        // typed values.
        return Ayuda.Jugar("Inscripcion", "click Acepto_terminos", "click Continuar",
            "set IN_Correo " + correo, "set IN_Contraseña secreto1", "set IN_Conf_Contraseña " + confirmacion,
            "set IN_Usuario " + usuario, "click Verificar 1", "set IN_Referido " + referido, "click Verificar 2");
    }

    static Anfitrion Registrar(string correo, string usuario, string referido, out Inscripcion inscripcion)
    {
        Anfitrion anfitrion = Datos(correo, "secreto1", usuario, referido);
        inscripcion = (Inscripcion)anfitrion.Guion;
        // Three Continuar clicks move through the data, questions and avatar screens. The last one
        // ends the wizard in Mi_Perfil.
        foreach (string linea in new[] { "click Continuar", "set Resp_Pregunta_1 rojo", "set Resp_Pregunta_2 perro",
            "set Preguntas_1 ¿Color?", "click Continuar", "click Elec_Avat 3", "click Continuar" })
        {
            anfitrion.Ejecutar(linea);
        }
        return anfitrion;
    }

    [Fact]
    public void Inscripcion_crea_la_cuenta_el_usuario_el_enlace_y_el_perfil()
    {
        string usuario = Ayuda.Unico("ana");
        Anfitrion anfitrion = Registrar(usuario + "@example.com", usuario, "fundador", out Inscripcion inscripcion);
        // The new account's id is read back from PlayerPrefs, where the finished registration
        // leaves it.
        string id = UnityEngine.PlayerPrefs.GetString("ID_Firebase");

        Assert.Equal("Mi_Perfil", anfitrion.Escena);
        // Writing the new user under Usuarios doesn't turn the verified username into a taken one.
        Assert.Equal(0, inscripcion.Rev_Usuario);
        Assert.False(inscripcion.Fail_Usuario.gameObject.activeSelf);
        // Usuarios is a list of one-entry dictionaries mapping a username to its profile id.
        Assert.Contains((List<object>)Ayuda.Leer("Usuarios"), u => ((Dictionary<string, object>)u).TryGetValue(usuario, out object v) && (string)v == id);
        // The referrer "fundador" resolves to id fundador0, and the new id is appended to that
        // profile's list, keyed id plus "_" plus name.
        Assert.Contains((List<object>)Ayuda.Leer("fundador0_fundador"), d => (string)((Dictionary<string, object>)d)["Directo"] == id);
        Dictionary<string, object> perfil = (Dictionary<string, object>)((List<object>)Ayuda.Leer(id))[0];
        Assert.Equal(usuario, perfil["ID_Perfil"]);
        Assert.Equal("fundador0", perfil["ID_Padre"]);
        // Avatar 3 was clicked, and the database returns the integer as a long.
        Assert.Equal(3L, perfil["ID_Avatar"]);
        Assert.Equal("¿Color?", perfil["Pregunta_1"]);
        Assert.Equal("perro", perfil["Resp_Pregunta_2"]);
        Assert.Equal("Estudiante", perfil["Rango"]);
    }

    [Theory]
    [InlineData("an#a", "fundador", "secreto1", "Fail_Usuario")]
    [InlineData("fundador", "fundador", "secreto1", "Fail_Usuario")]
    [InlineData("*", "nadie", "secreto1", "Fail_Referido")]
    [InlineData("*", "fundador", "secreto2", "Fail_Contraseña")]
    public void Datos_rechazados_marcan_el_fallo_y_no_dejan_continuar(string usuario, string referido, string confirmacion, string fallo)
    {
        Anfitrion anfitrion = Datos(Ayuda.Unico("mal") + "@example.com", confirmacion, usuario == "*" ? Ayuda.Unico("u") : usuario, referido);
        Inscripcion inscripcion = (Inscripcion)anfitrion.Guion;

        // Reflection fetches the public Image field named by fallo, so one test covers all four
        // markers.
        Image marca = (Image)typeof(Inscripcion).GetField(fallo).GetValue(inscripcion);
        Assert.True(marca.gameObject.activeSelf);
        Assert.False(inscripcion.Boton_Continuar.interactable);

        anfitrion.Ejecutar("click Continuar");
        // A refused Continuar leaves ValorContinuar at 0 and the wizard on screen 2.
        Assert.Equal(0, inscripcion.ValorContinuar);
        Assert.Equal(2, inscripcion.Num_Pant);
    }

    [Fact]
    public void Una_confirmacion_cambiada_despues_ya_no_confirma_la_contraseña()
    {
        Anfitrion anfitrion = Datos(Ayuda.Unico("conf") + "@example.com", "secreto1", Ayuda.Unico("u"), "fundador");
        Inscripcion inscripcion = (Inscripcion)anfitrion.Guion;
        Assert.True(inscripcion.Boton_Continuar.interactable);

        // Editing the confirmation after it was verified clears the confirmed flag, its check mark
        // and the Continuar button.
        anfitrion.Ejecutar("set IN_Conf_Contraseña secreto2");
        Assert.False(inscripcion.Conf_Contraseña);
        Assert.False(inscripcion.Check_Contraseña.gameObject.activeSelf);
        Assert.False(inscripcion.Boton_Continuar.interactable);
    }

    [Fact]
    public void Un_correo_ya_usado_marca_el_fallo_y_queda_en_los_datos()
    {
        string correo = Ayuda.Unico("usado") + "@example.com";
        // The mail already has an account, so Continuar fails on Fail_Correo. The wizard stays on
        // screen 2 with the button still enabled.
        Ayuda.Cuenta(correo, "secreto1");
        Anfitrion anfitrion = Datos(correo, "secreto1", Ayuda.Unico("u"), "fundador");
        anfitrion.Ejecutar("click Continuar");
        Inscripcion inscripcion = (Inscripcion)anfitrion.Guion;

        Assert.True(inscripcion.Fail_Correo.gameObject.activeSelf);
        Assert.Equal(2, inscripcion.Num_Pant);
        Assert.True(inscripcion.Boton_Continuar.interactable);
    }

    [Fact]
    public void El_abuelo_es_el_referido_del_referido()
    {
        string padre = Ayuda.Unico("pablo");
        string id_padre = Ayuda.Perfil(padre, "fundador0", "fundador0");
        // The parent is added to Usuarios by reading, appending and writing back the list, so
        // sign-up can resolve the username.
        List<object> usuarios = (List<object>)Ayuda.Leer("Usuarios");
        usuarios.Add(new Dictionary<string, object> { [padre] = id_padre });
        Ayuda.Escribir("Usuarios", usuarios);

        string usuario = Ayuda.Unico("nieto");
        Registrar(usuario + "@example.com", usuario, padre, out _);

        string id = UnityEngine.PlayerPrefs.GetString("ID_Firebase");
        Dictionary<string, object> perfil = (Dictionary<string, object>)((List<object>)Ayuda.Leer(id))[0];
        Assert.Equal(id_padre, perfil["ID_Padre"]);
        // The grandparent is the parent's own ID_Padre, fundador0.
        Assert.Equal("fundador0", perfil["ID_Abuelo"]);
    }
}
