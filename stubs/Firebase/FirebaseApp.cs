// Stand-in for the Firebase Unity SDK core (Firebase.FirebaseApp) and its editor helper
// (Firebase.Unity.Editor.FirebaseEditorExtensions). No server: the database is the in-memory tree in Database.cs.
namespace Firebase
{
    public sealed class FirebaseApp
    {
        static readonly FirebaseApp instance = new FirebaseApp();

        public static FirebaseApp DefaultInstance { get { return instance; } }

        // The URL the game points the database at; kept only so it can be read back.
        public string DatabaseUrl { get; internal set; }
    }
}

namespace Firebase.Unity.Editor
{
    public static class FirebaseEditorExtensions
    {
        public static void SetEditorDatabaseUrl(this FirebaseApp app, string databaseUrl)
        {
            app.DatabaseUrl = databaseUrl;
        }
    }
}
