// Stand-in for the Unity engine (not Unity's code): the legacy GUI elements (GUITexture, GUIText), Camera,
// Renderer, and the asset types (Material, Texture, Font, GUISkin, audio) — plain data; nothing is drawn or played.
namespace UnityEngine
{
    public class GUIElement : Behaviour
    {
        /// <summary>
        /// The element's rectangle in screen pixels: x = position.x * Screen.width + inset x, y likewise; the width is
        /// the inset width, or localScale.x * Screen.width when that is 0, or 1 when both are 0 (the height likewise).
        /// </summary>
        public Rect GetScreenRect()
        {
            var p = transform.position;
            var s = transform.localScale;
            var i = Inset;
            float w = i.width != 0 ? i.width : s.x * Screen.width;
            float h = i.height != 0 ? i.height : s.y * Screen.height;
            return new Rect(p.x * Screen.width + i.x, p.y * Screen.height + i.y, w != 0 ? w : 1, h != 0 ? h : 1);
        }

        /// <summary>Whether a screen point (pixels) is inside GetScreenRect(); the camera is not used.</summary>
        public bool HitTest(Vector3 screenPosition, Camera camera) => GetScreenRect().Contains(screenPosition);

        internal virtual Rect Inset => default;
    }

    public sealed class GUITexture : GUIElement
    {
        public Texture texture { get; set; }
        public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset { get; set; }
        internal override Rect Inset => pixelInset;
    }

    public sealed class GUIText : GUIElement
    {
        Material _material;
        public string text { get; set; } = "";
        /// <summary>Created on first use; each GUIText (and each copy) has its own.</summary>
        public Material material => _material ??= new Material { name = "Font Material" };
        internal override void OnCloned() { if (_material != null) _material = new Material(_material); }
    }

    public sealed class Camera : Behaviour
    {
        /// <summary>The first enabled Camera on an active scene object tagged "MainCamera", or null.</summary>
        public static Camera main
        {
            get
            {
                foreach (var g in Host.Walk())
                    if (g.tag == "MainCamera" && g.activeInHierarchy)
                        foreach (var c in g.components) if (c is Camera cam && cam.enabled) return cam;
                return null;
            }
        }

        /// <summary>The viewport rectangle, as fractions of the screen (default 0,0,1,1).</summary>
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);

        public Vector3 ScreenToViewportPoint(Vector3 p) { var r = rect; return new Vector3((p.x - r.x * Screen.width) / (r.width * Screen.width), (p.y - r.y * Screen.height) / (r.height * Screen.height), p.z); }
    }

    public class Renderer : Component
    {
        Material _material;
        bool own; // _material is this renderer's own copy

        /// <summary>As in Unity, the first read gives the renderer its own copy of the shared material.</summary>
        public Material material
        {
            get
            {
                if (!own) { _material = _material == null ? new Material() : new Material(_material); own = true; }
                return _material;
            }
        }

        internal override void OnCloned() => own = false;
    }

    public class MeshRenderer : Renderer { }

    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public Material() { }
        public Material(Material source) { _name = source._name; color = source.color; mainTexture = source.mainTexture; }
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { }
    }

    public class Font : Object { }

    [System.Serializable]
    public class GUIStyle
    {
        public Font font { get; set; }
    }

    public class GUISkin : Object
    {
        public GUIStyle label { get; } = new GUIStyle();
        public GUIStyle textField { get; } = new GUIStyle();
    }

    public class AudioClip : Object { }

    /// <summary>Nothing is heard.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public void Play() { }
    }
}
