using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Firebase.Auth;
using Firebase.Database;

// Este codigo engloba todo el contenido de juego de la parte financiera.

public class Pre_Financiera : MonoBehaviour
{   


    //Esta es la base de datos de los audios que se estan usando para cada evento.
    public int respuestas_OK;
    AudioSource Sonido;
    public AudioClip Sound_OK;
    public AudioClip Sound_Wrong;
    public AudioClip Sound_NivelUp;
    
    
    //En esta seccion tenemos los diferentes elementos gaficos que ayudan al jugador a orientase en el juego,
    //se tienen los asignados al nivel, los seleccionados por eleccion de menu y los numericos.
    public GameObject text_1, text_2, text_3, text_4, text_5, text_6, text_7, text_8, text_9, text_10, text_11, text_12, GO_Preguntas, Menu, Menu_Parcial, Menu_Parcial2;
    public int Num_semana, Nivel_Estudio;

    //Las variables privadas permiten hacer lectura de que nivel de juego tiene cada personaje.
    bool Paso_Nivel;
    string Pregunta_actual;

    //En la creacion de nuestra bd, trabajamos con las opciones seleccionadas y los controles gaficos de cada uno, adicionalmente los controles de los colores y botones.
    public string seleccion;
    public ColorBlock color_boton;
    public Text Texto_pregunta, Boton_A, Boton_B, Boton_C;
    public Image luz_1, luz_2, luz_3, luz_4, luz_5, Current_image, Felicitaciones;
    public Button Entrada_A, Entrada_B, Entrada_C, Sound_On, Sound_Off;

    //Se crea la base de datos asignadas a las preguntas, las opciones de cada pregunta y las correspondientes opciones de respuesta.
    public string[] preguntas = new string[6];
    public string[] Respuestas_A = new string[6];
    public string[] Respuestas_B = new string[6];
    public string[] Respuestas_C = new string[6];
    public string[] Resp_Todas = new string[6];

    //Se asigna un valor boole a cada una de las respuestas del usuario.
    public bool[] Resp_Jujador = new bool[6];

    //Los vectores preguntas_I[] permiten hacer lectura de los valores establecidos en el inspector.
    // 1
    string[] preguntas_1 = new string[6];
    string[] Respuestas_A_1 = new string[6];
    string[] Respuestas_B_1 = new string[6];
    string[] Respuestas_C_1 = new string[6];
    string[] Resp_Todas_1 = new string[6];
    // 2
    string[] preguntas_2 = new string[6];
    string[] Respuestas_A_2 = new string[6];
    string[] Respuestas_B_2 = new string[6];
    string[] Respuestas_C_2 = new string[6];
    string[] Resp_Todas_2 = new string[6];
    // 3
    string[] preguntas_3 = new string[6];
    string[] Respuestas_A_3 = new string[6];
    string[] Respuestas_B_3 = new string[6];
    string[] Respuestas_C_3 = new string[6];
    string[] Resp_Todas_3 = new string[6];
    // 4
    string[] preguntas_4 = new string[6];
    string[] Respuestas_A_4 = new string[6];
    string[] Respuestas_B_4 = new string[6];
    string[] Respuestas_C_4 = new string[6];
    string[] Resp_Todas_4 = new string[6];
    // 5
    string[] preguntas_5 = new string[6];
    string[] Respuestas_A_5 = new string[6];
    string[] Respuestas_B_5 = new string[6];
    string[] Respuestas_C_5 = new string[6];
    string[] Resp_Todas_5 = new string[6];
    // 6
    string[] preguntas_6 = new string[6];
    string[] Respuestas_A_6 = new string[6];
    string[] Respuestas_B_6 = new string[6];
    string[] Respuestas_C_6 = new string[6];
    string[] Resp_Todas_6 = new string[6];
    // 7
    string[] preguntas_7 = new string[6];
    string[] Respuestas_A_7 = new string[6];
    string[] Respuestas_B_7 = new string[6];
    string[] Respuestas_C_7 = new string[6];
    string[] Resp_Todas_7 = new string[6];
    // 8
    string[] preguntas_8 = new string[6];
    string[] Respuestas_A_8 = new string[6];
    string[] Respuestas_B_8 = new string[6];
    string[] Respuestas_C_8 = new string[6];
    string[] Resp_Todas_8 = new string[6];
    // 9
    string[] preguntas_9 = new string[6];
    string[] Respuestas_A_9 = new string[6];
    string[] Respuestas_B_9 = new string[6];
    string[] Respuestas_C_9 = new string[6];
    string[] Resp_Todas_9 = new string[6];
    // 10
    string[] preguntas_10 = new string[6];
    string[] Respuestas_A_10 = new string[6];
    string[] Respuestas_B_10 = new string[6];
    string[] Respuestas_C_10 = new string[6];
    string[] Resp_Todas_10 = new string[6];
    // 11
    string[] preguntas_11 = new string[6];
    string[] Respuestas_A_11 = new string[6];
    string[] Respuestas_B_11 = new string[6];
    string[] Respuestas_C_11 = new string[6];
    string[] Resp_Todas_11 = new string[6];
    // 12
    string[] preguntas_12 = new string[6];
    string[] Respuestas_A_12 = new string[6];
    string[] Respuestas_B_12 = new string[6];
    string[] Respuestas_C_12 = new string[6];
    string[] Resp_Todas_12 = new string[6];

    // Confifuracion de la vista grafica de nuestros controles.
    // Comienza el juego en ronda 1 y con la pregunta número 1.
    public int N_rond = 1;
    public int Num_Pregunta = 1; 

    bool Respondiendo = true;

    //Esta es la cantidad de preguntas del juego que hay que revisar para saber si puede avanzar de nivel o se debe confrontar al usuario con respecto a la pregunta.
    // en este caso son 6 preguntas.
    int Num_Revisar = 6, nivel = 2;

