// Stand-in for the structure of the prefabs (their layout) that no file holds: a placeholder prefab is given the
// children, components, toggle groups and positions that Layouts.txt names for it, no art. Each line of the table is a
// node's path from the prefab's root (in double quotes if a name holds a space), then the types of its components; a
// part "Name*N" is N siblings Name1..NameN, "group=PATH" puts the node's Toggle in the ToggleGroup at PATH (also from the
// root), "at=X,Y" sets its local position, "size=W,H" its size and "pivot=X,Y" its pivot.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine
{
    internal static class PlaceholderLayouts
    {
        static Dictionary<string, List<string[]>> s_kLayouts;

        static Dictionary<string, List<string[]>> Layouts
        {
            get
            {
                if (s_kLayouts != null) return s_kLayouts;
                s_kLayouts = new Dictionary<string, List<string[]>>();
                using (StreamReader r = new StreamReader(typeof(PlaceholderLayouts).Assembly.GetManifestResourceStream("Layouts.txt")))
                    for (string line = r.ReadLine(); line != null; line = r.ReadLine())
                    {
                        int quote = line.StartsWith("\"") ? line.IndexOf('"', 1) : -1;
                        string[] words = line.Substring(quote + 1).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                        if (quote > 0) words = new[] { line.Substring(1, quote - 1) }.Concat(words).ToArray();
                        if (words.Length == 0 || words[0].StartsWith("#")) continue;
                        string root = words[0].Split('/')[0];
                        if (!s_kLayouts.ContainsKey(root)) s_kLayouts[root] = new List<string[]>();
                        s_kLayouts[root].Add(words);
                    }
                return s_kLayouts;
            }
        }

        /// <summary>Lays out a placeholder prefab as the table has it (nothing for a prefab it does not name).</summary>
        internal static GameObject LayOut(GameObject go)
        {
            List<string[]> kLines;
            if (!Layouts.TryGetValue(go.name, out kLines)) return go;
            foreach (string[] words in kLines)
            {
                List<Transform> kNodes = new List<Transform> { go.transform };
                string[] parts = words[0].Split('/');
                for (int i = 1; i < parts.Length; i++) kNodes = Children(kNodes, parts[i]);
                for (int w = 1; w < words.Length; w++)
                    foreach (Transform t in kNodes)
                    {
                        if (words[w].StartsWith("group="))
                            t.GetComponent<Toggle>().group = go.transform.Find(words[w].Substring(6).Substring(go.name.Length).TrimStart('/')).GetComponent<ToggleGroup>();
                        else if (words[w].StartsWith("at="))
                            t.localPosition = new Vector3(float.Parse(words[w].Substring(3).Split(',')[0]), float.Parse(words[w].Split(',')[1]), 0f);
                        else if (words[w].StartsWith("size="))
                            ((RectTransform)t).sizeDelta = new Vector2(float.Parse(words[w].Substring(5).Split(',')[0]), float.Parse(words[w].Split(',')[1]));
                        else if (words[w].StartsWith("pivot="))
                            ((RectTransform)t).pivot = new Vector2(float.Parse(words[w].Substring(6).Split(',')[0]), float.Parse(words[w].Split(',')[1]));
                        else
                            t.m_kGameObject.AddComponent(Type.GetType("UnityEngine.UI." + words[w]) ?? Type.GetType("UnityEngine." + words[w], true));
                    }
            }
            return go;
        }

        /// <summary>Each node's child of the name (or its N numbered children for "Name*N"), made if missing.</summary>
        static List<Transform> Children(List<Transform> kNodes, string part)
        {
            string[] kName = part.Split('*');
            List<Transform> kChildren = new List<Transform>();
            foreach (Transform t in kNodes)
                for (int i = 1; i <= (kName.Length > 1 ? int.Parse(kName[1]) : 1); i++)
                {
                    string name = kName.Length > 1 ? kName[0] + i : kName[0];
                    Transform c = t.FindDirect(name) ?? t.MakePlaceholderChild(name);
                    c.m_kGameObject.m_bLaidOut = true;
                    kChildren.Add(c);
                }
            return kChildren;
        }
    }
}
