/*
 * Runs a four-screen registration wizard. Num_Pant selects the screen: Update shows that screen's
 * panel and, every frame, enables Continue from the validation flags, while Continuar advances the
 * flow. Screen 2 creates the Firebase account, screen 3 appends a referral record under the
 * referrer's path, and screen 4 appends the full profile under the new user's id. ValorContinuar
 * carries the async state between these steps: each step sets it when it starts, the auth and
 * transaction callbacks update it, and Update enables the button only at the value each screen
 * expects (0, 2, 4). Username and referrer checks read "Usuarios" through one-shot listeners, and
 * a referrer match chains two more reads to find ID_Abuelo.
 */
using Firebase;
using Firebase.Database;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Threading.Tasks;

using Firebase.Auth;
using static Firebase.Auth.FirebaseAuth;
using Firebase.Unity.Editor;

public class Inscripcion : MonoBehaviour
{
    protected FirebaseAuth auth;
    protected FirebaseUser user;
    public string displayName;

    /// <summary>
    /// Current screen, 1 to 4. Continuar raises it on screen 1, CreateUser raises it on success,
    /// and the screen-3 transaction raises it when it succeeds.
    /// </summary>
    public int Num_Pant = 1;

    public Button Boton_Continuar;

    public GameObject Formato_Datos;
    public GameObject Avateres;
    public GameObject Terminos;
    public GameObject Preguntas_Seguridad;

    public InputField Resp_Pregunta_1;
    public InputField Resp_Pregunta_2;
    public InputField IN_Correo, IN_Contraseña, IN_Conf_Contraseña, IN_Usuario, IN_Referido;
    string Correo, Pass;
    public string ID_FireBase, ID_Referido, ID_Abuelo;

    public int ID_Avatar;

    public Dropdown Preguntas_1, Preguntas_2, Pais;
    public Image Check_Correo, Check_Usuario, Check_Contraseña, Check_Referido;
    public Image Fail_Correo, Fail_Usuario, Fail_Contraseña, Fail_Referido;

    public Image Esfera_1, Esfera_2, Esfera_3, Esfera_4;
    public Toggle Terminos_Condiciones;
    public Text Texto_B_Usuario, Texto_B_Referido, Mostrar;

