/*
 * Reads one user's profile from the Firebase Realtime Database and reacts to a system-wide cut-off
 * date. Start stores today's date and calls Leer_datos for the node named by the ID_Firebase
 * preference. Leer_datos subscribes a listener that copies fields from that node's child "0" into
 * public fields and the credits label each time the node changes. Datos_Sistema, when called,
 * subscribes to the Sistema_University node. Its check reads Fundador, so it can only act after
 * the profile listener has delivered data. When the cut-off has passed for a founder, it writes
 * Genera=false to the profile and raises Genera_Bonos, which Update clears on the next frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Firebase;
using Firebase.Auth;
using Firebase.Database;
using UnityEngine.UI;
public class Bonos : MonoBehaviour
{
   
    /// <summary>
    /// Field names read from the profile's child "0". Only names with a storing case in
    /// Leer_datos's switch keep a value, so "Genera" and the empty "Pago" case store nothing.
    /// </summary>
    private List<string> Lista_Variables = new List<string>() {"Genera", "Creditos", "ID_Perfil", "ID_Referido","Nivel_Estudio","Rango",
   "ID_Padre","ID_Abuelo", "Fundador", "Pago"};

    private List<int> Lista_Consultar = new List<int> { 2, 4, 6, 8, 5, 1, 9, 10 };
    private DateTime Hoy;
    private DateTime Fecha_Corte;

    public Text T_Creditos;
    string ID_Dad, ID_GranDad;
    public string Us_Perfil, Us_Referido;
    public string  Rango;
    public int Cre_Dad, Cre_GranDad, Nivel_Estudio;
    public bool Fundador;
    bool Genera_Bonos, Datos_Leidos;

    // Start is called before the first frame update
    void Start()
    {
        // Only the date is kept and the time is zeroed, so the comparison in Datos_Sistema works
        // in whole days.
        Hoy = DateTime.Now.Date;      
        Leer_datos(PlayerPrefs.GetString("ID_Firebase"), 1);
    }

    // Update is called once per frame
    void Update()
    {
        if(Genera_Bonos)
        {
            Genera_Bonos = false;
            
        }

    }
    void Leer_datos(string Perfil, int Proceso)
    {
        // The lambda runs again on each change to the node, so the fields follow the database
        // instead of holding a single read.
        FirebaseDatabase.DefaultInstance.GetReference(Perfil).ValueChanged += (object sender, ValueChangedEventArgs Arreglo) =>
        {
            foreach (string Leer_Info in Lista_Variables)
            {
                switch (Leer_Info)
                {
                    case "ID_Perfil":
                        Us_Perfil = Arreglo.Snapshot.Child("0").Child(Leer_Info).Value.ToString();
                        break;
                    case "ID_Referido":
                        Us_Referido = Arreglo.Snapshot.Child("0").Child(Leer_Info).Value.ToString();
                        break;
                    case "ID_Padre":
                        ID_Dad = Arreglo.Snapshot.Child("0").Child(Leer_Info).Value.ToString();
                        break;
                    case "ID_Abuelo":
                        ID_GranDad = Arreglo.Snapshot.Child("0").Child(Leer_Info).Value.ToString();
                        break;
                    case "Rango":
                       Rango = Arreglo.Snapshot.Child("0").Child(Leer_Info).Value.ToString();
                        break;
                    case "Fundador":
                        string Lee_fund = Arreglo.Snapshot.Child("0").Child(Leer_Info).Value.ToString();
                        // Both capitalisations are accepted. Any other value leaves Fundador as it
                        // was.
                        if (Lee_fund == "true" || Lee_fund == "True")
                        {
                            Fundador = true;
                       }
                        else if( Lee_fund == "false" || Lee_fund == "False")
                        {
                            Fundador = false;
                        }
                        
                        break;
                    case "Nivel_Estudio":
                        // int.Parse throws on a non-integer value, which ends the loop before
                        // Datos_Leidos is set.
                        Nivel_Estudio = int.Parse(Arreglo.Snapshot.Child("0").Child(Leer_Info).Value.ToString());
                        break;
                    case "Creditos":
                        // Credits go straight to the UI label as text and are not stored in a
                        // field.
                        T_Creditos.text = Arreglo.Snapshot.Child("0").Child(Leer_Info).Value.ToString();
                        break;
                    case "Pago":
                        break;
                }

            }
                
            Datos_Leidos = true;
        };

    }
    public void Datos_Sistema()
    {
        FirebaseDatabase.DefaultInstance.GetReference("Sistema_University").ValueChanged += (object sender, ValueChangedEventArgs e) =>
        {
            Fecha_Corte =  DateTime.Parse(e.Snapshot.Child("Fecha_Corte").Value.ToString());
            // The test is strictly earlier than today. A cut-off equal to today does nothing,
            // while a cut-off of yesterday with Fundador true triggers the write and the flag.
            if (Fecha_Corte < Hoy && Fundador)
            {
                FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).Child("0").Child("Genera").SetValueAsync(false);
                Genera_Bonos = true;
            }
            
        };

    }
}
