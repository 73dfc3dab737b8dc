// Stand-in for Unity's engine (UnityEngine): values, rendering, sound, assets and the application,
// with only the members that the game's scripts and its console player call. It is not the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public record struct Color(float r, float g, float b)
    {
        public static Color black => new Color(0, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color magenta => new Color(1, 0, 1);
        public static Color white => new Color(1, 1, 1);
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    /// <summary>Draws nothing; it holds the colour that the player reads.</summary>
    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Stands in for the speaker: Play prints one line naming its clip.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play() => Console.WriteLine("(sound: " + clip?.name + ")");
    }

    public static class Resources
    {
        /// <summary>The assets, by path, that the player registers.</summary>
        public static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object => assets.GetValueOrDefault(path) as T;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    using System.Linq;

    public class Scene
    {
        public int buildIndex;
        internal readonly List<GameObject> roots = new List<GameObject>();
        internal IEnumerable<Component> components => roots.SelectMany(GameObject.Tree).SelectMany(g => g.components);
    }

    public static class SceneManager
    {
        /// <summary>The player's builders of the scenes, by build index.</summary>
        public static Action[] scenes = new Action[0];
        internal static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>Leaves the current scene and builds the one of that index; an unknown index loads nothing.</summary>
        public static void LoadScene(int buildIndex)
        {
            if (buildIndex < 0 || buildIndex >= scenes.Length)
            {
                return;
            }
            active = new Scene { buildIndex = buildIndex };
            scenes[buildIndex]();
        }
    }
}
