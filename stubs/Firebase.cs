// Stand-in for Firebase's app object (Firebase) and its editor settings (Firebase.Unity.Editor):
// the database below lives in this process, so the database address has no effect.
namespace Firebase
{
    public class FirebaseApp
    {
        public static FirebaseApp DefaultInstance { get; } = new FirebaseApp();
    }
}

namespace Firebase.Unity.Editor
{
    public static class FirebaseEditorExtensions
    {
        public static void SetEditorDatabaseUrl(this FirebaseApp app, string url)
        {
        }
    }
}
