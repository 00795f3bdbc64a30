// Stand-in for Unity's Application, Screen, Time and PlayerPrefs: a fixed window and step, prefs kept in memory.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        public static int levelToLoad = -1;

        public static void LoadLevel(int index)
        {
            // Only records the index for Scene.Frame to act on; Unity's LoadLevel loads the level
            // itself.
            levelToLoad = index;
        }
    }

    public static class Screen
    {
        public const int width = 1024;
        public const int height = 768;
    }

    public static class Time
    {
        public const float deltaTime = 0.02f;
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }
}
