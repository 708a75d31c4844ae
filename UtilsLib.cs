using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Small helpers over the engine for the scripts, which are not MonoBehaviours themselves.
/// </summary>
public static class UtilsLib
{
    /// <summary>
    /// 延迟执行：kYield为null时下一帧执行，也可以是WaitForSeconds、WaitWhile等
    /// </summary>
    public static void InvokeDelay(Action kAction, object kYield = null)
    {
        App.Instance.StartCoroutine(DoInvokeDelay(kAction, kYield));
    }

    private static IEnumerator DoInvokeDelay(Action kAction, object kYield)
    {
        yield return kYield;
        kAction();
    }

    public static NetworkReachability GetNetWorkSignal()
    {
        return Application.internetReachability;
    }

    /// <summary> 0-1，取不到时为-1 </summary>
    public static float GetBatteryLevel()
    {
        return SystemInfo.batteryLevel;
    }
}
