using System;
using System.Collections.Generic;
using System.IO;
using Firebase.Auth;
using Firebase.Database;
using Xunit;

// The scripts share static state (PlayerPrefs, the database, the accounts): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What the tests share: the host, as the start joins the scripts, and a look into the database.
static class Ayuda
{
    // A name that no other test uses: the database and the accounts last as long as the run.
    public static string Unico(string prefijo)
    {
        return prefijo + Guid.NewGuid().ToString("N").Substring(0, 8);
    }

    // A fresh start of the app (no PlayerPrefs), then the lines as typed into the start.
    public static Anfitrion Jugar(string guion, params string[] lineas)
    {
        UnityEngine.PlayerPrefs.DeleteAll();
        Anfitrion anfitrion = new Anfitrion();
        anfitrion.Abrir(guion);
        foreach (string linea in lineas)
        {
            anfitrion.Ejecutar(linea);
        }
        return anfitrion;
    }

    // What the line prints to the console.
    public static string Consola(Anfitrion anfitrion, string linea)
    {
        TextWriter consola = Console.Out;
        StringWriter salida = new StringWriter();
        Console.SetOut(salida);
        try
        {
            anfitrion.Ejecutar(linea);
        }
        finally
        {
            Console.SetOut(consola);
        }
        return salida.ToString();
    }

    public static object Leer(string ruta)
    {
        object valor = null;
        EventHandler<ValueChangedEventArgs> lector = (s, e) => valor = e.Snapshot.Value;
        DatabaseReference referencia = FirebaseDatabase.DefaultInstance.GetReference(ruta);
        referencia.ValueChanged += lector;
        referencia.ValueChanged -= lector;
        return valor;
    }

    public static void Escribir(string ruta, object valor)
    {
        FirebaseDatabase.DefaultInstance.GetReference(ruta).SetValueAsync(valor);
    }

    public static string Cuenta(string correo, string clave)
    {
        return FirebaseAuth.DefaultInstance.CreateUserWithEmailAndPasswordAsync(correo, clave).Result.UserId;
    }

    // A profile as Inscripcion writes it (child "0" of a new id), with the fields that the jobs read.
    public static string Perfil(string nombre, string padre, string abuelo, string rango = "Estudiante", bool genera = true, int nivel = 0)
    {
        string id = Unico(nombre);
        Escribir(id, new List<object>
        {
            new Dictionary<string, object>
            {
                ["ID_Perfil"] = nombre, ["ID_Referido"] = "fundador", ["ID_Padre"] = padre, ["ID_Abuelo"] = abuelo,
                ["Rango"] = rango, ["Genera"] = genera, ["Genera_Ya"] = false, ["Nivel_Estudio"] = nivel,
                ["Nivel_Carga"] = 50, ["ID_Avatar"] = 2, ["Ultima_Conexion"] = new DateTime(2026, 3, 5).ToString(),
                ["Creditos"] = 7, ["Fundador"] = false, ["Hay_Mensaje"] = false,
                ["Financiera"] = 0, ["Inteligencia"] = 0, ["Nutricion"] = 0, ["Urbanidad"] = 0,
                ["Bono_Profesor"] = 0, ["Bono_Decano"] = 0, ["Bono_Vicerrector"] = 0, ["Bono_Rector"] = 0
            }
        });
        return id;
    }
}
