// Stand-in for the Unity engine's components and assets: renderers and materials, GUI text and
// textures, audio, cameras, colliders, the immediate-mode GUI. Nothing is drawn: the host's `show`
// prints what these hold. Assets are blank placeholders named by their path.
using System.Linq;

namespace UnityEngine
{
    public class Material
    {
        public Color color = Color.white;
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material[] materials = new Material[0];
        public Material material { get { return materials[0]; } set { materials[0] = value; } }
        public bool enabled = true;
        /// <summary>HOST: a renderer of n white materials.</summary>
        public Renderer Slots(int n) { materials = Enumerable.Range(0, n).Select(i => new Material()).ToArray(); return this; }
        internal override Component CloneFor(GameObject g)
        {
            var r = (Renderer)base.CloneFor(g);
            r.materials = materials.Select(m => new Material { color = m.color, mainTexture = m.mainTexture }).ToArray();
            return r;
        }
    }
    public class MeshRenderer : Renderer { }

    public class GUIElement : Behaviour
    {
        public bool HitTest(Vector3 screenPosition) { return Input.under == gameObject; }
    }

    public class GUIText : GUIElement
    {
        public string text = string.Empty;
        public Color color = Color.white;
    }

    public class GUITexture : GUIElement
    {
        public Texture texture;
        public Color color = Color.gray;
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class AudioClip : Object
    {
        /// <summary>Seconds; placeholder clips have none.</summary>
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop, playOnAwake;
        internal bool awoken;
        float end = -1;
        /// <summary>HOST: true when the Wii U stand-in routes this source to the GamePad.</summary>
        public bool onGamePad;
        /// <summary>HOST: how many times Play was called.</summary>
        public int plays;
        public bool isPlaying { get { return end >= 0 && (loop || Time.time < end); } }
        public void Play()
        {
            plays++;
            end = Time.time + (clip ? clip.length : 0);
            if (clip) Debug.Log("audio: " + name + " plays " + clip.name + (onGamePad ? " on the GamePad" : " on the TV") + " at volume " + volume);
        }
        public void Stop() { end = -1; }
        internal override Component CloneFor(GameObject g)
        {
            var a = (AudioSource)base.CloneFor(g);
            a.awoken = false;
            a.end = -1;
            a.plays = 0;
            return a;
        }
    }

    public class Camera : Behaviour
    {
        public int targetScreenIndex;
        public static Camera main { get { GameObject g = GameObject.FindWithTag("MainCamera"); return g ? g.camera : null; } }
        public static Camera current;
        public Ray ScreenPointToRay(Vector3 position) { return new Ray { origin = position, direction = new Vector3(0, 0, 1) }; }
    }

    public class Collider : Component { }
    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
    }

    public class GUIStyle { }
    public class GUISkin : Object
    {
        public GUIStyle horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle();
    }

    public enum EventType { MouseDown, MouseUp, MouseDrag, Repaint, Layout }

    public class Event
    {
        public EventType type = EventType.Repaint;
        public Vector2 mousePosition;
        public static Event current = new Event();
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        /// <summary>HOST: the last slider drawn and its value.</summary>
        public static Rect slider;
        public static float sliderValue;
        static bool sliding;
        /// <summary>A press inside the bar takes the thumb; it follows the pointer until the release.</summary>
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
        {
            Event e = Event.current;
            if (e.type == EventType.MouseDown && position.Contains(e.mousePosition)) sliding = true;
            if (sliding && e.type != EventType.Repaint && e.type != EventType.Layout)
                value = leftValue + (rightValue - leftValue) * Mathf.Clamp01((e.mousePosition.x - position.x) / position.width);
            if (e.type == EventType.MouseUp) sliding = false;
            slider = position;
            return sliderValue = value;
        }
    }
}
