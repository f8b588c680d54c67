// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): it prints the scene asked for
// and keeps its name for the host in example/, which opens the script of that name.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene asked for and not yet opened by the host; null when there is none.
        public static string Escena_Pedida;

        public static void LoadScene(string sceneName)
        {
            Hilo_Principal.Comprobar("LoadScene");
            Console.WriteLine("LoadScene " + sceneName);
            Escena_Pedida = sceneName;
        }
    }
}
