// Stand-in for UnityEngine.AssetBundle and AssetBundleManifest. No bundle files are written: a bundle is opened for
// any path (a file there only makes it non-empty in name), and each asset looked up in it is a blank placeholder of
// the asked type named after the asset, the same object for the same name.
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

        public bool isStreamedSceneAssetBundle { get { return false; } }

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
        public static AssetBundle LoadFromFile(string path, uint crc) { return Open(path); }
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset) { return Open(path); }
        public static AssetBundle LoadFromMemory(byte[] binary) { return Open("memory" + s_kLoaded.Count); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest(Open(path)); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return new AssetBundleCreateRequest(Open(path)); }
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return new AssetBundleCreateRequest(LoadFromMemory(binary)); }

        public static AssetBundle[] GetAllLoadedAssetBundles()
        {
            s_kLoaded.RemoveAll(b => b == null);
            return s_kLoaded.ToArray();
        }

        public static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle b in s_kLoaded.ToArray()) if (b != null) b.Unload(unloadAllObjects);
        }

        public bool Contains(string name) { return true; }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type)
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

        public AssetBundleRequest LoadAssetAsync(string name) { return new AssetBundleRequest(LoadAsset(name)); }
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest(LoadAsset(name, type)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return new AssetBundleRequest(LoadAsset<T>(name)); }

        public Object[] LoadAllAssets() { return new List<Object>(m_kAssets.Values).ToArray(); }
        public T[] LoadAllAssets<T>() where T : Object
        {
            List<T> k = new List<T>();
            foreach (Object o in m_kAssets.Values) if (o is T) k.Add((T)o);
            return k.ToArray();
        }
        public AssetBundleRequest LoadAllAssetsAsync() { return new AssetBundleRequest(null); }

        public string[] GetAllAssetNames() { return new string[0]; }
        public string[] GetAllScenePaths() { return new string[0]; }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (Object o in m_kAssets.Values) if (o != null) DestroyImmediate(o);
            m_kAssets.Clear();
            s_kLoaded.Remove(this);
            m_bDestroyed = true;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle m_kBundle;
        internal AssetBundleCreateRequest(AssetBundle bundle) { m_kBundle = bundle; m_bDone = true; }
        public AssetBundle assetBundle { get { return m_kBundle; } }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        readonly Object m_kAsset;
        internal AssetBundleRequest(Object asset) { m_kAsset = asset; m_bDone = true; }
        public Object asset { get { return m_kAsset; } }
        public Object[] allAssets { get { return m_kAsset == null ? new Object[0] : new[] { m_kAsset }; } }
    }

    /// <summary>The bundles' dependency list. The bundles are not written, so it names none.</summary>
    public class AssetBundleManifest : Object
    {
        internal AssetBundleManifest() { }
        public string[] GetAllAssetBundles() { return new string[0]; }
        public string[] GetAllAssetBundlesWithVariant() { return new string[0]; }
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
        public string[] GetDirectDependencies(string assetBundleName) { return new string[0]; }
        public Hash128 GetAssetBundleHash(string assetBundleName) { return new Hash128(); }
    }

    public struct Hash128
    {
        public bool isValid { get { return false; } }
        public override string ToString() { return "00000000000000000000000000000000"; }
        public static Hash128 Parse(string hashString) { return new Hash128(); }
    }
}
