// Stand-in for the game engine's scene loading (UnityEngine.SceneManagement). The host registers how
// each scene is built; a load replaces every object of the current scene with the named scene's at
// the start of the next frame. A scene with nothing registered is left empty.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        /// <summary>For the host: how the named scene's objects are made.</summary>
        public static void Register(string sceneName, Action build)
        {
            builders[sceneName] = build;
        }

        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("[scene] load " + sceneName);
            Host.sceneToLoad = sceneName;
        }

        internal static void Build(string sceneName)
        {
            if (builders.TryGetValue(sceneName, out Action build))
            {
                build();
            }
        }
    }
}
