using System;
using System.Collections.Generic;
using Xunit;

public class Vacio_Pruebas
{
    [Fact]
    public void Las_herramientas_escriben_las_claves_la_lista_y_la_bandera_y_leen_los_datos()
    {
        string id = Ayuda.Perfil("vac", "fundador0", "fundador0"), otro = Ayuda.Perfil("ini", "fundador0", "fundador0");
        Ayuda.Escribir(id + "/0/Hay_Mensaje", null);
        Ayuda.Escribir(otro + "/0/Hay_Mensaje", null);
        string lista = Ayuda.Unico("lista");

        Anfitrion anfitrion = Ayuda.Jugar("Vacio", "click Hacer_lista_claves", "click Agregar_Variables " + id,
            "click AddInfo " + lista, "click AddInfo " + lista, "click Leer_Sistema Sistema_University 1");
        Vacio vacio = (Vacio)anfitrion.Guion;

        Assert.Equal(true, Ayuda.Leer("Clave/127/CLAVE_01"));
        Assert.Equal(true, Ayuda.Leer("Clave/171/CLAVE_45"));
        Assert.Equal(false, Ayuda.Leer(id + "/0/Hay_Mensaje"));
        Assert.Equal(new List<object> { "Numeros", "Preguntas", "Numeros", "Preguntas" }, Ayuda.Leer(lista));
        Assert.Equal(DateTime.Parse((string)Ayuda.Leer("Sistema_University/Fecha_Corte")).ToString("yy-MMM-dd ddd"), vacio.Mostrar.text);

        anfitrion.Ejecutar("click Modificar " + id + " ID_Perfil");
        Assert.Equal("DataSnapshot { key = ID_Perfil, value = vac }", vacio.Mostrar.text);

        anfitrion.Ejecutar("open Inicio");
        anfitrion.Ejecutar("click Agregar_Variables " + otro);
        Assert.Equal(false, Ayuda.Leer(otro + "/0/Hay_Mensaje"));
    }
}
