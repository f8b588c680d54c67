// Small working replacement of the Firebase Realtime Database (Firebase.Database): one JSON-like
// tree in this process's memory, read from database.json at the start and never saved. Only the
// members that the scripts call. Its tasks come back already complete.
// - A list is stored as children "0", "1", ... and read back as List<object>; a dictionary as
//   children, read back as Dictionary<string, object>. Null removes; empty nodes don't exist.
// - Whole numbers come back as long. Children come in key order: whole-number keys first.
// - ValueChanged is raised at once when a handler is added, then after every write at, above or
//   below its path. A handler that throws is logged and the write goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase.Database
{
    public class FirebaseDatabase
    {
        public static FirebaseDatabase DefaultInstance { get; } = new FirebaseDatabase();

        internal Dictionary<string, object> Raiz = new Dictionary<string, object>();
        internal readonly List<(string[] Ruta, EventHandler<ValueChangedEventArgs> Manejador)> Oyentes = new List<(string[], EventHandler<ValueChangedEventArgs>)>();

        FirebaseDatabase()
        {
            string archivo = File.Exists("database.json") ? "database.json" : Path.Combine(AppContext.BaseDirectory, "database.json");
            using JsonDocument documento = JsonDocument.Parse(File.ReadAllText(archivo));
            Raiz = (Dictionary<string, object>)Guardable(Desde_Json(documento.RootElement)) ?? Raiz;
        }

        public DatabaseReference GetReference(string path)
        {
            return new DatabaseReference(this, Partir(path));
        }

        internal static string[] Partir(string ruta)
        {
            return ruta.Split('/', StringSplitOptions.RemoveEmptyEntries);
        }

        internal object Leer(string[] ruta)
        {
            return Bajar(Raiz, ruta);
        }

        // The node that the path leads to from the given one, or null where nothing is stored.
        internal static object Bajar(object nodo, string[] ruta)
        {
            foreach (string clave in ruta)
            {
                if (!(nodo is Dictionary<string, object> hijos) || !hijos.TryGetValue(clave, out nodo))
                {
                    return null;
                }
            }
            return nodo;
        }

        internal void Escribir(string[] ruta, object valor)
        {
            object guardable = Guardable(valor);
            if (ruta.Length == 0)
            {
                Raiz = guardable as Dictionary<string, object> ?? new Dictionary<string, object>();
            }
            else
            {
                Poner(Raiz, ruta, 0, guardable);
            }
            foreach (var oyente in Oyentes.ToList())
            {
                int comun = Math.Min(ruta.Length, oyente.Ruta.Length);
                if (ruta.Take(comun).SequenceEqual(oyente.Ruta.Take(comun)))
                {
                    Avisar(oyente.Ruta, oyente.Manejador);
                }
            }
        }

        internal void Avisar(string[] ruta, EventHandler<ValueChangedEventArgs> manejador)
        {
            try
            {
                manejador(this, new ValueChangedEventArgs(new DataSnapshot(ruta.LastOrDefault(), Leer(ruta))));
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        static void Poner(Dictionary<string, object> nodo, string[] ruta, int nivel, object valor)
        {
            string clave = ruta[nivel];
            if (nivel == ruta.Length - 1)
            {
                if (valor == null)
                {
                    nodo.Remove(clave);
                }
                else
                {
                    nodo[clave] = valor;
                }
                return;
            }
            if (!(nodo.TryGetValue(clave, out object hijo) && hijo is Dictionary<string, object> hijos))
            {
                if (valor == null)
                {
                    return;
                }
                hijos = new Dictionary<string, object>();
                nodo[clave] = hijos;
            }
            Poner(hijos, ruta, nivel + 1, valor);
            if (hijos.Count == 0)
            {
                nodo.Remove(clave);
            }
        }

        // The stored form: null, string, bool, long, double, or a non-empty Dictionary of them.
        static object Guardable(object valor)
        {
            switch (valor)
            {
                case null:
                    return null;
                case string _:
                case bool _:
                    return valor;
                case IDictionary mapa:
                    return Nodo(mapa.Keys.Cast<object>().Select(k => (k.ToString(), mapa[k])));
                case IEnumerable lista:
                    return Nodo(lista.Cast<object>().Select((v, i) => (i.ToString(), v)));
                case float _:
                case double _:
                case decimal _:
                    double numero = Convert.ToDouble(valor);
                    return Math.Floor(numero) == numero && Math.Abs(numero) < 9e18 ? (object)(long)numero : numero;
                case IConvertible _:
                    return Convert.ToInt64(valor);
                default:
                    return valor.ToString();
            }
        }

        static Dictionary<string, object> Nodo(IEnumerable<(string Clave, object Valor)> hijos)
        {
            Dictionary<string, object> nodo = new Dictionary<string, object>();
            foreach (var hijo in hijos)
            {
                object guardable = Guardable(hijo.Valor);
                if (guardable != null)
                {
                    nodo[hijo.Clave] = guardable;
                }
            }
            return nodo.Count == 0 ? null : nodo;
        }

        static object Desde_Json(JsonElement elemento)
        {
            switch (elemento.ValueKind)
            {
                case JsonValueKind.Object:
                    return elemento.EnumerateObject().ToDictionary(p => p.Name, p => Desde_Json(p.Value));
                case JsonValueKind.Array:
                    return elemento.EnumerateArray().Select(Desde_Json).ToList();
                case JsonValueKind.String:
                    return elemento.GetString();
                case JsonValueKind.Number:
                    return elemento.TryGetInt64(out long entero) ? entero : elemento.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        internal static IEnumerable<KeyValuePair<string, object>> En_Orden(Dictionary<string, object> nodo)
        {
            return nodo.OrderBy(h => long.TryParse(h.Key, out long n) ? 0 : 1)
                .ThenBy(h => long.TryParse(h.Key, out long n) ? n : 0)
                .ThenBy(h => h.Key, StringComparer.Ordinal);
        }

        // A copy of a stored node as the scripts read it: List<object> where its keys are 0..n-1.
        internal static object Valor(object nodo)
        {
            if (!(nodo is Dictionary<string, object> hijos))
            {
                return nodo;
            }
            var orden = En_Orden(hijos).ToList();
            // Only keys exactly 0 to n-1 give a list in this stub. Firebase also returns a list
            // when the integer keys are sparse but fill more than half of the range, with null in
            // the gaps, so such a node comes back here as a dictionary.
            if (orden.Select((h, i) => h.Key == i.ToString()).All(x => x))
            {
                return orden.Select(h => Valor(h.Value)).ToList();
            }
            return orden.ToDictionary(h => h.Key, h => Valor(h.Value));
        }
    }

    public class DatabaseReference
    {
        readonly FirebaseDatabase Base;
        readonly string[] Ruta;

        internal DatabaseReference(FirebaseDatabase base_datos, string[] ruta)
        {
            Base = base_datos;
            Ruta = ruta;
        }

        public DatabaseReference Child(string pathString)
        {
            return new DatabaseReference(Base, Ruta.Concat(FirebaseDatabase.Partir(pathString)).ToArray());
        }

        public Task SetValueAsync(object value)
        {
            Base.Escribir(Ruta, value);
            return Task.CompletedTask;
        }

        // Runs the function once on the current value and stores what it leaves there.
        public Task<DataSnapshot> RunTransaction(Func<MutableData, TransactionResult> transaction)
        {
            // Firebase may call the function more than once, first on a locally cached value that
            // can be null, and retries when the server value differs. This stub makes one call,
            // never retries, and offers no abort, since TransactionResult has only Success.
            try
            {
                MutableData datos = new MutableData { Value = FirebaseDatabase.Valor(Base.Leer(Ruta)) };
                Base.Escribir(Ruta, transaction(datos).Datos.Value);
                return Task.FromResult(new DataSnapshot(Ruta.LastOrDefault(), Base.Leer(Ruta)));
            }
            catch (Exception e)
            {
                return Task.FromException<DataSnapshot>(e);
            }
        }

        public event EventHandler<ValueChangedEventArgs> ValueChanged
        {
            add
            {
                Base.Oyentes.Add((Ruta, value));
                Base.Avisar(Ruta, value);
            }
            remove
            {
                Base.Oyentes.RemoveAll(o => o.Manejador == value && o.Ruta.SequenceEqual(Ruta));
            }
        }
    }

    public class DataSnapshot
    {
        readonly string Clave;
        readonly object Nodo;

        internal DataSnapshot(string clave, object nodo)
        {
            Clave = clave;
            Nodo = nodo;
        }

        public object Value => FirebaseDatabase.Valor(Nodo);

        public bool Exists => Nodo != null;

        public long ChildrenCount => (Nodo as Dictionary<string, object>)?.Count ?? 0;

        public IEnumerable<DataSnapshot> Children => Nodo is Dictionary<string, object> hijos
            ? FirebaseDatabase.En_Orden(hijos).Select(h => new DataSnapshot(h.Key, h.Value)).ToList()
            : new List<DataSnapshot>();

        public DataSnapshot Child(string path)
        {
            string[] ruta = FirebaseDatabase.Partir(path);
            return new DataSnapshot(ruta.LastOrDefault() ?? Clave, FirebaseDatabase.Bajar(Nodo, ruta));
        }

        public override string ToString()
        {
            object valor = Value;
            string texto = valor is string || valor == null || valor is ValueType ? valor?.ToString() : JsonSerializer.Serialize(valor);
            return "DataSnapshot { key = " + Clave + ", value = " + texto + " }";
        }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        internal ValueChangedEventArgs(DataSnapshot snapshot)
        {
            Snapshot = snapshot;
        }

        public DataSnapshot Snapshot { get; }

        // This database lives in memory and is never refused, so there is no error to report.
        public DatabaseError DatabaseError => null;
    }

    public class DatabaseError
    {
        public string Message { get; }
    }

    public class MutableData
    {
        public object Value { get; set; }
    }

    public class TransactionResult
    {
        internal MutableData Datos;

        public static TransactionResult Success(MutableData resultData)
        {
            return new TransactionResult { Datos = resultData };
        }
    }
}
