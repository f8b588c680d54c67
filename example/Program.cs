// The start: does Unity's part for the scripts of src/, and no more. It opens a script as a scene,
// runs its Start and its frames, and takes lines from standard input:
//   set FIELD TEXT, click METHOD [ARG ...], wait SECONDS, pref KEY VALUE, open SCRIPT, show
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        // With no argument the script Inicio opens. After that, each line of standard input runs
        // as one command until ReadLine gives null at the end of input.
        Anfitrion anfitrion = new Anfitrion();
        anfitrion.Abrir(args.Length > 0 ? args[0] : "Inicio");
        string linea;
        while ((linea = Console.ReadLine()) != null)
        {
            anfitrion.Ejecutar(linea);
        }
    }
}

// The host: one scene at a time, everything run in order on one thread of its own.
public class Anfitrion
{
    /// <summary>
    /// Each frame reports this value as Time.deltaTime, and wait divides by it, so wait 1 runs 10
    /// frames.
    /// </summary>
    const float Cuadro_Segundos = 0.1f;
    /// <summary>
    /// These flags cover every access level, so Llamar finds Start, Update and OnDestroy even when
    /// a script declares them private.
    /// </summary>
    const BindingFlags Miembros = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    readonly Cola_Unica Cola = new Cola_Unica();
    readonly Contexto_Principal Contexto;

    public Anfitrion()
    {
        // Contexto posts into Cola and Correr drains Cola, so all posted work runs on the thread
        // that reads the commands.
        Contexto = new Contexto_Principal(Cola);
    }

    // The open script, or null while the scene asked for has no script in this source.
    public MonoBehaviour Guion { get; private set; }

    // The name of the open scene.
    public string Escena { get; private set; }

