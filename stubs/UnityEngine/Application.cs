// Stand-in for Unity's Application, Screen, Time and PlayerPrefs: what the game's scripts use.
// PlayerPrefs live in a plain key=value file whose path the host sets.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum SystemLanguage { English, Russian, Unknown }

    public static class Application
    {
        public static int targetFrameRate = -1;

        // From the system's locale: LC_ALL, else LANG.
        public static SystemLanguage systemLanguage
        {
            get
            {
                string lang = Environment.GetEnvironmentVariable("LC_ALL");
                if (string.IsNullOrEmpty(lang)) lang = Environment.GetEnvironmentVariable("LANG") ?? "";
                if (lang.StartsWith("en")) return SystemLanguage.English;
                if (lang.StartsWith("ru")) return SystemLanguage.Russian;
                return SystemLanguage.Unknown;
            }
        }

        public static void Quit() { Engine.quit = true; }

        public static void OpenURL(string url) { Console.WriteLine("[open url] " + url); }

        // One scene is all there is, so loading is done at once.
        public static AsyncOperation LoadLevelAsync(string name) { return new AsyncOperation { isDone = true }; }
    }

    public static class Screen
    {
        public static int width, height;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Time
    {
        public static float time, deltaTime = 1 / 60f, timeScale = 1;
    }

    public static class PlayerPrefs
    {
        static string file;
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        // Where the prefs are kept; setting it reads what is already there.
        public static string path
        {
            get { return file; }
            set
            {
                file = value;
                values.Clear();
                if (!File.Exists(file)) return;
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            }
        }

        public static bool HasKey(string key) { return values.ContainsKey(key); }

        public static int GetInt(string key)
        {
            int v;
            return values.ContainsKey(key) && int.TryParse(values[key], out v) ? v : 0;
        }

        public static string GetString(string key) { return values.ContainsKey(key) ? values[key] : ""; }

        public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

        public static void SetString(string key, string value)
        {
            string old;
            if (values.TryGetValue(key, out old) && old == value) return;
            values[key] = value;
            if (file == null) return;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in values)
                lines.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(file, lines);
        }
    }
}
