/*
 * Stand-in for Unity's platform services: PlayerPrefs (a JSON file beside the program, or the
 * file that the PLAYERPREFS environment variable names), Application, WWW for local files,
 * JsonUtility and Debug.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, string> prefs;

        /// <summary>Each value is kept with its type: "i:", "f:" or "s:".</summary>
        static Dictionary<string, string> Prefs
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
                if (path != loadedFrom)
                {
                    loadedFrom = path;
                    prefs = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
                }
                return prefs;
            }
        }

        static void Set(string key, string value)
        {
            if (Prefs.TryGetValue(key, out string old) && old == value) return;
            prefs[key] = value;
            Save();
        }

        static void Save() => File.WriteAllText(loadedFrom, JsonSerializer.Serialize(prefs));

        static string Get(string key, string type, string missing)
        {
            return Prefs.TryGetValue(key, out string value) && value.StartsWith(type) ? value.Substring(2) : missing;
        }

        public static bool HasKey(string key) => Prefs.ContainsKey(key);

        public static void DeleteKey(string key)
        {
            if (Prefs.Remove(key)) Save();
        }

        public static void SetInt(string key, int value) => Set(key, "i:" + value.ToString(CultureInfo.InvariantCulture));
        public static int GetInt(string key) => int.Parse(Get(key, "i:", "0"), CultureInfo.InvariantCulture);
        public static void SetFloat(string key, float value) => Set(key, "f:" + value.ToString(CultureInfo.InvariantCulture));
        public static float GetFloat(string key) => float.Parse(Get(key, "f:", "0"), CultureInfo.InvariantCulture);
        public static void SetString(string key, string value) => Set(key, "s:" + value);
        public static string GetString(string key) => Get(key, "s:", "");
    }

    /// <summary>The languages that LangSystem names, English, and Unknown for any other.</summary>
    public enum SystemLanguage
    {
        Unknown, English, Belarusian, Chinese, French, German, Italian, Japanese, Polish, Portuguese, Russian, Spanish, Ukrainian
    }

    public static class Application
    {
        /// <summary>From the process's UI culture (LANG), by the language's English name.</summary>
        public static SystemLanguage systemLanguage =>
            Enum.TryParse(CultureInfo.GetCultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName, out SystemLanguage language)
                ? language : SystemLanguage.Unknown;

        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
    }

    /// <summary>Reads a local file at once; a coroutine that yields it resumes next frame.</summary>
    public class WWW
    {
        public string text;

        public WWW(string url)
        {
            text = File.ReadAllText(url);
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}
