/*
 * Unity component that uses Firebase Auth and Firebase Realtime Database. Its public methods write
 * fixed values to paths, run a transaction that appends to a list, or attach ValueChanged
 * listeners that log child values or show them in the Mostrar label. The auth and user fields are
 * filled only after InitializeFirebase runs, and CreateUser needs auth set first. Each listener
 * method subscribes a new handler on every call, so handlers pile up and all of them fire again
 * whenever the watched path changes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;        
using Firebase.Auth;
using Firebase.Database;
using System;


public class Vacio :MonoBehaviour {
    protected Firebase.Auth.FirebaseAuth auth;    
    protected Firebase.Auth.FirebaseUser user;
    public string displayName;

    public GameObject[] imagenes=new GameObject[3];

    List<string> Lista_Directos = new List<string>();
    Dictionary<string, string> Perfiles_Directos = new Dictionary<string, string>();

    public InputField Entrada,Contraseña;
    private string data;
    public string ID_FireBase;
    public Text Mostrar,Mostrar_2;

    public int Numero = 1;

    /// <summary>
    /// Names written by Hacer_lista_claves, used by position. There are 45 entries, so the keys
    /// land under Clave/127 through Clave/171.
    /// </summary>
    private List<string> Lista_Variables = new List<string>()
    {                        
                        "CLAVE_01","CLAVE_02","CLAVE_03","CLAVE_04","CLAVE_05","CLAVE_06","CLAVE_07","CLAVE_08","CLAVE_09","CLAVE_10",

                        "CLAVE_11","CLAVE_12","CLAVE_13","CLAVE_14","CLAVE_15","CLAVE_16","CLAVE_17","CLAVE_18","CLAVE_19","CLAVE_20",

                        "CLAVE_21","CLAVE_22","CLAVE_23","CLAVE_24","CLAVE_25","CLAVE_26","CLAVE_27","CLAVE_28","CLAVE_29","CLAVE_30",

                        "CLAVE_31","CLAVE_32","CLAVE_33","CLAVE_34","CLAVE_35","CLAVE_36","CLAVE_37","CLAVE_38","CLAVE_39","CLAVE_40",

                        "CLAVE_41","CLAVE_42","CLAVE_43","CLAVE_44","CLAVE_45"
    };
    private List<int> Lista_Consultar = new List<int>()
    {
                        1,2,3,5,7,8,9,10,13,16
    };



    private void Start()
    {              
        // Runs each time the component starts and overwrites any PIN_Referido value stored
        // earlier.
        PlayerPrefs.SetString("PIN_Referido", "demo");
    }
       
    // Update is called once per frame
    void Update()
    {        
    }
    public void Boton()
    {
    }

    
    public void Hacer_lista_claves()
    {
        // The index is offset by 127 so it serves both as the database key and, minus 127, as the
        // list position. For example, i = 127 pairs with CLAVE_01 and i = 171 with CLAVE_45.
        for (int i = 127; i < Lista_Variables.Count+127; i++)
        {
            // Writes true at Clave/<i>/<name>. The returned task is not awaited, so all writes are
            // sent at once and any failure goes unreported here.
            FirebaseDatabase.DefaultInstance.GetReference("Clave").Child(i.ToString()).Child(Lista_Variables[i-127]).SetValueAsync(true);

            Debug.Log(Lista_Variables[i - 127]);
            Debug.Log(i+"-"+ Lista_Variables.Count);
        }

    }
    public void Agregar_Variables(string Perfil)
    {
        // Sets the Hay_Mensaje flag under child 0 of the given path to false and leaves the rest
        // of the node as it is.
        FirebaseDatabase.DefaultInstance.GetReference(Perfil).Child("0").Child("Hay_Mensaje").SetValueAsync(false);
    }
    
    void InitializeFirebase()
    {
        auth = FirebaseAuth.DefaultInstance;
        auth.StateChanged += AuthStateChanged;
        // Called once by hand so a user who is already signed in is picked up before any
        // StateChanged event arrives.
        AuthStateChanged(this, null);
    }
    void AuthStateChanged(object sender, System.EventArgs eventArgs)
    {
         if (auth.CurrentUser != user)
        {
            // True only when the user changed to a non-null one. If user was X and CurrentUser is
            // null, this is false and the sign-out branch logs X.
            bool signedIn = user != auth.CurrentUser && auth.CurrentUser != null;
            if (!signedIn && user != null)
            {
                Debug.Log("Signed out " + user.UserId);
            }
            user = auth.CurrentUser;
            if (signedIn)
            {
                Debug.Log("Signed in " + user.UserId);
                // A null display name is stored as an empty string.
                displayName = user.DisplayName ?? "";
            }
        } 
    }

    public void Agregar_Dato(string Agrega)
    {
        FirebaseDatabase.DefaultInstance.GetReference(Agrega).ValueChanged += (sender, e) =>
        {
            // Logs whether the snapshot has a child whose key is the stored ID_Firebase preference
            // with "_b" appended. This runs on the first value and again on every change.
            Debug.Log(e.Snapshot.Child(PlayerPrefs.GetString("ID_Firebase") + "_b").Exists);
        };
    }
    public void Leer_Sistema(string Perfil, int tipo)
    {
        FirebaseDatabase.DefaultInstance.GetReference(Perfil).ValueChanged += (object sender2, ValueChangedEventArgs info) =>
        {
            System.DateTime Dato_Fecha;
            // A missing Fecha_Corte, or one that the current culture can't read, leaves the label.
            if (tipo == 1 && System.DateTime.TryParse(Convert.ToString(info.Snapshot.Child("Fecha_Corte").Value), out Dato_Fecha))
            {
                // Shows a two-digit year, the abbreviated month, the day and the abbreviated
                // weekday.
                Mostrar.text = Dato_Fecha.ToString("yy-MMM-dd ddd");
            }
            
        };
    }
    void CreateUser()
    {
        string Correo = Entrada.text;        
        Mostrar.text = Correo;

        // Reads the input fields again rather than using Correo. The continuation may run off the
        // main thread.
        auth.CreateUserWithEmailAndPasswordAsync(Entrada.text, Contraseña.text).ContinueWith(task =>
        {
            if (task.IsCanceled)
            {
                Debug.LogError("CreateUserWithEmailAndPasswordAsync was canceled.");
                return;
            }
            if (task.IsFaulted)
            {
                Debug.LogError("CreateUserWithEmailAndPasswordAsync encountered an error: " + task.Exception);
                return;
            }            

            // Firebase user has been created.
            Firebase.Auth.FirebaseUser newUser = task.Result;
            Debug.LogFormat("Firebase user created successfully: {0} ({1})",
                newUser.DisplayName, newUser.UserId);

                // Set only on success. Canceled and faulted tasks return before reaching this
                // line.
                ID_FireBase =newUser.UserId;
        });
    }
    public void AddInfo(string Ruta_Destino)
    {
        // gets a reference to the databaseReference
        DatabaseReference DatabaseRef = FirebaseDatabase.DefaultInstance.GetReference(Ruta_Destino);

        Debug.Log("Running Transaction...");
        // Firebase may call Agregar_Registros more than once if the server value changed during
        // the transaction.
        DatabaseRef.RunTransaction(Agregar_Registros)
          //referring to the Agregar_Registros function
          .ContinueWith(task => {

              if (task.Exception !=null)
              {
                  Debug.Log((task.Exception).ToString());
              }
              else if (task.IsCompleted)
              {
                  Debug.Log("Transaction complete.");
              }
          });
    }

    Firebase.Database.TransactionResult Agregar_Registros(MutableData mutableData)
    {
        // Anything at the path that is not a list, including a missing node, casts to null and is
        // replaced by a new list. For example, an empty path ends as [Numeros, Preguntas], and a
        // list of 2 grows to 4.
        List<object> Registros = mutableData.Value as List<object>;

        if (Registros == null)
        {
            //initialize it
            Registros = new List<object>();
        }
        Registros.Add("Numeros");        
        Registros.Add("Preguntas");

        
        // Incremented on every run of this handler, including retries, so it does not count
        // completed transactions.
        Numero++;

        // We set the values to the entry, very simple :)
        mutableData.Value = Registros;
        //Successfully completion of the transaction
        return Firebase.Database.TransactionResult.Success(mutableData);
    }

    public void Modificar(string Perfil,string consultar)
    {
        FirebaseDatabase.DefaultInstance.GetReference(Perfil).ValueChanged += (object sender2, ValueChangedEventArgs Arreglo) =>
        {
            if (Arreglo.DatabaseError != null)
            {
                Debug.LogError(Arreglo.DatabaseError.Message);
                Debug.Log("Aqui salio");
                return;
            }
            // Each child overwrites the label, so the last child's value remains. With no children
            // the label is left unchanged. A child that lacks the key shows an empty string.
            foreach (var Hijo in Arreglo.Snapshot.Children)
            {
                Mostrar.text = Convert.ToString(Hijo.Child(consultar).Value);

                Debug.Log(Hijo.Child(consultar).Value);                
            }//for

        };

    }

    public void Modificar_2(string Perfil, string Valor_Dato)
    {
            FirebaseDatabase.DefaultInstance.GetReference(Perfil).ValueChanged += (object sender2, ValueChangedEventArgs Arreglo) => {
            // Logged before the error check, so it appears even when the event carries an error.
            Debug.Log(Valor_Dato);
            if (Arreglo.DatabaseError != null)
            {
                Debug.LogError(Arreglo.DatabaseError.Message);
                Debug.Log("Aqui salio");
                return;
            }
            
            foreach (var Hijo in Arreglo.Snapshot.Children)
            {
                Debug.Log(Hijo.Child(Valor_Dato).Value);
            }//for

        };
    }

    public void Leer_String(string Perfil,string Dato)
    {
        FirebaseDatabase.DefaultInstance.GetReference(Perfil).ValueChanged += (object sender2, ValueChangedEventArgs Arreglo) => {
            if (Arreglo.DatabaseError != null)
            {
                Debug.LogError(Arreglo.DatabaseError.Message);
                Debug.Log("Aqui salio");
                return;
            }

            // Logs the number of direct children, then each child's value for the key Dato.
            Debug.Log(Arreglo.Snapshot.ChildrenCount);

            foreach (var Hijo in Arreglo.Snapshot.Children)
            {                
                Debug.Log(Hijo.Child(Dato).Value);
            };
        };
    }
}