    /// <summary>
    /// Preguntando becomes true on the first Verificar call. Until then, mismatched passwords don't
    /// show the fail icon.
    /// </summary>
    public bool Conf_Usuario, Conf_Contraseña, Conf_Referido, Preguntando, Inf_Confirmada;
    /// <summary>
    /// ValorContinuar: 0 means screen 2 is ready, 1 that the account is being created, 2 that
    /// screen 3 is ready, 3 that the referral write is pending, 4 that screen 4 is ready, and 5
    /// that the profile write is pending. Proceso_Escritura picks the record Agregar_Registro
    /// builds. Rev_Usuario is 1 once the username is found taken.
    /// </summary>
    public int ValorContinuar, Rev_Usuario, Proceso_Escritura;
    void Start()
    {
        InitializeFirebase();
        Check_Correo.gameObject.SetActive(false);
        Check_Contraseña.gameObject.SetActive(false);
        Check_Referido.gameObject.SetActive(false);
        Check_Usuario.gameObject.SetActive(false);
        Fail_Correo.gameObject.SetActive(false);
        Fail_Contraseña.gameObject.SetActive(false);
        Fail_Referido.gameObject.SetActive(false);
        Fail_Usuario.gameObject.SetActive(false);
        Boton_Continuar.interactable = false;
    }
    void Update()
    {
        // Update only sets panels and button state. The step transitions live in Continuar and the
        // async callbacks.
        switch (Num_Pant)
        {
            case 1:

                // Screen 1 only dims spheres 2–4. Acepto_terminos enables its button.
                Esfera_2.color = new Color(1, 1, 1, 0.2f);
                Esfera_3.color = new Color(1, 1, 1, 0.2f);
                Esfera_4.color = new Color(1, 1, 1, 0.2f);

                break;

            case 2:


                // Copied every frame so that CreateUser uses the text present when Continue was
                // pressed.
                Correo = IN_Correo.text;
                Pass = IN_Contraseña.text;


                Terminos.SetActive(false);
                Formato_Datos.SetActive(true);

                // Needs a matching confirmation of at least 6 characters. For example, "abc123"
                // typed twice passes, while "abc12" fails on length.
                if (IN_Contraseña.text == IN_Conf_Contraseña.text && IN_Contraseña.text != string.Empty && IN_Contraseña.text.Length >= 6)
                {
                    Conf_Contraseña = true;
                    Check_Contraseña.gameObject.SetActive(true);
                    Fail_Contraseña.gameObject.SetActive(false);
                }
                else if (IN_Contraseña.text != IN_Conf_Contraseña.text && Preguntando == true)
                {
                    Conf_Contraseña = false;
                    Check_Contraseña.gameObject.SetActive(false);
                    Fail_Contraseña.gameObject.SetActive(true);
                }
                // ValorContinuar == 0 keeps the button disabled while CreateUser is pending, when
                // the value is 1.
                if (Conf_Contraseña == true && Conf_Usuario == true && Conf_Referido == true && IN_Correo.text != string.Empty && ValorContinuar == 0)
                {

                    Boton_Continuar.interactable = true;
                }
                else
                {
                    Boton_Continuar.interactable = false;
                }
                break;

            case 3:
                Formato_Datos.SetActive(false);
                Preguntas_Seguridad.SetActive(true);
                // Needs ValorContinuar 2, which is set by a successful CreateUser or by a failed
                // referral write, so the user can retry.
                if (Resp_Pregunta_1.text != string.Empty && Resp_Pregunta_2.text != string.Empty && ValorContinuar == 2)
                {
                    Boton_Continuar.interactable = true;
                }
                else
                {
                    Boton_Continuar.interactable = false;
                }
                break;
            case 4:
                Avateres.SetActive(true);
                Preguntas_Seguridad.SetActive(false);


                // ID_Avatar 0 means no avatar was chosen. ValorContinuar is 4 after the screen-3
                // write succeeds or after a failed profile write.
                if (ID_Avatar != 0 && ValorContinuar == 4)
                {
                    Boton_Continuar.interactable = true;
                }
                else
                {
                    Boton_Continuar.interactable = false;
                }
                break;

        }


    }

    /// <summary>
    /// Handles the Continue button. Screen 1 advances at once, while screens 2–4 start async work,
    /// and their callbacks advance Num_Pant or load the next scene.
    /// </summary>
    public void Continuar()
    {
        switch (Num_Pant)
        {
            case 1:
                Num_Pant = Num_Pant + 1;
                Esfera_1.color = new Color(1, 1, 1, 0.2f);
                Esfera_2.color = new Color(1, 1, 1, 1);
                Esfera_3.color = new Color(1, 1, 1, 0.2f);
                Esfera_4.color = new Color(1, 1, 1, 0.2f);
                break;
            case 2:
                ValorContinuar = 1;
                Esfera_1.color = new Color(1, 1, 1, 0.2f);
                Esfera_2.color = new Color(1, 1, 1, 0.2f);
                Esfera_3.color = new Color(1, 1, 1, 1);
                Esfera_4.color = new Color(1, 1, 1, 0.2f);
                CreateUser();
                break;
            case 3:
                ValorContinuar = 3;
                Esfera_1.color = new Color(1, 1, 1, 0.2f);
                Esfera_2.color = new Color(1, 1, 1, 0.2f);
                Esfera_3.color = new Color(1, 1, 1, 0.2f);
                Esfera_4.color = new Color(1, 1, 1, 1);
                Proceso_Escritura = 3;
                // The target node joins the referrer's uid and the typed referrer name. For
                // example, uid "u7" and name "ana" give the node "u7_ana".
                AddInfo(ID_Referido + "_" + IN_Referido.text);
                break;
            case 4:

                ValorContinuar = 5;
                Proceso_Escritura = 1;
                // The profile is appended under the new user's own uid. The PlayerPrefs are
                // written before the transaction finishes.
                AddInfo(ID_FireBase);
                PlayerPrefs.SetString("ID_Perfil", IN_Usuario.text);
                PlayerPrefs.SetString("Correo", IN_Correo.text);
                break;
        }
    }