    //Se configura el tiempo como se hace entre las preguntas, 
    //validadndo cuando el juego debe hacer una pausa a traves del tiempo y cuando debe responder el jugador.
    int numero_seg = 1;
    float Current_time, MaxTime = 3f;
    bool Cont_t = false;

    /// <summary>
    /// Start runs once: it starts listening for the stored level, then fills the twelve weekly
    /// question sets held in memory.
    /// </summary>
    void Start()
    {
        // Obtinene la clase de componente reproductro de musica.
        Sonido = GetComponent<AudioSource>();
        // Leer_Nivel only subscribes a listener. Num_semana and Nivel_Estudio are set later,
        // whenever the database answers, so they stay at their inspector values until the first
        // snapshot arrives.
        Leer_Nivel();

        
        // Slot 0 of every weekly array is filler. Questions run from index 1 to 5, and every loop
        // over Resp_Jujador also starts at 1.
        preguntas_1[0] = "vacio";
        preguntas_1[1] = "La abreviación PNL tiene el siguiente significado:";
        preguntas_1[2] = "¿Los creadores de la programación neurolingüística son?";
        preguntas_1[3] = "Los orígenes de la programación neurolingüística se remontan a la década de los:";
        preguntas_1[4] = "Jonh Grinder y Richard Bandler  son de origen: ";
        preguntas_1[5] = "La programación neurolingüística es una herramienta que te ayuda a mejorar aspectos como:";
        

        Respuestas_A_1[0] = "vacio";
        Respuestas_A_1[1] = "Programación del cerebro.";
        Respuestas_A_1[2] = "Jonh Grinder y Richard Bandler.";
        Respuestas_A_1[3] = "70.";
        Respuestas_A_1[4] = "Estadunidense.";
        Respuestas_A_1[5] = "Aprendizaje, miedos, fobias, ansiedades, alergias.";

        Respuestas_B_1[0] = "vacio";
        Respuestas_B_1[1] = "Programación Neurolingüística.";
        Respuestas_B_1[2] = "BILL GATES Y PAUL ALLEN";
        Respuestas_B_1[3] = "80.";
        Respuestas_B_1[4] = "Canadiense.";
        Respuestas_B_1[5] = "Construir discursos, protagonizar presentaciones, ganar seguridad en uno mismo.";

        Respuestas_C_1[0] = "vacio";
        Respuestas_C_1[1] = "Programación de procesos.";
        Respuestas_C_1[2] = "STEVE JOBS Y Steve Wozniak.";
        Respuestas_C_1[3] = "60.";
        Respuestas_C_1[4] = "Alemán.";
        Respuestas_C_1[5] = "Todas las anteriores.";

        // The answer key holds the letter "A", "B" or "C" for the right option at each index. It
        // is compared as a string against the letter stored by the Seleccion_ methods.
        Resp_Todas_1[0] = "0";
        Resp_Todas_1[1] = "B";
        Resp_Todas_1[2] = "A";
        Resp_Todas_1[3] = "A";
        Resp_Todas_1[4] = "A";
        Resp_Todas_1[5] = "C";

        

        // Cada uno de los campos del arreglo, ayuda a almacenar la pregunta, con base en
        // el número de la misma. Por tanto, se debe configurar las preguntas en el orden
        // deseado.
            preguntas_2[0] = "vacio";
            preguntas_2[1] = "Tienes libertad financiera cuando:";
            preguntas_2[2] = "¿Cual de estos comportamientos te pueden ayudar a lograr tu libertad financiera?";
            preguntas_2[3] = "Señala cual es un gasto innecesario.";
            preguntas_2[4] = "Si tienes la oportunidad de invertir , ¿cual de estas crees que sea la mejor opción?";
            preguntas_2[5] = "Señala aspectos que te ayudan a mejorar tu economía.";

            Respuestas_A_2[0] = "vacio";
            Respuestas_A_2[1] = "Tus ingresos superan tus gastos, manejas tu tiempo y eres libre de tomar decisiones.";
            Respuestas_A_2[2] = "Tener un empleo seguro.";
            Respuestas_A_2[3] = "Pagar tu educación.";
            Respuestas_A_2[4] = "Adquirir una propiedad de finca raíz.";
            Respuestas_A_2[5] = "Generar activos, conciencia financiera, administrar.";

            Respuestas_B_2[0] = "vacio";
            Respuestas_B_2[1] = "Cuando tienes un empleo con un gran salario.";
            Respuestas_B_2[2] = "Invertir de forma inteligente.";
            Respuestas_B_2[3] = "Comprar un tiquete de lotería.";
            Respuestas_B_2[4] = "Patrocinar una campaña política.";
            Respuestas_B_2[5] = "Ahorrar, invertir, reducir gastos innecesarios.";

            Respuestas_C_2[0] = "vacio";
            Respuestas_C_2[1] = "Cuando tienes tu propio negocio.";
            Respuestas_C_2[2] = "Gastar en entretenimiento.\n";
            Respuestas_C_2[3] = "Comprar la remesa del mes.";
            Respuestas_C_2[4] = "Invertir en cultivos con alto riesgo.";
            Respuestas_C_2[5] = "Todas las anteriores.";

            Resp_Todas_2[0] = "0";
            Resp_Todas_2[1] = "A";
            Resp_Todas_2[2] = "B";
            Resp_Todas_2[3] = "B";
            Resp_Todas_2[4] = "A";
            Resp_Todas_2[5] = "C";

            

            preguntas_3[0] = "vacio";
            preguntas_3[1] = "Son caracteristicas de un líder:";
            preguntas_3[2] = "Ante un problema un líder debe:";
            preguntas_3[3] = "¿Que haría usted como líder, para ayudar  a un negativo de su equipo?";
            preguntas_3[4] = "Señale características de un líder negativo.";
            preguntas_3[5] = "Capacidades de un líder son:";

            Respuestas_A_3[0] = "vacio";
            Respuestas_A_3[1] = "Impone su punto de vista y es negativo.";
            Respuestas_A_3[2] = "Huir a la situación.";
            Respuestas_A_3[3] = "Expulsarlo y sacarlo.";
            Respuestas_A_3[4] = "Motiva a su equipo y se adapta a los cambios.";
            Respuestas_A_3[5] = "Prepotente, negativo y soberbio.";

            Respuestas_B_3[0] = "vacio";
            Respuestas_B_3[1] = "Reconoce fortalezas y debilidades, crece y hace crecer.";
            Respuestas_B_3[2] = "Ignorar el problema.";
            Respuestas_B_3[3] = "No tener en cuenta sus ideas.";
            Respuestas_B_3[4] = "Tiene autoconciencia y es modelo a seguir.";
            Respuestas_B_3[5] = "Arrogante, temeroso e incumplido.";

            Respuestas_C_3[0] = "vacio";
            Respuestas_C_3[1] = "Es individualista, no es receptivo, busca tener la razón.";
            Respuestas_C_3[2] = "Afronta y soluciona.";
            Respuestas_C_3[3] = "Orientarlo e involucrarlo mas.";
            Respuestas_C_3[4] = "Es soberbio, incumplido y autoritario.";
            Respuestas_C_3[5] = "Positivo, constante y visionario.";

            Resp_Todas_3[0] = "0";
            Resp_Todas_3[1] = "B";
            Resp_Todas_3[2] = "C";
            Resp_Todas_3[3] = "C";
            Resp_Todas_3[4] = "C";
            Resp_Todas_3[5] = "C";

            

            preguntas_4[0] = "vacio";
            preguntas_4[1] = "¿Quien puede tener criptomonedas?";
            preguntas_4[2] = "Características de una Criptomoneda:";
            preguntas_4[3] = "¿Cual de estas son criptomonedas?";
            preguntas_4[4] = "Las criptomonedas se conocen como:";
            preguntas_4[5] = "La primera criptomoneda que existió fue:";

            Respuestas_A_4[0] = "vacio";
            Respuestas_A_4[1] = "Los bancos y grandes empresas.";
            Respuestas_A_4[2] = "física y regulada por los estados.";
            Respuestas_A_4[3] = "Peso, Bolívar, Sol.";
            Respuestas_A_4[4] = "Cheques de cambio.";
            Respuestas_A_4[5] = "Bitcoin.";

            Respuestas_B_4[0] = "vacio";
            Respuestas_B_4[1] = "Los gobiernos y las fundaciones.";
            Respuestas_B_4[2] = "Digital y descentralizada.";
            Respuestas_B_4[3] = "Euros, Dólar, Yen.";
            Respuestas_B_4[4] = "Bonos de prenda.";
            Respuestas_B_4[5] = "Ethereum.";

            Respuestas_C_4[0] = "vacio";
            Respuestas_C_4[1] = "Cualquier persona o entidad.";
            Respuestas_C_4[2] = "Insegura y duplicable.";
            Respuestas_C_4[3] = "Bitcoin, Litecoin, Ethereum.";
            Respuestas_C_4[4] = "Monedas digitales.";
            Respuestas_C_4[5] = "XRP.";

            Resp_Todas_4[0] = "0";
            Resp_Todas_4[1] = "C";
            Resp_Todas_4[2] = "B";
            Resp_Todas_4[3] = "C";
            Resp_Todas_4[4] = "C";
            Resp_Todas_4[5] = "A";

            

            preguntas_5[0] = "vacio";
            preguntas_5[1] = "El impacto que genera la nueva economía es a nivel:";
            preguntas_5[2] = "¿A que tipo de era económica  corresponde  la nueva economía?";
            preguntas_5[3] = "¿En que esta basada la nueva economía o la economía digital?";
            preguntas_5[4] = "¿ Que factor crees que influye para que estemos viviendo una transformación de la economía?";
            preguntas_5[5] = "¿Cual de estas opciones es una consecuencia de la Nueva Economía?";

            Respuestas_A_5[0] = "vacio";
            Respuestas_A_5[1] = "Regional.";
            Respuestas_A_5[2] = "Era industrial.";
            Respuestas_A_5[3] = "La digitalización de la  información y el internet.";
            Respuestas_A_5[4] = "El interés por iniciar una revolución.";
            Respuestas_A_5[5] = "Automatización del empleo tradicional.";

            Respuestas_B_5[0] = "vacio";
            Respuestas_B_5[1] = "Nacional.";
            Respuestas_B_5[2] = "Era Digital.";
            Respuestas_B_5[3] = "La fabricación y producción.";
            Respuestas_B_5[4] = "La expansión del internet a nivel global.";
            Respuestas_B_5[5] = "Generación de nuevos empleos basados en la red.";

            Respuestas_C_5[0] = "vacio";
            Respuestas_C_5[1] = "Global.";
            Respuestas_C_5[2] = "Era agrícola.";
            Respuestas_C_5[3] = "El sistema financiero.";
            Respuestas_C_5[4] = "El aumento del empleo.";
            Respuestas_C_5[5] = "Todas las anteriores";

            Resp_Todas_5[0] = "0";
            Resp_Todas_5[1] = "C";
            Resp_Todas_5[2] = "B";
            Resp_Todas_5[3] = "A";
            Resp_Todas_5[4] = "B";
            Resp_Todas_5[5] = "C";

           

            preguntas_6[0] = "Vacio";
            preguntas_6[1] = "¿Se entiende la globalización como?";
            preguntas_6[2] = "¿La fase actual de la globalización está marcada por?";
            preguntas_6[3] = "¿Cual de las siguientes son herramientas aplicadas a la globalización actual?";
            preguntas_6[4] = "¿Cual de estas es una característica de la globalización ?";
            preguntas_6[5] = "La globalización es un fenómeno que genera impacto en el ámbito:";

            Respuestas_A_6[0] = "Vacio";
            Respuestas_A_6[1] = "Proceso de interconexión económica global.";
            Respuestas_A_6[2] = "El retroceso en  los procesos industriales.";
            Respuestas_A_6[3] = "Comercio electrónico, correo electrónico.";
            Respuestas_A_6[4] = "Unifica mercados, sociedades y culturas.";
            Respuestas_A_6[5] = "Social y económico.";

            Respuestas_B_6[0] = "Vacio";
            Respuestas_B_6[1] = "Incrementación de la pobreza.";
            Respuestas_B_6[2] = "El uso de nuevas tecnologías de información y comunicación.";
            Respuestas_B_6[3] = "Aplicaciones móviles, redes sociales.";
            Respuestas_B_6[4] = "Frena el crecimiento de las medianas y pequeñas empresas.";
            Respuestas_B_6[5] = "Política y cultural.";

            Respuestas_C_6[0] = "Vacio";
            Respuestas_C_6[1] = "Crecimiento industrial.";
            Respuestas_C_6[2] = "La escases de materias primas.";
            Respuestas_C_6[3] = "Todas las anteriores.";
            Respuestas_C_6[4] = "Limita el acceso a nueva información y mercados.";
            Respuestas_C_6[5] = "Todas las anteriores.";

            Resp_Todas_6[0] = "0";
            Resp_Todas_6[1] = "A";
            Resp_Todas_6[2] = "B";
            Resp_Todas_6[3] = "C";
            Resp_Todas_6[4] = "A";
            Resp_Todas_6[5] = "C";

            

            preguntas_7[0] = "Vacio";
            preguntas_7[1] = "¿Un activo es?";
            preguntas_7[2] = "¿Cual de los siguientes consideras que son activos?";
            preguntas_7[3] = "¿Un empleo se considera un activo?";
            preguntas_7[4] = "Un activo puede ser:";
            preguntas_7[5] = "¿crees que el salario se considera un activo?";

            Respuestas_A_7[0] = "Vacio";
            Respuestas_A_7[1] = "Aquello que te genera flujo o ingreso de dinero de manera directa o indirecta.";
            Respuestas_A_7[2] = "Tarjetas de crédito.";
            Respuestas_A_7[3] = "Si";
            Respuestas_A_7[4] = "Lo que te genera ingresos sin necesidad de tu presencia.";
            Respuestas_A_7[5] = "Si";

            Respuestas_B_7[0] = "Vacio";
            Respuestas_B_7[1] = "Aquello que te extrae dinero de manera directa o indirecta.";
            Respuestas_B_7[2] = "Prestamos bancarios.";
            Respuestas_B_7[3] = "No";
            Respuestas_B_7[4] = "Aquello que te extrae dinero mientras duermes.";
            Respuestas_B_7[5] = "No";

            Respuestas_C_7[0] = "Vacio";
            Respuestas_C_7[1] = "Aquello que no te genera ni te extrae dinero.";
            Respuestas_C_7[2] = "Bienes raíces.";
            Respuestas_C_7[3] = "";
            Respuestas_C_7[4] = "Aquello que no te genera ni te extrae dinero.";
            Respuestas_C_7[5] = "";

            Resp_Todas_7[0] = "0";
            Resp_Todas_7[1] = "A";
            Resp_Todas_7[2] = "C";
            Resp_Todas_7[3] = "B";
            Resp_Todas_7[4] = "A";
            Resp_Todas_7[5] = "B";

            

            preguntas_8[0] = "";
            preguntas_8[1] = "¿Que es un pasivo?";
            preguntas_8[2] = "Las personas deben enfocar sus esfuerzos en construir:";
            preguntas_8[3] = "Para mejorar tu economía cual crees que sea lo indicado hacer:";
            preguntas_8[4] = "Un activo es:";
            preguntas_8[5] = "Aumentar tus activos y disminuir tus pasivos te ayuda a:";

            Respuestas_A_8[0] = "";
            Respuestas_A_8[1] = "Todo aquello que pone dinero en mi bolsillo.";
            Respuestas_A_8[2] = "Activos.";
            Respuestas_A_8[3] = "Aumentar los pasivos y disminuir los activos.";
            Respuestas_A_8[4] = "Todo aquello que ingresa dinero a mi bolsillo.";
            Respuestas_A_8[5] = "Mejorar tus finanzas y tu economía.";

            Respuestas_B_8[0] = "";
            Respuestas_B_8[1] = "Todo aquello que saca dinero de mi bolsillo.";
            Respuestas_B_8[2] = "Pasivos.";
            Respuestas_B_8[3] = "Disminuir los activos y pasivos.";
            Respuestas_B_8[4] = "todo aquello que saca dinero de mi bolsillo.";
            Respuestas_B_8[5] = "Tener una buena vida crediticia.";

            Respuestas_C_8[0] = "";
            Respuestas_C_8[1] = "El salario que recibo en mi empleo.";
            Respuestas_C_8[2] = "ninguna de las anteriores.";
            Respuestas_C_8[3] = "Disminuir los pasivos y adquirir mas activos.";
            Respuestas_C_8[4] = "Ninguna de las anteriores.";
            Respuestas_C_8[5] = "Disminuir tus ingresos.";

            Resp_Todas_8[0] = "";
            Resp_Todas_8[1] = "B";
            Resp_Todas_8[2] = "A";
            Resp_Todas_8[3] = "C";
            Resp_Todas_8[4] = "A";
            Resp_Todas_8[5] = "A";

            

            preguntas_9[0] = "";
            preguntas_9[1] = "Tener buenos hábitos de ahorro e inversión te ayudan a:";
            preguntas_9[2] = "¿Ahorrar es?";
            preguntas_9[3] = "Para tener buenos hábitos financieros debes aprender:";
            preguntas_9[4] = "Si das buen manejo a tus recursos económicos en el futuro gozaras de:";
            preguntas_9[5] = "Emplear capital para una actividad, esperando generar un ingreso o ganancia adicional es:";

            Respuestas_A_9[0] = "";
            Respuestas_A_9[1] = "Construir tu patrimonio económico.";
            Respuestas_A_9[2] = "Gastar todo lo que ganas.";
            Respuestas_A_9[3] = "Matemáticas.";
            Respuestas_A_9[4] = "Estabilidad financiera.";
            Respuestas_A_9[5] = "Una inversión.";

            Respuestas_B_9[0] = "";
            Respuestas_B_9[1] = "Ser mejor persona.";
            Respuestas_B_9[2] = "Pedir dinero prestado.";
            Respuestas_B_9[3] = "Educación financiera.";
            Respuestas_B_9[4] = "Tiempo y dinero.";
            Respuestas_B_9[5] = "Una deuda.";

            Respuestas_C_9[0] = "";
            Respuestas_C_9[1] = "Evadir impuestos.";
            Respuestas_C_9[2] = "Reservar parte de tus ingresos mensuales.";
            Respuestas_C_9[3] = "Ingles.";
            Respuestas_C_9[4] = "Todas las anteriores.";
            Respuestas_C_9[5] = "Un préstamo.";

            Resp_Todas_9[0] = "";
            Resp_Todas_9[1] = "A";
            Resp_Todas_9[2] = "C";
            Resp_Todas_9[3] = "B";
            Resp_Todas_9[4] = "C";
            Resp_Todas_9[5] = "A";

            

            preguntas_10[0] = "";
            preguntas_10[1] = "¿Qué son los ingresos?";
            preguntas_10[2] = "¿Que son los gastos?";
            preguntas_10[3] = "Para tener estabilidad económica debes asegurarte de:";
            preguntas_10[4] = "¿Que son ingresos fijos?";
            preguntas_10[5] = "¿Que son gastos fijos?";

            Respuestas_A_10[0] = "";
            Respuestas_A_10[1] = "Son la deudas que tienes.";
            Respuestas_A_10[2] = "Son las salidas de dinero.";
            Respuestas_A_10[3] = "Que tus gastos sean superiores que tus ingresos.";
            Respuestas_A_10[4] = "Dinero que recibe periódicamente.";
            Respuestas_A_10[5] = "Salidas de dinero que se presentan circunstancialmente.";

            Respuestas_B_10[0] = "";
            Respuestas_B_10[1] = "Son las salidas de dinero.";
            Respuestas_B_10[2] = "Son las entradas de dinero.";
            Respuestas_B_10[3] = "Que tus ingresos sean igual a tus gastos.";
            Respuestas_B_10[4] = "Dinero que se recibe esporádicamente.";
            Respuestas_B_10[5] = "Son salidas de dinero permanentes en el corto plazo.";

            Respuestas_C_10[0] = "";
            Respuestas_C_10[1] = "Son las entradas de dinero.";
            Respuestas_C_10[2] = "Son las deudas que tienes.";
            Respuestas_C_10[3] = "Que tus ingresos sean superiores a tus gastos.";
            Respuestas_C_10[4] = "Ninguna de las anteriores.";
            Respuestas_C_10[5] = "Ninguna de las anteriores.";

            Resp_Todas_10[0] = "0";
            Resp_Todas_10[1] = "C";
            Resp_Todas_10[2] = "A";
            Resp_Todas_10[3] = "C";
            Resp_Todas_10[4] = "A";
            Resp_Todas_10[5] = "B";

            

            preguntas_11[0] = "Vacio";
            preguntas_11[1] = "Hacer una buena planificación de tus actividades diarias, es fundamental para :";
            preguntas_11[2] = "Las personas que planifican suelen:";
            preguntas_11[3] = "Ser organizado y planificar te ayuda a:";
            preguntas_11[4] = "De una buena planificación depende:";
            preguntas_11[5] = "La planificación es una virtud que tienen  las personas:";

            Respuestas_A_11[0] = "Vacio";
            Respuestas_A_11[1] = "Optimizar el tiempo.";
            Respuestas_A_11[2] = "Ser mas perezosos.";
            Respuestas_A_11[3] = "Perder de vista tus metas.";
            Respuestas_A_11[4] = "Reducir los errores.";
            Respuestas_A_11[5] = "Perezosas.";

            Respuestas_B_11[0] = "Vacio";
            Respuestas_B_11[1] = "Perder tiempo.";
            Respuestas_B_11[2] = "Ser mas eficientes y efectivas.";
            Respuestas_B_11[3] = "Tomar decisiones apresuradas.";
            Respuestas_B_11[4] = "Aumentar los errores.";
            Respuestas_B_11[5] = "Mediocres.";

            Respuestas_C_11[0] = "Vacio";
            Respuestas_C_11[1] = "Levantarse temprano.";
            Respuestas_C_11[2] = "Ser mas impulsivos.";
            Respuestas_C_11[3] = "Cumplir tus metas.";
            Respuestas_C_11[4] = "Provocar mas errores.";
            Respuestas_C_11[5] = "Exitosas.";

            Resp_Todas_11[0] = "0";
            Resp_Todas_11[1] = "A";
            Resp_Todas_11[2] = "B";
            Resp_Todas_11[3] = "C";
            Resp_Todas_11[4] = "A";
            Resp_Todas_11[5] = "C";

            

            preguntas_12[0] = "";
            preguntas_12[1] = "Si cuentas con tiempo disponible, en cual de estas actividades lo deberías usar para darle un buen uso.";
            preguntas_12[2] = "¿Cual de estas actividades debes realizar en tu tiempo libre?";
            preguntas_12[3] = "El aprovechamiento del tiempo libre es fundamental para:";
            preguntas_12[4] = "";
            preguntas_12[5] = "";

            Respuestas_A_12[0] = "";
            Respuestas_A_12[1] = "Leer un libro.";
            Respuestas_A_12[2] = "Hacer ejercicio.";
            Respuestas_A_12[3] = "Te vuelves mas eficiente y efectivo.";
            Respuestas_A_12[4] = "";
            Respuestas_A_12[5] = "";

            Respuestas_B_12[0] = "";
            Respuestas_B_12[1] = "Ver una telenovela.";
            Respuestas_B_12[2] = "Ver el periódico.";
            Respuestas_B_12[3] = "te vuelves mas perezoso.";
            Respuestas_B_12[4] = "";
            Respuestas_B_12[5] = "";

            Respuestas_C_12[0] = "";
            Respuestas_C_12[1] = "Ver las noticias.";
            Respuestas_C_12[2] = "Leer una revista de farándula.";
            Respuestas_C_12[3] = "Dormir más.";
            Respuestas_C_12[4] = "";
            Respuestas_C_12[5] = "";

            Resp_Todas_12[0] = "";
            Resp_Todas_12[1] = "A";
            Resp_Todas_12[2] = "A";
            Resp_Todas_12[3] = "A";
            Resp_Todas_12[4] = "";
            Resp_Todas_12[5] = "";





    }
    // Update is called once per frame
    void Update()
    {   

        //Verifica el final del sonido, antes de pasar a otra escena, para la transición del nivel.
        if(!Sonido.isPlaying && Paso_Nivel == true)
        {
            SceneManager.LoadScene("Mi_Perfil");
        }
        //Mientras el jugador no haya pulsado continuar, muestra el texto de la semana actual.
        if(Respondiendo == true)
        {
            // Weeks 1 to 5 switch off all five texts by name. Weeks 6 to 12 only hide the previous
            // week's text, which assumes weeks are played in order.
            switch (Num_semana)
            {
                // En el nivel en que se encuentra el jugador, le habilita los controles del mismo.
                case 1:
                    // The question group stays hidden while an intro text is shown.
                    // Boton_continuar shows it again.
                    GO_Preguntas.SetActive(false); //Elimina los elementos del grupo de preguntas y lo inactiva.
                    text_1.SetActive(true); //habilita el elemen del nievel 1.
                    text_2.SetActive(false); // inhabilita el resto de niveles.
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


            }
        }

        // This runs before the texts are loaded, so a review or skip that changes Num_Pregunta
        // takes effect in the same frame.
        pregunta_correcta();
        

        
        // Texts are reloaded every frame only while the current question is not yet marked
        // correct. After a right answer the green state stays on screen until the timer moves on.
        if(Resp_Jujador[Num_Pregunta] != true)
        {
            // The weekly arrays are chosen inside Cargar_texto. This line reads whatever set the
            // previous call selected.
            Pregunta_actual = preguntas[Num_Pregunta];
            Cargar_texto(Texto_pregunta, Pregunta_actual); // Carga el textto de la pregunta que se cumpla la condiciion de resuelao completo.
            Cargar_texto(Boton_A, Respuestas_A[Num_Pregunta]); // carga el texto del boton A. respesctivo. no depende de el estado del tiempo, depende
                                                                // de la pregunta en la que el jugador se encuentre.
            Cargar_texto(Boton_B, Respuestas_B[Num_Pregunta]);
            Cargar_texto(Boton_C, Respuestas_C[Num_Pregunta]);
        }
        
        // The clock always runs, but it only matters while Cont_t is set. Comprobar_Respuesta
        // resets it to 0, so the next question comes after the full MaxTime.
        Current_time = Current_time + UnityEngine.Time.deltaTime;

        // MaxTime is 3 seconds, so an answer stays on screen for about 3 seconds before
        // paso_tiempo moves on.
        if (Current_time >= MaxTime) // se comienza a hacer el conteo del cronometro, llegado a este, el coninuador valida si debo pasar a la siguiente pregunta.
        {
            Current_time = 0;  //cuando el juego siga.
            numero_seg = numero_seg + 1; 
            // Without an answer pending, the clock just wraps every 3 seconds and nothing
            // advances.
            if (Cont_t == true)
            {
                paso_tiempo(); // lo devuelve si existe una condicion inmediata, como para resetear el cronometro.
            }
        }
    }

