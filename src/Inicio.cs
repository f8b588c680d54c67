/*
 * Drives the login screen. On start it clears stored preferences, sets up Firebase authentication
 * and subscribes to the "Sistema" database node, so that the server's "Version" value is kept in
 * Version_Web. The sign-in and new-registration buttons compare that value with the compiled
 * Version_App, and they show the error panel instead when the app is older. A successful
 * email/password sign-in stores the user id and email in PlayerPrefs, writes today's date under
 * the user's record and loads the profile scene. Other buttons switch the sound volume and open a
 * panel that sends a password-reset email to the typed address.
 */
using Firebase;
using System;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Firebase.Database;
using UnityEngine.SceneManagement;
using Firebase.Auth;
using Firebase.Unity.Editor;

public class Inicio : MonoBehaviour
{
    /// <summary>
    /// Holds the "Version" read from the "Sistema" node. It stays 0 until the first ValueChanged
    /// event arrives, and Inicio_cesion treats 0 as not ready.
    /// </summary>
    int Version_Web;
    /// <summary>
    /// Compared against Version_Web. If the server reports 15, for example, 14 &lt; 15 holds and
    /// both entry buttons show the "No_Version" message.
    /// </summary>
    const int Version_App = 14;

    //PANEL INICIAL
    public GameObject Menu_Olvide;

    public InputField Usuario, Contraseña;
    public Image Error_inicio;
    public Text T_Error_Inicio;

    //CONFIGURACIONES
    public Button Sound_On;
    public Button Sound_Off;
    AudioSource Sonido;

    protected FirebaseAuth auth;
    protected FirebaseUser user;
    private string displayName;
    /// <summary>
    /// Kept in a field so that OnDestroy can unsubscribe the same delegate that Caragar_Sistema
    /// added.
    /// </summary>
    EventHandler<ValueChangedEventArgs> Oyente_Sistema;
    void Start()

    {
        // Wipes every stored preference before this scene writes "Interfaz" and, after sign-in,
        // "ID_Firebase" and "Correo".
        PlayerPrefs.DeleteAll();

        Sonido = GetComponent<AudioSource>();

        Sonido.volume = 0.3f;
        // Sets the database URL used in the editor. It runs before InitializeFirebase and
        // Caragar_Sistema, which then reach the database.
        FirebaseEditorExtensions.SetEditorDatabaseUrl(FirebaseApp.DefaultInstance, "https://project-db.example/");

        InitializeFirebase();

        Error_inicio.gameObject.SetActive(false);
        Caragar_Sistema();
        PlayerPrefs.SetString("Interfaz", "Universidad");
    }

    void OnDestroy()
    {
        // Both handlers are removed so that later auth or database events don't reach this
        // destroyed object.
        auth.StateChanged -= AuthStateChanged;
        FirebaseDatabase.DefaultInstance.GetReference("Sistema").ValueChanged -= Oyente_Sistema;
    }

    public void Nuevo_ingreso()
    {
       
        // Registration is allowed while Version_Web is still 0, because 14 < 0 is false.
        if (Version_App < Version_Web)
        {
            Failed("No_Version");
        }
        else
        {
            SceneManager.LoadScene("Inscripcion");
        }
    }

    protected void InitializeFirebase()
    {
        auth = FirebaseAuth.DefaultInstance;
        auth.StateChanged += AuthStateChanged;
        AuthStateChanged(this, null);
    }