    /// <summary>
    /// Tipo 1 is the username button and Tipo 2 the referrer button. Each acts as a toggle: when
    /// its field is already confirmed, the press unlocks the field for editing instead of checking
    /// it.
    /// </summary>
    public void Verificar(int Tipo)
    {
        if (Conf_Usuario == false)
        {
            char[] Caracteres = IN_Usuario.text.ToCharArray();
            bool Aceptar = true;
            foreach (char caracter in Caracteres){
                // Rejects these characters because the username becomes a key under "Usuarios",
                // and '.', '$', '#', '[', ']' and '/' are not allowed in Realtime Database keys.
                if (caracter == '$'
                    || caracter == '#' 
                    || caracter == '[' 
                    || caracter == ']' 
                    || caracter == '/' 
                    || caracter == '@'
                    || caracter == ' '
                    || caracter == '.'
                    || caracter == '%'
                    || caracter == '&')
                {
                    Aceptar = false;
                }
            }

            if (Aceptar == true && Tipo == 1)
            {
                // Reset before the lookup so that an earlier "taken" result doesn't carry over to
                // the new name.
                Rev_Usuario = 0;
                
                leer_Usuario("Usuarios", IN_Usuario.text, 1);
                Texto_B_Usuario.text = "Cambiar";
            }
            else if (Tipo == 1)
            {
                Fail_Usuario.gameObject.SetActive(true);
            }
            
        }
        else if (Tipo == 1)
        {
            Check_Usuario.gameObject.SetActive(false);
            IN_Usuario.interactable = true;
            Conf_Usuario = false;
            Texto_B_Usuario.text = "Verificar";


        }

        if (Conf_Referido == false)
        {
            if (Tipo == 2)
            {
                Conf_Referido = false;
                leer_Usuario("Usuarios", IN_Referido.text, 2);
                Texto_B_Referido.text = "Cambiar";


            }
        }
        else if (Tipo == 2)
        {
            Check_Referido.gameObject.SetActive(false);
            IN_Referido.interactable = true;
            Conf_Referido = false;
            Texto_B_Referido.text = "Verificar";
        }

        // From here on, a password mismatch on screen 2 shows the fail icon.
        Preguntando = true;
    }
    public void Rand_Ref()
    {
    }
    /// <summary>
    /// Enables Continue on screen 1, where Update leaves the button alone, and locks the toggle so
    /// that acceptance can't be undone.
    /// </summary>
    public void Acepto_terminos()
    {
        Boton_Continuar.interactable = true;
        Terminos_Condiciones.interactable = false;
    }
    /// <summary>
    /// Avatar number from the UI. Screen 4 needs a nonzero value to continue.
    /// </summary>
    public void Elec_Avat(int Num_Avatar)
    {
        ID_Avatar = Num_Avatar;
    }


    /// <summary>
    /// Only the auth handler needs removing, because the database listeners detach themselves after
    /// one event.
    /// </summary>
    void OnDestroy()
    {
        auth.StateChanged -= AuthStateChanged;
    }

    #region Firebase
    protected void InitializeFirebase()
    {
        auth = FirebaseAuth.DefaultInstance;
        auth.StateChanged += AuthStateChanged;
        AuthStateChanged(this, null);
    }

