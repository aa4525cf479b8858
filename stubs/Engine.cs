// Stand-in for the Unity engine's player loop (UnityEngine.dll is not on this machine). A host (the
// example, a test) does what a scene and the engine would: it builds objects, then calls
// Engine.Step for each frame. Each frame runs, for every script of an active object: Main once
// when it loads (the UnityScript body, as Awake), then for enabled scripts Start once, Update, the
// coroutines, LateUpdate and OnGUI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal int resumeFrame;
        internal float resumeTime;
        internal Coroutine waitFor;
    }

    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static int frame;

        /// <summary>
        /// Script errors are printed and kept here, and the frame goes on, as in the engine.
        /// </summary>
        public static readonly List<Exception> errors = new List<Exception>();

        /// <summary>
        /// An object outside the scene, as a prefab asset is: it runs nothing, Find does not see
        /// it, and Instantiate clones it into the scene.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            scene.Remove(go);
            return go;
        }

        /// <summary>
        /// Advances one frame of deltaTime seconds of real time.
        /// </summary>
        public static void Step(float deltaTime)
        {
            frame++;
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            GUI.drawn.Clear();
            foreach (MonoBehaviour mb in Scripts(false))
                if (!mb.loaded)
                {
                    mb.loaded = true;
                    Call(mb, "Main", null);
                }
            foreach (MonoBehaviour mb in Scripts(true))
                if (!mb.started && Live(mb))
                {
                    mb.started = true;
                    Call(mb, "Start", null);
                }
            CallAll("Update");
            foreach (Coroutine c in coroutines.ToArray())
                Resume(c);
            CallAll("LateUpdate");
            CallAll("OnGUI");
            Input.EndFrame();
        }

        /// <summary>
        /// Calls the method on every enabled script of an active object that is still live when its
        /// turn comes.
        /// </summary>
        private static void CallAll(string name)
        {
            foreach (MonoBehaviour mb in Scripts(true))
                if (Live(mb))
                    Call(mb, name, null);
        }

        /// <summary>
        /// Steps frames of deltaTime until seconds of real time have passed.
        /// </summary>
        public static void Run(float seconds, float deltaTime = 1 / 60f)
        {
            for (float t = 0; t < seconds - deltaTime / 2; t += deltaTime)
                Step(deltaTime);
        }

        /// <summary>
        /// Empties the scene and puts the engine back as it starts.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in scene.ToArray())
                Object.Destroy(go);
            coroutines.Clear();
            errors.Clear();
            Time.time = 0;
            Time.timeScale = 1;
            Input.Clear();
            Screen.Reset();
            QualitySettings.SetQualityLevel(0, true);
            Application.loadedLevelName = "";
            Application.quitRequested = false;
        }

        private static List<MonoBehaviour> Scripts(bool enabledOnly)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in scene.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour && go.activeSelf && (!enabledOnly || ((MonoBehaviour)c).enabled))
                        list.Add((MonoBehaviour)c);
            return list;
        }

        private static bool Live(MonoBehaviour mb)
        {
            return !mb.destroyed && mb.gameObject.activeSelf && mb.enabled;
        }

        /// <summary>
        /// Calls an instance method by name, with one argument or none; a returned IEnumerator runs
        /// as a coroutine.
        /// </summary>
        internal static void Call(MonoBehaviour mb, string name, object value)
        {
            foreach (MethodInfo m in mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (m.Name != name || m.GetParameters().Length > 1 || (value == null && m.GetParameters().Length == 1))
                    continue;
                object result;
                try
                {
                    result = m.Invoke(mb, m.GetParameters().Length == 1 ? new object[] { value } : null);
                }
                catch (TargetInvocationException e)
                {
                    Fail(e.InnerException);
                    return;
                }
                if (result is IEnumerator)
                    StartCoroutine(mb, (IEnumerator)result);
                return;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        private static void Resume(Coroutine c)
        {
            if (c.done)
                return;
            if (c.owner.destroyed || !c.owner.gameObject.activeSelf)
            {
                Finish(c);
                return;
            }
            if (frame < c.resumeFrame || Time.time < c.resumeTime || (c.waitFor != null && !c.waitFor.done))
                return;
            Advance(c);
        }

        /// <summary>
        /// Runs a coroutine to its next yield and records what it waits for.
        /// </summary>
        private static void Advance(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Fail(e);
                more = false;
            }
            if (!more)
            {
                Finish(c);
                return;
            }
            object current = c.routine.Current;
            c.resumeFrame = frame + 1;
            c.resumeTime = current is WaitForSeconds ? Time.time + ((WaitForSeconds)current).seconds : 0;
            c.waitFor = current as Coroutine;
        }

        private static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
        }

        private static void Fail(Exception e)
        {
            errors.Add(e);
            Console.WriteLine(e);
        }
    }
}