    void AuthStateChanged(object sender, System.EventArgs eventArgs)
    {
        // Compares against the last user seen, so only real changes are logged. The first call
        // from InitializeFirebase picks up a user who is already signed in.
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
    public void Inicio_cesion()
    {
        // The version check applies only when a username was typed. An empty username falls
        // through to the "No_datos" branch.
        if (Version_App < Version_Web && Usuario.text != string.Empty)
        {
            Failed("No_Version");
        }
        else
        {
            // Version_Web != 0 blocks sign-in until the Sistema listener has delivered a version,
            // and the user is shown the "No_datos" message meanwhile.
            if (Usuario.text != string.Empty && Contraseña.text != string.Empty && Version_Web != 0)
            {
                // The continuation runs on the captured synchronization context, the Unity main
                // thread, so it can change the UI and load scenes.
                auth.SignInWithEmailAndPasswordAsync(Usuario.text, Contraseña.text).ContinueWith(task =>
                {
                    if (task.IsCanceled)
                    {
                        Failed("Incorrectos");
                        Debug.LogError("SignInWithEmailAndPasswordAsync was canceled.");
                        return;
                    }
                    if (task.IsFaulted)
                    {
                        Failed("Incorrectos");
                        Debug.LogError("SignInWithEmailAndPasswordAsync encountered an error: " + task.Exception);
                        return;
                    }

                    Firebase.Auth.FirebaseUser newUser = task.Result;
                    Debug.LogFormat("User signed in successfully: {0} ({1})", newUser.DisplayName, newUser.UserId);

                    PlayerPrefs.SetString("ID_Firebase", newUser.UserId);

                    // Stores only the date part as a string under "<uid>/0/Ultima_Conexion". The
                    // scene loads without waiting for this write.
                    FirebaseDatabase.DefaultInstance.GetReference(newUser.UserId).Child("0").
                         Child("Ultima_Conexion").SetValueAsync(System.DateTime.Now.Date.ToString());

                    PlayerPrefs.SetString("Correo", Usuario.text);
                    SceneManager.LoadScene("Mi_Perfil");

                }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            else
            {
                Failed("No_datos");
            }
        }
    }
    public void Caragar_Sistema()
    {
        DatabaseReference reference = FirebaseDatabase.DefaultInstance.GetReference("Sistema");
        reference.ValueChanged += Oyente_Sistema = (object sender, ValueChangedEventArgs e) => {
            // Parses the "Version" child as an int. The handler fires once on subscription and
            // again whenever the node changes.
            Version_Web = int.Parse(e.Snapshot.Child("Version").Value.ToString());

        };
    }

    /// <summary>
    /// Shows the error panel with a message chosen by key. "Personalizado" and any unknown key
    /// leave the text as it was.
    /// </summary>
    void Failed(string causa)
    {
        Error_inicio.gameObject.SetActive(true);
        switch (causa)
        {
            case "No_datos":
                T_Error_Inicio.text = "No hay datos para poder iniciar cesion";
                break;
            case "Incorrectos":
                T_Error_Inicio.text = "Error al iniciar cesión, el usuario o la contraseña son incorrectos";
                break;
            case "No_Version":
                T_Error_Inicio.text = "La aplicación no esta actualizada";
                break;
            case "Personalizado":

                break;
        }
    }

    /// <summary>
    /// Dispatches UI buttons by string, so each case must match the argument set on its button
    /// exactly.
    /// </summary>
    public void Menu_Boton(string Eleccion)
    {
        switch (Eleccion)
        {
            case "No_Sound":
                Sound_Off.gameObject.SetActive(true);
                Sound_On.gameObject.SetActive(false);
                // Volume 0 mutes the sound, and "Si_Sound" restores the same 0.3 that Start sets.
                Sonido.volume = 0;
                break;

            case "Si_Sound":
                Sound_On.gameObject.SetActive(true);
                Sound_Off.gameObject.SetActive(false);
                Sonido.volume = 0.3f;
                break;

            case "Olvide":
                Menu_Olvide.SetActive(true);
                break;

            case "Si":
                Cambiar_Contraseña();
                Debug.Log("Enviando_Correo");
                break;
            case "No":
                Menu_Olvide.SetActive(false);
                break;
        }
    }

    public void Agregar_Variables(string Perfil)
    {
        // Resets the "Hay_Mensaje" flag under "<Perfil>/0", the slot where the profile record
        // sits.
        FirebaseDatabase.DefaultInstance.GetReference(Perfil).Child("0").Child("Hay_Mensaje").SetValueAsync(false);
    }
    void Cambiar_Contraseña()
    {
        string email = Usuario.text;
        // With an empty field no request is sent and the user sees nothing.
        if (email != string.Empty)
        {
            auth.SendPasswordResetEmailAsync(email).ContinueWith(task =>
            {
                if (task.IsCanceled)
                {
                    Debug.LogError("SendPasswordResetEmailAsync was canceled.");
                    return;
                }
                if (task.IsFaulted)
                {
                    Debug.LogError("SendPasswordResetEmailAsync encountered an error: " + task.Exception);
                    return;
                }

                Debug.Log("Password reset email sent successfully.");
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }
    }
}
