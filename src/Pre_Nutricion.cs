/*
 * Runs a three-option multiple-choice quiz in a Unity scene, drawn from twelve question sets of
 * five questions each. Start fills the sets and subscribes to a Firebase Realtime Database node
 * whose Nutricion child picks the starting set. Update then keeps that set's intro panel showing
 * until Boton_continuar reveals the question panel, loads the current question every frame, and
 * advances three seconds after an answer. The three button handlers grade through
 * Comprobar_Respuesta, and pregunta_correcta with Revisar_Preguntas closes each round, retrying
 * missed questions until at least three of five are right. Passing two sets writes the next level
 * to the database and returns to the Mi_Perfil scene once a sound ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Firebase.Auth;
using Firebase.Database;

/// <summary>
/// State shared by all methods: Num_semana picks the live set, Num_Pregunta the question within it
/// (1..5), Resp_Jujador the per-question results, Cont_t whether an answer's three-second display
/// is running, and Respondiendo whether the intro panel is being forced on.
/// </summary>
public class Pre_Nutricion : MonoBehaviour
{
    /// <summary>
    /// Count of correct answers found by the latest Revisar_Preguntas pass; three or more moves on
    /// to the next set.
    /// </summary>
    public int respuestas_OK;
    /// <summary>
    /// Clips swapped into Sonido: Sound_OK on a right answer, Sound_Wrong on a wrong one,
    /// Sound_NivelUp when the second set is passed.
    /// </summary>
    public AudioClip Sound_OK; 
    public AudioClip Sound_Wrong;
    public AudioClip Sound_NivelUp;
    /// <summary>
    /// Replaced in Start by this GameObject's AudioSource, so any Inspector value is overwritten;
    /// Update polls its isPlaying to time the scene change after leveling up.
    /// </summary>
    public AudioSource Sonido;

    /// <summary>
    /// Intro panels, one per question set; Update keeps the one matching Num_semana active while
    /// Respondiendo is true, and Boton_continuar hides it.
    /// </summary>
    public GameObject text_1; 
    public GameObject text_2; 
    public GameObject text_3; 
    public GameObject text_4; 
    public GameObject text_5;
    public GameObject text_6;
    public GameObject text_7;
    public GameObject text_8;
    public GameObject text_9;
    public GameObject text_10;
    public GameObject text_11;
    public GameObject text_12;

    /// <summary>
    /// GO_Preguntas holds the question UI; Menu is the pause menu, and Menu_Parcial and
    /// Menu_Parcial2 are the two panels that Menu_Boton swaps for the sign-out confirmation.
    /// </summary>
    public GameObject GO_Preguntas;
    public GameObject Menu;
    public GameObject Menu_Parcial;
    public GameObject Menu_Parcial2;

    /// <summary>
    /// Selects which of the twelve sets is live, 1..12. The database listener sets it to
    /// Nivel_Estudio * 2 + 1 and Revisar_Preguntas raises it by one for each passed set.
    /// </summary>
    public int Num_semana;  
    /// <summary>
    /// Level parsed from the database child Nutricion; on leveling up, Nivel_Estudio + 1 is written
    /// back.
    /// </summary>
    public int Nivel_Estudio;

    /// <summary>
    /// Set when the second set is passed; Update then loads Mi_Perfil as soon as the level-up clip
    /// is no longer playing.
    /// </summary>
    private bool Paso_Nivel;

    private string Pregunta_actual;
    /// <summary>
    /// Letter of the last pressed button, compared by Comprobar_Respuesta against Resp_Todas for
    /// the current question.
    /// </summary>
    public string seleccion;
    public ColorBlock color_boton;
    public Text Texto_pregunta, Boton_A, Boton_B, Boton_C;
    /// <summary>
    /// luz_1 to luz_5 are the five per-question indicators; Cargar_texto stores one in
    /// Current_image and Comprobar_Respuesta tints it. Felicitaciones is shown on leveling up.
    /// </summary>
    public Image luz_1, luz_2, luz_3, luz_4, luz_5, Current_image, Felicitaciones;

    public Button Entrada_A, Entrada_B, Entrada_C, Sound_On, Sound_Off;

    /// <summary>
    /// Seconds since the last tick; Comprobar_Respuesta resets it so an answer stays on screen for
    /// a full MaxTime.
    /// </summary>
    private float Current_time;

    /// <summary>
    /// N_rond counts passes through the current set; above 1, pregunta_correcta skips questions
    /// already right. Num_Pregunta is 1-based, matching arrays whose slot 0 is a placeholder.
    /// </summary>
    public int N_rond = 1;
    public int Num_Pregunta = 1;
    /// <summary>
    /// Question index at which a round ends; Revisar_Preguntas sets it to Resp_Jujador.Length (6),
    /// so the round closes after question 5.
    /// </summary>
    private int num_revisar = 6;

    /// <summary>
    /// Live question set. Cargar_texto points these at one numbered group by reference assignment,
    /// so they alias those private arrays rather than copying them.
    /// </summary>
    public string[] preguntas = new string[6];
    public string[] Respuestas_A = new string[6];
    public string[] Respuestas_B = new string[6];
    public string[] Respuestas_C = new string[6];
    /// <summary>
    /// Correct letter for each question, "A", "B" or "C", matched against seleccion.
    /// </summary>
    public string[] Resp_Todas = new string[6];

    /// <summary>
    /// True where the current set's question was answered correctly; a wrong answer writes false,
    /// and passing a set clears indices 1..5.
    /// </summary>
    public bool[] Resp_Jujador = new bool[6];
    /// <summary>
    /// While true, Update forces the intro panel for Num_semana on and the question panel off every
    /// frame; Boton_continuar clears it and Revisar_Preguntas sets it again when a new set starts.
    /// </summary>
    bool Respondiendo = true;

    /// <summary>
    /// Twelve parallel groups of five arrays, one group per set; in each group, entry i of every
    /// array belongs to question i.
    /// </summary>
    private string[] preguntas_1 = new string[6];
    private string[] Respuestas_A_1 = new string[6];
    private string[] Respuestas_B_1 = new string[6];
    private string[] Respuestas_C_1 = new string[6];
    private string[] Resp_Todas_1 = new string[6];

    private string[] preguntas_2 = new string[6];
    private string[] Respuestas_A_2 = new string[6];
    private string[] Respuestas_B_2 = new string[6];
    private string[] Respuestas_C_2 = new string[6];
    private string[] Resp_Todas_2 = new string[6];

    private string[] preguntas_3 = new string[6];
    private string[] Respuestas_A_3 = new string[6];
    private string[] Respuestas_B_3 = new string[6];
    private string[] Respuestas_C_3 = new string[6];
    private string[] Resp_Todas_3 = new string[6];

    private string[] preguntas_4 = new string[6];
    private string[] Respuestas_A_4 = new string[6];
    private string[] Respuestas_B_4 = new string[6];
    private string[] Respuestas_C_4 = new string[6];
    private string[] Resp_Todas_4 = new string[6];

    private string[] preguntas_5 = new string[6];
    private string[] Respuestas_A_5 = new string[6];
    private string[] Respuestas_B_5 = new string[6];
    private string[] Respuestas_C_5 = new string[6];
    private string[] Resp_Todas_5 = new string[6];

    private string[] preguntas_6 = new string[6];
    private string[] Respuestas_A_6 = new string[6];
    private string[] Respuestas_B_6 = new string[6];
    private string[] Respuestas_C_6 = new string[6];
    private string[] Resp_Todas_6 = new string[6];

    private string[] preguntas_7 = new string[6];
    private string[] Respuestas_A_7 = new string[6];
    private string[] Respuestas_B_7 = new string[6];
    private string[] Respuestas_C_7 = new string[6];
    private string[] Resp_Todas_7 = new string[6];

    private string[] preguntas_8 = new string[6];
    private string[] Respuestas_A_8 = new string[6];
    private string[] Respuestas_B_8 = new string[6];
    private string[] Respuestas_C_8 = new string[6];
    private string[] Resp_Todas_8 = new string[6];

    private string[] preguntas_9 = new string[6];
    private string[] Respuestas_A_9 = new string[6];
    private string[] Respuestas_B_9 = new string[6];
    private string[] Respuestas_C_9 = new string[6];
    private string[] Resp_Todas_9 = new string[6];

    private string[] preguntas_10 = new string[6];
    private string[] Respuestas_A_10 = new string[6];
    private string[] Respuestas_B_10 = new string[6];
    private string[] Respuestas_C_10 = new string[6];
    private string[] Resp_Todas_10 = new string[6];

    private string[] preguntas_11 = new string[6];
    private string[] Respuestas_A_11 = new string[6];
    private string[] Respuestas_B_11 = new string[6];
    private string[] Respuestas_C_11 = new string[6];
    private string[] Resp_Todas_11 = new string[6];

    private string[] preguntas_12 = new string[6];
    private string[] Respuestas_A_12 = new string[6];
    private string[] Respuestas_B_12 = new string[6];
    private string[] Respuestas_C_12 = new string[6];
    private string[] Resp_Todas_12 = new string[6];

    /// <summary>
    /// Sets still to pass before leveling up: starting at 2, the second passed set brings it to 0
    /// and triggers the database write.
    /// </summary>
    private int nivel = 2;

    /// <summary>
    /// Counts three-second ticks; only incremented in Update.
    /// </summary>
    int numero_seg = 1;
    /// <summary>
    /// Delay in seconds between answering and moving to the next question.
    /// </summary>
    float MaxTime = 3f;
    /// <summary>
    /// True from an answer until paso_tiempo runs; while true, the tick advances the question and
    /// pregunta_correcta does not skip.
    /// </summary>
    bool Cont_t = false;
    /// <summary>
    /// The database listener is registered before the sets are filled; its callback runs when the
    /// database delivers data, and until then Num_semana keeps whatever value it already had.
    /// </summary>
    void Start()
    {
        Sonido = GetComponent<AudioSource>();
        Leer_Nivel();

        // Slot 0 of each array is never shown, because Num_Pregunta starts at 1 and every loop
        // that resets it starts at 1.
        preguntas_1[0] = "vacio";
        preguntas_1[1] = "Para tener una  vida mas saludable es necesario:";
        preguntas_1[2] = "Una buena nutrición te ayuda a:";
        preguntas_1[3] = "Agua, vitaminas, minerales, carbohidratos, proteínas y grasas son:";
        preguntas_1[4] = "¿Cual de estos alimentos consideras adecuados para disfrutar en el desayuno?";
        preguntas_1[5] = "cuantos son los tipos de nutrientes que necesita tu cuerpo:";
        Respuestas_A_1[0] = "vacio";
        Respuestas_A_1[1] = "Una buena alimentación.";
        Respuestas_A_1[2] = "Prevenir enfermedades.";
        Respuestas_A_1[3] = "Comestibles.";
        Respuestas_A_1[4] = "Yogur, sándwich, quesitos, jamón, jugo de naranja y dos frutas.";
        Respuestas_A_1[5] = "4";
        Respuestas_B_1[0] = "vacio";
        Respuestas_B_1[1] = "Acostarse y levantarse siempre a la misma hora.";
        Respuestas_B_1[2] = "A llevar un estilo de vida sano.";
        Respuestas_B_1[3] = "Nutrientes.";
        Respuestas_B_1[4] = "Gaseosa y hamburguesa.";
        Respuestas_B_1[5] = "8";
        Respuestas_C_1[0] = "vacio";
        Respuestas_C_1[1] = "Sonreír 10 veces al día.";
        Respuestas_C_1[2] = "Todas las anteriores.";
        Respuestas_C_1[3] = "Alimentos.";
        Respuestas_C_1[4] = "Helado y chocolate.";
        Respuestas_C_1[5] = "6";
        // Answer key for set 1; for example question 2 expects C, so pressing C there marks
        // Resp_Jujador[2] true.
        Resp_Todas_1[0] = "0";
        Resp_Todas_1[1] = "A";
        Resp_Todas_1[2] = "C";
        Resp_Todas_1[3] = "B";
        Resp_Todas_1[4] = "A";
        Resp_Todas_1[5] = "C";

        preguntas_2[0] = "vacio";
        preguntas_2[1] = "¿Que beneficios ofrecen las frutas y verduras?";
        preguntas_2[2] = "El pepino y la espinaca son:";
        preguntas_2[3] = "¿Cual de estos crees que sean los componentes ideales para una comida sana?";
        preguntas_2[4] = "¿Por que son importantes los colores en las frutas y verduras?";
        preguntas_2[5] = "Señala los alimentos que contienen vitamina C, ácidos y antioxidantes.";
        Respuestas_A_2[0] = "vacio";
        Respuestas_A_2[1] = "Ayudan a subir las defensas, mantenernos hidratados y regular la función de nuestro intestino.";
        Respuestas_A_2[2] = "Legumbres.";
        Respuestas_A_2[3] = "Harinas, grasas, cervezas.";
        Respuestas_A_2[4] = "Para diferenciar unos de otros.";
        Respuestas_A_2[5] = "Fresa, sandia, frambuesa.";
        Respuestas_B_2[0] = "vacio";
        Respuestas_B_2[1] = "Ayudan a subir de peso y elevar los niveles de colesterol.";
        Respuestas_B_2[2] = "Frutas.";
        Respuestas_B_2[3] = "Enlatados, dulces, gaseosas.";
        Respuestas_B_2[4] = "Cada color aporta diferentes nutrientes y vitaminas.";
        Respuestas_B_2[5] = "Mora. arándanos, cerezas.";
        Respuestas_C_2[0] = "vacio";
        Respuestas_C_2[1] = "Ayuda a bajar las defensas.";
        Respuestas_C_2[2] = "Verduras.";
        Respuestas_C_2[3] = "Verduras, cereales, proteína.";
        Respuestas_C_2[4] = "Para definir su precio.";
        Respuestas_C_2[5] = "Naranja, limón, piña.";
        Resp_Todas_2[0] = "0";
        Resp_Todas_2[1] = "A";
        Resp_Todas_2[2] = "C";
        Resp_Todas_2[3] = "C";
        Resp_Todas_2[4] = "B";
        Resp_Todas_2[5] = "C";

        preguntas_3[0] = "vacio";
        preguntas_3[1] = "Se considera comida chatarra a los alimentos que:";
        preguntas_3[2] = "Cual de estas son características de la comida chatarra:";
        preguntas_3[3] = "Causas principales de comer comida chatarra.";
        preguntas_3[4] = "¿De los siguientes alimentos cuales se consideran comida chatarra?";
        preguntas_3[5] = "Señala cual de los siguientes alimentos es el mas adecuado para consumir en el desayuno.";
        Respuestas_A_3[0] = "vacio";
        Respuestas_A_3[1] = "Que se pueden reciclar.";
        Respuestas_A_3[2] = "Grasas, azucares y sal.";
        Respuestas_A_3[3] = "Te ayuda al desarrollo muscular.";
        Respuestas_A_3[4] = "Cereales, frutas, lácteos.";
        Respuestas_A_3[5] = "Manzana.";
        Respuestas_B_3[0] = "vacio";
        Respuestas_B_3[1] = "Que contienen valor nutricional.";
        Respuestas_B_3[2] = "Calcio, hierro y zinc.";
        Respuestas_B_3[3] = "Te ayuda a mejorar tu estado físico.";
        Respuestas_B_3[4] = "Hamburguesas, pizzas, hot dogs.";
        Respuestas_B_3[5] = "Gaseosa.";
        Respuestas_C_3[0] = "vacio";
        Respuestas_C_3[1] = "Que son altos en grasas, azucares y sal.";
        Respuestas_C_3[2] = "Vitaminas A, C y D.";
        Respuestas_C_3[3] = "Te genera Obesidad, sobrepeso y colesterol.";
        Respuestas_C_3[4] = "Pan integral, maní, soya.";
        Respuestas_C_3[5] = "Hamburguesa.";
        Resp_Todas_3[0] = "0";
        Resp_Todas_3[1] = "C";
        Resp_Todas_3[2] = "A";
        Resp_Todas_3[3] = "C";
        Resp_Todas_3[4] = "B";
        Resp_Todas_3[5] = "A";

        preguntas_4[0] = "vacio";
        preguntas_4[1] = "¿Que significa la sigla IMC?";
        preguntas_4[2] = "Eĺ peso adecuado de una persona se debe a:";
        preguntas_4[3] = "Cual es la importancia de tener un Índice de masa corporal adecuada.";
        preguntas_4[4] = "El indice de masa corporal corresponde a:";
        preguntas_4[5] = "Un índice de masa corporal adecuado disminuye la posibilidad de sufrir enfermedades como:";
        Respuestas_A_4[0] = "vacio";
        Respuestas_A_4[1] = "Índice de masa corporal.";
        Respuestas_A_4[2] = "Mal estado fisico.";
        Respuestas_A_4[3] = "Evitar ser mas propenso a diferentes enfermedades.";
        Respuestas_A_4[4] = "El peso total de tu cuerpo.";
        Respuestas_A_4[5] = "Migraña, artritis, anorexia.";
        Respuestas_B_4[0] = "vacio";
        Respuestas_B_4[1] = "Instituto medico corporal.";
        Respuestas_B_4[2] = "Malos hábitos alimenticios.";
        Respuestas_B_4[3] = "Tener una vida mas saludable.";
        Respuestas_B_4[4] = "Es la cantidad de vitaminas que necesita tu cuerpo.";
        Respuestas_B_4[5] = "Diabetes, Presion alta, infartos.";
        Respuestas_C_4[0] = "vacio";
        Respuestas_C_4[1] = "Índice de masa capilar.";
        Respuestas_C_4[2] = "Alimentacion balanceado.";
        Respuestas_C_4[3] = "Todas las anteriores.";
        Respuestas_C_4[4] = "Se calcula con base en el peso y la estatura de la persona.";
        Respuestas_C_4[5] = "Bronquitis, dengue, gripa.";
        Resp_Todas_4[0] = "0";
        Resp_Todas_4[1] = "A";
        Resp_Todas_4[2] = "C";
        Resp_Todas_4[3] = "C";
        Resp_Todas_4[4] = "C";
        Resp_Todas_4[5] = "B";

        preguntas_5[0] = "vacio";
        preguntas_5[1] = "Consumir de manera excesiva Bebidas Azucaradas te trae consecuencias como:";
        preguntas_5[2] = "¿Cual de las siguientes bebidas son  azucaradas?";
        preguntas_5[3] = "¿Que importancia tienen las bebidas azucaradas?";
        preguntas_5[4] = "Señala cual de estas  son características de las bebidas azucaradas:";
        preguntas_5[5] = "¿Cual de estas bebidas crees que sea la ideal para acompañar una comida?";
        Respuestas_A_5[0] = "vacio";
        Respuestas_A_5[1] = "Mejora tu estado físico, y prevenir enfermedades.";
        Respuestas_A_5[2] = "Agua, zumos naturales, té verde y té rojo.";
        Respuestas_A_5[3] = "Ayudan al buen funcionamiento del organismo.";
        Respuestas_A_5[4] = "Elevado aporte de calorías, alto contenido en azucares.";
        Respuestas_A_5[5] = "Gaseosa.";
        Respuestas_B_5[0] = "vacio";
        Respuestas_B_5[1] = "Es irrelevante para tu saluda no te acarrea consecuencias.";
        Respuestas_B_5[2] = "Leche, café, vino.";
        Respuestas_B_5[3] = "No son necesarias ya que no aportan nutrientes.";
        Respuestas_B_5[4] = "Contienen Sodio, Potasio y Calcio.";
        Respuestas_B_5[5] = "Energizante.";
        Respuestas_C_5[0] = "vacio";
        Respuestas_C_5[1] = "Aumento de peso, obesidad, diabetes y enfermedades cardiovasculares.";
        Respuestas_C_5[2] = "Gaseosas, Energizantes, Refrescos.";
        Respuestas_C_5[3] = "Fortalecen nuestro metabolismo.";
        Respuestas_C_5[4] = "Antioxidantes, Proteínas y Vitaminas.";
        Respuestas_C_5[5] = "Jugo natural.";
        Resp_Todas_5[0] = "0";
        Resp_Todas_5[1] = "C";
        Resp_Todas_5[2] = "C";
        Resp_Todas_5[3] = "B";
        Resp_Todas_5[4] = "A";
        Resp_Todas_5[5] = "C";

        preguntas_6[0] = "Vacio";
        preguntas_6[1] = "La sal se utiliza para:";
        preguntas_6[2] = "¿Que importancia tiene la sal en la alimentación?";
        preguntas_6[3] = "¿Cual de estas funciones cumple la sal?";
        preguntas_6[4] = "Estas son consecuencias del consumo excesivo de sal:";
        preguntas_6[5] = "¿Crees que la sal es importante para la alimentación?";
        Respuestas_A_6[0] = "Vacio";
        Respuestas_A_6[1] = "Conservar y preparar alimentos.";
        Respuestas_A_6[2] = "Aporta sodio al organismo";
        Respuestas_A_6[3] = "Agilizar el proceso de descomposición.";
        Respuestas_A_6[4] = "Potencia el sistema inmunológico";
        Respuestas_A_6[5] = "En altas cantidades.";
        Respuestas_B_6[0] = "Vacio";
        Respuestas_B_6[1] = "Endulzar alimentos.";
        Respuestas_B_6[2] = "Te ayuda controlar tu peso.";
        Respuestas_B_6[3] = "Dar sabor a los alimentos.";
        Respuestas_B_6[4] = "Contrarresta gripes y alergias.";
        Respuestas_B_6[5] = "En cantidades moderadas.";
        Respuestas_C_6[0] = "Vacio";
        Respuestas_C_6[1] = "Conservar la temperatura en los alimentos.";
        Respuestas_C_6[2] = "Te permite controlar tu ritmo cardiaco.";
        Respuestas_C_6[3] = "Quitar sabor a los alimentos.";
        Respuestas_C_6[4] = "Retención de líquidos , hipertensión arterial.";
        Respuestas_C_6[5] = "No tiene ninguna importancia.";
        Resp_Todas_6[0] = "0";
        Resp_Todas_6[1] = "A";
        Resp_Todas_6[2] = "A";
        Resp_Todas_6[3] = "B";
        Resp_Todas_6[4] = "C";
        Resp_Todas_6[5] = "B";

        preguntas_7[0] = "Vacio";
        preguntas_7[1] = "Los alimentos integrales  hacen un gran aporte de:";
        preguntas_7[2] = "¿Consumir alimentos integrables es saludable?";
        preguntas_7[3] = "¿Los alimentos integrales pueden ayudar a perder peso?";
        preguntas_7[4] = "Una rutina constante de ejercicio y consumir menos calorías te ayuda a:";
        preguntas_7[5] = "¿Consumir alimentos integrales en grandes cantidades te ayuda a bajar de peso?";
        Respuestas_A_7[0] = "Vacio";
        Respuestas_A_7[1] = "Grasas, azucares, sal.";
        Respuestas_A_7[2] = "Si";
        Respuestas_A_7[3] = "Si, pero en cantidades adecuadas y acompañado de una rutina de ejercicios.";
        Respuestas_A_7[4] = "Subir de peso.";
        Respuestas_A_7[5] = "Si";
        Respuestas_B_7[0] = "Vacio";
        Respuestas_B_7[1] = "Proteínas, hidratos de carbono y grasas.";
        Respuestas_B_7[2] = "No";
        Respuestas_B_7[3] = "No, en ningún caso ayuda  a la perdida de peso.";
        Respuestas_B_7[4] = "Perder peso.";
        Respuestas_B_7[5] = "No";
        Respuestas_C_7[0] = "Vacio";
        Respuestas_C_7[1] = "Fibra, vitaminas y minerales.";
        Respuestas_C_7[2] = "";
        Respuestas_C_7[3] = "Ayuda solamente si consumes grandes cantidades.";
        Respuestas_C_7[4] = "Ninguna de las anteriores.";
        Respuestas_C_7[5] = "";
        Resp_Todas_7[0] = "0";
        Resp_Todas_7[1] = "C";
        Resp_Todas_7[2] = "A";
        Resp_Todas_7[3] = "A";
        Resp_Todas_7[4] = "B";
        Resp_Todas_7[5] = "B";

        preguntas_8[0] = "Vacio";
        preguntas_8[1] = "¿Qué es la lactancia materna?";
        preguntas_8[2] = "¿Por que es  muy importante la lactancia?";
        preguntas_8[3] = "La lactancia también es importante por:";
        preguntas_8[4] = "La leche materna es el alimento natural producido por:";
        preguntas_8[5] = "¿La lactancia es un proceso que favorece tanto a la madre como a el bebé?\n";
        Respuestas_A_8[0] = "Vacio";
        Respuestas_A_8[1] = "Es la alimentación con leche del seno materno.";
        Respuestas_A_8[2] = "No es importante.";
        Respuestas_A_8[3] = "Favorece el crecimiento, maduración y salud del bebé.";
        Respuestas_A_8[4] = "El padre.";
        Respuestas_A_8[5] = "Si";
        Respuestas_B_8[0] = "Vacio";
        Respuestas_B_8[1] = "Es la primera vez que el bebe se alimenta después de nacer.";
        Respuestas_B_8[2] = "Define el temperamento y carácter del niño.";
        Respuestas_B_8[3] = "Le ayuda a dormir mas tiempo.";
        Respuestas_B_8[4] = "La abuela.";
        Respuestas_B_8[5] = "No";
        Respuestas_C_8[0] = "Vacio";
        Respuestas_C_8[1] = "Es la alimentación que recibe el bebe durante la gestación.";
        Respuestas_C_8[2] = "Contiene los nutrientes que el niño necesita durante los  primeros meses de vida.";
        Respuestas_C_8[3] = "Ayuda a ahorrar dinero en leche y suplementos.";
        Respuestas_C_8[4] = "La madre.";
        Respuestas_C_8[5] = "";
        Resp_Todas_8[0] = "0";
        Resp_Todas_8[1] = "A";
        Resp_Todas_8[2] = "C";
        Resp_Todas_8[3] = "A";
        Resp_Todas_8[4] = "C";
        Resp_Todas_8[5] = "A";

        preguntas_9[0] = "Vacio";
        preguntas_9[1] = "La conservación en los alimentos es importante para:";
        preguntas_9[2] = "Conservar muy bien tus alimentos evita:";
        preguntas_9[3] = "Refrigeración, congelación y ultra congelación corresponden al método de:";
        preguntas_9[4] = "Cual es el tipo de conservación mas usado en los hogares.";
        preguntas_9[5] = "¿Es fundamental la conservación de los alimentos en nuestra alimentación?";
        Respuestas_A_9[0] = "Vacio";
        Respuestas_A_9[1] = "Adquirir mejor sabor y gusto.";
        Respuestas_A_9[2] = "El deterioro de los alimentos.";
        Respuestas_A_9[3] = "Conservación por frio.";
        Respuestas_A_9[4] = "Conservación por calor.";
        Respuestas_A_9[5] = "Si";
        Respuestas_B_9[0] = "Vacio";
        Respuestas_B_9[1] = "modificar  su color.";
        Respuestas_B_9[2] = "Intoxicaciones a quienes los consumen.";
        Respuestas_B_9[3] = "Conservación por calor.";
        Respuestas_B_9[4] = "Conservación por frio.";
        Respuestas_B_9[5] = "No";
        Respuestas_C_9[0] = "Vacio";
        Respuestas_C_9[1] = "Conservar sus propiedades y nutrientes.";
        Respuestas_C_9[2] = "Todas las anteriores.";
        Respuestas_C_9[3] = "Métodos químicos.";
        Respuestas_C_9[4] = "Métodos químicos.";
        Respuestas_C_9[5] = "";
        Resp_Todas_9[0] = "0";
        Resp_Todas_9[1] = "C";
        Resp_Todas_9[2] = "C";
        Resp_Todas_9[3] = "A";
        Resp_Todas_9[4] = "B";
        Resp_Todas_9[5] = "A";

        preguntas_10[0] = "Vacio";
        preguntas_10[1] = "¿Cuantas comidas son las indicadas para una buena alimentación?";
        preguntas_10[2] = "El desayuno es la comida principal del día por que:";
        preguntas_10[3] = "¿Cuales son las comidas principales?";
        preguntas_10[4] = "Para prevenir futuras enfermedades debemos tener una alimentación:";
        preguntas_10[5] = "No alimentarse bien y de forma balanceada te expone a:";
        Respuestas_A_10[0] = "Vacio";
        Respuestas_A_10[1] = "3";
        Respuestas_A_10[2] = "Te quita el sueño durante todo el día.";
        Respuestas_A_10[3] = "Desayuno, almuerzo, cena.";
        Respuestas_A_10[4] = "Que sea Balanceada.";
        Respuestas_A_10[5] = "Volverte lento.";
        Respuestas_B_10[0] = "Vacio";
        Respuestas_B_10[1] = "4";
        Respuestas_B_10[2] = "Con ella comienza el proceso de consumo y ahorro de energía.";
        Respuestas_B_10[3] = "Merienda, comida , onces.";
        Respuestas_B_10[4] = "Con bastantes harinas.";
        Respuestas_B_10[5] = "Tener mas  energía.";
        Respuestas_C_10[0] = "Vacio";
        Respuestas_C_10[1] = "5";
        Respuestas_C_10[2] = "Es la comida mas barata.";
        Respuestas_C_10[3] = "Medias nueves, desayuno, almuerzo.";
        Respuestas_C_10[4] = "Con muchos azucares.";
        Respuestas_C_10[5] = "Sufrir enfermedades.";
        Resp_Todas_10[0] = "0";
        Resp_Todas_10[1] = "C";
        Resp_Todas_10[2] = "B";
        Resp_Todas_10[3] = "A";
        Resp_Todas_10[4] = "A";
        Resp_Todas_10[5] = "C";

        preguntas_11[0] = "";
        preguntas_11[1] = "El origen etimológico de la palabra hidratación procede del término\u00A0griego:";
        preguntas_11[2] = "Es un recurso natural imprescindible y un nutriente esencial para la hidratación.";
        preguntas_11[3] = "Hidratarse con agua mineral natural es un habito:";
        preguntas_11[4] = "¿El agua es un elemento indispensable para la vida?";
        preguntas_11[5] = "En un adulto el 60% del peso corporal es:";
        Respuestas_A_11[0] = "";
        Respuestas_A_11[1] = "HYDROS.";
        Respuestas_A_11[2] = "Oxigeno.";
        Respuestas_A_11[3] = "Saludable.";
        Respuestas_A_11[4] = "Si";
        Respuestas_A_11[5] = "Grasa.";
        Respuestas_B_11[0] = "";
        Respuestas_B_11[1] = "ECO.";
        Respuestas_B_11[2] = "Agua";
        Respuestas_B_11[3] = "Dañino.";
        Respuestas_B_11[4] = "No";
        Respuestas_B_11[5] = "Energia.";
        Respuestas_C_11[0] = "";
        Respuestas_C_11[1] = "WATER.";
        Respuestas_C_11[2] = "Carbono.";
        Respuestas_C_11[3] = "Irrelevante.";
        Respuestas_C_11[4] = "";
        Respuestas_C_11[5] = "Agua.";
        Resp_Todas_11[0] = "";
        Resp_Todas_11[1] = "A";
        Resp_Todas_11[2] = "B";
        Resp_Todas_11[3] = "A";
        Resp_Todas_11[4] = "A";
        Resp_Todas_11[5] = "C";

        preguntas_12[0] = "";
        preguntas_12[1] = "";
        preguntas_12[2] = "";
        preguntas_12[3] = "";
        preguntas_12[4] = "";
        preguntas_12[5] = "";
        Respuestas_A_12[0] = "";
        Respuestas_A_12[1] = "";
        Respuestas_A_12[2] = "";
        Respuestas_A_12[3] = "";
        Respuestas_A_12[4] = "";
        Respuestas_A_12[5] = "";
        Respuestas_B_12[0] = "";
        Respuestas_B_12[1] = "";
        Respuestas_B_12[2] = "";
        Respuestas_B_12[3] = "";
        Respuestas_B_12[4] = "";
        Respuestas_B_12[5] = "";
        Respuestas_C_12[0] = "";
        Respuestas_C_12[1] = "";
        Respuestas_C_12[2] = "";
        Respuestas_C_12[3] = "";
        Respuestas_C_12[4] = "";
        Respuestas_C_12[5] = "";
        Resp_Todas_12[0] = "";
        Resp_Todas_12[1] = "";
        Resp_Todas_12[2] = "";
        Resp_Todas_12[3] = "";
        Resp_Todas_12[4] = "";
        Resp_Todas_12[5] = "";
}


    /// <summary>
    /// Per-frame driver: handles the post-level scene change, keeps the intro panel forced on,
    /// moves Num_Pregunta, reloads the question texts and runs the answer timer.
    /// </summary>
    void Update()
    {
        // After leveling up, waits for the level-up clip to end; muting only sets the volume to 0,
        // so the clip still plays to its end first.
        if(!Sonido.isPlaying && Paso_Nivel)
        {           
            SceneManager.LoadScene("Mi_Perfil");
        }
        // Repeated every frame while Respondiendo, so the intro for the current set stays visible
        // and the questions stay hidden until Boton_continuar.
        if (Respondiendo)
        {
            switch (Num_semana)
            {
                case 1:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(true);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_6.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(false);
                    text_10.SetActive(false);
                    text_11.SetActive(false);
                    text_12.SetActive(false);
                    break;
                case 2:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(true);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_6.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(false);
                    text_10.SetActive(false);
                    text_11.SetActive(false);
                    text_12.SetActive(false);
                    break;
                case 3:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(true);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_6.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(false);
                    text_10.SetActive(false);
                    text_11.SetActive(false);
                    text_12.SetActive(false);
                    break;
                case 4:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(true);
                    text_5.SetActive(false);
                    text_6.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(false);
                    text_10.SetActive(false);
                    text_11.SetActive(false);
                    text_12.SetActive(false);
                    break;
                case 5:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(true);
                    text_6.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(false);
                    text_10.SetActive(false);
                    text_11.SetActive(false);
                    text_12.SetActive(false);
                    break;
                case 6:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_6.SetActive(true);
                    break;
                case 7:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_6.SetActive(false);
                    text_7.SetActive(true);
                    break;
                case 8:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(true);
                    break;
                case 9:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(true);
                    break;
                case 10:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(false);
                    text_10.SetActive(true);
                    break;
                case 11:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(false);
                    text_10.SetActive(false);
                    text_11.SetActive(true);
                    break;
                case 12:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_4.SetActive(false);
                    text_5.SetActive(false);
                    text_7.SetActive(false);
                    text_8.SetActive(false);
                    text_9.SetActive(false);
                    text_10.SetActive(false);
                    text_11.SetActive(false);
                    text_12.SetActive(true);
                    break;
                default:
                    break;
            }
        }
        // Runs before the arrays are indexed, so a round end or a skip of a correct question has
        // already moved Num_Pregunta this frame.
        pregunta_correcta();

        // Texts are reloaded only while the current question is not yet right; once it is, the
        // last texts stay. preguntas is read before Cargar_texto reassigns the live arrays, so the
        // question line uses the set chosen on the previous call.
        if (!Resp_Jujador[Num_Pregunta])
        {
            Pregunta_actual = preguntas[Num_Pregunta];
            Cargar_texto(Texto_pregunta, Pregunta_actual);
            Cargar_texto(Boton_A, Respuestas_A[Num_Pregunta]);
            Cargar_texto(Boton_B, Respuestas_B[Num_Pregunta]);
            Cargar_texto(Boton_C, Respuestas_C[Num_Pregunta]);
        }
        // Ticks every MaxTime seconds. Because Comprobar_Respuesta zeroes Current_time, an answer
        // at t=10.0 leads to paso_tiempo on the first frame at or after t=13.0.
        Current_time += Time.deltaTime;
        if(Current_time >= MaxTime)
        {
            Current_time = 0f;
            numero_seg += 1;
            if (Cont_t)
            {
                paso_tiempo();
            }
        }
    }
    /// <summary>
    /// Sets one Text and, as side effects, repoints the live arrays at the group for Num_semana and
    /// stores the indicator for Num_Pregunta in Current_image. Update calls it four times a frame
    /// with the same results; Comprobar_Respuesta relies on both, grading against Resp_Todas and
    /// tinting Current_image.
    /// </summary>
    public void Cargar_texto(Text Cambiar, string Palabras)
    {
        switch (Num_semana)
        {
            case 1:
                // Reference assignment: writes through preguntas and the other live arrays would
                // change preguntas_1 and its group as well.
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
            // A Num_semana outside 1..12 leaves the live arrays pointing where they were.
            default:
                break;
        }
        Cambiar.text = Palabras;
        // Question 1..5 maps to luz_1..luz_5; any other value falls back to luz_1.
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
    /// Button callbacks: each records its letter and grades with its own button, so that button can
    /// be tinted green or red.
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
    /// Grades seleccion against Resp_Todas[Num_Pregunta]. A right answer tints the button green and
    /// the indicator translucent green; a wrong one tints the button red, the indicator translucent
    /// red, and the button holding the key letter green.
    /// </summary>
    public void Comprobar_Respuesta(Button Boton_Actual)
    {
        // Zeroing the timer and setting Cont_t arm Update to call paso_tiempo one full MaxTime
        // later; disabling the three buttons blocks a second answer until paso_tiempo re-enables
        // them.
        Current_time = 0f;
        Cont_t = true;
        Entrada_A.interactable = false;
        Entrada_B.interactable = false;
        Entrada_C.interactable = false;
        if (Resp_Todas[Num_Pregunta] == seleccion)
        {
            Boton_Actual.GetComponent<Image>().color = Color.green;
            Debug.Log("Respuesta Correcta");
            Resp_Jujador[Num_Pregunta] = true;
            Current_image.color = new Color(0f, 1f, 0f, 0.7f);
            Sonido.clip = Sound_OK;
            Sonido.Play();
        }
        else
        {
            Sonido.clip = Sound_Wrong;
            Sonido.Play();
            // Writing false keeps a retried question marked wrong if it is missed again.
            Resp_Jujador[Num_Pregunta] = false;
            Current_image.color = new Color(1f, 0f, 0f, 0.7f);
            Boton_Actual.GetComponent<Image>().color = Color.red;
            // Only the button whose letter equals the key is highlighted; a key other than A, B or
            // C highlights none.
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
    /// Runs when the answer display ends: bumps Num_Pregunta, restores the three buttons to white
    /// and clickable, stops the countdown, then lets pregunta_correcta close the round or skip a
    /// correct question. Cont_t must be false before that call, or the skip does not happen.
    /// </summary>
    public void paso_tiempo()
    {
        Num_Pregunta += 1;
        Entrada_A.interactable = true;
        Entrada_B.interactable = true;
        Entrada_C.interactable = true;
        Entrada_A.GetComponent<Image>().color = Color.white;
        Entrada_B.GetComponent<Image>().color = Color.white;
        Entrada_C.GetComponent<Image>().color = Color.white;
        Cont_t = false;
        pregunta_correcta();
    }

    /// <summary>
    /// Scores the round over indices 1..5. Example: results for questions 1..5 of true, false,
    /// true, true, false give respuestas_OK 3, so Num_semana goes up by one and nivel down by one;
    /// with only two right the state is kept and just N_rond grows, so the next round revisits the
    /// wrong questions.
    /// </summary>
    public void Revisar_Preguntas()
    {
        respuestas_OK = 0;
        N_rond += 1;
        // Ties the end-of-round index to the array length, here 6.
        num_revisar = Resp_Jujador.Length;
        for (int i = 1; i < Resp_Jujador.Length; i++)
        {
            if (Resp_Jujador[i])
            {
                respuestas_OK += 1;
            }
        }
        // Pass threshold: three of the five questions.
        if(respuestas_OK >= 3)
        {
            // Moves to the next set; with Nivel_Estudio 0 that is set 1 to set 2. Num_Pregunta and
            // N_rond restart so the new set begins with a first round that does not skip.
            Num_semana += 1;
            nivel -= 1;
            Num_Pregunta = 1;
            N_rond = 1;
            // Indicators return to translucent white for the new set.
            luz_1.color = new Color(1f, 1f, 1f, 0.7f);
            luz_2.color = new Color(1f, 1f, 1f, 0.7f);
            luz_3.color = new Color(1f, 1f, 1f, 0.7f);
            luz_4.color = new Color(1f, 1f, 1f, 0.7f);
            luz_5.color = new Color(1f, 1f, 1f, 0.7f);
            // Clearing the results makes every question of the new set unanswered, so
            // pregunta_correcta's search then lands on question 1.
            for (int i = 1; i < Resp_Jujador.Length; i++)
            {
                Resp_Jujador[i] = false;
            }
            // nivel reaches 0 on the second set passed since the scene loaded. The level-up sound
            // plus Paso_Nivel make Update load Mi_Perfil once the clip ends, and the PlayerPrefs
            // key Interfaz is set to Facultad.
            if(nivel == 0)
            {
                Sonido.clip = Sound_NivelUp;
                Sonido.Play();
                Paso_Nivel = true;
                // Writes the raised level to ID/0/Nutricion without awaiting the task. This
                // changes data under the node Leer_Nivel listens to, so its handler can run again
                // and recompute Num_semana from the new value.
                FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).Child("0").Child("Nutricion").SetValueAsync(Nivel_Estudio + 1);
                Felicitaciones.gameObject.SetActive(true);
                PlayerPrefs.SetString("Interfaz", "Facultad");
            }
            else
            {
                // Lets Update show the intro panel for the new set before its questions.
                Respondiendo = true;
            }
               
        }

    }

    /// <summary>
    /// Advances Num_Pregunta. At the end of a round, it reviews the answers and jumps to the first
    /// unanswered or wrong question. In rounds after the first, while no answer is being shown
    /// (Cont_t false), it steps past one question that is already correct. Update calls it every
    /// frame, so a run of correct questions is skipped one per frame.
    /// </summary>
    public void pregunta_correcta()
    {
        // Round end: review, then jump to the lowest index still false. After a pass every result
        // was cleared, giving 1; after a fail at least three entries are false, so the search
        // always finds one.
        if(Num_Pregunta >= num_revisar)
        {
            Revisar_Preguntas();
            for (int i = 1; i < Resp_Jujador.Length; i++)
            {
                if (Resp_Jujador[i] == false)
                {
                    Num_Pregunta = i;
                    break;
                }
            }
        }
        // Only in retry rounds and only between answers; moves at most one step per call, so
        // consecutive correct questions are passed over on successive frames.
        if (N_rond > 1 && !Cont_t)
        {
            if (Resp_Jujador[Num_Pregunta])
            {
                Num_Pregunta += 1;
            }
        }
    }
    /// <summary>
    /// Continue action of the intro panel: clears Respondiendo so Update stops forcing the intro,
    /// then shows the question panel and hides the current set's intro. A Num_semana outside 1..12
    /// only clears Respondiendo.
    /// </summary>
    public void Boton_continuar()
    {
        Respondiendo = false;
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
    /// Holds the handler Leer_Nivel adds, so OnDestroy can remove that same delegate instance.
    /// </summary>
    System.EventHandler<ValueChangedEventArgs> Oyente_Nivel;

    /// <summary>
    /// Removing the handler when this component is destroyed, for example on a scene load, stops
    /// the database callback from running for it afterwards.
    /// </summary>
    void OnDestroy()
    {
        FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).ValueChanged -= Oyente_Nivel;
    }

    /// <summary>
    /// Registers a ValueChanged handler on the node named by the PlayerPrefs key ID_Firebase. For
    /// each child of the snapshot it parses that child's Nutricion value, so with several children
    /// the last one decides. Example: Nutricion 1 gives Num_semana 3; passing sets 3 and 4 then
    /// writes 2. int.Parse throws if the value is not integer text.
    /// </summary>
    public void Leer_Nivel()
    {
        FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).ValueChanged += Oyente_Nivel = (sender, e) =>
        {
            foreach (var Hijo in e.Snapshot.Children)
            {
                Nivel_Estudio = int.Parse(Hijo.Child("Nutricion").Value.ToString());
                Num_semana = Nivel_Estudio * 2 + 1;
            }
        };
    }
    /// <summary>
    /// Dispatches pause-menu buttons by the string passed from the UI event; strings with no case
    /// do nothing.
    /// </summary>
    public void Menu_Boton(string Eleccion)
    {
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
            // Salir and No swap the two confirmation panels; Si signs out of Firebase Auth and
            // loads the Inicio scene.
            case "Salir":
                Menu_Parcial.SetActive(false);
                Menu_Parcial2.SetActive(true);
                break;
            case "Si":
                FirebaseAuth.DefaultInstance.SignOut();
                SceneManager.LoadScene("Inicio");
                break;
            case "No":
                Menu_Parcial2.SetActive(false);
                Menu_Parcial.SetActive(true);
                break;
            // Sound toggles swap which of the two buttons is visible and set Sonido's volume to 0
            // or 1; a clip already playing keeps playing, only silenced.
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
        }
    }
}
