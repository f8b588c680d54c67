/*
 * Drives a Unity screen that shows a user's referral tree from Firebase Realtime Database: direct
 * students, listed under a node keyed by the user's ID and profile, and up to three indirect
 * students under each direct. Update polls a chain of flags (Mis_Datos, Direct_IDs_Read,
 * Direct_Perfil_Read, Indirect_IDs_Read, Verificando) so each stage of reads starts only after the
 * stage before it has filled its lists. Leer_estudiantes and Leer_Perfil do one-shot reads whose
 * callbacks write into shared fields. Directs are grouped in classrooms of three, each with nine
 * indirect slots, and those counts feed Revisa_Rango, which writes the new rank and the parent
 * bonuses back to the database. Cargar_Directos and the Datos_ methods fill the classroom grid and
 * the single-student panel from the same lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Firebase;
using Firebase.Auth;
using Firebase.Database;
using UnityEngine.SceneManagement;


/// <summary>
/// Every database path is built from the ID stored in PlayerPrefs at Start and from values read
/// back from the database.
/// </summary>
public class Estudiantes : MonoBehaviour
{
    public AudioSource Sonido;



    /// <summary>
    /// Direct student IDs in the order the direct-students snapshot lists them; index d belongs to
    /// classroom d/3, so index 4 is in classroom 1.
    /// </summary>
    public List<String> ID_Directos = new List<string>();
    public List<Boolean> AC_Directos = new List<bool>();
    /// <summary>
    /// Profile IDs of direct students, appended as each Tipo 2 read returns; Update pairs entry j
    /// with ID_Directos[j] to build the key under which that student's own children are stored.
    /// </summary>
    public List<string> Perfil_Directos = new List<string>();
    /// <summary>
    /// Three slots per direct student, each holding an indirect student's ID or the literal string
    /// "null" for an empty seat; classroom s owns slots 9s to 9s+8.
    /// </summary>
    public List<string> ID_Indirectos = new List<string>();
    public List<Boolean> AC_Indirectos = new List<bool>();
    /// <summary>
    /// Indexes of classrooms whose nine indirect slots are all filled, as found by Contar_Aulas.
    /// </summary>
    public List<int> Salones_Llenos = new List<int>();
    /// <summary>
    /// Gets one entry for each full classroom whose twelve members were all found active;
    /// Revisa_Rango reads only its Count.
    /// </summary>
    public List<Boolean> Conf_Salones = new List<bool>();
    public Image Fondo_Avatar;
    public Image Avatar_Alumnos;
    public Text Nombre_Alumno;
    public Text Rango_Alumno;
    public Text Carga_Alumno;
    public Text Estado_Alumno;
    public Text Conexion_Alumno;

    //FIREBASE
    List<string> Lista_Variables = new List<string>()
    {   "Genera",
        "Creditos",
        "Financiera",
        "ID_Avatar",
        "ID_Firebase",
        "ID_Perfil",
        "ID_Referido",
        "Inteligencia",
        "Nivel_Carga",
        "Nivel_Estudio",
        "Nutricion",
        "Pregunta_1",
        "Pregunta_2",
        "Rango",
        "Resp_Pregunta_1",
        "Resp_Pregunta_2",
        "Urbanidad",
        "Ultima_Conexion"

    };
    /// <summary>
    /// Indexes into Lista_Variables for the detail panel: Genera, ID_Avatar, ID_Perfil, Rango,
    /// Nivel_Carga, Nivel_Estudio and Ultima_Conexion.
    /// </summary>
    List<int> Info_Estudiantes = new List<int>()
    {   0,
        3,
        5,
        13,
        8,
        9,
        17
    };

    /// <summary>
    /// T_Aulas and T_Alumnos are rewritten every frame by Update from Num_Aulas and the student
    /// totals.
    /// </summary>
    public Text T_Aulas;
    public Text T_Alumnos;
    public Text T_Bono_Profesor;
    public Text T_Bono_Decano;
    public Text T_Bono_Vicerrector;
    public Text T_Bono_Rector;

    /// <summary>
    /// Per-rank counters, rewritten every frame from the Parcial_ fields that tipo 3 reads
    /// increment.
    /// </summary>
    public Text Cont_Estudinte;
    public Text Cont_Monitor;
    public Text Cont_Profesor;
    public Text Cont_Decaco;
    public Text Cont_Vicerector;
    public Text Cont_Rector;

    /// <summary>
    /// Mi_ID comes from PlayerPrefs at Start; Mi_Perfil, ID_Dad and ID_Grandad come from the user's
    /// own record in Info_MiPerfil.
    /// </summary>
    public string Mi_ID;
    public string Mi_Perfil;
    public string ID_Dad;
    public string ID_Grandad;
    public Text Nivel_Carga;


    /// <summary>
    /// Counts the full classrooms found by Contar_Aulas.
    /// </summary>
    public int Num_Aulas;
    /// <summary>
    /// Num_Carga_Direc and est are loop cursors of Cargar_Directos; Num_Salon keeps the last
    /// classroom shown, so the Datos_ methods can turn a seat number into a list index.
    /// </summary>
    public int Num_Carga_Direc;
    public int est;
    public int Num_Salon;

    /// <summary>
    /// Current bonus counts of the parent and grandparent for the bonus type that matches ID_Rango.
    /// Cargar_Bono_Existente keeps them live, and a rank-up writes each back plus one.
    /// </summary>
    public int Cantidad_Actual_Dad;
    public int Cantidad_Actual_GranDad;
    /// <summary>
    /// Rank tallies over direct and indirect students, incremented by tipo 3 reads.
    /// </summary>
    public int Parcial_Rector;
    public int Parcial_Vicerrector;
    public int Parcial_Decano;
    public int Parcial_Est;
    public int Parcial_Monitor;
    public int Parcial_Profesor;
    /// <summary>
    /// Running count of active members during one tipo 4 classroom check; reset when the request
    /// carrying Activar 0 returns.
    /// </summary>
    public int Estudiantes_Activos;
    /// <summary>
    /// Starts at 1 and is replaced from PlayerPrefs in stage 2; it picks the branch in Revisa_Rango
    /// and the bonus field in Cargar_Bono_Existente.
    /// </summary>
    public int ID_Rango = 1;
    public int Nivel_Estudio;
    /// <summary>
    /// Active direct students, counted only by tipo 3 reads issued with Activar 1.
    /// </summary>
    public int Cont_Activos_Directos;
    public int Bono_Actual_Dad;
    public int Bono_Actual_Grandad;


    /// <summary>
    /// Floats, so the load percentage divides without integer truncation. Cont_Activos counts
    /// active students among directs and indirects, and Est_Indirectos adds at most three per
    /// direct.
    /// </summary>
    public float Cont_Activos;
    public float Est_Directos;
    public float Est_Indirectos;
    /// <summary>
    /// Seconds since the last load upload; reset each time it passes 30.
    /// </summary>
    public float Cont_Tiempo;
    public float Promedio;
    public DateTime Conexion;

    /// <summary>
    /// Set once the user's own record arrives; gates the first read in Update.
    /// </summary>
    bool Mis_Datos;
    /// <summary>
    /// Limits the bonus increments in Revisa_Rango to one for this component's lifetime.
    /// </summary>
    public bool Subio_Rango;
    public bool Genera_Ya;
    public bool Direct_IDs_Read;
    public bool Direct_Perfil_Read;
    public bool Indirect_IDs_Read;
    public bool Indirect_Perfil_Read;
    /// <summary>
    /// Gate shared by the staged reads in Update. A stage clears it before starting and sets it
    /// again once its reads are queued, or, for stage 1, when the read returns.
    /// </summary>
    public bool Verificando = true;
    public bool Verificando_2;
    /// <summary>
    /// Verificando_Aulas and Salone_Activos each let their Update block run once.
    /// </summary>
    public bool Verificando_Aulas;
    public bool Salone_Activos;

    /// <summary>
    /// Twelve seats of the classroom grid: seats 0 to 2 hold direct students and seats 3 to 11 the
    /// nine indirect slots.
    /// </summary>
    public Image[] Alumnos = new Image[12];
    /// <summary>
    /// One button per classroom; a Tipo 1 read enables one button for each started group of three
    /// direct students.
    /// </summary>
    public Button[] Aulas = new Button[10];
    public Text[] Texto_Alumno = new Text[12];
    public Button[] Boton_Alumno = new Button[12];
    public Button Sound_Off;
    public Button Sound_On;

    private void Start()
    {
        Sonido = GetComponent<AudioSource>();
        // The profile read started next is the first link of the chain that Update follows.
        Mi_ID = PlayerPrefs.GetString("ID_Firebase");
        Info_MiPerfil();
    }
    private void Update()
    {
        
        // Both guards keep the denominator nonzero. For example, 6 active of 3 directs plus 9
        // indirects gives round(100*6/12) = 50, shown as "Carga 50%".
        if (Est_Directos > 0 && Cont_Activos>0)
        {
          
            Promedio = Mathf.Round(100 * (Cont_Activos / (Est_Directos + Est_Indirectos)));
            Nivel_Carga.text = "Carga " + Promedio.ToString() + "%";
        }
       
        T_Alumnos.text = (Est_Directos+Est_Indirectos) + "";
        T_Aulas.text = Num_Aulas + "";
        Cont_Estudinte.text = Parcial_Est + "";
        Cont_Monitor.text = Parcial_Monitor + "";
        Cont_Profesor.text = Parcial_Profesor + "";
        Cont_Decaco.text = Parcial_Decano + "";
        Cont_Vicerector.text = Parcial_Vicerrector + "";
        Cont_Rector.text = Parcial_Rector + "";

        // Stage 1 reads the node Mi_ID_Mi_Perfil, whose children list the direct students; its
        // callback sets Direct_IDs_Read and reopens Verificando.
        if (!Direct_IDs_Read && Mis_Datos && Verificando==true)
        {
            Verificando = false;
            Leer_estudiantes(Mi_ID + "_" + Mi_Perfil, string.Empty, 1);
            
        }

        // Stage 2 issues one profile read per direct student and subscribes to the parent's and
        // grandparent's bonus counts for the current rank. Verificando is restored right away
        // because the reads are only queued.
        if (Direct_IDs_Read && !Direct_Perfil_Read && Verificando == true)
        {
            Verificando = false;

            foreach (string Hijos in ID_Directos)
            {
                Leer_estudiantes(Hijos, string.Empty, 2);
            }
            ID_Rango = PlayerPrefs.GetInt("ID_Rango");
            Cargar_Bono_Existente(ID_Dad, ID_Rango, 1);
            Cargar_Bono_Existente(ID_Grandad, ID_Rango, 2);
            Debug.Log(ID_Rango);
            Verificando = true;
            Direct_Perfil_Read = true;

            
        }

        //INDIRECTOS
        if (ID_Directos.Count == Perfil_Directos.Count && Perfil_Directos.Count != 0 && Verificando == true  && !Indirect_IDs_Read)
        {

            Verificando = false;

            for (int j = 0; j <= ID_Directos.Count - 1; j++)
            {

                // Tipo 4 reads the database root and looks for this key to fill three indirect
                // slots; Tipo 5 reads the same key directly to add up to three to Est_Indirectos.
                Leer_estudiantes(string.Empty, ID_Directos[j] + "_" + Perfil_Directos[j], 4);
                Leer_estudiantes(ID_Directos[j] + "_" + Perfil_Directos[j], string.Empty, 5);

            }

          
            Indirect_IDs_Read = true;
            Verificando = true;
        }

        // Stage 4 tallies rank and activity for direct students, with Activar 1 so they also count
        // toward Cont_Activos_Directos. Verificando stays false afterwards, so stages 1 to 4 do
        // not run again.
        if (Indirect_IDs_Read == true && Direct_IDs_Read==true && Verificando == true)
        {

            Verificando = false;
            
            foreach (string User in ID_Directos)
            {


                Leer_Perfil(User, "Rango", 1, 3);

            }
        }



        // Runs once, more than two seconds after the timer last reset, and only after every direct
        // has its three indirect slots, which Contar_Aulas needs to index nine slots per classroom
        // within the list.
        if (Indirect_IDs_Read == true && Verificando_Aulas==false && Cont_Tiempo>2 && ID_Indirectos.Count >= ID_Directos.Count * 3)
        {
           
            Verificando_Aulas = true;
            Contar_Aulas();
            for (int i = 0; i < ID_Indirectos.Count; i++)
            {
                // Empty seats are skipped, and Activar 0 keeps indirect students out of the
                // direct-active count.
                if (ID_Indirectos[i] != "null")
                    Leer_Perfil(ID_Indirectos[i], "Rango", 0, 3);
            }
 
        }




        // Runs once, after full classrooms are known, to check whether all twelve members of each
        // full classroom are active.
        if (Salones_Llenos.Count > 0 && Salone_Activos == false)
        {
            Salone_Activos = true;
            for (int i = 0; i < Salones_Llenos.Count; i++)
            {
                // Classroom s covers directs 3s to 3s+2, so classroom 1 covers 3, 4 and 5. The
                // index string only fills the Consultar parameter; tipo 4 does not read it.
                for(int l= Salones_Llenos[i]*3; l <= Salones_Llenos[i] * 3+2; l++)
                {
                    Leer_Perfil(ID_Directos[l], l.ToString(), 1, 4);
                   

                }

                // Indirect slots 9s to 9s+8 get Activar values from 8 down to 0. The read of slot
                // 9s+8 carries Activar 0, so it is the one that compares the running total with 12
                // and then resets it.
                for(int H = Salones_Llenos[i] * 9; H <= Salones_Llenos[i] * 9+8;H++)
                {
                    Leer_Perfil(ID_Indirectos[H], H.ToString(), (Salones_Llenos[i] * 9 + 8)-H, 4);
                    
                }
                
            }
        }

        ////////////ACCIONES

        if (Est_Directos >= 3 && Direct_IDs_Read==true && Nivel_Estudio >= 1 && ID_Rango<=3)
        {
            Revisa_Rango();
        }

        if (Est_Directos >= 9&& Direct_IDs_Read == true && Nivel_Estudio >= 3 && ID_Rango == 4)
        {
            Revisa_Rango();
        }

        if (Est_Directos >= 15 && Direct_IDs_Read == true && Nivel_Estudio >= 15 && ID_Rango == 5)
        {
            Revisa_Rango();
        }

        // This check ignores ID_Rango, so exactly 30 directs and study level 30 send any rank into
        // Revisa_Rango.
        if (Est_Directos == 30 && Direct_IDs_Read == true && Nivel_Estudio ==30)
        {
            Revisa_Rango();
        }


        // Once more than 30 seconds have passed, the load percentage is pushed to the database and
        // the timer restarts.
        if (Cont_Tiempo > 30)
        {
            
            Cont_Tiempo = 0;



            Actualizar_Carga();
        }

        Cont_Tiempo = Cont_Tiempo + Time.deltaTime;
    }
    public void Prueba_Boton()
    {
       
    }

    public void Boton_Atras()
    {
        // Resets the single-student panel to a white background, the default sprite from Resources
        // and empty texts.
        Fondo_Avatar.color = new Color(1, 1, 1);
        Avatar_Alumnos.sprite = Resources.Load<Sprite>("characters/Usuario");
        Nombre_Alumno.text = string.Empty;
        Rango_Alumno.text = string.Empty;
        Carga_Alumno.text = string.Empty;
        Estado_Alumno.text = string.Empty;
        Conexion_Alumno.text = string.Empty;
    }

    /// ///// MUESTRAS DE ESTUDIANTES ///// //////
    public void Cargar_Directos(int Salon)
    {
        // Shows classroom Salon. It clears all twelve seats, then requests Rango, Nivel_Carga and
        // ID_Perfil with tipo 1 for up to three directs starting at index Salon*3, so Salon 2
        // starts at direct 6. Tipo 1 colours and enables the seat and writes its label;
        // Nivel_Carga has no tipo 1 branch.
        Num_Salon = Salon;
        est = (Salon*3);

        Num_Carga_Direc = 00;
        // This local list hides the field of the same name.
        List<int> Info_Estudiantes = new List<int>()
        {
          

            13, 8, 5
        };
        while (Num_Carga_Direc < 12)
        {
            Alumnos[Num_Carga_Direc].color = new Color(1, 1, 1, 1);
            Texto_Alumno[Num_Carga_Direc].text = ("No hay");
            Boton_Alumno[Num_Carga_Direc].interactable = false;
            Num_Carga_Direc = Num_Carga_Direc + 1;
        }
        Num_Carga_Direc = 0;
        while (Num_Carga_Direc < 3)
        {
            // Stops early when the classroom has fewer than three directs, so the remaining seats
            // keep "No hay".
            if (est > ID_Directos.Count - 1) { break; }
            foreach (int I in Info_Estudiantes)
            {
                string Valor = Lista_Variables[I];
                 Leer_Perfil(ID_Directos[est], Valor, Num_Carga_Direc, 1);
            }
            est = est + 1;
            Num_Carga_Direc = Num_Carga_Direc + 1;
        }

        // Indirect seats 3 to 11 are then filled from slots 9*Salon onwards.
        Cargar_Indirectos(Salon);

    }
    public void Datos_Directos(int Cual)
    {
        
       

        // Issues one tipo 2 read per field for seat Cual of the current classroom; each read
        // fetches the whole record again and fills only its own part of the panel.
        foreach (int I in Info_Estudiantes)
        {
            

            string Valor = Lista_Variables[I];
            Leer_Perfil(ID_Directos[(Num_Salon * 3) + Cual], Valor, 0, 2);
        }





    }
    public void Actualizar_Carga()
    {
        // Writes the same rounded percentage as Update to Nivel_Carga in the user's record;
        // skipped while no students are known, which keeps the division away from zero.
        if (Est_Directos + Est_Indirectos > 0)
        {
            FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Nivel_Carga").SetValueAsync(Mathf.Round(100*(Cont_Activos / (Est_Directos + Est_Indirectos))));
        }
    }

    public void Contar_Aulas()
    {
        // Integer division keeps only complete groups of three directs, so 7 directs check
        // classrooms 0 and 1. A classroom is full when all nine of its slots hold an ID, and it is
        // then added to Salones_Llenos and counted in Num_Aulas.
        int Aulas = (ID_Directos.Count / 3);
        for (int i = 0; i < Aulas; i++)
        {
            int Cont = 0;
            for (int j = 0; j <= 8; j++)
            {

                if (ID_Indirectos[(i * 9) + j] != "null")
                {
                    Cont++;
                    if (Cont == 9)
                    {
                        Salones_Llenos.Add(i);
                        Num_Aulas++;
                    }
                }

            }

        }
    }

    public void Datos_Indirectos(int Pos)
    {
        // Pos is the slot within the classroom, 0 to 8, so the list index is Num_Salon*9+Pos.
        Debug.Log((Num_Salon * 9) + Pos);
       
        foreach (int I in Info_Estudiantes)
        {
            string Valor = Lista_Variables[I];
            Leer_Perfil(ID_Indirectos[(Num_Salon * 9) + Pos], Valor, 0, 2);
        }
    }

    void Revisa_Rango()
    {
        // Promotes the user one rank according to ID_Rango. Rank 1 needs three active directs;
        // ranks 2, 3 and 4 need at least one, three and five confirmed classrooms; rank 5 needs
        // exactly ten. Each step also needs a minimum study level and PlayerPrefs Genera equal to
        // 1.
        switch (ID_Rango)
        {

            case 1:
                // Promotion to Monitor writes only the rank and pays no bonus.
                if (Cont_Activos_Directos >= 3 && PlayerPrefs.GetInt("Genera") == 1&& Nivel_Estudio>=1)
                {
                    FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Rango").SetValueAsync("Monitor");

                }


                break;

            case 2:

                if (Conf_Salones.Count > 0 && PlayerPrefs.GetInt("Genera") == 1 && Nivel_Estudio >=3)
                {
                    FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Rango").SetValueAsync("Profesor");

                    FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Genera_Ya").SetValueAsync(true);

                    // The bonus counts were loaded by Cargar_Bono_Existente for this same rank, so
                    // the parent and grandparent each get one added to the field for the new rank.
                    // Subio_Rango stops a second increment on later frames.
                    if (Subio_Rango == false)
                    {
                        Subio_Rango = true;
                        FirebaseDatabase.DefaultInstance
                        .GetReference(ID_Dad).Child("0").Child("Bono_Profesor").SetValueAsync(Cantidad_Actual_Dad + 1);
                        FirebaseDatabase.DefaultInstance
                        .GetReference(ID_Grandad).Child("0").Child("Bono_Profesor").SetValueAsync(Cantidad_Actual_GranDad + 1);

                    }


                }


                break;
            case 3:

                if (Conf_Salones.Count >= 3 && PlayerPrefs.GetInt("Genera") == 1&& Nivel_Estudio>=9)
                {
                    FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Rango").SetValueAsync("Decano");

                    FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Genera_Ya").SetValueAsync(true);


                    if (Subio_Rango == false)
                    {
                        Subio_Rango = true;
                        FirebaseDatabase.DefaultInstance
                        .GetReference(ID_Dad).Child("0").Child("Bono_Decano").SetValueAsync(Cantidad_Actual_Dad + 1);
                        FirebaseDatabase.DefaultInstance
                        .GetReference(ID_Grandad).Child("0").Child("Bono_Decano").SetValueAsync(Cantidad_Actual_GranDad + 1);
                    }



                }

                break;
            case 4:
                if (Conf_Salones.Count >= 5 && PlayerPrefs.GetInt("Genera") == 1&& Nivel_Estudio>=15)
                {
                    FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Rango").SetValueAsync("Vicerrector");

                    FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Genera_Ya").SetValueAsync(true);


                    if (Subio_Rango == false)
                    {
                        Subio_Rango = true;
                        FirebaseDatabase.DefaultInstance   
                        .GetReference(ID_Dad).Child("0").Child("Bono_Vicerrector").SetValueAsync(Cantidad_Actual_Dad + 1);
                        FirebaseDatabase.DefaultInstance
                       .GetReference(ID_Grandad).Child("0").Child("Bono_Vicerrector").SetValueAsync(Cantidad_Actual_GranDad + 1);

                    }
                }
                break;
            case 5:
                if (Conf_Salones.Count == 10 && PlayerPrefs.GetInt("Genera") == 1&&Nivel_Estudio>=30)
                {
                    FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Rango").SetValueAsync("Rector");

                    FirebaseDatabase.DefaultInstance
               .GetReference(Mi_ID).Child("0").Child("Genera_Ya").SetValueAsync(true);


                    if (Subio_Rango == false)
                    {
                        Subio_Rango = true;

                        FirebaseDatabase.DefaultInstance
                        .GetReference(ID_Dad).Child("0").Child("Bono_Rector").SetValueAsync(Cantidad_Actual_Dad + 1);
                        FirebaseDatabase.DefaultInstance
                        .GetReference(ID_Grandad).Child("0").Child("Bono_Rector").SetValueAsync(Cantidad_Actual_GranDad + 1);
                    }

                }
                break;
        }

    }

    void Cargar_Bono_Existente(string Perfil,int Tipo_Bono,int Consulta)
    {
        // Keeps a lasting subscription on the parent record (Consulta 1) or the grandparent record
        // (Consulta 2). On each change it copies the bonus count for Tipo_Bono from child 0 into
        // the matching Cantidad_Actual field. Tipo_Bono 1 has no case, so the counts stay
        // unchanged.
        FirebaseDatabase.DefaultInstance.GetReference(Perfil).ValueChanged += (object sender, ValueChangedEventArgs e) =>
        {
            if (Consulta == 1)
            {
                switch (Tipo_Bono)
                {
                    case 2:
                        Cantidad_Actual_Dad = int.Parse(e.Snapshot.Child("0").Child("Bono_Profesor").Value.ToString());
                        break;
                    case 3:
                        Cantidad_Actual_Dad = int.Parse(e.Snapshot.Child("0").Child("Bono_Decano").Value.ToString());
                        break;
                    case 4:
                        Cantidad_Actual_Dad = int.Parse(e.Snapshot.Child("0").Child("Bono_Vicerrector").Value.ToString());
                        break;
                    case 5:
                        Cantidad_Actual_Dad = int.Parse(e.Snapshot.Child("0").Child("Bono_Rector").Value.ToString());
                        break;


                }

            }

            if (Consulta == 2)
            {
                switch (Tipo_Bono)
                {
                    case 2:
                        Cantidad_Actual_GranDad = int.Parse(e.Snapshot.Child("0").Child("Bono_Profesor").Value.ToString());
                        break;
                    case 3:
                        Cantidad_Actual_GranDad = int.Parse(e.Snapshot.Child("0").Child("Bono_Decano").Value.ToString());
                        break;
                    case 4:
                        Cantidad_Actual_GranDad = int.Parse(e.Snapshot.Child("0").Child("Bono_Vicerrector").Value.ToString());
                        break;
                    case 5:
                        Cantidad_Actual_GranDad = int.Parse(e.Snapshot.Child("0").Child("Bono_Rector").Value.ToString());
                        break;


                }

            }
        };
    }

    void Cargar_Indirectos(int Salon)
    {
        Debug.Log(ID_Indirectos.Count);
        // Fills seats 3 to 11 for classroom Salon, stopping at the end of the list and skipping
        // "null" slots so empty seats keep "No hay". Seat i+3 gets the rank colour and the profile
        // ID label.
        for (int i=0; i < 9; i++)
        {
            if(((Salon*9)+i)> ID_Indirectos.Count - 1) { break; }
            if(ID_Indirectos[(Salon * 9) + i]=="null") { continue; } 
            Debug.Log((Salon * 9) + i);
            Leer_Perfil(ID_Indirectos[(Salon * 9) + i], "Rango", i+3,1);
            Leer_Perfil(ID_Indirectos[(Salon * 9) + i], "ID_Perfil", i + 3, 1);
        }
    }

    public void Leer_Perfil(string Perfil, string Consultar, int Activar, int tipo)
    {
        // Reads a record once: the handler is stored in a variable first so the lambda can
        // unsubscribe itself on the first callback. tipo picks the use of the snapshot: 1 fills a
        // grid seat, 2 the detail panel, 3 tallies rank and activity, 4 checks classroom activity.
        // On a database error it logs and returns.
        DatabaseReference Referencia = FirebaseDatabase.DefaultInstance.GetReference(Perfil);
        EventHandler<ValueChangedEventArgs> Lectura = null;
        Referencia.ValueChanged += Lectura = (object sender2, ValueChangedEventArgs Arreglo) =>
        {
            Referencia.ValueChanged -= Lectura;
            if (Arreglo.DatabaseError != null)
            {
                Debug.LogError(Arreglo.DatabaseError.Message);
                Debug.Log("Aqui salio");
                return;
            }
            // Tipos 1 and 2 look up Consultar in every child of the record and apply each match.
            if (tipo == 1)
            {
                foreach (DataSnapshot Hijo in Arreglo.Snapshot.Children)
                {

                    if (Consultar != null)
                    {
                        switch (Consultar)
                        {
                            



                            // This branch overwrites the user's own Nivel_Estudio field with the
                            // value read.
                            case "Nivel_Estudio":
                                Nivel_Estudio = int.Parse(Hijo.Child(Consultar).Value.ToString());
                                goto case "Break";

                            case "ID_Perfil":


                                Texto_Alumno[Activar].text = (Hijo.Child(Consultar).Value.ToString());
                                goto case "Break";

                            // An unknown rank text leaves the seat colour as it was, although the
                            // button is still enabled.
                            case "Rango":
                                Boton_Alumno[Activar].interactable = true;
                                switch (Hijo.Child(Consultar).Value.ToString())
                                {
                                    case "Estudiante":


                                        Alumnos[Activar].color = new Color(1, 0, 0);
                                        break;

                                    case "Monitor":
                                        Alumnos[Activar].color = new Color(1, .5f, 0);
                                        break;

                                    case "Profesor":
                                        Alumnos[Activar].color = new Color(0, 1, 0);
                                        break;
                                    case "Decano":
                                        Alumnos[Activar].color = new Color(0, 0, 1);
                                        break;
                                    case "Vicerrector":
                                        Alumnos[Activar].color = new Color(1, 0, .6f);
                                        break;
                                    case "Rector":
                                        Alumnos[Activar].color = new Color(.4f, 0, .7f);
                                        break;
                                }
                                goto case "Break";

                            // Every branch jumps to the empty Break label, so fields with no
                            // branch of their own, such as Nivel_Carga, change nothing.
                            case "Genera":
                                goto case "Break";
                            default:
                                goto case "Break";


                            case "Break":


                                break;
                        }
                    }
                }
            }



            if (tipo == 2)
            {
                foreach (DataSnapshot Hijo in Arreglo.Snapshot.Children)
                {

                    if (Consultar != null)
                    {

                        switch (Consultar)
                        {
                            case "ID_Perfil":
                                Nombre_Alumno.text = (Hijo.Child(Consultar).Value.ToString());
                                goto case "Break";

                            case "Rango":
                                Rango_Alumno.text = (Hijo.Child(Consultar).Value.ToString());
                                switch (Hijo.Child(Consultar).Value.ToString())
                                {
                                    case "Estudiante":


                                        Fondo_Avatar.color = new Color(1, 0, 0);
                                        break;

                                    case "Monitor":
                                        Fondo_Avatar.color = new Color(1, .5f, 0);
                                        break;

                                    case "Profesor":
                                        Fondo_Avatar.color = new Color(0, 1, 0);
                                        break;
                                    case "Decano":
                                        Fondo_Avatar.color = new Color(0, 0, 1);
                                        break;
                                    case "Vicerrector":
                                        Fondo_Avatar.color = new Color(1, 0, .6f);
                                        break;
                                    case "Rector":
                                        Fondo_Avatar.color = new Color(.4f, 0, .7f);
                                        break;




                                }

                                goto case "Break";

                            case "Nivel_Carga":
                                Carga_Alumno.text = (Hijo.Child(Consultar).Value.ToString()+"%");
                                goto case "Break";

                            case "Genera":

                                string Estado = (Hijo.Child(Consultar).Value.ToString());
                                // Only the exact strings True/true or False/false change the state
                                // text; any other value leaves it as it was.
                                if (Estado == "True" || Estado == "true")
                                {
                                    Estado_Alumno.text = "Activo";

                                }
                                if (Estado == "False" || Estado == "false")
                                {
                                    Estado_Alumno.text = "Inactivo";
                                }


                                goto case "Break";

                            case "ID_Avatar":
                                // Avatar IDs 1 to 8 load the sprite with the same number, other
                                // IDs keep the current sprite, and a non-numeric value makes
                                // int.Parse throw.
                                switch (int.Parse(Hijo.Child(Consultar).Value.ToString()))
                                {

                                    case 1:
                                        Avatar_Alumnos.sprite = Resources.Load<Sprite>("characters/1");
                                        break;
                                    case 2:
                                        Avatar_Alumnos.sprite = Resources.Load<Sprite>("characters/2");
                                        break;
                                    case 3:
                                        Avatar_Alumnos.sprite = Resources.Load<Sprite>("characters/3");
                                        break;
                                    case 4:
                                        Avatar_Alumnos.sprite = Resources.Load<Sprite>("characters/4");
                                        break;
                                    case 5:
                                        Avatar_Alumnos.sprite = Resources.Load<Sprite>("characters/5");
                                        break;
                                    case 6:
                                        Avatar_Alumnos.sprite = Resources.Load<Sprite>("characters/6");
                                        break;
                                    case 7:
                                        Avatar_Alumnos.sprite = Resources.Load<Sprite>("characters/7");
                                        break;
                                    case 8:
                                        Avatar_Alumnos.sprite = Resources.Load<Sprite>("characters/8");
                                        break;
                                }
                                goto case "Break";


                            case "Ultima_Conexion":
                                // Parsed with DateTime.Parse under the current culture and shown
                                // as day/month/year.
                                Conexion = DateTime.Parse(Hijo.Child(Consultar).Value.ToString());
                                
                                Conexion_Alumno.text = (Conexion.ToString("dd/MM/yyyy"));
                                goto case "Break";

                            default:
                                goto case "Break";


                            case "Break":

                                break;
                        }
                    }
                }
            }

            if (tipo == 3)
            {
                // Tipo 3 reads the rank from child 0 and bumps the matching tally; an active
                // record (Genera true) adds to Cont_Activos and, when Activar is 1, to
                // Cont_Activos_Directos.
                switch (Arreglo.Snapshot.Child("0").Child(Consultar).Value.ToString())
                {


                    case "Estudiante":
                        Parcial_Est = Parcial_Est + 1;
                        break;
                    case "Monitor":
                        Parcial_Monitor = Parcial_Monitor + 1;
                        break;
                    case "Profesor":
                        Parcial_Profesor = Parcial_Profesor + 1;
                        break;
                    case "Decano":
                        Parcial_Decano = Parcial_Decano + 1;
                        break;
                    case "Vicerrector":
                        Debug.Log(Cont_Vicerector.text);
                        Parcial_Vicerrector = Parcial_Vicerrector + 1;
                        break;
                    case "Rector":
                        Parcial_Rector = Parcial_Rector + 1;
                        break;
                    default:
                        Debug.Log("No Rango asignado");
                        break;


                }



                string Verificar = Arreglo.Snapshot.Child("0").Child("Genera").Value.ToString();
                if (Verificar == "True" || Verificar == "true")
                { Cont_Activos++;

                    if (Activar == 1) 
                    {
                        Cont_Activos_Directos++;
                    }
                
                
                }
            }


            if (tipo == 4)
            {


                // Tipo 4 adds to a running active count. Only the request with Activar 0 compares
                // that count with 12 and resets it, so a classroom is confirmed only if the count
                // has reached 12 when that read returns.
                string Verificar = Arreglo.Snapshot.Child("0").Child("Genera").Value.ToString();
                if (Verificar == "true" || Verificar == "True")
                {
                    Estudiantes_Activos++;
                }
                if (Estudiantes_Activos == 12 && Activar == 0)
                {
                    Conf_Salones.Add(true);
                }
                if (Activar == 0)
                {
                    Estudiantes_Activos = 0;
                }



            }
        };
    }

    public void Leer_estudiantes(string usuario, string Usuario_2, int Tipo)

    {
        // One-shot read of the node usuario, using the same self-unsubscribing handler as
        // Leer_Perfil. Tipo picks the stage it serves, and Usuario_2 is used only by Tipo 4; in
        // that case usuario is empty and the reference is the database root.
        DatabaseReference Referencia = FirebaseDatabase.DefaultInstance.GetReference(usuario);
        EventHandler<ValueChangedEventArgs> Lectura = null;
        Referencia.ValueChanged += Lectura = (object sender2, ValueChangedEventArgs Arreglo) =>
        {
            Referencia.ValueChanged -= Lectura;
            if (Arreglo.DatabaseError != null)
            {
                Debug.LogError(Arreglo.DatabaseError.Message);
                Debug.Log("Aqui salio");
                return;
            }


            if (Tipo == 1)
            {
                // Tipo 1 stores the number of direct students and enables one classroom button per
                // started group of three: 7 children give Aux values 7, 4 and 1, enabling buttons
                // 0 to 2.
                Est_Directos = int.Parse(Arreglo.Snapshot.ChildrenCount.ToString());
                if (Est_Directos != 0)
                {
                    int Aux = int.Parse(Est_Directos.ToString());
                    int Cont = 0;
                    while (Aux > 0)
                    {
                        Aux = Aux - 3;
                        Aulas[Cont].interactable = true;
                        Cont = Cont + 1;
                    }
                    foreach (DataSnapshot n in Arreglo.Snapshot.Children)
                    {


                        // Each child carries the direct student's ID in Directo.
                        ID_Directos.Add(n.Child("Directo").Value.ToString());





                    }

                }
                // Set even when there are no children, so stage 2 runs over empty lists.
                Direct_IDs_Read = true;
                Verificando = true;
            }

            if (Tipo == 2)
            {



               
                    // Entries are appended as responses arrive, and Update pairs index j here with
                    // ID_Directos[j].
                    Perfil_Directos.Add(Arreglo.Snapshot.Child("0").Child("ID_Perfil").Value.ToString());
                    
                
                

            }

            if (Tipo == 3)
            {
                
            }


            if (Tipo == 4)
            {

                // Adds three slots for one direct: the Directo value of children 0, 1 and 2 under
                // the key, or "null" for each missing child. The guard stops adding once
                // Est_Directos*3 slots exist, 12 for 4 directs.
                if (Arreglo.Snapshot.Child(Usuario_2).Exists)
                {
                    if (ID_Indirectos.Count > (Est_Directos*3)-1) { return; }
                    for (int i=0;i<=2;i++)
                    {
                        if (Arreglo.Snapshot.Child(Usuario_2).Child(i+"").Exists)
                        {
                            ID_Indirectos.Add(Arreglo.Snapshot.Child(Usuario_2).Child(i + "").Child("Directo").Value.ToString());
                        }
                        else
                        {
                            ID_Indirectos.Add("null");
                        }
                       
                    }

                   
                        
                    
                }
                else
                {
                    // When the key is absent, the direct still gets three "null" slots, so slot
                    // positions stay at three per direct.
                    for(int i=0;i<=2; i++)
                    ID_Indirectos.Add("null");
                }
               
               

                Direct_IDs_Read = true;
            }

            if (Tipo == 5)
            {

                // Counts the direct's own children, capped at three: 5 children add 3, and 2
                // children add 2.
                if (int.Parse(Arreglo.Snapshot.ChildrenCount.ToString()) >= 3)
                {

                    Est_Indirectos = Est_Indirectos + 3;
                }

                else if (3 > int.Parse(Arreglo.Snapshot.ChildrenCount.ToString()))
                {
                    Est_Indirectos = Est_Indirectos + int.Parse(Arreglo.Snapshot.ChildrenCount.ToString());
                }

            }

        };
    }



    public void Info_MiPerfil()
    {

        string Estado_Parcial;
        // Subscribes to the user's own record for the component's lifetime, so later changes also
        // refresh the profile ID, the parent IDs and the study level. Genera_Ya is only ever set
        // true here, and Mis_Datos opens stage 1 in Update.
        FirebaseDatabase.DefaultInstance.GetReference(Mi_ID).ValueChanged += (object sender, ValueChangedEventArgs e) =>
        {

            Mi_Perfil = e.Snapshot.Child("0").Child("ID_Perfil").Value.ToString();
            ID_Dad = e.Snapshot.Child("0").Child("ID_Padre").Value.ToString();
            ID_Grandad = e.Snapshot.Child("0").Child("ID_Abuelo").Value.ToString();
            Nivel_Estudio = int.Parse(e.Snapshot.Child("0").Child("Nivel_Estudio").Value.ToString());
            Estado_Parcial = e.Snapshot.Child("0").Child("Genera_Ya").Value.ToString();
            if(Estado_Parcial == "True" || Estado_Parcial == "true")
            {
                Genera_Ya = true;
            }
            Mis_Datos = true;

        };

    }

    public void Menu_Boton(string Eleccion) 
    {
        // No_Sound mutes the source and shows the Sound_Off button, Si_Sound restores volume 0.05
        // and shows Sound_On, and any other string does nothing.
        switch (Eleccion) 
        {
            case "No_Sound":
                Sound_Off.gameObject.SetActive(true);
                Sound_On.gameObject.SetActive(false);
                Sonido.volume = 0f;
                break;
            case "Si_Sound":
                Sound_On.gameObject.SetActive(true);
                Sound_Off.gameObject.SetActive(false);
                Sonido.volume = 0.05f;
                break;
        
        }
    }

    private void arreglo()
    {
    }
}
