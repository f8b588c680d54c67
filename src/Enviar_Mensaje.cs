/*
 * Sends chat messages into a Firebase Realtime Database list and shows a new-message indicator for
 * the current user. Start caches ID_Firebase and calls Informacion_Perfil, whose listener is kept
 * in Oyente_Perfil so OnDestroy can remove the same delegate. The listener turns the indicator on
 * when the profile's Hay_Mensaje flag is true. Interfaz("Chat") turns the indicator off and writes
 * the flag back to false. Enviar runs a transaction at a given path whose handler,
 * Agregar_Mensaje, appends one message built from the input field and the cached IDs, and then
 * reports the result in that same input field.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Firebase;
using Firebase.Auth;
using Firebase.Database;
using UnityEngine;
using UnityEngine.UI;

public class Enviar_Mensaje : MonoBehaviour
{
    private List<string> Lista_Datos = new List<string>() { "Pago", "ID_Perfil","ID_Firebase", "Creditos", "Nivel_Estudio","Financiera",
        "Inteligencia","Urbanidad","Nutricion","Nivel_Carga","Verificado","Rango","Genera","Hay_Mensaje"};

    public GameObject Enviados, Recibidos;
    DateTime Fecha_Compra;
    public InputField Mensaje_Enviar;
    public AudioSource Sonido;
    public AudioClip Enviado;
    public Image Not_Mensaje;
    string ID_Perfil, ID_Firebase, Rango;
    int Creditos, Financiera, Inteligencia, Urbanidad, Nutricion, Nivel_Estudio, Nivel_Carga;
    bool Verificado, Genera;
   public  bool Mensaje_New;
    protected Firebase.Auth.FirebaseAuth auth;
    protected Firebase.Auth.FirebaseUser user;
    string displayName;
    EventHandler<ValueChangedEventArgs> Oyente_Perfil;

    void Start()
    {
        Sonido = GetComponent<AudioSource>();
        ID_Firebase = PlayerPrefs.GetString("ID_Firebase");
        Informacion_Perfil();

    }

    void OnDestroy()
    {
        FirebaseDatabase.DefaultInstance.GetReference(ID_Firebase).ValueChanged -= Oyente_Perfil;
    }

    // Update is called once per frame
    void Update()
    {
        // Read again every frame, so a sent message carries the latest ID_Perfil stored in
        // preferences.
        ID_Perfil = PlayerPrefs.GetString("ID_Perfil");
    }

    public void Informacion_Perfil()
    {
        FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).ValueChanged += Oyente_Perfil = (object sender, ValueChangedEventArgs e) =>
        {
            string Lectura = e.Snapshot.Child("0").Child("Hay_Mensaje").Value.ToString();
            // Only a true flag acts. A false value leaves the indicator and Mensaje_New unchanged,
            // so clearing them is left to Interfaz.
            if(Lectura == "True" || Lectura == "true" )
            {
                Mensaje_New = true;
                Not_Mensaje.gameObject.SetActive(true);

            }

        };

    }
   

    public void Interfaz(string Pantalla)
    {
        if(Pantalla == "Chat")
        {
            Not_Mensaje.gameObject.SetActive(false);
            // Writing false fires the profile listener again, which ignores a false flag.
            FirebaseDatabase.DefaultInstance.GetReference(ID_Firebase).Child("0").Child("Hay_Mensaje").SetValueAsync(false);


        }
        else
        {
        }
    }

    public void Enviar(string Ruta_Destino)
    {

        DatabaseReference reference = FirebaseDatabase.DefaultInstance.GetReference(Ruta_Destino);                   
        Debug.Log("Running Transaction...");
        // The continuation is scheduled on the caller's synchronisation context, so when Enviar is
        // called from Unity the input field is updated on the main thread.
        reference.RunTransaction(Agregar_Mensaje)
          .ContinueWith(task => {
              if (task.Exception != null)
              {

                  Debug.Log(task.Exception.ToString());
              }
              else if (task.IsCompleted)
              {
                  // Overwrites the sent text with a status line. The message itself was already
                  // taken from the field inside Agregar_Mensaje.
                  Mensaje_Enviar.text = "                 MENSAJE ENVIADO ...";

                  Debug.Log("Transaction complete.");
              }
          }, TaskScheduler.FromCurrentSynchronizationContext());

    }

    /// <summary>
    /// Firebase may call this transaction handler again with fresh data if the location changed at
    /// the same time, so the append is rebuilt from mutableData on each call.
    /// </summary>
    TransactionResult Agregar_Mensaje(MutableData mutableData)
    {

        // A missing node, or any value that is not a list, gives null here and starts a new list.
        // An existing list of 2 messages becomes 3, with the new message at index 2.
        List<object> Mensajes = mutableData.Value as List<object>;

        if (Mensajes == null)
        {
            Mensajes = new List<object>();
        }

       
            Dictionary<string, object> Nuevo_Mensaje = new Dictionary<string, object>();
        Nuevo_Mensaje["Mensaje"] = Mensaje_Enviar.text;
        Nuevo_Mensaje["Usuario"] = ID_Perfil;
        Nuevo_Mensaje["ID"] = ID_Firebase;
        // Only the day is kept, formatted as day/month/year.
        Nuevo_Mensaje["Fecha"] = System.DateTime.Now.Date.ToString("dd/MM/yyyy");
        Nuevo_Mensaje["Leido"] = false;
        Mensajes.Add(Nuevo_Mensaje);

        // You must set the Value to indicate data at that location has changed.
        mutableData.Value = Mensajes;
        return TransactionResult.Success(mutableData);
    }

   

}
