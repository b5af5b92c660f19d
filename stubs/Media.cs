// Stand-in for Unity's immediate-mode GUI, art, sound and animation (not Unity): nothing is drawn or
// played; GUI records what each pass drew and takes clicks by caption, the rest reports on the console.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        /// <summary>What the last OnGUI pass drew, one entry each: "Button Play", "Label …", "Texture name".</summary>
        public static readonly List<string> drawn = new List<string>();
        internal static string click;

        /// <summary>The host clicks the button with this caption in the next pass.</summary>
        public static void Click(string caption) => click = caption;

        public static bool Button(Rect position, string text) => Button(position, text, null);

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add("Button " + text);
            if (click != text) return false;
            click = null;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style) => drawn.Add("Label " + text);
        public static void Box(Rect position, string text, GUIStyle style) => drawn.Add("Box " + text);
        public static void DrawTexture(Rect position, Texture2D image) => drawn.Add("Texture " + image?.name);
    }

    public class GUIStyle { }

    public class Texture2D : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Engine.Report("Sound " + clip?.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Animator : Behaviour
    {
        public void SetTrigger(string name) => Engine.Report(gameObject.name + " animator: " + name);
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Image : Behaviour { }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Slider : Behaviour
    {
        public float value;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction calls;
        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
