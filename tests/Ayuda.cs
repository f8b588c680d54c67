using System;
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

    public static Anfitrion Jugar(string guion, params string[] lineas)
    {
        Anfitrion anfitrion = new Anfitrion();
        anfitrion.Abrir(guion);
        foreach (string linea in lineas)
        {
            anfitrion.Ejecutar(linea);
        }
        return anfitrion;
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
}
