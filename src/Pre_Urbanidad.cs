/*
 * Runs a multiple-choice civics quiz in weekly units, reading the player's study level from
 * Firebase Realtime Database and writing the next level back once it is passed. Each week first
 * shows a reading panel and then five questions, each with three options, and the week is passed
 * with at least three correct answers. Start fills twelve weeks of fixed question, option and key
 * arrays. Cargar_texto binds the public arrays to the current week and writes the labels, the
 * Seleccion handlers grade through Comprobar_Respuesta, and Update's three-second timer advances
 * through paso_tiempo. pregunta_correcta and Revisar_Preguntas close each round, repeating only
 * the missed questions until the week is passed, and after two passed weeks the profile scene
 * loads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Auth;
using Firebase.Database;


/// <summary>
/// Needs an AudioSource on the same GameObject, because Start fetches it and later methods play
/// clips and change its volume through it.
/// </summary>
public class Pre_Urbanidad : MonoBehaviour
{



    /// <summary>
    /// Count of slots marked correct in Resp_Jujador at the last review, covering slots 1 to 5
    /// only. Revisar_Preguntas zeroes and recounts it each time, and a count of three or more
    /// passes the week.
    /// </summary>
    public int respuestas_OK;

    //Sonidos 
    public AudioClip Sound_OK;
    public AudioClip Sound_Wrong;
    /// <summary>
    /// Played when the second week of a level is passed. Update waits for it to stop playing before
    /// it loads the profile scene.
    /// </summary>
    public AudioClip Sound_NivelUp;

    /// <summary>
    /// One source plays all three clips, so assigning a new clip cuts off any clip still playing.
    /// Menu_Boton's sound toggles change only this source's volume.
    /// </summary>
    AudioSource Sonido;

    // --------

    // Texto de apoyo
    public GameObject text_1, text_2, text_3, text_4, text_5, text_6, text_7, text_8, text_9, text_10, text_11, text_12;

    // Menu
    public GameObject GO_Preguntas;

    // Menu 
    public GameObject Menu, Menu_Parcial, Menu_Parcial2;
    //--------
    public string[] preguntas = new string[6];
    /// <summary>
    /// These public arrays are rebound by Cargar_texto to one of the week arrays below. They then
    /// hold references to those arrays, not copies, so an edit made through them changes that
    /// week's data.
    /// </summary>
    public string[] Respuestas_A = new string[6];
    public string[] Respuestas_B = new string[6];
    public string[] Respuestas_C = new string[6];
    /// <summary>
    /// Answer key per question slot, holding "A", "B" or "C". Comprobar_Respuesta compares it with
    /// seleccion by string equality, so any other value, including a lowercase letter, never counts
    /// as correct.
    /// </summary>
    public string[] Resp_Todas = new string[6];
    /// <summary>
    /// Per-slot result for the current week: true once a question has been answered right, and kept
    /// across repeat rounds. Slot 0 goes unused, because every loop starts at 1 and the code only
    /// assigns Num_Pregunta values of 1 or more. It is cleared only when a week is passed, which is
    /// what lets later rounds skip correct questions.
    /// </summary>
    public bool[] Resp_Jujador = new bool[6];

    /// <summary>
    /// Twelve groups of five parallel arrays, one group per week, all filled in Start. Within a
    /// group, index n of the question, the three options and the key all describe question n. Index
    /// 0 is a filler that the code does not reach.
    /// </summary>
    string[] preguntas_1 = new string[6];
    string[] Respuestas_A_1 = new string[6];
    string[] Respuestas_B_1 = new string[6];
    string[] Respuestas_C_1 = new string[6];
    string[] Resp_Todas_1 = new string[6];

    string[] preguntas_2 = new string[6];
    string[] Respuestas_A_2 = new string[6];
    string[] Respuestas_B_2 = new string[6];
    string[] Respuestas_C_2 = new string[6];
    string[] Resp_Todas_2 = new string[6];

    string[] preguntas_3 = new string[6];
    string[] Respuestas_A_3 = new string[6];
    string[] Respuestas_B_3 = new string[6];
    string[] Respuestas_C_3 = new string[6];
    string[] Resp_Todas_3 = new string[6];

    string[] preguntas_4 = new string[6];
    string[] Respuestas_A_4 = new string[6];
    string[] Respuestas_B_4 = new string[6];
    string[] Respuestas_C_4 = new string[6];
    string[] Resp_Todas_4 = new string[6];

    string[] preguntas_5 = new string[6];
    string[] Respuestas_A_5 = new string[6];
    string[] Respuestas_B_5 = new string[6];
    string[] Respuestas_C_5 = new string[6];
    string[] Resp_Todas_5 = new string[6];

    string[] preguntas_6 = new string[6];
    string[] Respuestas_A_6 = new string[6];
    string[] Respuestas_B_6 = new string[6];
    string[] Respuestas_C_6 = new string[6];
    string[] Resp_Todas_6 = new string[6];

    string[] preguntas_7 = new string[6];
    string[] Respuestas_A_7 = new string[6];
    string[] Respuestas_B_7 = new string[6];
    string[] Respuestas_C_7 = new string[6];
    string[] Resp_Todas_7 = new string[6];

    string[] preguntas_8 = new string[6];
    string[] Respuestas_A_8 = new string[6];
    string[] Respuestas_B_8 = new string[6];
    string[] Respuestas_C_8 = new string[6];
    string[] Resp_Todas_8 = new string[6];

    string[] preguntas_9 = new string[6];
    string[] Respuestas_A_9 = new string[6];
    string[] Respuestas_B_9 = new string[6];
    string[] Respuestas_C_9 = new string[6];
    string[] Resp_Todas_9 = new string[6];

    string[] preguntas_10 = new string[6];
    string[] Respuestas_A_10 = new string[6];
    string[] Respuestas_B_10 = new string[6];
    string[] Respuestas_C_10 = new string[6];
    string[] Resp_Todas_10 = new string[6];

    string[] preguntas_11 = new string[6];
    string[] Respuestas_A_11 = new string[6];
    string[] Respuestas_B_11 = new string[6];
    string[] Respuestas_C_11 = new string[6];
    string[] Resp_Todas_11 = new string[6];

    string[] preguntas_12 = new string[6];
    string[] Respuestas_A_12 = new string[6];
    string[] Respuestas_B_12 = new string[6];
    string[] Respuestas_C_12 = new string[6];
    string[] Resp_Todas_12 = new string[6];


    /// <summary>
    /// Week currently in play. It is 0 until the database listener sets it to Nivel_Estudio * 2 +
    /// 1, and Revisar_Preguntas adds one per passed week. Update, Cargar_texto and Boton_continuar
    /// all switch on it, and 0 or any value above 12 matches none of their cases.
    /// </summary>
    int Num_semana;
    /// <summary>
    /// Level stored under "Urbanidad" in the database. Finishing the level writes this value plus
    /// one back.
    /// </summary>
    public int Nivel_Estudio;

    /// <summary>
    /// N_rond counts the attempts at the current week and Num_Pregunta is the slot being asked,
    /// from 1 to 5. Both return to 1 when a week is passed.
    /// </summary>
    public int N_rond = 1, Num_Pregunta = 1;
    /// <summary>
    /// Slot number at which pregunta_correcta triggers a review. It starts at 6, one past the last
    /// question slot, and Revisar_Preguntas resets it to the length of Resp_Jujador.
    /// </summary>
    int num_revisar = 6;




    public ColorBlock color_boton;

    /// <summary>
    /// Set once the level is complete. From then on, Update loads the profile scene as soon as the
    /// audio source stops playing.
    /// </summary>
    bool Paso_Nivel;
    /// <summary>
    /// True while the week's reading panel should be shown. Update keeps forcing that panel on and
    /// the question panel off until Boton_continuar clears the flag. A passed week that does not
    /// finish the level sets it again.
    /// </summary>
    bool Respondiendo = true;
    string Pregunta_actual;
    /// <summary>
    /// Letter of the last option pressed, set by Seleccion_A, Seleccion_B or Seleccion_C just
    /// before grading.
    /// </summary>
    public string seleccion;
    /// <summary>
    /// Weeks still to pass in this level, counted down by Revisar_Preguntas; reaching 0 ends the
    /// level. Because Num_semana starts at Nivel_Estudio * 2 + 1, a level spans two weeks, so level
    /// 1 covers weeks 3 and 4.
    /// </summary>
    int nivel = 2;


    /// <summary>
    /// Labels for the question and the three option buttons, all written through Cargar_texto.
    /// </summary>
    public Text Texto_pregunta, Boton_A, Boton_B, Boton_C;

    /// <summary>
    /// luz_1 to luz_5 are the progress lights for question slots 1 to 5. Current_image points at
    /// the light for the current slot, and Comprobar_Respuesta turns it green or red.
    /// </summary>
    public Image luz_1, luz_2, luz_3, luz_4, luz_5, Current_image, Felicitaciones;

    /// <summary>
    /// The option buttons are disabled while an answer's feedback is shown and re-enabled by
    /// paso_tiempo. Menu_Boton swaps the visibility of Sound_On and Sound_Off.
    /// </summary>
    public Button Entrada_A, Entrada_B, Entrada_C, Sound_On, Sound_Off;

    int numero_seg = 1;
    /// <summary>
    /// Length in seconds of each timer interval in Update. It also sets how long answer feedback
    /// stays on screen.
    /// </summary>
    float MaxTime = 3f;
    float Current_time;
    /// <summary>
    /// Set by Comprobar_Respuesta and cleared by paso_tiempo. While it is true, the end of the next
    /// timer interval moves to the following question, and pregunta_correcta does not skip any
    /// slots.
    /// </summary>
    bool Cont_t = false;
    void Start()
    {
        // Fetched once here. Every sound, and the scene-change check in Update, goes through this
        // component.
        Sonido = GetComponent<AudioSource>();
        // Called before the week arrays are filled, which does not matter here: the listener only
        // sets the level and the week number, and the arrays are read later from Update.
        Leer_Nivel();


        //------------ Respuestas Semana 1 ---------------
        preguntas_1[0] = "vacio";
        // Week 1 data. Slot n of preguntas_1, Respuestas_A_1, Respuestas_B_1, Respuestas_C_1 and
        // Resp_Todas_1 together form one question. Reordering the options without updating the key
        // in the same slot changes which option counts as correct.
        preguntas_1[1] = "Los valores humanos son importantes para:";
        preguntas_1[2] = "¿De donde crees que debe empezar la formación en valores de un niño?";
        preguntas_1[3] = "¿Respeto, amor, libertad, justicia, tolerancia, equidad, paz, honestidad, responsabilidad y lealtad son?:";
        preguntas_1[4] = "¿En cual de los siguientes grupos se encuentra un termino que no es un valor?.";
        preguntas_1[5] = "¿En que ámbitos de la vida crees que una persona debe aplicar los valores humanos?";

        Respuestas_A_1[0] = "vacio.";
        Respuestas_A_1[1] = "Tener una buena convivencia.";
        Respuestas_A_1[2] = "Del barrio.";
        Respuestas_A_1[3] = "Valores.";
        Respuestas_A_1[4] = "Respeto, amor, emprendimiento.";
        Respuestas_A_1[5] = "En el colegio.";

        Respuestas_B_1[0] = "vacio.";
        Respuestas_B_1[1] = "Desarrollar habilidades de negocios.";
        Respuestas_B_1[2] = "Del colegio.";
        Respuestas_B_1[3] = "Derechos.";
        Respuestas_B_1[4] = "Tolerancia, equidad, honestidad.";
        Respuestas_B_1[5] = "En el trabajo.";

        Respuestas_C_1[0] = "vacio.";
        Respuestas_C_1[1] = "Ser mas seductor y persuasivo.";
        Respuestas_C_1[2] = "Del hogar.";
        Respuestas_C_1[3] = "Leyes.";
        Respuestas_C_1[4] = "Responsabilidad, lealtad, justicia.";
        Respuestas_C_1[5] = "En todos los ámbitos de la vida.";


        // Key slot 0 is never compared, because grading only uses Num_Pregunta values from 1 up.
        Resp_Todas_1[0] = "0";
        Resp_Todas_1[1] = "A";
        Resp_Todas_1[2] = "C";
        Resp_Todas_1[3] = "A";
        Resp_Todas_1[4] = "A";
        Resp_Todas_1[5] = "C";

        //------------ Respuestas Semana 2 ---------------
        preguntas_2[0] = "vacio";
        preguntas_2[1] = "En la actualidad se le considera familia a:";
        preguntas_2[2] = "¿Cual de estas crees que son funciones de la familia?";
        preguntas_2[3] = "¿Por que crees que una buena orientación desde el núcleo familiar es importante para el desarrollo personal de los niños?\n";
        preguntas_2[4] = "¿Por que crees que el dialogo y la comunicación son importantes en la familia?";
        preguntas_2[5] = "¿Por que se debe corregir a los hijos?";

        Respuestas_A_2[0] = "vacio";
        Respuestas_A_2[1] = "Grupo de personas con el que nos sentimos protegidos, amados y felices.";
        Respuestas_A_2[2] = "Criticar, juzgar, reprender.";
        Respuestas_A_2[3] = "Es esencial para crear las bases para su desempeño como ciudadano.";
        Respuestas_A_2[4] = "Sirve para resaltar los defectos de los demás.";
        Respuestas_A_2[5] = "Para generar conciencia en ellos sobre lo que esta bien y lo que esta mal.";

        Respuestas_B_2[0] = "vacio";
        Respuestas_B_2[1] = "Al equipo de futbol de la universidad.";
        Respuestas_B_2[2] = "Formar, proteger, amar.";
        Respuestas_B_2[3] = "El hogar es la primera escuela para formar personas funcionales y responsables de si mismos.";
        Respuestas_B_2[4] = "Sirve para darle siempre la razón a los padres.";
        Respuestas_B_2[5] = "Para afectar negativamente su autoestima.";

        Respuestas_C_2[0] = "vacio";
        Respuestas_C_2[1] = "Los amigos para ir de fiesta.";
        Respuestas_C_2[2] = "Sobreproteger, imponer, abandonar.";
        Respuestas_C_2[3] = "Todas las anteriores.";
        Respuestas_C_2[4] = "Fortalecer lazos, transmitir valores y solucionar diferencias.";
        Respuestas_C_2[5] = "Para que sientan el rigor de la autoridad.";

        Resp_Todas_2[0] = "0";
        Resp_Todas_2[1] = "A";
        Resp_Todas_2[2] = "B";
        Resp_Todas_2[3] = "C";
        Resp_Todas_2[4] = "C";
        Resp_Todas_2[5] = "A";



        //------------ Respuestas Semana 3 ---------------
        preguntas_3[0] = "vacio";
        preguntas_3[1] = "¿Cuál es el manejo adecuado que se le debe dar a las basuras que generamos?";
        preguntas_3[2] = "¿Por que son importantes las filas en algunos sitios públicos?";
        preguntas_3[3] = "¿Qué harías en caso de encontrar una cartera en el piso?";
        preguntas_3[4] = "¿Si estas en un evento publico y te encuentras con un niño perdido cual crees que sea el procedimiento adecuado?";
        preguntas_3[5] = "Los códigos de convivencia ciudadana buscan:";

        Respuestas_A_3[0] = "vacio";
        Respuestas_A_3[1] = "Arrojarla a los ríos.";
        Respuestas_A_3[2] = "Garantizan el orden en los turnos según la llegada.";
        Respuestas_A_3[3] = "Dejarla donde la encontraste.";
        Respuestas_A_3[4] = "Ignorarlo ya que no es de tu incumbencia.";
        Respuestas_A_3[5] = "Control sobre la ciudadanía y su comportamiento.";

        Respuestas_B_3[0] = "vacio";
        Respuestas_B_3[1] = "Botarla en los bosques.";
        Respuestas_B_3[2] = "Fomentan respeto entre los presentes.";
        Respuestas_B_3[3] = "Recogerla y tomarla para ti.";
        Respuestas_B_3[4] = "Acompañarlo y avisar inmediatamente a las autoridades.";
        Respuestas_B_3[5] = "Priorizar los intereses de un grupo selectivo de personas.";

        Respuestas_C_3[0] = "vacio";
        Respuestas_C_3[1] = "Clasificar y depositar en los botes de basura.";
        Respuestas_C_3[2] = "Todas las anteriores.";
        Respuestas_C_3[3] = "Ubicar a su dueño para entregársela.";
        Respuestas_C_3[4] = "Darle dinero para que tenga como trasladarse a su casa.";
        Respuestas_C_3[5] = "Priorizar el bien común sobres los intereses individuales.";

        Resp_Todas_3[0] = "0";
        Resp_Todas_3[1] = "C";
        Resp_Todas_3[2] = "C";
        Resp_Todas_3[3] = "C";
        Resp_Todas_3[4] = "B";
        Resp_Todas_3[5] = "C";


        //------------ Respuestas Semana 4 ---------------

        preguntas_4[0] = "vacio";
        preguntas_4[1] = "Que papel juegan las costumbres en una comunidad.";
        preguntas_4[2] = "Se considera como buenas costumbres:";
        preguntas_4[3] = "Cual de estas costumbres afectarían positivamente tu entorno:";
        preguntas_4[4] = "Cual de estas costumbres afectarían negativamente  tu entorno:";
        preguntas_4[5] = "Las costumbres son comportamientos o hábitos que adquirimos mediante:";


        Respuestas_A_4[0] = "vacio";
        Respuestas_A_4[1] = "Representan su historia, lengua ,folclor, etc.";
        Respuestas_A_4[2] = "Saludar, ser amable y atento.";
        Respuestas_A_4[3] = "Ignorar las normas, hacer ruidos excesivos, fumar en lugares públicos.";
        Respuestas_A_4[4] = "Agradecer, saludar, pedir permiso.";
        Respuestas_A_4[5] = "La visita a un pueblo.";

        Respuestas_B_4[0] = "vacio";
        Respuestas_B_4[1] = "Resaltan sus fortalezas y debilidades.";
        Respuestas_B_4[2] = "Fumar, consumir licor y drogas.";
        Respuestas_B_4[3] = "No respetar las filas, no saludar, ser ofensivo.";
        Respuestas_B_4[4] = "Saludar , ser amable y atento.";
        Respuestas_B_4[5] = "La practica frecuente de un acto.";

        Respuestas_C_4[0] = "vacio";
        Respuestas_C_4[1] = "Representan sus leyes y normas.";
        Respuestas_C_4[2] = "Pelear, insultar, agredir.";
        Respuestas_C_4[3] = "Agradecer, saludar, pedir permiso.";
        Respuestas_C_4[4] = "Pelear,  insultar, agredir.";
        Respuestas_C_4[5] = "Ver películas y series.";

        Resp_Todas_4[0] = "0";
        Resp_Todas_4[1] = "A";
        Resp_Todas_4[2] = "A";
        Resp_Todas_4[3] = "C";
        Resp_Todas_4[4] = "C";
        Resp_Todas_4[5] = "B";

        //------------ Respuestas Semana 5 ---------------
        preguntas_5[0] = "vacio";
        preguntas_5[1] = "Señala la acción incorrecta.";
        preguntas_5[2] = "Señala la acción incorrecta.";
        preguntas_5[3] = "Señala la acción correcta.";
        preguntas_5[4] = "Señala la acción Incorrecta.";
        preguntas_5[5] = "Señala la acción correcta.";

        Respuestas_A_5[0] = "vacio";
        Respuestas_A_5[1] = "Saludar al entrar a un lugar y al abandonar un recinto.";
        Respuestas_A_5[2] = "Pedir el favor.";
        Respuestas_A_5[3] = "Dejar pasar primero a las mujeres.";
        Respuestas_A_5[4] = "Dar las gracias.";
        Respuestas_A_5[5] = "Saludar al llegar a un lugar.";

        Respuestas_B_5[0] = "vacio";
        Respuestas_B_5[1] = "Dar las gracias.";
        Respuestas_B_5[2] = "Hablar con alimentos en la boca.";
        Respuestas_B_5[3] = "Estornudar sin taparse la boca.";
        Respuestas_B_5[4] = "Pedir permiso.";
        Respuestas_B_5[5] = "Usar el teléfono en lugares inapropiados.";

        Respuestas_C_5[0] = "vacio";
        Respuestas_C_5[1] = "Escupir al piso.";
        Respuestas_C_5[2] = "Ceder el asiento a quienes lo necesiten.";
        Respuestas_C_5[3] = "Interrumpir una conversación de manera imprudente.";
        Respuestas_C_5[4] = "Burlarse de los demás.";
        Respuestas_C_5[5] = "No ceder el lugar a las mujeres, niños o ancianos.";

        Resp_Todas_5[0] = "0";
        Resp_Todas_5[1] = "C";
        Resp_Todas_5[2] = "B";
        Resp_Todas_5[3] = "A";
        Resp_Todas_5[4] = "C";
        Resp_Todas_5[5] = "A";


        //------------ Respuestas Semana 6 ---------------
        preguntas_6[0] = "Vacio";
        preguntas_6[1] = "¿Que hacer en caso de ser victima de este tipo de violencia de manera periódica?";
        preguntas_6[2] = "Cual de estos crees que sean tipos de violencia intrafamiliar:";
        preguntas_6[3] = "¿En que ámbito se presenta este fenómeno?";
        preguntas_6[4] = "¿Como se podrían detectar estos casos de violencia intrafamiliar ?";
        preguntas_6[5] = "Factores que influyen en la violencia intrafamiliar:";


        Respuestas_A_6[0] = "Vacio";
        Respuestas_A_6[1] = "Revelarse de forma agresiva.";
        Respuestas_A_6[2] = "Cultural y religiosa.";
        Respuestas_A_6[3] = "Social";
        Respuestas_A_6[4] = "Constantes discusiones que incluyen gritos y faltas de respeto.";
        Respuestas_A_6[5] = "Confianza , respeto, amor.";

        Respuestas_B_6[0] = "Vacio";
        Respuestas_B_6[1] = "Mantener silencio y privacidad.";
        Respuestas_B_6[2] = "Física  y verbal.";
        Respuestas_B_6[3] = "Laboral";
        Respuestas_B_6[4] = "Respeto mutuo entre todos los integrantes de la familia.";
        Respuestas_B_6[5] = "Celos, inseguridad, baja autoestima.";

        Respuestas_C_6[0] = "Vacio";
        Respuestas_C_6[1] = "Buscar ayuda profesional y familiar.";
        Respuestas_C_6[2] = "Sobreprotección y control.";
        Respuestas_C_6[3] = "Familiar";
        Respuestas_C_6[4] = "Permanentes muestras de cariño y amor.";
        Respuestas_C_6[5] = "Tolerancia, educación , unión.";

        Resp_Todas_6[0] = "0";
        Resp_Todas_6[1] = "C";
        Resp_Todas_6[2] = "B";
        Resp_Todas_6[3] = "C";
        Resp_Todas_6[4] = "A";
        Resp_Todas_6[5] = "B";

        //------------ Respuestas Semana 7 ---------------


        preguntas_7[0] = string.Empty;
        preguntas_7[1] = "Cuidar y proteger el medio ambiente es una función de:\n";
        preguntas_7[2] = "¿Por qué es tan importante cuidar el medio ambiente?";
        preguntas_7[3] = "Una manera de cuidar nuestro medio ambiente puede ser:";
        preguntas_7[4] = "¿Hacer buen uso y manejo de los recursos naturales ayuda al cuidado del medio ambiente?";
        preguntas_7[5] = "Crees aue los seres humanos debemos tomar conciencia de aspectos como:\n";

        Respuestas_A_7[0] = string.Empty;
        Respuestas_A_7[1] = "Los Gobiernos.";
        Respuestas_A_7[2] = "Dependemos de él para sobrevivir.";
        Respuestas_A_7[3] = "Arrojar basuras y desechos a los ríos.";
        Respuestas_A_7[4] = "Si";
        Respuestas_A_7[5] = "El cambio climático.";

        Respuestas_B_7[0] = string.Empty;
        Respuestas_B_7[1] = "Las entidades asignadas para esto.";
        Respuestas_B_7[2] = "Por que cada día se están agotando mas los recursos naturales.\n";
        Respuestas_B_7[3] = "Hacer quemas de plástico, caucho y químicos.";
        Respuestas_B_7[4] = "No";
        Respuestas_B_7[5] = "Flora y fauna y bosques.";

        Respuestas_C_7[0] = string.Empty;
        Respuestas_C_7[1] = "Todos los seres humanos.";
        Respuestas_C_7[2] = "Todas las anteriores.";
        Respuestas_C_7[3] = "Reducir, reciclar, reutilizar.";
        // An empty C option leaves that button's label blank for this yes/no question. The key in
        // this slot is A, so pressing the blank button is graded as wrong.
        Respuestas_C_7[4] = string.Empty;
        Respuestas_C_7[5] = "Todas las anteriores.";

        Resp_Todas_7[0] = string.Empty;
        Resp_Todas_7[1] = "C";
        Resp_Todas_7[2] = "C";
        Resp_Todas_7[3] = "C";
        Resp_Todas_7[4] = "A";
        Resp_Todas_7[5] = "C";

        //------------ Respuestas Semana 8 ---------------
        preguntas_8[0] = string.Empty;
        preguntas_8[1] = "La comunicación verbal es emitida por medio de:";
        preguntas_8[2] = "¿Que importancia tiene la comunicación en la vida cotidiana?";
        preguntas_8[3] = "¿Que factores influyen en la comunicación?";
        preguntas_8[4] = "¿La comunicación es el proceso de transmitir un mensaje ya sea de forma verbal o física?";
        preguntas_8[5] = "La comunicación no verbal es aquella que se emite por medio de:";

        Respuestas_A_8[0] = string.Empty;
        Respuestas_A_8[1] = "Aquella que se realiza por medio de palabras o el habla.";
        Respuestas_A_8[2] = "No es importante, ni relevante en nuestra vida cotidiana.";
        Respuestas_A_8[3] = "Factores externos.";
        Respuestas_A_8[4] = "Si";
        Respuestas_A_8[5] = "Palabras";

        Respuestas_B_8[0] = string.Empty;
        Respuestas_B_8[1] = "Gestos, lenguaje corporal, postura, expresión facial, contacto visual.";
        Respuestas_B_8[2] = "Nos ayuda a crear activos y pasivos.";
        Respuestas_B_8[3] = "Factores internos.";
        Respuestas_B_8[4] = "No";
        Respuestas_B_8[5] ="gestos, lenguaje corporal, expresión facial, contacto visual.";

        Respuestas_C_8[0] = string.Empty;
        Respuestas_C_8[1] = "Escritos, cartas, revistas, diarios etc.";
        Respuestas_C_8[2] = "Nos permite expresar nuestras emociones, sentimientos, ideas etc.";
        Respuestas_C_8[3] = "Todas las anteriores.";
        Respuestas_C_8[4] = string.Empty;
        Respuestas_C_8[5] = "Ninguna de las anteriores.";

        Resp_Todas_8[0] = string.Empty;
        Resp_Todas_8[1] = "A";
        Resp_Todas_8[2] = "C";
        Resp_Todas_8[3] = "C";
        Resp_Todas_8[4] = "A";
        Resp_Todas_8[5] = "B";
        //------------ Respuestas Semana 9 ---------------

        preguntas_9[0] = string.Empty;
        preguntas_9[1] = "Ser un buen compañero es sinónimo de:";
        preguntas_9[2] = "Cuando eres compañerista con tu equipo u amigos.";
        preguntas_9[3] = "Las personas compañeristas:";
        preguntas_9[4] = "Ser buen compañero te ayuda a:";
        preguntas_9[5] = "¿En cual de los siguientes ámbitos debemos ser compañeristas?";

        Respuestas_A_9[0] = string.Empty;
        Respuestas_A_9[1] = "Ser atento y amable con tu circulo social.";
        Respuestas_A_9[2] = "Todos te quieren mas.";
        Respuestas_A_9[3] = "Son más felices.";
        Respuestas_A_9[4] = "Trabajar en equipo.";
        Respuestas_A_9[5] = "En el trabajo y el hogar.";

        Respuestas_B_9[0] = string.Empty;
        Respuestas_B_9[1] = "Ser envidioso y egoísta.";
        Respuestas_B_9[2] = "Disfrutas de ayudar a los demás.";
        Respuestas_B_9[3] = "Son rechazados";
        Respuestas_B_9[4] = "Tener buen ambiente laboral.";
        Respuestas_B_9[5] = "En la escuela y en tu barrio.";

        Respuestas_C_9[0] = string.Empty;
        Respuestas_C_9[1] = "Ser grosero y prepotente.";
        Respuestas_C_9[2] = "Todas las anteriores.";
        Respuestas_C_9[3] = "Son infelices.";
        Respuestas_C_9[4] = "Todas las anteriores.";
        Respuestas_C_9[5] = "Todas las anteriores.";

        Resp_Todas_9[0] = string.Empty;
        Resp_Todas_9[1] = "A";
        Resp_Todas_9[2] = "C";
        Resp_Todas_9[3] = "A";
        Resp_Todas_9[4] = "C";
        Resp_Todas_9[5] = "C";
        //------------ Respuestas Semana 10 ---------------
        preguntas_10[0] = string.Empty;
        preguntas_10[1] = string.Empty;
        preguntas_10[2] = string.Empty;
        preguntas_10[3] = string.Empty;
        preguntas_10[4] = string.Empty;
        preguntas_10[5] = string.Empty;

        Respuestas_A_10[0] = string.Empty;
        Respuestas_A_10[1] = string.Empty;
        Respuestas_A_10[2] = string.Empty;
        Respuestas_A_10[3] = string.Empty;
        Respuestas_A_10[4] = string.Empty;
        Respuestas_A_10[5] = string.Empty;

        Respuestas_B_10[0] = string.Empty;
        Respuestas_B_10[1] = string.Empty;
        Respuestas_B_10[2] = string.Empty;
        Respuestas_B_10[3] = string.Empty;
        Respuestas_B_10[4] = string.Empty;
        Respuestas_B_10[5] = string.Empty;

        Respuestas_C_10[0] = string.Empty;
        Respuestas_C_10[1] = string.Empty;
        Respuestas_C_10[2] = string.Empty;
        Respuestas_C_10[3] = string.Empty;
        Respuestas_C_10[4] = string.Empty;
        Respuestas_C_10[5] = string.Empty;

        Resp_Todas_10[0] = string.Empty;
        Resp_Todas_10[1] = string.Empty;
        Resp_Todas_10[2] = string.Empty;
        Resp_Todas_10[3] = string.Empty;
        Resp_Todas_10[4] = string.Empty;
        Resp_Todas_10[5] = string.Empty;
        //------------ Respuestas Semana 11 ---------------

        preguntas_11[0] = string.Empty;
        preguntas_11[1] = "¿Las relaciones interpersonales son vínculos o lazos entre las personas integrantes de una comunidad?";
        preguntas_11[2] = "Las relaciones interpersonales son indispensables para:";
        preguntas_11[3] = "¿Crees que las relaciones interpersonales son importantes para la convivencia?";
        preguntas_11[4] = "Manejar buenas relaciones interpersonales te ayuda a:";
        preguntas_11[5] = "las relaciones interpersonales te permiten intercambiar:";

        Respuestas_A_11[0] = string.Empty;
        Respuestas_A_11[1] = "Si";
        Respuestas_A_11[2] = "Ser mas disciplinado.";
        Respuestas_A_11[3] = "Si";
        Respuestas_A_11[4] = "Tener una buena convivencia con tu entorno.";
        Respuestas_A_11[5] = "Perspectivas, necesidades y afectos.";

        Respuestas_B_11[0] = string.Empty;
        Respuestas_B_11[1] = "No";
        Respuestas_B_11[2] = "Para cuidar el medio ambiente.";
        Respuestas_B_11[3] = "No";
        Respuestas_B_11[4] = "Ahorrar dinero y tiempo.";
        Respuestas_B_11[5] = "Valores, ideas, conocimiento, principios.";

        Respuestas_C_11[0] = string.Empty;
        Respuestas_C_11[1] = string.Empty;
        Respuestas_C_11[2] = "Desarrollo integral del ser humano.";
        Respuestas_C_11[3] = string.Empty;
        Respuestas_C_11[4] = "Generar activos y pasivos.";
        Respuestas_C_11[5] = "Todas las anteriores.";

        Resp_Todas_11[0] = string.Empty;
        Resp_Todas_11[1] = "A";
        Resp_Todas_11[2] = "C";
        Resp_Todas_11[3] = "A";
        Resp_Todas_11[4] = "A";
        Resp_Todas_11[5] = "C";
        //------------ Respuestas Semana 12---------------

        preguntas_12[0] = string.Empty;
        preguntas_12[1] = string.Empty;
        preguntas_12[2] = string.Empty;
        preguntas_12[3] = string.Empty;
        preguntas_12[4] = string.Empty;
        preguntas_12[5] = string.Empty;

        Respuestas_A_12[0] = string.Empty;
        Respuestas_A_12[1] = string.Empty;
        Respuestas_A_12[2] = string.Empty;
        Respuestas_A_12[3] = string.Empty;
        Respuestas_A_12[4] = string.Empty;
        Respuestas_A_12[5] = string.Empty;

        Respuestas_B_12[0] = string.Empty;
        Respuestas_B_12[1] = string.Empty;
        Respuestas_B_12[2] = string.Empty;
        Respuestas_B_12[3] = string.Empty;
        Respuestas_B_12[4] = string.Empty;
        Respuestas_B_12[5] = string.Empty;

        Respuestas_C_12[0] = string.Empty;
        Respuestas_C_12[1] = string.Empty;
        Respuestas_C_12[2] = string.Empty;
        Respuestas_C_12[3] = string.Empty;
        Respuestas_C_12[4] = string.Empty;
        Respuestas_C_12[5] = string.Empty;

        Resp_Todas_12[0] = string.Empty;
        Resp_Todas_12[1] = string.Empty;
        Resp_Todas_12[2] = string.Empty;
        Resp_Todas_12[3] = string.Empty;
        Resp_Todas_12[4] = string.Empty;
        Resp_Todas_12[5] = string.Empty;



    }


    /// <summary>
    /// Runs each frame in this order. It leaves for the profile scene once a finished level's sound
    /// has ended and keeps the reading panel up while Respondiendo is true. It then advances or
    /// reviews through pregunta_correcta, refreshes the labels for a slot not yet answered right,
    /// and ticks the feedback timer.
    /// </summary>
    void Update()
    {

        // Paso_Nivel is set right after the level-up clip starts playing, so the scene load waits
        // until that clip has finished.
        if(!Sonido.isPlaying && Paso_Nivel)
        {
            SceneManager.LoadScene("Mi_Perfil");
        }
       if (Respondiendo)
        {
            // Shows only the current week's reading panel and hides the question panel. This runs
            // every frame while Respondiendo is true, so Boton_continuar must clear the flag for
            // the questions to stay visible.
            switch (Num_semana)
            {

                case 1:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(true);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    break;
                case 2:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(true);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    break;
                case 3:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(true);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    break;
                case 4:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(true);
                    text_5.SetActive(false);
                    break;
                case 5:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(true);
                    break;
                // From week 6 on, only the previous week's panel is switched off, which covers
                // moving up one week at a time.
                case 6:
                    GO_Preguntas.SetActive(false);
                    text_5.SetActive(false);
                    text_6.SetActive(true);
                    break;
                case 7:
                    GO_Preguntas.SetActive(false);
                    text_6.SetActive(false);
                    text_7.SetActive(true);
                    break;
                case 8:
                    GO_Preguntas.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(true);
                    break;
                case 9:
                    GO_Preguntas.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(true);
                    break;
                case 10:
                    GO_Preguntas.SetActive(false);
                    text_9.SetActive(false);
                    text_10.SetActive(true);
                    break;
                case 11:
                    GO_Preguntas.SetActive(false);
                    text_10.SetActive(false);
                    text_11.SetActive(true);
                    break;
                case 12:
                    GO_Preguntas.SetActive(false);
                    text_11.SetActive(false);
                    text_12.SetActive(true);
                    break;
                default:
                    break;
            }

        }

      


        // Runs before the label refresh, so that a finished round is reviewed, and a correct slot
        // in a repeat round is stepped past, before slot Num_Pregunta is read below.
        pregunta_correcta();

        // Labels are rewritten only for a slot not yet answered right. After a correct answer the
        // labels stay as they were during the three seconds of feedback. After a wrong answer they
        // are rewritten each frame with the same text.
        if (Resp_Jujador[Num_Pregunta] == false)
        {

            // preguntas is read here before Cargar_texto rebinds the arrays. So on the frame the
            // week changes, the question label still comes from the previous binding and catches
            // up one frame later, while the option labels, read after the first call, already use
            // the new week.
            Pregunta_actual = preguntas[Num_Pregunta];

            Cargar_texto(Texto_pregunta, Pregunta_actual);

            Cargar_texto(Boton_A, Respuestas_A[Num_Pregunta]);

            Cargar_texto(Boton_B, Respuestas_B[Num_Pregunta]);

            Cargar_texto(Boton_C, Respuestas_C[Num_Pregunta]);

        }

        // Free-running timer that wraps to 0 every MaxTime seconds. Comprobar_Respuesta resets it
        // to 0 on each answer, so the first wrap after an answer comes a full three seconds later.
        Current_time += Time.deltaTime;
        if (Current_time >= MaxTime)
        {
            Current_time = 0;
            numero_seg += 1;
            // The move to the next question happens only while an answer is pending, so intervals
            // that pass with no answer do nothing more than reset the timer.
            if(Cont_t == true)
            {
                paso_tiempo();
            }
        }
    }

    //------------------------------------------ Grupo de funciones necesarias para el juego -------------------------------------------------




    public void Cargar_texto(Text Cambiar, string Palabras)
    {

        // Binds the public question, option and key arrays to the current week before writing the
        // label. As a result, the key that Comprobar_Respuesta compares against is the one bound
        // by the latest call. When Num_semana is 0 or above 12, the previous binding stays.
        switch (Num_semana)
        {

            case 1:
                preguntas = preguntas_1;
                Respuestas_A = Respuestas_A_1;
                Respuestas_C = Respuestas_C_1;
                Respuestas_B = Respuestas_B_1;
                Resp_Todas = Resp_Todas_1;
                break;
            case 2:
                preguntas = preguntas_2;
                Respuestas_A = Respuestas_A_2;
                Respuestas_C = Respuestas_C_2;
                Respuestas_B = Respuestas_B_2;
                Resp_Todas = Resp_Todas_2;
                break;
            case 3:
                preguntas = preguntas_3;
                Respuestas_A = Respuestas_A_3;
                Respuestas_C = Respuestas_C_3;
                Respuestas_B = Respuestas_B_3;
                Resp_Todas = Resp_Todas_3;
                break;
            case 4:
                preguntas = preguntas_4;
                Respuestas_A = Respuestas_A_4;
                Respuestas_C = Respuestas_C_4;
                Respuestas_B = Respuestas_B_4;
                Resp_Todas = Resp_Todas_4;
                break;
            case 5:
                preguntas = preguntas_5;
                Respuestas_A = Respuestas_A_5;
                Respuestas_C = Respuestas_C_5;
                Respuestas_B = Respuestas_B_5;
                Resp_Todas = Resp_Todas_5;
                break;
            case 6:
                preguntas = preguntas_6;
                Respuestas_A = Respuestas_A_6;
                Respuestas_C = Respuestas_C_6;
                Respuestas_B = Respuestas_B_6;
                Resp_Todas = Resp_Todas_6;
                break;
            case 7:
                preguntas = preguntas_7;
                Respuestas_A = Respuestas_A_7;
                Respuestas_C = Respuestas_C_7;
                Respuestas_B = Respuestas_B_7;
                Resp_Todas = Resp_Todas_7;
                break;
            case 8:
                preguntas = preguntas_8;
                Respuestas_A = Respuestas_A_8;
                Respuestas_C = Respuestas_C_8;
                Respuestas_B = Respuestas_B_8;
                Resp_Todas = Resp_Todas_8;
                break;
            case 9:
                preguntas = preguntas_9;
                Respuestas_A = Respuestas_A_9;
                Respuestas_C = Respuestas_C_9;
                Respuestas_B = Respuestas_B_9;
                Resp_Todas = Resp_Todas_9;
                break;
            case 10:
                preguntas = preguntas_10;
                Respuestas_A = Respuestas_A_10;
                Respuestas_C = Respuestas_C_10;
                Respuestas_B = Respuestas_B_10;
                Resp_Todas = Resp_Todas_10;
                break;
            case 11:
                preguntas = preguntas_11;
                Respuestas_A = Respuestas_A_11;
                Respuestas_C = Respuestas_C_11;
                Respuestas_B = Respuestas_B_11;
                Resp_Todas = Resp_Todas_11;
                break;
            case 12:
                preguntas = preguntas_12;
                Respuestas_A = Respuestas_A_12;
                Respuestas_C = Respuestas_C_12;
                Respuestas_B = Respuestas_B_12;
                Resp_Todas = Resp_Todas_12;
                break;
            default:
                break;
        }
        Cambiar.text = Palabras;

        // Picks the light for the current slot. Comprobar_Respuesta recolors whatever
        // Current_image holds, so this must run for a slot before that slot is answered, and
        // Update's label refresh makes sure it does. A slot of 0 or above 5 falls back to luz_1.
        switch (Num_Pregunta)
        {
            case 1:
                Current_image = luz_1;
                break;
            case 2:
                Current_image = luz_2;
                break;
            case 3:
                Current_image = luz_3;
                break;
            case 4:
                Current_image = luz_4;
                break;
            case 5:
                Current_image = luz_5;
                break;
            default:
                Current_image = luz_1;
                break;
        }
    }

    /// <summary>
    /// Hooked to option button A. The B and C handlers below differ only in the letter and in the
    /// button passed, which is the one marked as the player's pick.
    /// </summary>
    public void Seleccion_A()
    {
        seleccion = "A";
        Debug.Log("Boton " + seleccion);
        Comprobar_Respuesta(Entrada_A);
    }

    public void Seleccion_B()
    {
        seleccion = "B";
        Debug.Log("Boton " + seleccion);
        Comprobar_Respuesta(Entrada_B);
    }

    public void Seleccion_C()
    {
        seleccion = "C";
        Debug.Log("Boton " + seleccion);
        Comprobar_Respuesta(Entrada_C);
    }


    /// <summary>
    /// Grades the selection for slot Num_Pregunta against the bound key, gives color and sound
    /// feedback, and starts the three-second pause. It does not move to the next question;
    /// paso_tiempo does that from Update's timer.
    /// </summary>
    public void Comprobar_Respuesta(Button Boton_Actual)
    {

        // Restarting the timer and setting Cont_t makes Update call paso_tiempo exactly one
        // interval after this answer.
        Current_time = 0;
        Cont_t = true;

        // Disabling all three buttons stops a second press from grading the slot again during the
        // pause.
        Entrada_A.interactable = false;
        Entrada_B.interactable = false;
        Entrada_C.interactable = false;

        if (Resp_Todas[Num_Pregunta] == seleccion)
        {
            Boton_Actual.GetComponent<Image>().color = Color.green;
            Debug.Log("Respuesta Correcta");

            // The result is kept per slot, so pregunta_correcta can skip this slot in repeat
            // rounds and Revisar_Preguntas can count it.
            Resp_Jujador[Num_Pregunta] = true;

            // Lights keep their color through repeat rounds and go back to translucent white only
            // when a week is passed.
            Current_image.color = new Color(0, 1, 0, 0.7f);
            Sonido.clip = Sound_OK;
            Sonido.Play();

        }
        else
        {
            Sonido.clip = Sound_Wrong;
            Sonido.Play();
            // Overwrites any earlier result for the slot, so it is asked again in the next round.
            Resp_Jujador[Num_Pregunta] = false;
            Current_image.color = new Color(1, 0, 0, 0.7f);
            Boton_Actual.GetComponent<Image>().color = Color.red;

            // Marks the right option green next to the red pick. At most one of these three checks
            // can match, and a key other than A, B or C leaves no option marked.
            if (Resp_Todas[Num_Pregunta] == "A")
            {
                Entrada_A.GetComponent<Image>().color = Color.green;
            }
            if (Resp_Todas[Num_Pregunta] == "B")
            {
                Entrada_B.GetComponent<Image>().color = Color.green;
            }
            if (Resp_Todas[Num_Pregunta] == "C")
            {
                Entrada_C.GetComponent<Image>().color = Color.green;
            }
        }

    }
    /// <summary>
    /// Called from Update when the feedback pause ends. It moves to the next slot, restores the
    /// buttons and then checks whether the round is finished.
    /// </summary>
    public void paso_tiempo()
    {

        // After slot 5 this makes Num_Pregunta 6, which reaches num_revisar, so the call below
        // reviews the round.
        Num_Pregunta += 1;

        Entrada_A.interactable = true;
        Entrada_B.interactable = true;
        Entrada_C.interactable = true;

        // Sets each button's Image color back to white, removing the green and red feedback marks.
        Entrada_A.GetComponent<Image>().color = Color.white;
        Entrada_B.GetComponent<Image>().color = Color.white;
        Entrada_C.GetComponent<Image>().color = Color.white;
        // Cleared before pregunta_correcta is called, so that its skip of slots already answered
        // right is allowed to run.
        Cont_t = false;

      // Reviews the round if it just ended, or steps past a slot already answered right. Update's
      // next frame repeats this check.
      pregunta_correcta();



    }

    /// <summary>
    /// Closes a round by counting the correct slots. With three or more, it moves to the next week,
    /// or finishes the level after the level's second week. With fewer, only N_rond changes and the
    /// results stay, so the caller restarts at the first missed slot. For example, with slots 1 and
    /// 2 right, the count is 2 and the round repeats with slots 3 to 5.
    /// </summary>
    public void Revisar_Preguntas()
    {
        respuestas_OK = 0;
        N_rond += 1;
        // Sets the review threshold to the array length, which is 6 at the declared size, matching
        // the slot after the last question.
        num_revisar = Resp_Jujador.Length;

        // Starts at 1 so that the unused slot 0 is left out of the count.
        for (int i = 1; i < Resp_Jujador.Length; i++)
        {
            if (Resp_Jujador[i] == true)
            {
                respuestas_OK++;
            }
        }
        // The pass mark is three of five. Results carry over between rounds, so the count includes
        // slots answered right in earlier rounds.
        if (respuestas_OK >= 3) {
            // Moving to the next week changes the set that Cargar_texto binds and the reading
            // panel that Update shows.
            Num_semana++;
            nivel -= 1;
            Num_Pregunta = 1;
            N_rond = 1;

            //----- Cambiar colores de las luces
            luz_1.color = new Color(1, 1, 1, 0.7f);
            luz_2.color = new Color(1, 1, 1, 0.7f);
            luz_3.color = new Color(1, 1, 1, 0.7f);
            luz_4.color = new Color(1, 1, 1, 0.7f);
            luz_5.color = new Color(1, 1, 1, 0.7f);
            //-----

            for (int j = 1; j < Resp_Jujador.Length; j++)
            {
                // Clearing every slot starts the next week with nothing answered, which also makes
                // the loop in pregunta_correcta land on slot 1.
                Resp_Jujador[j] = false;

            }

            // nivel starts at 2, so this branch runs on the second week passed in this scene.
            if(nivel == 0)
            {
                Sonido.clip = Sound_NivelUp;
                Sonido.Play();

                Paso_Nivel = true;
                // Writes the next level under child "0" of the node named by the PlayerPrefs
                // "ID_Firebase" value, without waiting for the write's result. The listener from
                // Leer_Nivel watches that node, so this change can fire it again and recompute
                // Num_semana before the scene changes.
                FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).Child("0").Child("Urbanidad").SetValueAsync(Nivel_Estudio + 1);
                Felicitaciones.gameObject.SetActive(true);
                // Stored in PlayerPrefs for other scenes; nothing in this class reads "Interfaz".
                PlayerPrefs.SetString("Interfaz", "Facultad");
            }
            else
            {
                // Sends Update back to the new week's reading panel before its questions appear.
                Respondiendo = true;
            }

        }



    }

    /// <summary>
    /// Called from Update every frame and from paso_tiempo. When Num_Pregunta passes the last slot,
    /// it reviews the round and moves to the first slot not yet answered right.
    /// </summary>
    public void pregunta_correcta()
    {
        if (Num_Pregunta >= num_revisar)
        {
            Revisar_Preguntas();
            // After a pass every slot is false, so this loop lands on slot 1. After a failed round
            // it lands on the first missed slot.
            for (int i = 1; i < Resp_Jujador.Length; i++)
            {
                if (Resp_Jujador[i] == false)
                {
                    Num_Pregunta = i;
                    break;
                }
            }
        }

        // From the second round on, skip questions already answered right, but not while an answer
        // is being shown (Cont_t); only one step is taken per call, and the next frame's call
        // continues the skip.
        if (N_rond > 1 && Cont_t == false && Resp_Jujador[Num_Pregunta])
        {
            Num_Pregunta += 1;
        }
   
    }

    /// <summary>
    /// Bound to the button on the reading panel. It ends Respondiendo so Update stops forcing the
    /// reading panel, then shows the question panel and hides the week's reading text.
    /// </summary>
    public void Boton_continuar()
    {
        //--- Cerrar texto de apoyo ----
        Respondiendo = false;

        // Only the current week's reading panel is hidden here. For a Num_semana outside 1 to 12,
        // no case matches and the question panel stays hidden.
        switch (Num_semana)
        {

            case 1:
                GO_Preguntas.SetActive(true);
                text_1.SetActive(false);
                break;
            case 2:
                GO_Preguntas.SetActive(true);
                text_2.SetActive(false);
                break;
            case 3:
                GO_Preguntas.SetActive(true);
                text_3.SetActive(false);
                break;
            case 4:
                GO_Preguntas.SetActive(true);
                text_4.SetActive(false);
                break;
            case 5:
                GO_Preguntas.SetActive(true);
                text_5.SetActive(false);
                break;
            case 6:
                GO_Preguntas.SetActive(true);
                text_6.SetActive(false);
                break;
            case 7:
                GO_Preguntas.SetActive(true);
                text_7.SetActive(false);
                break;
            case 8:
                GO_Preguntas.SetActive(true);
                text_8.SetActive(false);
                break;
            case 9:
                GO_Preguntas.SetActive(true);
                text_9.SetActive(false);
                break;
            case 10:
                GO_Preguntas.SetActive(true);
                text_10.SetActive(false);
                break;
            case 11:
                GO_Preguntas.SetActive(true);
                text_11.SetActive(false);
                break;
            case 12:
                GO_Preguntas.SetActive(true);
                text_12.SetActive(false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Kept in a field so that OnDestroy can remove the same delegate instance that Leer_Nivel
    /// subscribed.
    /// </summary>
    System.EventHandler<ValueChangedEventArgs> Oyente_Nivel;

    void OnDestroy()
    {
        // Removes the handler stored in Oyente_Nivel from the reference for the same PlayerPrefs
        // key, so later database changes no longer reach this component.
        FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).ValueChanged -= Oyente_Nivel;
    }

    public void Leer_Nivel()
    {
        // The handler is attached here and removed at OnDestroy. Num_semana stays 0 until the first
        // snapshot arrives, and until then no week's reading is shown and no question set is
        // bound.
        FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).ValueChanged += Oyente_Nivel = (object sender, ValueChangedEventArgs e) =>
        {


            // Goes through every child of the user's node and reads its "Urbanidad" value; with
            // several children, the last one read wins. A missing or non-integer value makes the
            // handler throw before Nivel_Estudio is updated.
            foreach (DataSnapshot datos in e.Snapshot.Children)
            {
                Nivel_Estudio = int.Parse(datos.Child("Urbanidad").Value.ToString());
                // Each level covers two weeks and starts at an odd week: level 0 maps to week 1,
                // level 1 to week 3 and level 5 to week 11.
                Num_semana = Nivel_Estudio * 2 + 1;
            }

        };
    }

    //Evento que habilita el menu y los botones que se asignaran.
    public void Menu_Boton(string Eleccion)
    {
        // Eleccion is the string passed by each UI button's event, and an unknown string does
        // nothing.
        switch (Eleccion)
        {
            case "Menu_Pausa":
                Debug.Log("Hola");
                Menu.SetActive(true);
                break;
            case "Continuar":
                Menu.SetActive(false);
                break;
            case "Perfil":
                SceneManager.LoadScene("Mi_Perfil");
                break;
            case "Salir":
                // Salir swaps the partial menu for the confirmation panel, and "No" swaps them
                // back.
                Menu_Parcial.SetActive(false);
                Menu_Parcial2.SetActive(true);
                break;

            // Confirms Salir: signs out of Firebase Auth and returns to the Inicio scene.
            case "Si":
                FirebaseAuth.DefaultInstance.SignOut();
                SceneManager.LoadScene("Inicio");
                break;

            case "No":
                Menu_Parcial2.SetActive(false);
                Menu_Parcial.SetActive(true);
                break;
            // Muting sets the shared AudioSource's volume to 0, but clips still play. So the wait
            // for the level-end clip in Update still lasts the clip's full length.
            case "No_sound":
                Sound_Off.gameObject.SetActive(true);
                Sound_On.gameObject.SetActive(false);
                Sonido.volume = 0;
                break;
            case "Si_Sound":
                Sound_On.gameObject.SetActive(true);
                Sound_Off.gameObject.SetActive(false);
                Sonido.volume = 1;
                break;


            default:
                break;
        }
    }



}
