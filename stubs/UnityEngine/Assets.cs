// Stand-in for the engine's assets: Sprite, Texture/Texture2D/RenderTexture, AudioClip, AnimationClip, TextAsset,
// Material, Shader, Font, ScriptableObject, Resources and AssetBundle. Art is not written: an asset that no file
// holds is answered by a blank placeholder of the asked type, named after the lookup (a prefab is a GameObject).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum FilterMode { Point = 0, Bilinear = 1, Trilinear = 2 }
    public enum TextureWrapMode { Repeat = 0, Clamp = 1, Mirror = 2, MirrorOnce = 3 }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, ETC2_RGBA8 = 47 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }
    public enum SpriteMeshType { FullRect = 0, Tight = 1 }

    internal static class Placeholders
    {
        /// <summary>A blank asset of the asked type named after the lookup; for GameObject a prefab placeholder.</summary>
        internal static Object Make(Type type, string name)
        {
            string shortName = name == null ? "" : Path.GetFileNameWithoutExtension(name.Replace('\\', '/'));
            if (type == null || type == typeof(Object) || type == typeof(GameObject)) return GameObject.NewPlaceholder(shortName, true);
            if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = GameObject.NewPlaceholder(shortName, true);
                return go.GetComponent(type);
            }
            if (type.IsAbstract) return null;
            Object o = (Object)Activator.CreateInstance(type, true);
            o.name = shortName;
            return o;
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 2;
        public virtual int height { get; set; } = 2;
        public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
        public IntPtr GetNativeTexturePtr() { return IntPtr.Zero; }
    }

    public sealed class Texture2D : Texture
    {
        internal byte[] m_kEncoded;
        public TextureFormat format { get; private set; } = TextureFormat.RGBA32;

        internal Texture2D() { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) { this.width = width; this.height = height; format = textureFormat; }
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain, bool linear) : this(width, height, textureFormat, mipChain) { }

        public static Texture2D whiteTexture { get { return new Texture2D(4, 4) { name = "UnityWhite" }; } }
        public static Texture2D blackTexture { get { return new Texture2D(4, 4) { name = "UnityBlack" }; } }

        public void SetPixel(int x, int y, Color color) { }
        public void SetPixels(Color[] colors) { }
        public Color GetPixel(int x, int y) { return Color.clear; }
        public Color[] GetPixels() { return new Color[width * height]; }
        public void Apply() { }
        public void Apply(bool updateMipmaps) { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
        public bool Resize(int width, int height) { this.width = width; this.height = height; return true; }

        /// <summary>Keeps the image bytes and reads the size from a PNG or JPEG header; nothing is decoded.</summary>
        public bool LoadImage(byte[] data) { return LoadImage(data, false); }

        public bool LoadImage(byte[] data, bool markNonReadable)
        {
            if (data == null || data.Length < 24) return false;
            m_kEncoded = data;
            if (data[0] == 0x89 && data[1] == 0x50)
            {
                width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
                return true;
            }
            if (data[0] == 0xFF && data[1] == 0xD8)
            {
                for (int i = 2; i + 9 < data.Length;)
                {
                    if (data[i] != 0xFF) { i++; continue; }
                    byte m = data[i + 1];
                    int len = (data[i + 2] << 8) | data[i + 3];
                    if (m >= 0xC0 && m <= 0xC3)
                    {
                        height = (data[i + 5] << 8) | data[i + 6];
                        width = (data[i + 7] << 8) | data[i + 8];
                        return true;
                    }
                    i += 2 + len;
                }
                return true;
            }
            return false;
        }

        public byte[] EncodeToPNG() { return m_kEncoded ?? new byte[0]; }
        public byte[] EncodeToJPG() { return m_kEncoded ?? new byte[0]; }
    }

    public static class ImageConversion
    {
        public static bool LoadImage(this Texture2D tex, byte[] data) { return tex.LoadImage(data); }
        public static bool LoadImage(this Texture2D tex, byte[] data, bool markNonReadable) { return tex.LoadImage(data, markNonReadable); }
        public static byte[] EncodeToPNG(this Texture2D tex) { return tex.EncodeToPNG(); }
    }

    public class RenderTexture : Texture
    {
        internal RenderTexture() { }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth) { }
        public static RenderTexture active { get; set; }
        public bool Create() { return true; }
        public void Release() { }
        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
        public static RenderTexture GetTemporary(int width, int height, int depthBuffer) { return new RenderTexture(width, height, depthBuffer); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public sealed class Sprite : Object
    {
        internal Sprite() { texture = new Texture2D(2, 2); }

        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; } = new Rect(0, 0, 2, 2);
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; } = new Vector2(1, 1);
        public Vector4 border { get; private set; }
        public float pixelsPerUnit { get; private set; } = 100f;
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f)); } }
        public bool packed { get { return false; } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) { return Create(texture, rect, pivot, pixelsPerUnit, 0, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, SpriteMeshType.Tight, Vector4.zero); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType) { return Create(texture, rect, pivot, pixelsPerUnit, extrude, meshType, Vector4.zero); }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude, SpriteMeshType meshType, Vector4 border)
        {
            Sprite s = new Sprite();
            s.texture = texture;
            s.rect = rect;
            s.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            s.pixelsPerUnit = pixelsPerUnit;
            s.border = border;
            s.name = texture == null ? "" : texture.name;
            return s;
        }
    }

    [Serializable]
    public struct Bounds
    {
        public Vector3 center { get; set; }
        public Vector3 extents { get; set; }
        public Bounds(Vector3 center, Vector3 size) { this.center = center; extents = size * 0.5f; }
        public Vector3 size { get { return extents * 2f; } set { extents = value * 0.5f; } }
        public Vector3 min { get { return center - extents; } }
        public Vector3 max { get { return center + extents; } }
        public bool Contains(Vector3 p) { Vector3 a = min, b = max; return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z; }
    }

    public sealed class AudioClip : Object
    {
        internal AudioClip() { }

        /// <summary>Length in seconds; a placeholder clip (no audio file) lasts one second.</summary>
        public float length { get; internal set; } = 1f;
        public int samples { get { return (int)(length * frequency); } }
        public int frequency { get; internal set; } = 44100;
        public int channels { get; internal set; } = 2;
        public bool LoadAudioData() { return true; }
        public bool UnloadAudioData() { return true; }
        public bool GetData(float[] data, int offsetSamples) { return true; }
        public bool SetData(float[] data, int offsetSamples) { return true; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, channels = channels, frequency = frequency, length = (float)lengthSamples / frequency };
        }
    }

    public sealed class AnimationClip : Object
    {
        public AnimationClip() { }

        /// <summary>Length in seconds; a placeholder clip (no animation data) lasts half a second.</summary>
        public float length { get; set; } = 0.5f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public bool legacy { get; set; } = true;
        public bool empty { get { return false; } }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_kBytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_kBytes = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes) { m_kBytes = bytes ?? new byte[0]; }
        public string text { get { return Encoding.UTF8.GetString(m_kBytes); } }
        public byte[] bytes { get { return m_kBytes; } }
        public override string ToString() { return text; }
    }

    public class Shader : Object
    {
        internal Shader() { }
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static int PropertyToID(string name) { return name == null ? 0 : name.GetHashCode(); }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> m_kValues = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; name = shader == null ? "" : shader.name; }
        public Material(Material source) { shader = source.shader; color = source.color; foreach (KeyValuePair<string, object> kv in source.m_kValues) m_kValues[kv.Key] = kv.Value; }
        internal Material() { }
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
        public int renderQueue { get; set; }
        public void SetFloat(string name, float value) { m_kValues[name] = value; }
        public void SetFloat(int nameID, float value) { m_kValues[nameID.ToString()] = value; }
        public float GetFloat(string name) { object v; return m_kValues.TryGetValue(name, out v) && v is float ? (float)v : 0f; }
        public void SetInt(string name, int value) { m_kValues[name] = value; }
        public int GetInt(string name) { object v; return m_kValues.TryGetValue(name, out v) && v is int ? (int)v : 0; }
        public void SetColor(string name, Color value) { m_kValues[name] = value; }
        public Color GetColor(string name) { object v; return m_kValues.TryGetValue(name, out v) && v is Color ? (Color)v : Color.clear; }
        public void SetVector(string name, Vector4 value) { m_kValues[name] = value; }
        public Vector4 GetVector(string name) { object v; return m_kValues.TryGetValue(name, out v) && v is Vector4 ? (Vector4)v : Vector4.zero; }
        public void SetTexture(string name, Texture value) { m_kValues[name] = value; }
        public Texture GetTexture(string name) { object v; return m_kValues.TryGetValue(name, out v) ? v as Texture : null; }
        public bool HasProperty(string name) { return m_kValues.ContainsKey(name); }
        public void EnableKeyword(string keyword) { m_kValues["kw:" + keyword] = true; }
        public void DisableKeyword(string keyword) { m_kValues.Remove("kw:" + keyword); }
        public bool IsKeywordEnabled(string keyword) { return m_kValues.ContainsKey("kw:" + keyword); }
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
        public int fontSize { get { return 14; } }
        public bool dynamic { get { return true; } }
        public static Font CreateDynamicFontFromOSFont(string fontname, int size) { return new Font(fontname); }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject o = (ScriptableObject)Activator.CreateInstance(type, true);
            System.Reflection.MethodInfo m = type.GetMethod("Awake", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null) m.Invoke(o, null);
            return o;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_kAsset;
        internal ResourceRequest(Object asset) { m_kAsset = asset; m_bDone = true; }
        public Object asset { get { return m_kAsset; } }
    }

    /// <summary>Resources: no resource folder is written, so each load answers a blank placeholder of the asked type
    /// (the same one for the same path and type, as the engine returns the same asset).</summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> s_kLoaded = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + "|" + path;
            Object o;
            if (s_kLoaded.TryGetValue(key, out o) && o != null) return o;
            o = Placeholders.Make(systemTypeInstance, path);
            s_kLoaded[key] = o;
            return o;
        }

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }
        public static Object[] LoadAll(string path) { return new Object[0]; }
        public static ResourceRequest LoadAsync(string path) { return new ResourceRequest(Load(path)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return new ResourceRequest(Load<T>(path)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { AsyncOperation op = new AsyncOperation(); op.m_bDone = true; return op; }
    }
}