    public void Abrir(string nombre)
    {
        MonoBehaviour anterior = Guion;
        if (anterior != null)
        {
            Correr(() => Llamar(anterior, "OnDestroy"));
        }
        Escena = nombre;
        // The script is looked up by full type name in the assembly that holds Inicio, so only a
        // class outside any namespace whose name equals the scene name matches.
        Type tipo = typeof(Inicio).Assembly.GetType(nombre);
        if (tipo == null || !tipo.IsSubclassOf(typeof(MonoBehaviour)))
        {
            Guion = null;
            Console.WriteLine("Scene " + nombre + ": this source has no script for it; type open SCRIPT");
            return;
        }
        Guion = (MonoBehaviour)Nuevo(tipo, nombre);
        // This imitates a scene's wiring. A null public field of an engine type gets a fresh
        // object named after the field. Each null slot of an allocated engine-type array gets one
        // named FIELD_INDEX: a Text[3] field Etiquetas gets Etiquetas_0 to Etiquetas_2. A null
        // array is left null.
        foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (campo.GetValue(Guion) == null && Es_Del_Motor(campo.FieldType))
            {
                campo.SetValue(Guion, Nuevo(campo.FieldType, campo.Name));
            }
            else if (campo.GetValue(Guion) is Array arreglo && Es_Del_Motor(campo.FieldType.GetElementType()))
            {
                for (int i = 0; i < arreglo.Length; i++)
                {
                    arreglo.SetValue(arreglo.GetValue(i) ?? Nuevo(campo.FieldType.GetElementType(), campo.Name + "_" + i), i);
                }
            }
        }
        MonoBehaviour abierto = Guion;
        Correr(() => Llamar(abierto, "Start"));
        Cuadro();
    }

    // One frame: Update of the open script, then whatever it chained.
    public void Cuadro()
    {
        UnityEngine.Time.deltaTime = Cuadro_Segundos;
        MonoBehaviour abierto = Guion;
        if (abierto != null)
        {
            Correr(() => Llamar(abierto, "Update"));
        }
    }

    public void Ejecutar(string linea)
    {
        // The split keeps at most three parts, so the text keeps its spaces: set Nombre Ana Maria
        // gives set, Nombre and Ana Maria.
        string[] partes = linea.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        string orden = partes.Length > 0 ? partes[0] : "";
        // Only open, pref and wait work with no script open, and wait then runs frames that call
        // nothing.
        if (Guion == null && orden != "open" && orden != "pref" && orden != "wait")
        {
            Console.WriteLine("No script is open: type open SCRIPT");
            return;
        }
        switch (orden)
        {
            case "set":
                // GetField without flags finds public fields only. A Dropdown gets only its
                // caption text set, and the change runs no script method.
                object campo = Guion.GetType().GetField(partes[1])?.GetValue(Guion);
                string texto = partes.Length > 2 ? partes[2] : "";
                if (campo is InputField entrada)
                {
                    entrada.text = texto;
                }
                else if (campo is Dropdown lista)
                {
                    lista.captionText.text = texto;
                }
                else
                {
                    Console.WriteLine("No InputField or Dropdown named " + partes[1]);
                }
                break;
            case "click":
                // A public Button field named Boton_ plus the method name blocks the call while it
                // is not interactable. Without such a field, the method is called freely.
                if (Guion.GetType().GetField("Boton_" + partes[1])?.GetValue(Guion) is Button boton && !boton.interactable)
                {
                    Console.WriteLine("Boton_" + partes[1] + " is locked: nothing pressed");
                    break;
                }
                // The line is split again without a limit, so every word after the method name is
                // its own argument.
                string[] argumentos = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(2).ToArray();
                MethodInfo metodo = Guion.GetType().GetMethods()
                    .FirstOrDefault(m => m.Name == partes[1] && m.GetParameters().Length == argumentos.Length);
                if (metodo == null)
                {
                    Console.WriteLine("No public method " + partes[1] + " with " + argumentos.Length + " argument(s)");
                    break;
                }
                // Each argument is converted to its parameter's type in the invariant culture:
                // click Elegir 2 passes the int 2, and a float argument needs a dot, as in 0.5.
                object[] valores = metodo.GetParameters()
                    .Select((p, i) => Convert.ChangeType(argumentos[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
                MonoBehaviour abierto = Guion;
                // DoNotWrapExceptions leaves the method's own exception on the faulted task, so
                // Vaciar logs that exception and not a TargetInvocationException.
                Correr(() => metodo.Invoke(abierto, BindingFlags.DoNotWrapExceptions, null, valores, null));
                break;
            case "wait":
                // wait 1 runs 10 frames and wait 0.3 runs 3. The return skips the frame that ends
                // the other commands.
                int cuadros = (int)Math.Round(double.Parse(partes[1], CultureInfo.InvariantCulture) / Cuadro_Segundos);
                for (int i = 0; i < cuadros; i++)
                {
                    Cuadro();
                }
                return;
            case "pref":
                string valor = partes.Length > 2 ? partes[2] : "";
                // A whole number is stored as int and anything else as string: after pref Nivel 3,
                // GetInt gives 3 and GetString gives an empty string.
                if (int.TryParse(valor, out int numero))
                {
                    PlayerPrefs.SetInt(partes[1], numero);
                }
                else
                {
                    PlayerPrefs.SetString(partes[1], valor);
                }
                break;
            case "open":
                Abrir(partes[1]);
                break;
            case "show":
                foreach (FieldInfo publico in Guion.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    Console.WriteLine(publico.Name + ": " + Describir(publico.GetValue(Guion)));
                }
                break;
            default:
                Console.WriteLine("Commands: set FIELD TEXT, click METHOD [ARG ...], wait SECONDS, pref KEY VALUE, open SCRIPT, show");
                return;
        }
        // One frame runs after the command, so Update sees what the command changed before the
        // next line is read.
        Cuadro();
    }

    static bool Es_Del_Motor(Type tipo)
    {
        return typeof(UnityEngine.Object).IsAssignableFrom(tipo);
    }

    // A fresh object of an engine type, as a scene's wiring gives it: a component on its own object.
    static UnityEngine.Object Nuevo(Type tipo, string nombre)
    {
        if (tipo == typeof(GameObject))
        {
            return new GameObject(nombre);
        }
        // AddComponent is generic, so it is called through reflection with a type known only at
        // run time. A Text field Titulo gets a Text named Titulo on a GameObject named Titulo.
        if (tipo.IsSubclassOf(typeof(Component)))
        {
            return (UnityEngine.Object)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tipo).Invoke(new GameObject(nombre), null);
        }
        UnityEngine.Object objeto = (UnityEngine.Object)Activator.CreateInstance(tipo);
        objeto.name = nombre;
        return objeto;
    }

    static void Llamar(MonoBehaviour guion, string nombre)
    {
        // Only a parameterless instance method matches, and if there is none the call is skipped.
        guion.GetType().GetMethod(nombre, Miembros, Type.EmptyTypes)?.Invoke(guion, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    // Runs the action and all that it chains on the main thread, in order, then opens the scene
    // that it asked for. As in Unity, the action sees the main thread's SynchronizationContext and
    // the default TaskScheduler: a plain ContinueWith goes to the thread pool.
    void Correr(Action accion)
    {
        // While the action runs, SynchronizationContext.Current on the host thread is Contexto, so
        // an await of an unfinished task resumes through Contexto.Post into Cola. The earlier
        // context is put back afterwards.
        SynchronizationContext previo = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(Contexto);
        try
        {
            // Posting the action, rather than calling it, makes it a task of Cola like the work it
            // chains. Vaciar then runs until the queue is empty, including tasks queued meanwhile.
            Contexto.Post(_ => accion(), null);
            Cola.Vaciar();
        }
        finally
        {
            SynchronizationContext.SetSynchronizationContext(previo);
        }
        // The request is read only once the queue is empty, so a handler that calls LoadScene
        // still finishes its work, and of several requests only the last opens. It is cleared
        // before Abrir so the new scene's Start can ask for another.
        string escena = SceneManager.Escena_Pedida;
        if (escena != null)
        {
            SceneManager.Escena_Pedida = null;
            Abrir(escena);
        }
    }

    static string Describir(object valor)
    {
        string oculto = valor is Component componente && !componente.gameObject.activeSelf
            || valor is GameObject objeto && !objeto.activeSelf ? " (hidden)" : "";
        // string is matched before IEnumerable so that text is quoted instead of listed as
        // characters.
        switch (valor)
        {
            case null:
                return "null";
            case string texto:
                return "\"" + texto + "\"";
            case Text etiqueta:
                return "\"" + etiqueta.text + "\"" + oculto;
            case InputField entrada:
                return "\"" + entrada.text + "\"" + (entrada.interactable ? "" : " (locked)") + oculto;
            case Dropdown lista:
                return "\"" + lista.captionText.text + "\"" + oculto;
            case Image imagen:
                return imagen.color + (imagen.sprite == null ? "" : " " + imagen.sprite.name) + oculto;
            case Button boton:
                // GetComponent adds an Image when the button has none, so the colour printed is
                // white until a script sets one.
                return (boton.interactable ? "interactable " : "locked ") + boton.GetComponent<Image>().color + oculto;
            case Toggle marca:
                return (marca.interactable ? "interactable" : "locked") + oculto;
            case AudioSource sonido:
                return "volume " + sonido.volume.ToString(CultureInfo.InvariantCulture);
            case GameObject _:
                return oculto == "" ? "shown" : "hidden";
            case UnityEngine.Object motor:
                return motor.name;
            case IEnumerable elementos:
                // Items are described one by one: a List<int> of 1 and 2 gives [1, 2].
                return "[" + string.Join(", ", elementos.Cast<object>().Select(Describir)) + "]";
            case IFormattable numero:
                return numero.ToString(null, CultureInfo.InvariantCulture);
            default:
                return valor.ToString();
        }
    }

    // The main thread's SynchronizationContext, as Unity's: what is posted runs on the host's loop.
    class Contexto_Principal : SynchronizationContext
    {
        readonly Cola_Unica Cola;

        public Contexto_Principal(Cola_Unica cola)
        {
            Cola = cola;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            // HideScheduler makes TaskScheduler.Current inside the task the default scheduler, as
            // on Unity's main thread. A ContinueWith or Task.Run with no scheduler therefore goes
            // to the thread pool instead of Cola.
            Task.Factory.StartNew(() => d(state), CancellationToken.None, TaskCreationOptions.HideScheduler, Cola);
        }
    }

    // A TaskScheduler of one thread, the host's: tasks run in the order they were queued.
    class Cola_Unica : TaskScheduler
    {
        readonly ConcurrentQueue<Task> Tareas = new ConcurrentQueue<Task>();

        protected override void QueueTask(Task task)
        {
            Tareas.Enqueue(task);
        }

        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // Tasks are never run inline, so each task of this scheduler runs in Vaciar's loop, in
            // queue order.
            return false;
        }

        protected override IEnumerable<Task> GetScheduledTasks()
        {
            return Tareas.ToArray();
        }

        public void Vaciar()
        {
            while (Tareas.TryDequeue(out Task tarea))
            {
                TryExecuteTask(tarea);
                // TryExecuteTask keeps a task's exception in the task, so a failure is logged as
                // its first inner exception and the drain goes on.
                if (tarea.IsFaulted)
                {
                    Debug.LogError(tarea.Exception.InnerException);
                }
            }
        }
    }
}
