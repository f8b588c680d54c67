/*
 * Drives a Vacio script hosted by Anfitrion with scripted click and open commands, then checks the
 * values read back through Ayuda and the text shown in Mostrar.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class Vacio_Pruebas
{
    [Fact]
    public void Las_herramientas_escriben_las_claves_la_lista_y_la_bandera_y_leen_los_datos()
    {
        string id = Ayuda.Perfil("vac", "fundador0", "fundador0"), otro = Ayuda.Perfil("ini", "fundador0", "fundador0");
        // Both flags start as null, so the later false reads show that Agregar_Variables wrote
        // them.
        Ayuda.Escribir(id + "/0/Hay_Mensaje", null);
        Ayuda.Escribir(otro + "/0/Hay_Mensaje", null);
        string lista = Ayuda.Unico("lista");

        Anfitrion anfitrion = Ayuda.Jugar("Vacio", "click Hacer_lista_claves", "click Agregar_Variables " + id,
            "click AddInfo " + lista, "click AddInfo " + lista, "click Leer_Sistema Sistema_University 1");
        Vacio vacio = (Vacio)anfitrion.Guion;

        Assert.Equal(true, Ayuda.Leer("Clave/127/CLAVE_01"));
        Assert.Equal(true, Ayuda.Leer("Clave/171/CLAVE_45"));
        Assert.Equal(false, Ayuda.Leer(id + "/0/Hay_Mensaje"));
        // Each AddInfo click appends the pair Numeros, Preguntas, so two clicks give four entries
        // in order.
        Assert.Equal(new List<object> { "Numeros", "Preguntas", "Numeros", "Preguntas" }, Ayuda.Leer(lista));
        // The expected text is the stored Fecha_Corte reparsed and formatted with the current
        // culture.
        Assert.Equal(DateTime.Parse((string)Ayuda.Leer("Sistema_University/Fecha_Corte")).ToString("yy-MMM-dd ddd"), vacio.Mostrar.text);

        anfitrion.Ejecutar("click Modificar " + id + " ID_Perfil");
        Assert.Equal("vac", vacio.Mostrar.text);

        // A child without the field, or a node without Fecha_Corte, stops no handler.
        string mixta = Ayuda.Unico("mixta");
        Ayuda.Escribir(mixta, new List<object> { new Dictionary<string, object> { ["Otro"] = 1 }, new Dictionary<string, object> { ["ID_Perfil"] = "eli" } });
        anfitrion.Ejecutar("click Modificar " + mixta + " ID_Perfil");
        Assert.Equal("eli", vacio.Mostrar.text);
        Assert.DoesNotContain("ERROR", Ayuda.Consola(anfitrion, "click Modificar_2 " + mixta + " ID_Perfil"));
        // The mixta node has no Fecha_Corte, and the next assert shows Mostrar keeps "eli".
        Assert.DoesNotContain("ERROR", Ayuda.Consola(anfitrion, "click Leer_Sistema " + mixta + " 1"));
        Assert.Equal("eli", vacio.Mostrar.text);

        // Agregar_Variables must still write the flag after the Inicio screen is opened.
        anfitrion.Ejecutar("open Inicio");
        anfitrion.Ejecutar("click Agregar_Variables " + otro);
        Assert.Equal(false, Ayuda.Leer(otro + "/0/Hay_Mensaje"));
    }
}
