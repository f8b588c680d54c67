/*
 * Drives the start screen. Sign-in with a freshly created account stores the Firebase id and mail
 * in PlayerPrefs and today's date in the profile. Failed sign-ins depend on the input and on the
 * database value Sistema/Version. Other tests cover the new-user and forgotten-password buttons,
 * and the sound toggle shared by the start, network and course screens.
 */
using System;
using Firebase.Auth;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Inicio_Pruebas
{
    [Fact]
    public void Inicio_de_cesion_guarda_la_conexion_y_abre_Mi_Perfil()
    {
        string correo = Ayuda.Unico("luis") + "@example.com";
        string id = Ayuda.Cuenta(correo, "secreto1");

        // set lines type into the named input fields, and click presses the named button.
        Anfitrion anfitrion = Ayuda.Jugar("Inicio", "set Usuario " + correo, "set Contraseña secreto1", "click Inicio_cesion");

        Assert.Equal("Mi_Perfil", anfitrion.Escena);
        Assert.Equal(id, PlayerPrefs.GetString("ID_Firebase"));
        Assert.Equal(correo, PlayerPrefs.GetString("Correo"));
        // The stored date must equal DateTime.Now.Date.ToString(), the current culture's default
        // format with a midnight time.
        Assert.Equal(DateTime.Now.Date.ToString(), Ayuda.Leer(id + "/0/Ultima_Conexion"));
    }

    [Theory]
    [InlineData(14L, "otra", "Error al iniciar cesión, el usuario o la contraseña son incorrectos")]
    [InlineData(14L, "", "No hay datos para poder iniciar cesion")]
    [InlineData(15L, "secreto1", "La aplicación no esta actualizada")]
    [InlineData(null, "secreto1", "No hay datos para poder iniciar cesion")]
    public void Inicio_de_cesion_fallido_lo_dice_y_no_sale(object version, string clave, string error)
    {
        string correo = Ayuda.Unico("eva") + "@example.com";
        Ayuda.Cuenta(correo, "secreto1");
        Ayuda.Escribir("Sistema/Version", version);
        try
        {
            // An empty clave also empties the user field, so both inputs are blank.
            Anfitrion anfitrion = Ayuda.Jugar("Inicio", "set Usuario " + (clave == "" ? "" : correo), "set Contraseña " + clave, "click Inicio_cesion");

            Inicio inicio = (Inicio)anfitrion.Guion;
            Assert.Equal("Inicio", anfitrion.Escena);
            Assert.True(inicio.Error_inicio.gameObject.activeSelf);
            Assert.Equal(error, inicio.T_Error_Inicio.text);
        }
        finally
        {
            // The accepted version is restored in finally, so later sign-ins still work when an
            // assertion above fails.
            Ayuda.Escribir("Sistema/Version", 14);
        }
    }

    [Fact]
    public void Nuevo_ingreso_abre_Inscripcion()
    {
        Anfitrion anfitrion = Ayuda.Jugar("Inicio", "click Nuevo_ingreso");

        Assert.Equal("Inscripcion", anfitrion.Escena);
        Assert.IsType<Inscripcion>(anfitrion.Guion);
    }

    [Fact]
    public void Olvide_muestra_el_panel_Si_envia_el_correo_y_No_lo_oculta()
    {
        string correo = Ayuda.Unico("rosa") + "@example.com";
        Ayuda.Cuenta(correo, "secreto1");
        // Creating the account signed it in, so it is signed out before the start screen opens.
        FirebaseAuth.DefaultInstance.SignOut();
        Anfitrion anfitrion = Ayuda.Jugar("Inicio", "click Menu_Boton No", "click Menu_Boton Olvide", "set Usuario " + correo);
        Inicio inicio = (Inicio)anfitrion.Guion;
        Assert.True(inicio.Menu_Olvide.activeSelf);

        // Consola captures what the Si click prints, where the reset result is written.
        Assert.Contains("Password reset email sent successfully.", Ayuda.Consola(anfitrion, "click Menu_Boton Si"));

        anfitrion.Ejecutar("click Menu_Boton No");
        Assert.False(inicio.Menu_Olvide.activeSelf);
    }

    [Theory]
    [InlineData("Inicio", "No_Sound", 0.3f)]
    [InlineData("Estudiantes", "No_Sound", 0.05f)]
    [InlineData("Pre_Financiera", "No_sound", 1f)]
    [InlineData("Pre_Inteligencia", "No_sound", 1f)]
    [InlineData("Pre_Nutricion", "No_sound", 1f)]
    [InlineData("Pre_Urbanidad", "No_sound", 1f)]
    public void Menu_Boton_apaga_y_enciende_el_sonido(string guion, string apagar, float volumen)
    {
        string id = Ayuda.Perfil("sonia", "fundador0", "fundador0");
        Anfitrion anfitrion = Ayuda.Jugar("Vacio", "pref ID_Firebase " + id, "open " + guion, "click Menu_Boton " + apagar);
        dynamic pantalla = anfitrion.Guion;
        AudioSource sonido = anfitrion.Guion.GetComponent<AudioSource>();
        Button encendido = pantalla.Sound_On, apagado = pantalla.Sound_Off;

        Assert.Equal(0f, sonido.volume);
        Assert.True(apagado.gameObject.activeSelf);
        Assert.False(encendido.gameObject.activeSelf);

        anfitrion.Ejecutar("click Menu_Boton Si_Sound");
        Assert.Equal(volumen, sonido.volume);
        Assert.True(encendido.gameObject.activeSelf);
        Assert.False(apagado.gameObject.activeSelf);
    }
}
