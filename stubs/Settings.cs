// Stand-in for the Unity engine's global services (UnityEngine.dll is not on this machine): time,
// input, screen, quality, levels, immediate GUI and the log. The host sets the input and reads
// what the scripts asked for; the members marked "stand-in only" are the host's side.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Game time, scaled by timeScale like deltaTime.
        /// </summary>
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public enum KeyCode
    {
        A,
        D,
        E,
        F,
        P,
        S,
        W,
        Escape
    }

    public static class Input
    {
        private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        private static readonly HashSet<string> buttons = new HashSet<string>();

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }

        public static bool GetButton(string buttonName)
        {
            return buttons.Contains(buttonName);
        }

        /// <summary>
        /// Stand-in only: the key goes down now and counts as pressed until the next frame ends.
        /// </summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        /// <summary>
        /// Stand-in only: the axis holds the value until set again.
        /// </summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        /// <summary>
        /// Stand-in only: the button stays held until released.
        /// </summary>
        public static void SetButton(string buttonName, bool held)
        {
            if (held)
                buttons.Add(buttonName);
            else
                buttons.Remove(buttonName);
        }

        internal static void EndFrame()
        {
            pressed.Clear();
        }

        internal static void Clear()
        {
            pressed.Clear();
            axes.Clear();
            buttons.Clear();
        }
    }

    public struct Resolution
    {
        public int width;
        public int height;
    }

    public static class Screen
    {
        public static int width;
        public static int height;
        public static bool fullScreen;
        public static bool lockCursor;

        static Screen()
        {
            Reset();
        }

        /// <summary>
        /// The display offers only the mode it is in.
        /// </summary>
        public static Resolution[] resolutions
        {
            get { return new[] { new Resolution { width = width, height = height } }; }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreen = fullscreen;
        }

        internal static void Reset()
        {
            SetResolution(1280, 720, false);
            lockCursor = false;
        }
    }

    public static class QualitySettings
    {
        private static int level;

        public static string[] names
        {
            get { return new[] { "Low", "Medium", "High", "Very High" }; }
        }

        public static int GetQualityLevel()
        {
            return level;
        }

        public static void SetQualityLevel(int index, bool applyExpensiveChanges)
        {
            level = Math.Max(0, Math.Min(index, names.Length - 1));
        }
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        /// <summary>
        /// Stand-in only: set once a script asked the application to quit.
        /// </summary>
        public static bool quitRequested;

        /// <summary>
        /// Destroys every object not kept by DontDestroyOnLoad. Scene files are not read: the host
        /// builds what the level holds.
        /// </summary>
        public static void LoadLevel(string name)
        {
            foreach (GameObject go in Engine.scene.ToArray())
                if (!go.kept)
                    Object.Destroy(go);
            loadedLevelName = name;
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public static class GUI
    {
        public static Color color = Color.white;
        /// <summary>
        /// Stand-in only: what was drawn this frame, each texture with its rectangle and colour.
        /// </summary>
        public static readonly List<(Rect position, Texture image, Color color)> drawn = new List<(Rect, Texture, Color)>();

        public static void DrawTexture(Rect position, Texture image)
        {
            DrawTexture(position, image, ScaleMode.StretchToFill, true);
        }

        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
        {
            drawn.Add((position, image, color));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
