/*
 * Runs a timed quiz in which the player answers five three-option questions per set, working
 * through sets held in parallel string arrays. Start subscribes to a Firebase Realtime Database
 * node, keyed by the id stored in PlayerPrefs, to read the study level that picks the starting
 * set, and then fills twelve sets. Each frame, Update shows the set's intro panel until
 * Boton_continuar hides it, loads the current question through Cargar_texto, and moves on three
 * seconds after a button press handled by Comprobar_Respuesta and paso_tiempo. pregunta_correcta
 * and Revisar_Preguntas score a round after question five and repeat missed questions when fewer
 * than three are right. After two sets are passed, they write the next level to the database and
 * return to the profile scene.
 */
using Firebase.Database;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Auth;

/// <summary>
/// Start takes an AudioSource with GetComponent, so the GameObject holding this component needs an
/// AudioSource for the sound calls and the Update check to work.
/// </summary>
public class Pre_Inteligencia : MonoBehaviour
{
    /// <summary>
    /// These arrays hold the active set. Cargar_texto points them at one of the numbered sets
    /// below. Slot 0 of each array is never read by the quiz, because Num_Pregunta starts at 1 and
    /// the scoring loops start at 1, so questions live in slots 1 to 5.
    /// </summary>
    public string[] preguntas = new string[6];
    public string[] Respuestas_A = new string[6];
    public string[] Respuestas_B = new string[6];
    public string[] Respuestas_C = new string[6];
    /// <summary>
    /// Holds the answer key for the active set as the letters "A", "B" or "C". Comprobar_Respuesta
    /// compares it with seleccion by string equality.
    /// </summary>
    public string[] Resp_Todas = new string[6];
    /// <summary>
    /// Slot i becomes true once question i is answered correctly, and a wrong answer sets it back
    /// to false. It keeps its values between rounds of the same set, which lets pregunta_correcta
    /// skip questions already solved. Revisar_Preguntas clears slots 1 and up only when a set is
    /// passed.
    /// </summary>
    public bool[] Resp_Jujador = new bool[6];

    /// <summary>
    /// Set N is copied into the public arrays by Cargar_texto when Num_semana equals N. Each set
    /// has a question array, three option arrays and a key array, all of length 6.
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
    /// Round counter within the current set. A value above 1 means a repeat round, in which
    /// pregunta_correcta skips correctly answered questions. It returns to 1 when a set is passed.
    /// </summary>
    public int N_rond = 1;
    /// <summary>
    /// 1-based index of the question on screen. It also picks which luz image Cargar_texto makes
    /// Current_image.
    /// </summary>
    public int Num_Pregunta = 1;
    /// <summary>
    /// Scoring threshold. Once Num_Pregunta reaches this value, pregunta_correcta runs
    /// Revisar_Preguntas. Starting at 6, scoring happens right after question 5. Revisar_Preguntas
    /// then sets it to Resp_Jujador.Length.
    /// </summary>
    private int num_revisar = 6;
    public int respuestas_OK = 0;

    public AudioClip Sound_OK;
    public AudioClip Sound_Wrong;
    private AudioSource Sonido;
    private bool Respondiendo = true;
    public AudioClip Sound_NivelUp;

    /// <summary>
    /// Number of sets still to pass before the level-up. It starts at 2 and drops by one on each
    /// passed set. Reaching 0 triggers the database write and the scene change.
    /// </summary>
    private int nivel = 2;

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

    public GameObject GO_Preguntas;

    public GameObject Menu;
    public GameObject Menu_Parcial;
    public GameObject Menu_Parcial2;

    /// <summary>
    /// Selects the question set, 1 to 12, and the intro panel. The Firebase handler sets it to 2 *
    /// Nivel_Estudio + 1, and each passed set adds 1. Until the first database event arrives it
    /// stays 0. That value matches no switch case, so no intro panel is forced and Cargar_texto
    /// leaves the arrays as they were.
    /// </summary>
    public int Num_semana=0;
    public int Nivel_Estudio;
    /// <summary>
    /// Set when the level is completed. Update then loads the profile scene as soon as the level-up
    /// sound stops playing.
    /// </summary>
    private bool Paso_Nivel = false;

    private string Pregunta_actual;
    public string seleccion;

    public ColorBlock color_boton;

    public Text Texto_pregunta;
    public Text Boton_A;
    public Text Boton_B;
    public Text Boton_C;

    public Image luz_1;
    public Image luz_2;
    public Image luz_3;
    public Image luz_4;
    public Image luz_5;
    public Image Current_image;
    public Image Felicitaciones;

    public Button Entrada_A;
    public Button Entrada_B;
    public Button Entrada_C;
    public Button Sound_On;
    public Button Sound_Off;

    /// <summary>
    /// Answer feedback timer. Current_time accumulates frame time and resets every MaxTime seconds.
    /// Cont_t is true between an answer and the move to the next question, and MaxTime is the
    /// feedback delay in seconds.
    /// </summary>
    private float Current_time;
    private bool Cont_t = false;
    private int numero_seg = 1;
    private float MaxTime = 3;

