// Stand-in for the Unity engine: sound and text meshes. There is no audio device and no renderer
// here; a played clip is printed, and text keeps its settings.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;

        public void PlayOneShot(AudioClip clip)
        {
            System.Console.WriteLine("audio plays " + clip + " on " + gameObject.name);
        }
    }

    public class Material : Object
    {
    }

    public class Font : Object
    {
        public Material material;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
    }

    public enum TextAnchor
    {
        MiddleCenter
    }

    [RequireComponent(typeof(Renderer))]
    public class TextMesh : Component
    {
        public string text;
        public Font font;
        public TextAnchor anchor;
        public int fontSize;
        public Color32 color;
    }
}

namespace TMPro
{
    public enum TextAlignmentOptions
    {
        Center
    }

    public class TextMeshPro : UnityEngine.Component
    {
        public string text;
        public float fontSize;
        public TextAlignmentOptions alignment;
        public UnityEngine.Color32 color;
    }
}
