// Stand-in for the game engine's device and runtime classes (UnityEngine): the device is an Android
// phone of 1080x1920 unless GAME_PLATFORM names another platform (IPhonePlayer, LinuxPlayer); its
// language is Japanese where LANG starts with "ja", else English. This is a player, not the editor.
using System;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
        LinuxPlayer
    }

    public enum SystemLanguage
    {
        English,
        Japanese
    }

    public static class Application
    {
        public static int targetFrameRate;

        public static RuntimePlatform platform =>
            Enum.TryParse(Environment.GetEnvironmentVariable("GAME_PLATFORM"), out RuntimePlatform p) ? p : RuntimePlatform.Android;

        public static SystemLanguage systemLanguage =>
            (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English;

        public static bool isEditor => false;

        public static void OpenURL(string url)
        {
            Console.WriteLine("[open] " + url);
        }
    }

    public static class Screen
    {
        public static int width => 1080;

        public static int height => 1920;
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public static class Resources
    {
        // Nothing is loaded from disk here, so there is nothing to free.
        public static void UnloadUnusedAssets()
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("[log] " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("[error] " + message);
        }
    }
}
