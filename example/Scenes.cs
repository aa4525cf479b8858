using UnityEngine;

/// <summary>
/// What the first levels hold, built as the engine would load them from their scene files.
/// </summary>
public static class Scenes
{
    public static GameObject Slides(string name, params string[] textures)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<GUITexture>();
        MonoBehaviour script = (MonoBehaviour)go.AddComponent(System.Type.GetType(name + ", Game"));
        for (int i = 0; i < textures.Length; i++)
            script.GetType().GetField("intro" + (i + 1)).SetValue(script, new Texture2D { name = textures[i] });
        return go;
    }

    /// <summary>
    /// One menu item: its sound and renderer, the shared labels, the Continue and ild items, both
    /// sub-menus and the camera with its two clips.
    /// </summary>
    public static main_menu_mouseover MenuItem(string name, MenuParts parts)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<AudioSource>();
        go.AddComponent<Renderer>();
        main_menu_mouseover item = go.AddComponent<main_menu_mouseover>();
        item.audio2 = parts.click;
        item.camera1 = parts.camera;
        item.cont = parts.cont;
        item.ild = parts.ild;
        item.menu2 = parts.menu2;
        item.menu3 = parts.menu3;
        item.text3d_1 = parts.labels[0];
        item.text3d_2 = parts.labels[1];
        item.text3d_3 = parts.labels[2];
        return item;
    }

    public class MenuParts
    {
        public AudioSource click = new GameObject("click").AddComponent<AudioSource>();
        public Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
        public GameObject cont = new GameObject("continue");
        public GameObject ild = new GameObject("ild");
        public GameObject menu2 = new GameObject("menu2");
        public GameObject menu3 = new GameObject("menu3");
        public TextMesh[] labels = { new GameObject("full_screen").AddComponent<TextMesh>(), new GameObject("quality").AddComponent<TextMesh>(), new GameObject("resolution").AddComponent<TextMesh>() };

        public MenuParts()
        {
            Animation clips = camera.gameObject.AddComponent<Animation>();
            clips.AddClip(new AnimationClip { length = 2 }, "camera_anim_menu");
            clips.AddClip(new AnimationClip { length = 2 }, "camera_anim_menu2");
            menu2.SetActive(false);
            menu3.SetActive(false);
        }
    }

    /// <summary>
    /// Runs frames until another level loads and returns its name.
    /// </summary>
    public static string NextLevel(float seconds = 120)
    {
        string level = Application.loadedLevelName;
        for (float t = 0; t < seconds && Application.loadedLevelName == level; t += 1 / 60f)
            Engine.Step(1 / 60f);
        return Application.loadedLevelName;
    }
}
