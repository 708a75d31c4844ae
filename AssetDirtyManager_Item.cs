/*
 * Pairs an effect object with a callback that returns a flag and a count.
 */
using Common;
using Protocol;
using System;

/// <summary>
/// 特效处理
/// </summary>
class AssetDirtyManager_Item
{
    public UnityEngine.GameObject m_kEffect;
    public Func<(bool, int)> Fun_GetDirtyCount;
}
