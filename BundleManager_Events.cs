/// <summary>
/// Event name keys; the string is the key, so changing it breaks any listener.
/// </summary>
public static class BundleManager_Events
{
    /// <summary>
    /// 加载资源 参数1为加载完毕回调(bundleName)
    /// </summary>
    public const string LoadBundle = "LoadBundle";
}
