using System;
using UnityEngine;
using Xunit;

public class Bonos_Pruebas
{
    // Bonos screens of earlier tests still listen to the cutoff and write to the profile that
    // PlayerPrefs names, so the cutoff is changed while PlayerPrefs name no profile of a test.
    static void Corte(int dias)
    {
        PlayerPrefs.SetString("ID_Firebase", Ayuda.Unico("nadie"));
        Ayuda.Escribir("Sistema_University/Fecha_Corte", DateTime.Now.Date.AddDays(dias).ToString("yyyy-MM-dd"));
    }

    static string Fundador(bool fundador)
    {
        string id = Ayuda.Perfil("socio", "fundador0", "fundador0");
        Ayuda.Escribir(id + "/0/Fundador", fundador);
        Ayuda.Escribir(id + "/0/Creditos", 25);
        return id;
    }

    [Fact]
    public void Pasado_el_corte_un_fundador_deja_de_generar()
    {
        string id = Fundador(true);
        Corte(-1);
        Anfitrion anfitrion = Ayuda.Jugar("Vacio", "pref ID_Firebase " + id, "open Bonos");
        Assert.Equal("25", ((Bonos)anfitrion.Guion).T_Creditos.text);
        Assert.Equal(true, Ayuda.Leer(id + "/0/Genera"));

        anfitrion.Ejecutar("click Datos_Sistema");

        Assert.Equal(false, Ayuda.Leer(id + "/0/Genera"));
    }

    [Theory]
    [InlineData(0, true)]
    [InlineData(-1, false)]
    public void Sin_corte_pasado_o_sin_fundador_sigue_generando(int dias, bool fundador)
    {
        string id = Fundador(fundador);
        Corte(dias);

        Ayuda.Jugar("Vacio", "pref ID_Firebase " + id, "open Bonos", "click Datos_Sistema");

        Assert.Equal(true, Ayuda.Leer(id + "/0/Genera"));
    }
}
