// Stand-in for the platform's saved-games (cloud save) service: keeps the last saved text in memory.
namespace CloudSave
{
    public static class SavedGames
    {
        static string saved;

        public static void Save(string data)
        {
            saved = data;
            UnityEngine.Debug.Log("SavedGames: saved");
        }

        public static string Load() { return saved; }
    }
}
