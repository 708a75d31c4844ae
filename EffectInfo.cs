/*
 * Bundles an effect prefab with a float time and a tag. The constructor reads the prefab's name,
 * so it needs a non-null prefab.
 */
using UnityEngine;
using Common;
internal class EffectInfo
{
    public float m_iAlicveTime;
    public readonly GameObject m_kEffectPrefab;
    public readonly string m_kName;
    public readonly string m_kTag;

    public EffectInfo(float time, GameObject effectPrefab, string kTag)
    {
        m_iAlicveTime = time;
        m_kEffectPrefab = effectPrefab;
        m_kName = effectPrefab.name;
        m_kTag = kTag;
    }
}
