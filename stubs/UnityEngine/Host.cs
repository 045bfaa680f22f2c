// Stand-in for the game engine's frame loop (UnityEngine), which the host program drives: each
// frame calls Start once on each new script of an active object, then Update on each, fires the
// due Invokes and advances the tweens by the frame's time, 1/24 s.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DG.Tweening;

namespace UnityEngine
{
    public static class Host
    {
        private const float FrameTime = 1f / 24f;

        internal static readonly List<GameObject> objects = new List<GameObject>();

        internal static readonly List<(float due, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();

        internal static readonly List<Tween> tweens = new List<Tween>();

        internal static string sceneToLoad;

        internal static float time;

        /// <summary>Every object of the current scene, active or not.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        public static void Frame()
        {
            if (sceneToLoad != null)
            {
                LoadScene();
            }
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started).ToList())
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts().ToList())
            {
                Call(script, "Update");
            }
            time += FrameTime;
            foreach (var due in invokes.Where(i => i.due <= time).OrderBy(i => i.due).ToList())
            {
                invokes.Remove(due);
                Call(due.target, due.method);
            }
            foreach (Tween tween in tweens.ToList())
            {
                tween.Step(FrameTime);
            }
        }

        /// <summary>Runs one frame, then more until no scene load, new script, Invoke or tween is pending.</summary>
        public static void RunUntilIdle()
        {
            do
            {
                Frame();
            }
            while (sceneToLoad != null || invokes.Count > 0 || tweens.Count > 0 || Scripts().Any(s => !s.started));
        }

        private static IEnumerable<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>();
        }

        // Found by name, private methods too, as the engine does.
        private static void Call(MonoBehaviour script, string methodName)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            if (method != null)
            {
                ((Action)method.CreateDelegate(typeof(Action), script)).Invoke();
            }
        }

        // Every object of the old scene is gone, with its pending Invokes and tweens.
        private static void LoadScene()
        {
            string name = sceneToLoad;
            sceneToLoad = null;
            foreach (GameObject o in objects)
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
            }
            objects.Clear();
            invokes.Clear();
            tweens.Clear();
            SceneManagement.SceneManager.Build(name);
        }
    }
}