    //recibe los parametros que envia la pregunta actual.
    public void Cargar_texto(Text Cambiar, string Palabras)
    {

        // The weekly arrays are assigned by reference. After this switch, preguntas and the other
        // shared arrays are the week's own arrays, not copies.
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



        }

        
        Cambiar.text = Palabras; // Esta condicion permite cambiar el texto, depende de como va pasando el juego.

        // The light for the current question is chosen here. Comprobar_Respuesta colours whichever
        // light was picked by the last text load.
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

            // Any question number outside 1 to 5 falls back to the first light.
            default:
                Current_image = luz_1;
                break;
        }
        
    }
    
    //Comprueba la respuesta por parte del usuario y comprueba si es correcta o no la respuesta.
    
    public void Seleccion_A()
    {
        // The letter stored here is what Comprobar_Respuesta compares against the answer key.
        seleccion = "A"; // Guarda la seleccion por parte del jugadori.
        Debug.Log("Boton "+ seleccion);
        Comprobar_Respuesta(Entrada_A);
    }

    //ejecuta los mismos procesos anteriores pero con respecto a la seleccion enviada por el boton.
    public void Seleccion_B()
    {
        seleccion = "B";
        Debug.Log("Boton "+ seleccion);
        Comprobar_Respuesta(Entrada_B);
    }

    public void Seleccion_C()
    {
        seleccion = "C";
        Debug.Log("Boton "+ seleccion);
        Comprobar_Respuesta(Entrada_C);
    }

    //Separa cada seccion de respuestas, de acuerdo al tipo de respuesta, toringa para seguir al siguiente paso y deshabilta los botones.
    public void Comprobar_Respuesta(Button Boton_Actual)
    {   Current_time = 0; // resetea el control del tiempo, asociado a las  funciones del temporizador
        // Setting Cont_t starts the wait. From this point Update counts toward paso_tiempo.
        Cont_t = true; // Aunque este valor es booleano, asociado al verdadero, significa que  el tiempo esta funcionando en el juego y puede pausarse.
        // All three buttons are locked so a second press cannot score the same question twice
        // during the delay.
        Entrada_A.interactable = false;
        Entrada_B.interactable = false;
        Entrada_C.interactable = false;
        
        // Resp_Todas was picked by the last Cargar_texto call, so it belongs to the week shown on
        // screen.
        if(Resp_Todas[Num_Pregunta] == seleccion)
        {
            Boton_Actual.GetComponent<Image>().color = Color.green; // Colorea el boton de acuerdo a la seleccion.verde.
            Debug.Log("Respuesta Correcta");
            // A true mark stops Update from reloading this question's texts, and it also counts
            // toward the 3 needed to pass.
            Resp_Jujador[Num_Pregunta] = true;

            Current_image.color = new Color(0,1,0,0.7f);
            
            Sonido.clip = Sound_OK;
            Sonido.Play();
            
            
        }

        else //cuando no se escoje la correcta, esta debe mostrarse como correcta para el usuario.
        {
            Sonido.clip = Sound_Wrong;
            Sonido.Play();

            // A false mark makes the question come back in the next round.
            Resp_Jujador[Num_Pregunta] = false;
            
            Current_image.color = new Color(1,0,0,0.7f);
            
            Boton_Actual.GetComponent<Image>().color = Color.red;

            
            //Ahora se busca cual de estos valores es el correcto, para mostrarlo al usuario y mostrecolgrarlo antes de pasar a la siguiente vez.
            if(Resp_Todas[Num_Pregunta] == "A")
            {
                Entrada_A.GetComponent<Image>().color = Color.green;
            }
            if(Resp_Todas[Num_Pregunta] == "B")
            {
                Entrada_B.GetComponent<Image>().color = Color.green;
            }
            if(Resp_Todas[Num_Pregunta] == "C")
            {
                Entrada_C.GetComponent<Image>().color = Color.green;
            }
        }
        
         
    }

    //Este es el efecto que se produce sobre los botones cuando el tiempo para el juego se detiene y comienza uno nuevo,
    // las condiciones de los botones se habilita y se retornana a las condiciones iniciales.
    public void paso_tiempo()
    {
        // Advancing the question comes first. The pregunta_correcta call below then decides
        // whether a review is due or this question should be skipped.
        Num_Pregunta = Num_Pregunta + 1;
        // The buttons are unlocked and turned back to white before the next question. Otherwise
        // the locks and colours from the last answer would carry over.
        Entrada_A.interactable = true;
        Entrada_B.interactable = true;
        Entrada_C.interactable = true;

        Entrada_A.GetComponent<Image>().color = Color.white;
        Entrada_B.GetComponent<Image>().color = Color.white;
        Entrada_C.GetComponent<Image>().color = Color.white;

        // Clearing Cont_t stops the timer from advancing again until the next answer.
        Cont_t = false; // este pasa a ser falso, por que debe esperar que el tiempo vuelva a comenzar para proceder.
        pregunta_correcta(); // cuando el cronometro lleve a este punto, hace validacion de la pregunta correcta en el bucle.
    }

    // Revisa el estado del juego para verificar si se puede pasr o no al siguiente nivel, depeniendo de la cantidad de preguntas que se deben
    // responder correctamente

    public void Revisar_Preguntas()
    {
        //Esto es un vcontador que es in al inicio e incrementa al llamar a revisar pregunta.
        respuestas_OK = 0;
        // N_rond counts review rounds. pregunta_correcta uses a value above 1 to skip questions
        // that were already answered correctly.
        N_rond = N_rond + 1;
        

        //indica la condicion de cuando se cumple la ronda y ya es necesario pasar a otra pregunta, el tamaño del vector, 
        //nos permite verificar la cantidad de resputas malas que coincide con las revisadas.
        Num_Revisar = Resp_Jujador.Length;


        //RECORREMOS EL  BUCLE DONDE SE VA ANALIZANDO LA VALIDACION DE CADA UNA DE LAS PREGUNTAS PARA LA REVISION FINAL
        for (int j = 1; j < Resp_Jujador.Length ; j ++)
        {   
            if (Resp_Jujador[j] == true)
            {
                respuestas_OK = respuestas_OK +1;
            } 
        }

        // PARA PASAR DE NIVEL, DEBE SER NECESARIO SOLO 3 RESPUESTAS BIEN CONTRA LAS 6.
        // El nivel se puede pasar aleatoraimanete siempre y cuando se cumplan las 3.

        if (respuestas_OK >=3 )
        {   
            Num_semana = Num_semana + 1; // Con esto, le damos la condicion para pedir  la siguiente pregunta, para que el bucle se cumpla.
            nivel = nivel - 1; // Disminuye el nivel del alumno.
            
            Num_Pregunta = 1; //la pregunta de parte desde la uno. 
            N_rond = 1;

            
            //Resetea todos los controles del juego e inicia todo de nuevo.
            luz_1.color = new Color(1,1,1,0.7f);
            luz_2.color = new Color(1,1,1,0.7f);
            luz_3.color = new Color(1,1,1,0.7f);
            luz_4.color = new Color(1,1,1,0.7f);
            luz_5.color = new Color(1,1,1,0.7f);
            
            
            // Clearing the answers here lets the next week start with every question unanswered.
            // The reset again skips slot 0.
            for (int j = 1; j < Resp_Jujador.Length; j++)
            {
                Resp_Jujador[j] = false;
            }
            
            // nivel starts at 2 and drops by one for each week passed. It reaches 0 after the
            // second week, which matches the two weeks per level that Leer_Nivel assumes.
            if (nivel == 0)//verifica si la condicion se cumple y hace la comprobacion final.
            {
                
                Sonido.clip = Sound_NivelUp;
                Sonido.Play();
                // Setting this flag hands the exit to Update. Update waits for the level-up clip
                // to stop playing, so the sound is not cut off.
                Paso_Nivel = true;
                // The new level is written under the player's ID, child "0", field Financiera.
                // This is the same field Leer_Nivel reads, so the write also fires that listener
                // again.
                DatabaseReference Nivel_UP = FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).Child("0").Child("Financiera");
                // The write is not awaited. The scene can change before it completes.
                Nivel_UP.SetValueAsync(Nivel_Estudio + 1);

                Felicitaciones.gameObject.SetActive(true); // habilita el mensaje de felicitaciones y se valida si debe quedarse en su nivel o  pasar  al siguiente segun las condiciones.


                // This key is stored before the scene is left, so the next scene can read it.
                PlayerPrefs.SetString("Interfaz", "Facultad");
            
            }
            else
            {
                // On a passed week that does not finish the level, this flag makes Update show the
                // intro text for the next week until the player presses continue.
                Respondiendo = true;
                
                
            }
            
        }

    }

    //Controla las mismas respuestas pero con respecto a los valores correctos de la BD para pasar al siguiente nivel
    public void pregunta_correcta()
    {

        // After question 5, the review runs and Num_Pregunta jumps back to the first question not
        // yet answered correctly, so only missed questions are asked again.
        if(Num_Pregunta >= Num_Revisar )
        {   
            Revisar_Preguntas();

            // If every question was right, nothing matches here and Num_Pregunta keeps its value.
            // If the week passed, Revisar_Preguntas has already reset it to 1.
            for (int j = 1; j < Resp_Jujador.Length ; j ++)
            {
                
                if (Resp_Jujador[j] != true)
                {
                    Num_Pregunta = j;
                    

                    break;
                }   
                
            }
        }

        // In repeat rounds, a question already marked correct is skipped by stepping forward one
        // place, once per call, and only while no answer is being shown (Cont_t false).
        if(N_rond > 1 && Cont_t == false) // verifica al siguiente en el caso que se haya contestado mal el anterior, no puede quedar el mismo.
        {
            if(Resp_Jujador[Num_Pregunta] == true)
            {
                Num_Pregunta = Num_Pregunta + 1;
            }

        }
        
    }


    // Al colors Ok, retorna al estado  de reposo para continuar el juego.
    public void Boton_continuar()
    {
        // Clearing this flag stops Update from hiding the question group again on the next frame.
        Respondiendo = false;
        // Week numbers outside 1 to 12 do nothing here, so the question group is not shown.
        switch (Num_semana)
            {
                case 1:
                    GO_Preguntas.SetActive(true); //Muestra los elementos del grupo de preguntas y lo inactiva.
                    text_1.SetActive(false); //inhabilita el elemen del nievel 1.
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

    System.EventHandler<ValueChangedEventArgs> Oyente_Nivel;

    void OnDestroy()
    {
        FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).ValueChanged -= Oyente_Nivel;
    }

    //leemos el nivel con respecto a la base de datos del usario, con respecto al identificador del mismo.
    public void Leer_Nivel()
    {
        // The handler runs on every change under the player's node, not only once. The last child
        // that has a Financiera field sets the values, and each update moves the player back to
        // the first week of that level.
        FirebaseDatabase.DefaultInstance.GetReference(PlayerPrefs.GetString("ID_Firebase")).ValueChanged += Oyente_Nivel = (sender, e) => {
            

            foreach (DataSnapshot childSnapShot in e.Snapshot.Children)
            {
                // int.Parse throws if the Financiera value is missing or not a whole number. The
                // exception is raised inside the database callback, not in Start.
                Nivel_Estudio = int.Parse(childSnapShot.Child("Financiera").Value.ToString());
                // Each level covers two weeks, so the level is mapped to the first of its pair.
                // For example, level 0 gives week 1, level 1 gives week 3 and level 2 gives week
                // 5.
                Num_semana = (Nivel_Estudio*2)+1;
            }
        };
    }

    //Este menu es de control en caso que el jugador quiera deterner el juego, esto con respecto a los controles del menu.

    public void Menu_Boton(string Eleccion)
    {
        // Eleccion must match one of these labels exactly. Any other string is ignored.
        switch (Eleccion)
        {
            //Estos son los controles asociados a la interfaz del usuario cuando desea pausar el juego.
            case "Menu_Pausa":
                Debug.Log("Hola");
                // Showing the pause menu does not stop the clock or the timer.
                Menu.SetActive(true);

                break;

            case "Continuar":
                Menu.SetActive(false);
                break;

            case "Perfil":
                SceneManager.LoadScene("Mi_Perfil");
                break;

            case "Salir":
                // Salir only swaps to the confirmation panel. The sign-out itself happens under
                // "Si".
                Menu_Parcial.SetActive(false);
                Menu_Parcial2.SetActive(true);
                break;

            case "Si":
                // Signing out happens before the start scene loads, so that scene opens with no
                // logged-in user.
                FirebaseAuth.DefaultInstance.SignOut();
                SceneManager.LoadScene("Inicio");
                break;

            // No puts the panels back as Salir found them.
            case "No":
                Menu_Parcial2.SetActive(false);
                Menu_Parcial.SetActive(true);
                break;

            // Permite hacer un control sobre el audio
            case "No_sound":
                Sound_Off.gameObject.SetActive(true);
                Sound_On.gameObject.SetActive(false);
                // Volume 0 mutes the sound without stopping it. Clips keep playing silently, so
                // the isPlaying check in Update still waits for the level-up sound to end.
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