    void AuthStateChanged(object sender, System.EventArgs eventArgs)
    {
        if (auth.CurrentUser != user)
        {
            bool signedIn = user != auth.CurrentUser && auth.CurrentUser != null;
            if (!signedIn && user != null)
            {
                Debug.Log("Signed out " + user.UserId);
            }
            user = auth.CurrentUser;
            if (signedIn)
            {
                Debug.Log("Signed in " + user.UserId);
                displayName = user.DisplayName ?? "";
            }
        }
    }
    /// <summary>
    /// Runs a transaction at Ruta_Destino that appends the record chosen by Proceso_Escritura, so
    /// set that field before calling. On failure, step 3 sets ValorContinuar back to 2 and step 1
    /// sets it to 4, which re-enables Continue for a retry. On success, step 3 moves to screen 4,
    /// step 1 loads the profile scene, and step 2 only logs.
    /// </summary>
    public void AddInfo(string Ruta_Destino)
    {
        DatabaseReference reference = FirebaseDatabase.DefaultInstance.GetReference(Ruta_Destino);

        Debug.Log("Running Transaction...");
        reference.RunTransaction(Agregar_Registro)
          .ContinueWith(task => {
              // The exception is checked first because a faulted task also reports IsCompleted.
              if (task.Exception != null)
              {
                  Debug.Log(task.Exception.ToString());
                  if (Proceso_Escritura == 3)
                  {
                      ValorContinuar = 2;
                  }
                  if (Proceso_Escritura == 1)
                  {
                      ValorContinuar = 4;
                  }
              }
              else if (task.IsCompleted)
              {
                  if (Proceso_Escritura == 3)
                  {
                      ValorContinuar = 4;
                      Num_Pant++;
                  }
                  
                  Debug.Log("Transaction complete.");
                  if (Proceso_Escritura == 1)
                  {
                      SceneManager.LoadScene("Mi_Perfil");
                  }
                  
              }
          }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Treats the node as a list and appends one dictionary. An empty node starts a new list, so
    /// the first record lands at index 0, the slot that Leer_Dato and Inicio reach through
    /// Child("0"). If the node holds anything other than a List&lt;object&gt;, the cast gives null
    /// and the node is replaced by a one-item list.
    /// </summary>
    TransactionResult Agregar_Registro(MutableData mutableData)
    {
        List<object> Registros = mutableData.Value as List<object>;

        if (Registros == null)
        {
            Registros = new List<object>();
        }
        

        if (Proceso_Escritura == 1)
        {
            Dictionary<string, object> Perfil = new Dictionary<string, object>();
            Perfil["Activo"] = false;
            Perfil["Genera"] = false;
            Perfil["Creditos"] = 0;
            Perfil["Nivel_Carga"] = 0;
            Perfil["Nivel_Estudio"] = 0;
            Perfil["ID_Avatar"] = ID_Avatar;
            Perfil["Financiera"] = 0;
            Perfil["Inteligencia"] = 0;
            Perfil["Urbanidad"] = 0;
            Perfil["Nutricion"] = 0;
            Perfil["ID_Perfil"] = IN_Usuario.text;
            Perfil["ID_Referido"] = IN_Referido.text;
            Perfil["Rango"] = "Estudiante";
            Perfil["ID_Firebase"] = ID_FireBase;
            Perfil["Pregunta_1"] = Preguntas_1.captionText.text;
            Perfil["Pregunta_2"] = Preguntas_2.captionText.text;
            Perfil["Resp_Pregunta_1"] = Resp_Pregunta_1.text;
            Perfil["Resp_Pregunta_2"] = Resp_Pregunta_2.text;
            // Stores only the date, in the same string form that Inicio writes at each login.
            Perfil["Ultima_Conexion"] = System.DateTime.Now.Date.ToString();
            Perfil["ID_Padre"] = ID_Referido;
            Perfil["ID_Abuelo"] = ID_Abuelo;
            Perfil["Pago"] = "- - - -";
            Perfil["Fundador"] = false;
            Perfil["Creditos_Totales"] = 0;
            Perfil["Genera_Ya"] = false;
            Perfil["Bono_Profesor"] = 0;
            Perfil["Bono_Decano"] = 0;
            Perfil["Bono_Vicerrector"] = 0;
            Perfil["Bono_Rector"] = 0;
            Perfil["Hay_Mensaje"] = false;
            Registros.Add(Perfil);
            mutableData.Value = Registros;
        }

        if (Proceso_Escritura == 2)
        {
            Dictionary<string, object> NuevoUsuario = new Dictionary<string, object>();
            // Maps the chosen username to the new uid. leer_Usuario and Buscar_ID find names as
            // child keys of these entries.
            NuevoUsuario[IN_Usuario.text] = ID_FireBase;

            Registros.Add(NuevoUsuario);
            mutableData.Value = Registros;
        }
        if (Proceso_Escritura == 3)
        {
            Dictionary<string, object> Directo = new Dictionary<string, object>();
            // Records the new uid as a direct referral under the referrer's node.
            Directo["Directo"] = ID_FireBase;
            Registros.Add(Directo);
            mutableData.Value = Registros;
        }
        if (Proceso_Escritura == 4)
        {
            Dictionary<string, object> Registro = new Dictionary<string, object>();
            Registros.Add(Registro);
            mutableData.Value = Registros;
        }

        return TransactionResult.Success(mutableData);
    }

    /// <summary>
    /// Creates the account from Correo and Pass, which Update copied. On cancel or fault,
    /// ValorContinuar returns to 0 so that screen 2 enables Continue again, and a fault also shows
    /// the email fail icon.
    /// </summary>
    void CreateUser()
    {
        auth.CreateUserWithEmailAndPasswordAsync(Correo, Pass).ContinueWith(task =>
        {
            if (task.IsCanceled)
            {
                ValorContinuar = 0;
                Boton_Continuar.interactable = true;
                Debug.LogError("CreateUserWithEmailAndPasswordAsync was canceled.");
                return;
            }
            if (task.IsFaulted)
            {
                Debug.LogError("CreateUserWithEmailAndPasswordAsync encountered an error: " + task.Exception);
                Fail_Correo.gameObject.SetActive(true);
                ValorContinuar = 0;
                Boton_Continuar.interactable = true;
                return;
            }

            // Firebase user has been created.
            Firebase.Auth.FirebaseUser newUser = task.Result;
            Debug.LogFormat("Firebase user created successfully: {0} ({1})",
                newUser.DisplayName, newUser.UserId);
            Check_Correo.gameObject.SetActive(true);
            Fail_Correo.gameObject.SetActive(false);
            // A value of 2 is what Update needs on screen 3 to enable Continue once both answers
            // are filled.
            ValorContinuar = 2;
            
            Confirmar_Correo();
            Num_Pant = Num_Pant + 1;
            // Proceso_Escritura and ID_FireBase must be set before AddInfo, because
            // Agregar_Registro reads both to build the username entry.
            Proceso_Escritura = 2;
            ID_FireBase = newUser.UserId;
            AddInfo("Usuarios");
            PlayerPrefs.SetString("ID_Firebase", newUser.UserId);
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    public void Confirmar_Correo()
    {
        if (auth.CurrentUser != null)
        {
            // Only logs the outcome. The user is not told whether the verification email was sent.
            auth.CurrentUser.SendEmailVerificationAsync().ContinueWith(task =>
            {
                if (task.IsCanceled)
                {
                    Debug.LogError("SendEmailVerificationAsync was canceled.");
                    return;
                }
                if (task.IsFaulted)
                {
                    Debug.LogError("SendEmailVerificationAsync encountered an error: " + task.Exception);
                    return;
                }

                Debug.Log("Email sent successfully.");
            });
        }
    }

    /// <summary>
    /// Reads node Perfil once. With Que_leer 1 it marks the username taken if any entry has a child
    /// with that name. With Que_leer 2 it takes the matched referrer's uid and chains Leer_Dato.
    /// For example, with entries [{"ana":"u1"},{"luis":"u2"}], typing referrer "luis" sets
    /// ID_Referido to "u2".
    /// </summary>
    public void leer_Usuario(string Perfil, string Dato, int Que_leer)
    {
        
        DatabaseReference reference = FirebaseDatabase.DefaultInstance.GetReference(Perfil);
        EventHandler<ValueChangedEventArgs> Lectura = null;
        reference.ValueChanged += Lectura = (object sender2, ValueChangedEventArgs Arreglo) => {
            // The handler removes itself on its first call, which turns the subscription into a
            // single read.
            reference.ValueChanged -= Lectura;
            if (Arreglo.DatabaseError != null)
            {
                Debug.LogError(Arreglo.DatabaseError.Message);
                Debug.Log("Aqui salio");

                return;
            }

            {
                Debug.Log(Arreglo.Snapshot.ChildrenCount.ToString());
                foreach (var id in Arreglo.Snapshot.Children)
                {
                    if (id.Child(IN_Usuario.text).Exists == true && IN_Usuario.text != string.Empty && Que_leer == 1)
                    {
                        Debug.Log("existe");
                        Rev_Usuario = 1;
                        Fail_Usuario.gameObject.SetActive(true);
                    }

                    if (id.Child(IN_Referido.text).Exists == true && IN_Referido.text != string.Empty && Que_leer == 2)
                    {
                        ID_Referido = id.Child(IN_Referido.text).Value.ToString();
                        Conf_Referido = true;
                        Leer_Dato(ID_Referido,
                            "ID_Referido");
                        Check_Referido.gameObject.SetActive(true);
                        IN_Referido.interactable = false;
                        Fail_Referido.gameObject.SetActive(false);
                        Texto_B_Referido.text = "Cambiar";

                    }
                }
                // No entry matched, so the name is free: the field is confirmed and locked.
                if(Que_leer == 1 && Rev_Usuario == 0 && IN_Usuario.text != string.Empty)
                {
                    Conf_Usuario = true;
                    Check_Usuario.gameObject.SetActive(true);
                    Fail_Usuario.gameObject.SetActive(false);
                    IN_Usuario.interactable = false;
                }
                // With no referrer match, Conf_Referido stays false and screen 2 can't continue.
                if (Que_leer == 2 && Conf_Referido == false)
                {
                    Fail_Referido.gameObject.SetActive(true);
                }
            }
        };
    }

    /// <summary>
    /// Reads "&lt;ID&gt;/0/&lt;Dato&gt;" once, here the referrer's own stored ID_Referido, which is
    /// a username, and hands it to Buscar_ID.
    /// </summary>
    public void Leer_Dato(string ID, string Dato)
    {

        DatabaseReference reference = FirebaseDatabase.DefaultInstance.GetReference(ID);
        EventHandler<ValueChangedEventArgs> Lectura = null;
        reference.ValueChanged += Lectura = (object sender2, ValueChangedEventArgs Arreglo) => {
            reference.ValueChanged -= Lectura;
            if (Arreglo.DatabaseError != null)
            {
                Debug.LogError(Arreglo.DatabaseError.Message);
                Debug.Log("Aqui salio");

                return;
            }

            Buscar_ID(Arreglo.Snapshot.Child("0").Child(Dato).Value.ToString());
        };
    }

    /// <summary>
    /// Scans "Usuarios" once for an entry keyed by this name and stores its uid in ID_Abuelo, which
    /// the profile record later saves. If several entries match, the last one wins.
    /// </summary>
    public void Buscar_ID(string Usuario)
    {

        DatabaseReference reference = FirebaseDatabase.DefaultInstance.GetReference("Usuarios");
        EventHandler<ValueChangedEventArgs> Lectura = null;
        reference.ValueChanged += Lectura = (object sender2, ValueChangedEventArgs Arreglo) => {
            reference.ValueChanged -= Lectura;
            if (Arreglo.DatabaseError != null)
            {
                Debug.LogError(Arreglo.DatabaseError.Message);
                Debug.Log("Aqui salio");

                return;
            }

            foreach(DataSnapshot id in Arreglo.Snapshot.Children)
            {
                if(id.Child(Usuario).Exists == true)
                {
                    ID_Abuelo =  id.Child(Usuario).Value.ToString();
                    Debug.Log(id.Child(Usuario).Value.ToString());
                }
            }
        };
    }
    #endregion
}
