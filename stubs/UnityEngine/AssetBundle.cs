// Stand-in for UnityEngine.AssetBundle and AssetBundleManifest. Bundles are art that no file holds: a bundle opens for
// any path (one object per file name), and each asset looked up in it is a blank placeholder of the asked type named
// after the asset, the same object for the same name and type. An untyped lookup answers a prefab placeholder (a
// GameObject), or the manifest when it asks for "AssetBundleManifest"; the manifest names no dependencies.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> s_kLoaded = new List<AssetBundle>();
        readonly Dictionary<string, Object> m_kAssets = new Dictionary<string, Object>();

        internal AssetBundle() { }

        static AssetBundle Open(string path)
        {
            string n = Path.GetFileName((path ?? "").Replace('\\', '/'));
            foreach (AssetBundle b in s_kLoaded)
                if (b != null && b.name == n) return b;
            AssetBundle bundle = new AssetBundle { name = n };
            s_kLoaded.Add(bundle);
            return bundle;
        }

        public static AssetBundle LoadFromFile(string path) { return Open(path); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest(Open(path)); }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        Object LoadAsset(string name, Type type)
        {
            if (type == typeof(AssetBundleManifest) || (type == typeof(Object) && name == "AssetBundleManifest"))
                type = typeof(AssetBundleManifest);
            string key = type.FullName + "|" + name;
            Object o;
            if (m_kAssets.TryGetValue(key, out o) && o != null) return o;
            o = Placeholders.Make(type, name);
            m_kAssets[key] = o;
            return o;
        }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle m_kBundle;
        internal AssetBundleCreateRequest(AssetBundle bundle) { m_kBundle = bundle; m_bDone = true; }
        public AssetBundle assetBundle { get { return m_kBundle; } }
    }

    /// <summary>The bundles' dependency list. The bundles are not written, so it names none.</summary>
    public class AssetBundleManifest : Object
    {
        internal AssetBundleManifest() { }
    }
}
