// Stand-in of Unity's Application and PlayerPrefs: level loads at the end of the frame, quit and URL records, and preferences kept in a file.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>At the end of the frame every object not kept by DontDestroyOnLoad goes, and the level starts empty.</summary>
        public static void LoadLevel(int index) => Host.pendingLevel = index;

        public static void Quit()
        {
            PlayerPrefs.Save();
            Host.Quitting = true;
            Debug.Log("Application.Quit");
        }

        /// <summary>There is no browser here: the address is kept and logged.</summary>
        public static void OpenURL(string url)
        {
            Host.OpenedUrls.Add(url);
            Debug.Log("Application.OpenURL " + url);
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values => values ??= Read();

        public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static bool HasKey(string key) => Values.ContainsKey(key);

        public static void Save() => File.WriteAllLines(Host.PrefsFile, Values.Select(p => p.Key + "=" + p.Value));

        internal static void Load() => values = null;

        static Dictionary<string, int> Read()
        {
            var read = new Dictionary<string, int>();
            if (!File.Exists(Host.PrefsFile)) return read;
            foreach (string line in File.ReadAllLines(Host.PrefsFile))
            {
                int split = line.LastIndexOf('=');
                if (split > 0 && int.TryParse(line.Substring(split + 1), out int value)) read[line.Substring(0, split)] = value;
            }
            return read;
        }
    }
}
