// Stand-in for Unity's camera, renderers, materials, text meshes, colliders, physics raycast,
// assets and audio: what the game's scripts use. Nothing is drawn; the host prints the scene.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5;

        public float aspect { get { return (float)Screen.width / Screen.height; } }

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.objects)
                {
                    Camera cam = go.GetComponent<Camera>();
                    if (cam != null && cam.enabled && go.activeSelf) return cam;
                }
                return null;
            }
        }

        public static Camera mainCamera { get { return main; } }

        // Screen pixels from the bottom left; z is the distance in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect,
                               c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(((p.x - c.x) / (orthographicSize * aspect) + 1) / 2 * Screen.width,
                               ((p.y - c.y) / orthographicSize + 1) / 2 * Screen.height, p.z - c.z);
        }

        public Ray ScreenPointToRay(Vector3 p)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1));
        }
    }

    public static class Physics
    {
        // Hits the nearest active object whose enabled box collider (the object's unit quad,
        // scaled) lies under the ray within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = new RaycastHit { distance = float.MaxValue };
            foreach (GameObject go in Engine.objects)
            {
                BoxCollider box = go.GetComponent<BoxCollider>();
                if (box == null || !box.enabled || !go.activeSelf || ray.direction.z == 0) continue;
                Vector3 p = go.transform.position, s = go.transform.localScale;
                float t = (p.z - ray.origin.z) / ray.direction.z;
                Vector3 at = ray.origin + ray.direction * t;
                if (t < 0 || t > maxDistance || t >= hit.distance) continue;
                if (Math.Abs(at.x - p.x) > Math.Abs(s.x) / 2 || Math.Abs(at.y - p.y) > Math.Abs(s.y) / 2) continue;
                hit = new RaycastHit { transform = go.transform, distance = t };
            }
            return hit.transform != null;
        }
    }

    public class BoxCollider : Behaviour { }

    public class Renderer : Component
    {
        Material shared, instance;

        public Material sharedMaterial { get { return shared; } set { shared = value; instance = null; } }

        // Each renderer gets its own copy of the material it was given, as in Unity.
        public Material material
        {
            get
            {
                if (instance == null && shared != null) instance = new Material(shared);
                return instance;
            }
            set { sharedMaterial = value; }
        }

        internal void ResetInstance() { instance = null; }

        // World bounds: the unit quad scaled, or the text of a TextMesh on the same object.
        public Bounds bounds
        {
            get
            {
                Transform t = transform;
                Vector3 size = new Vector3(Math.Abs(t.localScale.x), Math.Abs(t.localScale.y), 0);
                TextMesh text = GetComponent<TextMesh>();
                if (text == null) return new Bounds(t.position, size);
                string[] lines = (text.text ?? "").Split('\n');
                int longest = 0;
                foreach (string line in lines) longest = Math.Max(longest, line.Length);
                size.x *= longest * TextMesh.CharWidth * text.characterSize;
                size.y *= lines.Length * TextMesh.LineHeight * text.characterSize;
                int a = (int)text.anchor;
                Vector3 center = t.position + new Vector3((1 - a % 3) * size.x / 2, (a / 3 - 1) * size.y / 2, 0);
                return new Bounds(center, size);
            }
        }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;

        public Material() { }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            mainTexture = source.mainTexture;
        }
    }

    public class Texture : Object
    {
        public int width, height;
    }

    // A blank texture of the given size.
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class TextMesh : Component
    {
        internal const float CharWidth = 0.8f, LineHeight = 1.6f;
        public string text = "";
        public TextAnchor anchor;
        public float characterSize = 1;
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
    }

    public class AudioClip : Object { }

    // Playing prints the clip's name, the only sound a text host can make.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;

        public void Play()
        {
            if (!mute && clip != null) Console.WriteLine("[sound] " + clip.name);
        }
    }
}