    /// <summary>
    /// Subscribes to the database before filling the sets. The handler only writes Nivel_Estudio
    /// and Num_semana, and it may run on a later frame, so the sets are ready by the time the
    /// question panel is used.
    /// </summary>
    void Start()
    {
        Sonido = GetComponent<AudioSource>();
        Leer_Nivel();
        //NIVEL 1
        preguntas_1[0] = "vacio";
        preguntas_1[1] = "Imagina que vas en tu auto conduciendo por la vía, y otro auto se te cruza de forma muy imprudente en frente de ti y debido a esto tienen un pequeño choque, ¿como reaccionarias ante esta situación ?";
        preguntas_1[2] = "Vas a un restaurante a cenar y te sale un cabello dentro de la comida, ¿cual seria tu reacción?";
        preguntas_1[3] = "Asistes a la entrega de informes del colegio de tu hijo, y te enteras que esta presentando malos resultados en varias de sus materias, que medidas tomarías ante esta situación.";
        preguntas_1[4] = "Después de mucho esfuerzo pudiste iniciar tu propio negocio, pero ya han pasado dos meses y todavía no obtienes los resultados que esperabas. ¿Por cual de estas opciones te inclinarías?";
        preguntas_1[5] = "Cuéntanos cual seria tu reacción al enterarte que un amigo tuyo esta haciendo malos comentarios sobre ti.";

        Respuestas_A_1[0] = "vacio";
        Respuestas_A_1[1] = "Te bajas del auto y le reprochas con insultos al conductor imprudente.";
        Respuestas_A_1[2] = "Avisar al mesero, para que cambie la comida, esperando una disculpa.";
        Respuestas_A_1[3] = "Aplicarías el castigo fisico.";
        Respuestas_A_1[4] = "Cerrar e iniciar otro negocio con una actividad diferente a ver si esta vez si funciona.";
        Respuestas_A_1[5] = "Responderias de la misma manera, hablando negativamente de esta persona.";

        Respuestas_B_1[0] = "vacio";
        Respuestas_B_1[1] = "Aceleras tu auto para golpear por detras el otro vehículo.";
        Respuestas_B_1[2] = "Gritarle al mesero lo sucedido para que los demas clientes se enteren.";
        Respuestas_B_1[3] = "No volver a darle su lonchera ni dinero para ella.";
        Respuestas_B_1[4] = "Cierras el negocio y empiezas a buscar un empleo.";
        Respuestas_B_1[5] = "Buscar a esta persona para insultarle y reclamarle por su actuar.";

        Respuestas_C_1[0] = "vacio";
        Respuestas_C_1[1] = "Detienes el auto, observas lo sucedido y esperas a la policia de transito para que de solucion al caso.";
        Respuestas_C_1[2] = "Pedir que llamen al administrador del lugar, para solicitar el despido de la persona responsable.";
        Respuestas_C_1[3] = "Analizar los factores que pueden estar generando ese bajo rendimiento, y en conjunto con el docente a cargo tomar medidas de corrección.";
        Respuestas_C_1[4] = "Diseñar y crear estrategias de marketing y ventas que te ayuden a mejorar los resultados obtenidos hasta hoy.";
        Respuestas_C_1[5] = "Reflexionar sobre que podria estar generando que esta persona hable mal de ti, e intentar conversar con ella para arreglar cualquier diferencia.";

        Resp_Todas_1[0] = "0";
        Resp_Todas_1[1] = "C";
        Resp_Todas_1[2] = "A";
        Resp_Todas_1[3] = "C";
        Resp_Todas_1[4] = "C";
        Resp_Todas_1[5] = "C";

        //NIVEL 2
        preguntas_2[0] = "vacio";
        preguntas_2[1] = "Señala cual de estas expresiones son señales de baja autoestima.";
        preguntas_2[2] = "Cuanto más positiva sea nuestra autoestima:";
        preguntas_2[3] = "La siguiente es una característica de buena autoestima:";
        preguntas_2[4] = "Para mejorar tu autoestima debes:";
        preguntas_2[5] = "¿Crees que necesitas de una buena autoestima para alcanzar el exito?";

        Respuestas_A_2[0] = "vacio";
        Respuestas_A_2[1] = "Temo decir lo que siento, por que soy poco atractivo.";
        Respuestas_A_2[2] = "Mas preparados estamos para afrontar las adversidades.";
        Respuestas_A_2[3] = "A veces pienso que soy un inútil.";
        Respuestas_A_2[4] = "Buscar constantemente la aprobación de los demás.";
        Respuestas_A_2[5] = "Si.";

        Respuestas_B_2[0] = "vacio";
        Respuestas_B_2[1] = "Soy feliz como soy, la vida es bella.";
        Respuestas_B_2[2] = "Mas oportunidades encontraremos de entablar relaciones positivas.";
        Respuestas_B_2[3] = "Soy un fracasado, todo lo hago mal.";
        Respuestas_B_2[4] = "Evitar los retos, por miedo a perder.";
        Respuestas_B_2[5] = "No.";

        Respuestas_C_2[0] = "vacio";
        Respuestas_C_2[1] = "Sere alguien exitoso, busco mejorar cada dia.";
        Respuestas_C_2[2] = "Todas las anteriores.";
        Respuestas_C_2[3] = "Tengo muchas cualidades y me gusta aprender de los errores.";
        Respuestas_C_2[4] = "Aprender a quererte a ti mismo, fijarte metas, y tomar tus propias decisiones.";
        // This question has only two real options, so the C button shows an empty label. Pressing
        // it compares "C" with the key "A" and counts as wrong.
        Respuestas_C_2[5] = "";

        Resp_Todas_2[0] = "0";
        Resp_Todas_2[1] = "A";
        Resp_Todas_2[2] = "C";
        Resp_Todas_2[3] = "C";
        Resp_Todas_2[4] = "C";
        Resp_Todas_2[5] = "A";

        //NIVEL 3
        preguntas_3[0] = "vacio";
        preguntas_3[1] = "¿Por que es importante tener una actitud positiva?";
        preguntas_3[2] = "¿Como logras una buena actitud?";
        preguntas_3[3] = "Son consecuencias de una mala actitud:";
        preguntas_3[4] = "Rodearte de personas positivas, Perdonar a los demás y a ti mismo. responder al cambio, Mirar el lado positivo de todo, son características de una persona:";
        preguntas_3[5] = "Para tener una buena actitud:";

        Respuestas_A_3[0] = "vacio";
        Respuestas_A_3[1] = "Mejora tu desempeño en cualquier ámbito.";
        Respuestas_A_3[2] = "Rodearse de gente positiva.";
        Respuestas_A_3[3] = "Es una herramienta para solucionar problemas.";
        Respuestas_A_3[4] = "Positiva.";
        Respuestas_A_3[5] = "Enfócate en el presente, concéntrate en la solución, sonríe.";

        Respuestas_B_3[0] = "vacio";
        Respuestas_B_3[1] = "Me permite afrontar mejor las adversidades.";
        Respuestas_B_3[2] = "Trabajar horas extras.";
        Respuestas_B_3[3] = "Te ayuda a lograr el éxito.";
        Respuestas_B_3[4] = "Negativa.";
        Respuestas_B_3[5] = "Valora las cosas pequeñas, disfruta cada segundo de vida\u00A0, alimenta tu autoestima.";

        Respuestas_C_3[0] = "vacio";
        Respuestas_C_3[1] = "Todas las anteriores";
        Respuestas_C_3[2] = "Delegar funciones";
        Respuestas_C_3[3] = "Limita tu potencial, enfocándote en el problema y no la solución.";
        Respuestas_C_3[4] = "Bipolar";
        Respuestas_C_3[5] = "Todas las anteriores.";

        Resp_Todas_3[0] = "0";
        Resp_Todas_3[1] = "C";
        Resp_Todas_3[2] = "A";
        Resp_Todas_3[3] = "C";
        Resp_Todas_3[4] = "A";
        Resp_Todas_3[5] = "C";

        //NIVEL 4
        preguntas_4[0] = "vacio";
        preguntas_4[1] = "La envidia la puedes ver reflejada en comportamientos como:";
        preguntas_4[2] = "Se conoce como envidia el sentimiento de:";
        preguntas_4[3] = "¿En cual de estos casos, se presenta el sentimiento de envidia?";
        preguntas_4[4] = "¿Cual de estos sentimientos es sinónimo de envidia?";
        preguntas_4[5] = "Tener sentimientos de envidia te limita:";

        Respuestas_A_4[0] = "vacio";
        Respuestas_A_4[1] = "Alegrarse por los triunfos de los demás.";
        Respuestas_A_4[2] = "Tristeza o enojo por no poseer el bien ajeno.";
        Respuestas_A_4[3] = "¡Si no tuviera influencias no lo habría logrado!.";
        Respuestas_A_4[4] = "Celos, rencor, codicia.";
        Respuestas_A_4[5] = "Tu desarrollo personal.";

        Respuestas_B_4[0] = "vacio";
        Respuestas_B_4[1] = "Felicitar a quien alcanza un logro.";
        Respuestas_B_4[2] = "Satisfacción por los logros de los demás.";
        Respuestas_B_4[3] = "¡No merece estar ahí, yo podría hacerlo mejor!.";
        Respuestas_B_4[4] = "Amor, felicidad, esperanza.";
        Respuestas_B_4[5] = "Enfocarte en tus metas.";

        Respuestas_C_4[0] = "vacio";
        Respuestas_C_4[1] = "Sentir enojo cuando alguien alcanza un logro.";
        Respuestas_C_4[2] = "Tristeza y desilusión.";
        Respuestas_C_4[3] = "Todas las anteriores.";
        Respuestas_C_4[4] = "Pasión, orgullo, admiración.";
        Respuestas_C_4[5] = "Todas las anteriores.";

        Resp_Todas_4[0] = "0";
        Resp_Todas_4[1] = "C";
        Resp_Todas_4[2] = "A";
        Resp_Todas_4[3] = "C";
        Resp_Todas_4[4] = "A";
        Resp_Todas_4[5] = "C";

        //NIVEL 5
        preguntas_5[0] = "vacio";
        preguntas_5[1] = "¿El miedo es una sensación?";
        preguntas_5[2] = "Esa sensación en el estómago que nos paraliza y no nos permite avanzar es característica de:";
        preguntas_5[3] = "El miedo es una sensación que debes:";
        preguntas_5[4] = "¿Cual de estas actitudes te ayudaran a manejar de la mejor manera tus miedos?";
        preguntas_5[5] = "Cuando permites que el miedo a intentarlo o al fracaso te invada, te estas privando de:";

        Respuestas_A_5[0] = "vacio";
        Respuestas_A_5[1] = "Que sienten solo los mas débiles.";
        Respuestas_A_5[2] = "Miedo.";
        Respuestas_A_5[3] = "Intentar Eliminar de tu vida.";
        Respuestas_A_5[4] = "Asumir el fracaso como una oportunidad para aprender.";
        Respuestas_A_5[5] = "Adquirir una experiencia nueva y aprender de ella.";

        Respuestas_B_5[0] = "vacio";
        Respuestas_B_5[1] = "Es natural en todos los seres humanos.";
        Respuestas_B_5[2] = "Felicidad.";
        Respuestas_B_5[3] = "Asumirlo y darte por vencido.";
        Respuestas_B_5[4] = "Ante la sensación de miedo, detenerte en lo que estés emprendiendo.";
        Respuestas_B_5[5] = "Demostrarte que puedes lograr lo que te propones o sueñas.";

        Respuestas_C_5[0] = "vacio";
        Respuestas_C_5[1] = "Se presenta principalmente en los niños.";
        Respuestas_C_5[2] = "Tristeza.";
        Respuestas_C_5[3] = "Aprender a manejarlo, que no te obstaculice.";
        Respuestas_C_5[4] = "Si fracasas una vez, no volver a intentarlo, para evitar fracasar una vez mas.";
        Respuestas_C_5[5] = "Todas las anteriores";

        Resp_Todas_5[0] = "0";
        Resp_Todas_5[1] = "B";
        Resp_Todas_5[2] = "A";
        Resp_Todas_5[3] = "C";
        Resp_Todas_5[4] = "A";
        Resp_Todas_5[5] = "C";

        //NIVEL 6
        preguntas_6[0] = "Vacio";
        preguntas_6[1] = "Un paradigma se define como:";
        preguntas_6[2] = "¿Cual de los siguientes es un paradigma?";
        preguntas_6[3] = "Cual de los siguientes no es un paradigma:";
        preguntas_6[4] = "¿Cual de los siguientes es un paradigma?\n";
        preguntas_6[5] = "¿Como afectan los paradigmas a la sociedad?";

        Respuestas_A_6[0] = "Vacio";
        Respuestas_A_6[1] = "Un modelo mental.";
        Respuestas_A_6[2] = "¡Mas vale pájaro en mano que cien volando!";
        Respuestas_A_6[3] = "¡El dinero no compra la felicidad!";
        Respuestas_A_6[4] = "A caballo regalado no se le miera el diente.";
        Respuestas_A_6[5] = "Influyen directamente en las creencias de las personas.";

        Respuestas_B_6[0] = "Vacio";
        Respuestas_B_6[1] = "Miedo al cambio.";
        Respuestas_B_6[2] = "¡El dinero corrompe a las personas!";
        Respuestas_B_6[3] = "¡El futbol es solo para hombres!";
        Respuestas_B_6[4] = "Donde manda capitán no manda marinero.";
        Respuestas_B_6[5] = "Te producen alegría y seguridad.";

        Respuestas_C_6[0] = "Vacio";
        Respuestas_C_6[1] = "Sentimiento de odio.";
        Respuestas_C_6[2] = "¡Camarón que se duerme , se lo lleva la corriente!";
        Respuestas_C_6[3] = "¡Ladrón que roba a ladrón, tiene cien años de perdón!";
        Respuestas_C_6[4] = "¡La cocina es para las mujeres!";
        Respuestas_C_6[5] = "Te enseñan como actuar correctamente.";

        Resp_Todas_6[0] = "0";
        Resp_Todas_6[1] = "A";
        Resp_Todas_6[2] = "B";
        Resp_Todas_6[3] = "C";
        Resp_Todas_6[4] = "C";
        Resp_Todas_6[5] = "A";

        //NIVEL 7
        preguntas_7[0] = "Vacio";
        preguntas_7[1] = "Una persona perseverante es aquella que:";
        preguntas_7[2] = "La perseverancia es considerada :";
        preguntas_7[3] = "Cuando eres perseverante:";
        preguntas_7[4] = "Ser perseverante es:";
        preguntas_7[5] = "¿La perseverancia es una herramienta fundamental para lograr el éxito?";

        Respuestas_A_7[0] = "Vacio";
        Respuestas_A_7[1] = "Se rinde ante el primer obstáculo.";
        Respuestas_A_7[2] = "Un defecto.";
        Respuestas_A_7[3] = "Ves oportunidades, no obstáculos.";
        Respuestas_A_7[4] = "Seguir adelante a pesar de los obstáculos.";
        Respuestas_A_7[5] = "Si";

        Respuestas_B_7[0] = "Vacio";
        Respuestas_B_7[1] = "No tiene visión.";
        Respuestas_B_7[2] = "Una virtud.";
        Respuestas_B_7[3] = "Te rindes fácilmente.";
        Respuestas_B_7[4] = "Sobreponemos al cansancio y la frustración";
        Respuestas_B_7[5] = "No";

        Respuestas_C_7[0] = "Vacio";
        Respuestas_C_7[1] = "Termina todo lo que empieza.";
        Respuestas_C_7[2] = "Todas las anteriores.";
        Respuestas_C_7[3] = "Es negativo y se queja.";
        Respuestas_C_7[4] = "Todas las anteriores.";
        Respuestas_C_7[5] = "";

        Resp_Todas_7[0] = "0";
        Resp_Todas_7[1] = "C";
        Resp_Todas_7[2] = "B";
        Resp_Todas_7[3] = "A";
        Resp_Todas_7[4] = "C";
        Resp_Todas_7[5] = "A";

        //NIVEL 8
        preguntas_8[0] = "";
        preguntas_8[1] = "¿Crees que adquirir buenos hábitos te puede ayudar a ser mas eficiente?";
        preguntas_8[2] = "Los malos hábitos pueden:";
        preguntas_8[3] = "consideras que levantarse temprano, comer saludable y hacer ejercicio son:";
        preguntas_8[4] = "¿Como se adquiere un buen hábito?";
        preguntas_8[5] = "Crees que las personas exitosas tienen:";

        Respuestas_A_8[0] = "";
        Respuestas_A_8[1] = "Si";
        Respuestas_A_8[2] = "Aumentar tu desempeño.";
        Respuestas_A_8[3] = "Buenos hábitos.";
        Respuestas_A_8[4] = "Practicándolo una vez por mes.";
        Respuestas_A_8[5] = "Malos hábitos.";

        Respuestas_B_8[0] = "";
        Respuestas_B_8[1] = "No";
        Respuestas_B_8[2] = "Disminuir tu desempeño.";
        Respuestas_B_8[3] = "Malos hábitos.";
        Respuestas_B_8[4] = "Practicándolo 2 o 3 veces por año.";
        Respuestas_B_8[5] = "Buenos hábitos.";

        Respuestas_C_8[0] = "";
        Respuestas_C_8[1] = "";
        Respuestas_C_8[2] = "mantener tu desempeño.";
        Respuestas_C_8[3] = "Ninguna de las anteriores.";
        Respuestas_C_8[4] = "Practica constante del mismo.";
        Respuestas_C_8[5] = "No es importante.";

        Resp_Todas_8[0] = "";
        Resp_Todas_8[1] = "A";
        Resp_Todas_8[2] = "B";
        Resp_Todas_8[3] = "A";
        Resp_Todas_8[4] = "C";
        Resp_Todas_8[5] = "B";

        //NIVEL 9
        preguntas_9[0] = "";
        preguntas_9[1] = "Las personas exitosas se caracterizan por:";
        preguntas_9[2] = "¿Establecer metas es importantes para cumplir los objetivos?";
        preguntas_9[3] = "Una meta que se establece a un tiempo menor de seis meses es:";
        preguntas_9[4] = "Una meta que se establece entre seis meses y un (1) año es:";
        preguntas_9[5] = "Una meta que se establece entre 1 y 5 años es:";

        Respuestas_A_9[0] = "";
        Respuestas_A_9[1] = "Trazar metas y cumplirlas.";
        Respuestas_A_9[2] = "Si";
        Respuestas_A_9[3] = "Una meta a corto plazo.";
        Respuestas_A_9[4] = "Una meta a corto plazo.";
        Respuestas_A_9[5] = "Una meta a corto plazo.";


        Respuestas_B_9[0] = "";
        Respuestas_B_9[1] = "Trazar metas y no cumplirlas.";
        Respuestas_B_9[2] = "No";
        Respuestas_B_9[3] = "Una meta a mediano plazo.";
        Respuestas_B_9[4] = "Una meta a mediano plazo.";
        Respuestas_B_9[5] = "Una meta a mediano plazo.";


        Respuestas_C_9[0] = "";
        Respuestas_C_9[1] = "No se trazan metas.";
        Respuestas_C_9[2] = "";
        Respuestas_C_9[3] = "Una meta a largo plazo.";
        Respuestas_C_9[4] = "Una meta a largo plazo.";
        Respuestas_C_9[5] = "Una meta a largo plazo.";

        Resp_Todas_9[0] = "";
        Resp_Todas_9[1] = "A";
        Resp_Todas_9[2] = "A";
        Resp_Todas_9[3] = "A";
        Resp_Todas_9[4] = "B";
        Resp_Todas_9[5] = "C";

        //NIVEL 10
        preguntas_10[0] = "";
        preguntas_10[1] = "El liderazgo es la capacidad de:";
        preguntas_10[2] = "Si quieres ser un buen líder debes aprender a:";
        preguntas_10[3] = "Las personas mas exitosas  son:";
        preguntas_10[4] = "¿Para ser exitoso todos los seres humanos debemos desarrollar y aumentar nuestro liderazgo?";
        preguntas_10[5] = "Un buen líder sabe trabajar en equipo y obtiene:";

        Respuestas_A_10[0] = "";
        Respuestas_A_10[1] = "Comunicar una idea e influir sobre un grupo.";
        Respuestas_A_10[2] = "Dar ejemplo y trabajar en equipo.";
        Respuestas_A_10[3] = "Buenos lideres.";
        Respuestas_A_10[4] = "Si";
        Respuestas_A_10[5] = "Buenos resultados.";
        

        Respuestas_B_10[0] = "";
        Respuestas_B_10[1] = "Hacer el trabajo por si solo.";
        Respuestas_B_10[2] = "Dar ordenes para que los demás hagan el trabajo.";
        Respuestas_B_10[3] = "Buenos jefes.";
        Respuestas_B_10[4] = "No";
        Respuestas_B_10[5] = "Malos resultados.";
        

        Respuestas_C_10[0] = "";
        Respuestas_C_10[1] = "Asignar tareas por medio de ordenes.";
        Respuestas_C_10[2] = "Ser individual y no escuchar opiniones.";
        Respuestas_C_10[3] = "Buenos empleados.";
        Respuestas_C_10[4] = "";
        Respuestas_C_10[5] = "El liderazgo no influye en los resultados.";
        

        Resp_Todas_10[0] = "";
        Resp_Todas_10[1] = "A";
        Resp_Todas_10[2] = "A";
        Resp_Todas_10[3] = "A";
        Resp_Todas_10[4] = "A";
        Resp_Todas_10[5] = "A";

        //NIVEL 11
        preguntas_11[0] = "";
        preguntas_11[1] = "¿Las creencias juegan un papel fundamental en el desarrollo de una comunidad?";
        preguntas_11[2] = "¿Puede una creencia limitar el desarrollo de una comunidad?";
        preguntas_11[3] = "¿Puede una creencia impulsar el desarrollo de una sociedad?";
        preguntas_11[4] = "¿Las creencias limitantes son?";
        preguntas_11[5] = "¿Las creencias potenciadoras son?";

        Respuestas_A_11[0] = "";
        Respuestas_A_11[1] = "Si";
        Respuestas_A_11[2] = "Si";
        Respuestas_A_11[3] = "Si";
        Respuestas_A_11[4] = "Las que te impulsan a ser mejor.";
        Respuestas_A_11[5] = "Las que te impulsan a ser mejor.";

        Respuestas_B_11[0] = "";
        Respuestas_B_11[1] = "No";
        Respuestas_B_11[2] = "No";
        Respuestas_B_11[3] = "No";
        Respuestas_B_11[4] = "Las que frenan  tu crecimiento.";
        Respuestas_B_11[5] = "Las que frenan  tu crecimiento.";

        Respuestas_C_11[0] = "";
        Respuestas_C_11[1] = "";
        Respuestas_C_11[2] = "";
        Respuestas_C_11[3] = "";
        Respuestas_C_11[4] = "Ninguna de las anteriores.";
        Respuestas_C_11[5] = "Ninguna de las anteriores.";

        Resp_Todas_11[0] = "";
        Resp_Todas_11[1] = "A";
        Resp_Todas_11[2] = "A";
        Resp_Todas_11[3] = "A";
        Resp_Todas_11[4] = "B";
        Resp_Todas_11[5] = "A";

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
    /// Per-frame order: leave the scene once a level is finished and the level-up sound has ended,
    /// force the intro panel while Respondiendo is true, let pregunta_correcta score the round or
    /// skip questions, refresh the question text, then advance the feedback timer.
    /// </summary>
    private void Update()
    {
        // isPlaying turns false when the level-up clip ends, so the scene loads only after it has
        // finished playing.
        if (!Sonido.isPlaying && Paso_Nivel == true)
        {
            SceneManager.LoadScene("Mi_Perfil");
        }
        // Stays true from a set change until Boton_continuar clears it. During that time the
        // question panel is hidden again on every frame, so it cannot stay visible while the intro
        // is meant to be shown.
        if (Respondiendo == true)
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
                case 6:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_5.SetActive(false);
                    text_6.SetActive(true);
                    break;
                case 7:
                    GO_Preguntas.SetActive(false);
                    text_1.SetActive(false);
                    text_2.SetActive(false);
                    text_3.SetActive(false);
                    text_5.SetActive(false);
                    text_7.SetActive(true);
                    break;
                // Cases 8 to 12 hide only the question panel and the previous set's intro panel,
                // which is the one shown before the last passed set.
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
        // Runs before the text refresh so that a round scored, or a question skipped, in this
        // frame is already reflected in the Num_Pregunta used below.
        pregunta_correcta();
        // The text is reloaded only while the current question is unsolved. After a correct answer
        // the labels stay unchanged while the green feedback is shown.
        if (Resp_Jujador[Num_Pregunta] == false)
        {
            // preguntas is read before this frame's first Cargar_texto call, so it comes from the
            // arrays chosen on the previous call. The option lines below read after that call has
            // run its switch.
            Pregunta_actual = preguntas[Num_Pregunta];
            Cargar_texto(Texto_pregunta, Pregunta_actual);
            Cargar_texto(Boton_A, Respuestas_A[Num_Pregunta]);
            Cargar_texto(Boton_B, Respuestas_B[Num_Pregunta]);
            Cargar_texto(Boton_C, Respuestas_C[Num_Pregunta]);

        }

        // Example: an answer resets Current_time to 0. About 3 seconds of accumulated deltaTime
        // later it reaches MaxTime, and because Cont_t is true, paso_tiempo moves on. Without an
        // answer the timer still wraps every 3 seconds but does nothing else.
        Current_time += Time.deltaTime;
        if (Current_time >= MaxTime)
        {
            Current_time = 0;
            numero_seg += 1;
            if (Cont_t == true)
            {
                paso_tiempo();
            }

        }
    }
    /// <summary>
    /// Sets a label's text. On each call it also re-points the public arrays at the set for
    /// Num_semana and picks Current_image for Num_Pregunta. Assigning an array shares it rather
    /// than copying it, so the public arrays and the numbered set are the same objects.
    /// </summary>
    public void Cargar_texto(Text Cambiar, string Palabras)
    {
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
            // For Num_semana 0 or above 12 the arrays keep whatever they pointed to before, which
            // on the first frames is the Inspector's values.
            default:
                break;
        }
        Cambiar.text = Palabras;
        // Question 1 maps to luz_1 through question 5 to luz_5. Any other index falls back to
        // luz_1. Comprobar_Respuesta colours the image chosen here.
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
    /// Button handler for option A. It records the letter that Comprobar_Respuesta compares with
    /// the key, then passes the pressed button so that button can be coloured. Seleccion_B and
    /// Seleccion_C do the same for their letters.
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
    /// Grades the current question and shows feedback. It starts the timer that paso_tiempo
    /// completes three seconds later.
    /// </summary>
    public void Comprobar_Respuesta(Button Boton_Actual)
    {
        // Resetting the timer here gives a full MaxTime of feedback. Otherwise the advance could
        // come at any point in the current 3-second cycle.
        Current_time = 0;
        Cont_t = true;
       

        // Disabling all three buttons blocks a second answer while the result is shown.
        // paso_tiempo turns them back on.
        Entrada_A.interactable = false;
        Entrada_B.interactable = false;
        Entrada_C.interactable = false;

        // Example: key "C" and seleccion "C" take the correct branch. Key "C" and seleccion "A"
        // take the wrong branch, which paints A red and C green.
        if (Resp_Todas[Num_Pregunta] == seleccion)
        {
            Boton_Actual.GetComponent<Image>().color = Color.green;
            Debug.Log("Respuesta Correcta");
            Resp_Jujador[Num_Pregunta] = true;
            // Colours the progress light for this question: translucent green for right here,
            // translucent red for wrong below. Revisar_Preguntas restores translucent white only
            // when a set is passed.
            Current_image.color = new Color(0, 1, 0, 0.7f);
            Sonido.clip = Sound_OK;
            Sonido.Play();
        }
        else
        {
            Sonido.clip = Sound_Wrong;
            Sonido.Play();
            // Writing false here also matters in repeat rounds. A question missed again stays
            // unsolved and is offered again in the next round.
            Resp_Jujador[Num_Pregunta] = false;
            Current_image.color = new Color(1, 0, 0, 0.7f);
            Boton_Actual.GetComponent<Image>().color = Color.red;
            // Shows the right option in green next to the red wrong one. A key holding none of the
            // three letters highlights nothing.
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
    /// Called from Update once the feedback delay has elapsed. It advances to the next question,
    /// restores the buttons to enabled and white, and stops the timer from firing again.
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
        // Calling this right away scores the round when question 5 was the last one, or skips a
        // solved question in a repeat round, before Update draws the next text.
        pregunta_correcta();
    }
    /// <summary>
    /// Counts correct answers in slots 1 and up and increments the round. With three or more right,
    /// it passes the set and clears per-set state. With fewer, it leaves Resp_Jujador as is, so
    /// pregunta_correcta can send the player back to the missed questions.
    /// </summary>
    public void Revisar_Preguntas()
    {
        respuestas_OK = 0;
        N_rond += 1;
        num_revisar = Resp_Jujador.Length;
        // Example: slots 1 to 5 = true, false, true, false, true give respuestas_OK = 3, which
        // passes. true, false, false, false, true give 2, so the set is repeated.
        for (int indice = 1; indice < Resp_Jujador.Length; indice++)
        {
            if (Resp_Jujador[indice] == true)
            {
                respuestas_OK++;
            }
        }
        // Three of five correct is enough to pass. The count covers answers from all rounds, since
        // solved slots stay true.
        if (respuestas_OK >= 3)
        {
            // Moves to the next set. Num_Pregunta and N_rond go back to 1, so the next set starts
            // with a fresh first round.
            Num_semana += 1;
            nivel -= 1;
            Num_Pregunta = 1;
            N_rond = 1;
            luz_1.color = new Color(1, 1, 1, 0.7f);
            luz_2.color = new Color(1, 1, 1, 0.7f);
            luz_3.color = new Color(1, 1, 1, 0.7f);
            luz_4.color = new Color(1, 1, 1, 0.7f);
            luz_5.color = new Color(1, 1, 1, 0.7f);
            for (int indice = 1; indice < Resp_Jujador.Length; indice++)
            {
                Resp_Jujador[indice] = false;
            }
            // Example: a player at level 0 starts with Num_semana 1. Passing set 1 brings nivel to
            // 1 and shows set 2's intro. Passing set 2 brings nivel to 0, which writes level 1.
            // Next time the player starts at set 3.
            if (nivel == 0)
            {
                Sonido.clip = Sound_NivelUp;
                Sonido.Play();

                Paso_Nivel = true;

                // Writes the new level under the player's node, at child "0" then "Inteligencia".
                // That is the field the Leer_Nivel handler parses, so this write also raises
                // ValueChanged on the subscribed reference.
                FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).Child("0").Child("Inteligencia").SetValueAsync(Nivel_Estudio + 1);
                Felicitaciones.gameObject.SetActive(true);
                // Stores a PlayerPrefs value that other scenes can read after the profile scene
                // loads.
                PlayerPrefs.SetString("Interfaz", "Facultad");
            }
            else
            {
                // Makes Update show the intro panel of the new Num_semana until the player presses
                // continue.
                Respondiendo = true;
            }
        }
    }
    /// <summary>
    /// Checks whether the round is over and, if so, scores it and moves to the first missed
    /// question. Update calls it every frame and paso_tiempo calls it after each advance.
    /// </summary>
    public void pregunta_correcta()
    {
        if (Num_Pregunta >= num_revisar)
        {
            Revisar_Preguntas();
            // After a failed round this finds the lowest unsolved slot. Example: slots true,
            // false, false, false, true start the repeat round at question 2. After a passed round
            // every slot is false, so it lands on 1.
            for (int indice = 1; indice < Resp_Jujador.Length; indice++)
            {
                if (Resp_Jujador[indice] == false)
                {
                    Num_Pregunta = indice;
                    break;
                }
            }
        }
        // From the second round on, while no answer is being shown (Cont_t false), this skips one
        // question that was already answered correctly per call. Update calls it every frame, so
        // a run of correct answers is skipped over several frames.
        if (N_rond > 1 && Cont_t == false && Resp_Jujador[Num_Pregunta] == true)
        {
            Num_Pregunta += 1;
        }
    }
    /// <summary>
    /// Hooked to the intro panel's continue button. Clearing Respondiendo stops Update from forcing
    /// the intro each frame. The switch then hides the current set's intro and shows the question
    /// panel.
    /// </summary>
    public void Boton_continuar()
    {
        Debug.Log("Boton_Continuar");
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
    /// Keeps the handler delegate so OnDestroy can unsubscribe the same instance that Leer_Nivel
    /// added.
    /// </summary>
    System.EventHandler<ValueChangedEventArgs> Oyente_Nivel;

    /// <summary>
    /// Removing the handler here stops database events from reaching this component once Unity has
    /// destroyed it.
    /// </summary>
    void OnDestroy()
    {
        FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).ValueChanged -= Oyente_Nivel;
    }

    /// <summary>
    /// Registers a handler that keeps Nivel_Estudio and Num_semana in step with the database.
    /// Firebase raises ValueChanged once with the current data and again whenever data under the
    /// reference changes.
    /// </summary>
    public void Leer_Nivel()
    {
        // The subscription is removed at OnDestroy. The handler keeps running while this object
        // exists and reads the id stored in PlayerPrefs under "ID_Firebase".
        FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).ValueChanged += Oyente_Nivel = (sender, e) =>
        {
            // Loops over every child of the player's node. When there is more than one child, the
            // last one read sets the level.
            foreach (DataSnapshot info in e.Snapshot.Children)
            {


                // int.Parse throws when the stored value is not an integer string.
                Nivel_Estudio = int.Parse(info.Child("Inteligencia").Value.ToString());
                // Each study level covers two sets: level 0 starts at set 1, level 1 at set 3,
                // level 2 at set 5.
                Num_semana = (Nivel_Estudio * 2) + 1;
            }
        };
    }

    /// <summary>
    /// Dispatches the menu buttons by the string passed from the UI. Strings not listed fall to the
    /// default case and do nothing.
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
            // "Salir" swaps one menu panel for the sign-out confirmation panel. "Si" confirms it
            // and "No" switches back.
            case "Salir":
                Menu_Parcial.SetActive(false);
                Menu_Parcial2.SetActive(true);
                break;
            case "Si":
                // Signs the user out of Firebase Authentication before returning to the start
                // scene.
                FirebaseAuth.DefaultInstance.SignOut();
                SceneManager.LoadScene("Inicio");
                break;
            case "No":
                Menu_Parcial2.SetActive(false);
                Menu_Parcial.SetActive(true);
                break;
            case "No_sound":
                Sound_Off.gameObject.SetActive(true);
                Sound_On.gameObject.SetActive(false);
                // Muting changes only this component's AudioSource volume. A clip keeps playing
                // silently, so the isPlaying check in Update still waits for the level-up clip to
                // end.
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
