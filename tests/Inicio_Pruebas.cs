using UnityEngine;
using Xunit;

public class Inicio_Pruebas
{
    [Fact]
    public void Inicio_de_cesion_guarda_la_conexion_y_abre_Mi_Perfil()
    {
        string correo = Ayuda.Unico("luis") + "@example.com";
        string id = Ayuda.Cuenta(correo, "secreto1");

        Anfitrion anfitrion = Ayuda.Jugar("Inicio", "set Usuario " + correo, "set Contraseña secreto1", "click Inicio_cesion");

        Assert.Equal("Mi_Perfil", anfitrion.Escena);
        Assert.Equal(id, PlayerPrefs.GetString("ID_Firebase"));
        Assert.Equal(correo, PlayerPrefs.GetString("Correo"));
        Assert.Equal(System.DateTime.Now.Date.ToString(), Ayuda.Leer(id + "/0/Ultima_Conexion"));
    }
}
