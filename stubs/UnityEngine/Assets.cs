// Stand-in for the engine's assets: Sprite, Texture (and the video's RenderTexture), Material and ScriptableObject.
// Art is not written: an asset that no file holds is answered by a blank placeholder of the asked type, named after
// the lookup (a prefab is a GameObject placeholder, laid out as PlaceholderLayouts has it).
using System;
using System.IO;

namespace UnityEngine
{
    internal static class Placeholders
    {
        /// <summary>A blank asset of the asked type named after the lookup; for GameObject (or any) a prefab placeholder.</summary>
        internal static Object Make(Type type, string name)
        {
            string shortName = Path.GetFileNameWithoutExtension(name.Replace('\\', '/'));
            if (type == typeof(Object) || type == typeof(GameObject)) return PlaceholderLayouts.LayOut(GameObject.NewPlaceholder(shortName, true));
            if (typeof(Component).IsAssignableFrom(type)) return GameObject.NewPlaceholder(shortName, true).GetComponent(type);
            Object o = (Object)Activator.CreateInstance(type, true);
            o.name = shortName;
            return o;
        }
    }

    public class Texture : Object
    {
        internal Texture() { }
    }

    public class RenderTexture : Texture
    {
        internal RenderTexture() { }
    }

    public sealed class Sprite : Object
    {
        internal Sprite() { }

        /// <summary>The sprite's pixel rectangle in its texture (a placeholder sprite is 2x2).</summary>
        public Rect rect { get { return new Rect(0f, 0f, 2f, 2f); } }

        /// <summary>The nine-slice borders (left, bottom, right, top); a placeholder sprite has none.</summary>
        public Vector4 border { get { return Vector4.zero; } }
    }

    public class Material : Object
    {
        internal Material() { }
    }

    public class ScriptableObject : Object { }
}
