using UnityEngine;

/// <summary>
/// Folders under the application's persistent data folder. Both end with a slash, so callers
/// append a bare file name.
/// </summary>
public static class PathHelper
{
    /// <summary> 热更新文件目录：Hotfix.dll、Hotfix.pdb 与 version.txt </summary>
    public static string AppHotfixResPath
    {
        get { return Application.persistentDataPath + "/Hotfix/"; }
    }

    /// <summary> 本地存档目录 </summary>
    public static string LocalFilePath
    {
        get { return Application.persistentDataPath + "/LocalFile/"; }
    }
}
