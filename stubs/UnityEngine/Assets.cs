// Stand-in for the Unity engine's assets and the components that show or play them. Resources
// loads from the Resources folder beside the program: any file stands for a sprite or a clip, and
// a text file for a model, one child part with a MeshRenderer for each line. There is no screen
// and no sound device.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void Play() { }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        /// A copy gets a material of its own, as Unity makes one when the material is first asked for.
        internal override Component Copy()
        {
            var copy = (Renderer)base.Copy();
            copy.material = new Material { color = material.color };
            return copy;
        }
    }

    public class MeshRenderer : Renderer { }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        /// Gives null when no file has that path.
        public static Object Load(string path, Type systemTypeInstance)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            if (systemTypeInstance != typeof(GameObject))
            {
                var asset = (Object)Activator.CreateInstance(systemTypeInstance);
                asset.name = Path.GetFileName(path);
                return asset;
            }
            var model = new GameObject(Path.GetFileName(path), false);
            foreach (var part in File.ReadAllLines(file).Where(l => l.Trim() != ""))
            {
                var child = new GameObject(part.Trim(), false);
                child.AddComponent<MeshRenderer>();
                child.transform.SetParent(model.transform);
            }
            return model;
        }

        /// Nothing is cached, so nothing is left to free.
        public static void UnloadUnusedAssets() { }
    }
}
