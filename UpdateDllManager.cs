/*
 * Checks the hotfix library's version against a server and, when only the revision differs,
 * downloads the hotfix DLL and PDB into the hotfix resource folder. Start creates the local
 * folders, then CheckVersion runs the progress coroutine on App.Instance, which compares the
 * server version with the locally stored one and reports through a callback whether a download is
 * needed. After DownloadDll writes both files, the local version file takes the online revision
 * and the stored completion callback runs. Network or version failures show a message box whose
 * retry button calls Start again, reusing the saved callback.
 */
using UnityEngine;
using System.IO;
using UnityEngine.Networking;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using Common;

public class UpdateDllManager
{
    private static UpdateDllManager _instance;
    public static UpdateDllManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new UpdateDllManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Both versions are filled in by progress, and UpdateLocalDllVersion reads them, so it can
    /// only run after a check has completed.
    /// </summary>
    System.Version curVersion;
    System.Version onlineVersion;

    private void ShowWarningUI(string str)
    {
        // If the message box or its ReferenceCollector is missing, the method returns quietly and
        // no retry is offered, so the update flow just stops.
        GameObject obj = GameObject.Find(@"App/Canvas/Root_0/UILaunch/UICommon_MessageBox");
        ReferenceCollector RC = obj?.GetComponent<ReferenceCollector>();
        if (RC == null) return;
        RC.gameObject.SetActive(true);
        RC.Get("Text_Content").GetComponent<Text>().text = str;
        Button btn_retry = RC.Get("Button_Retry").GetComponent<Button>();
        // Clearing the listeners first means repeated failures don't stack retry handlers, each of
        // which would call Start again.
        btn_retry.onClick.RemoveAllListeners();
        btn_retry.onClick.AddListener(() =>
        {
            RC.gameObject.SetActive(false);
            Start();
        });
    }

    /// <summary>
    /// Kept across retries, because the retry button calls Start without an argument.
    /// </summary>
    UnityAction onActionComplate;

    public bool IsNeedDllUpdate = false;

    /// <summary>
    /// 开始补丁更新
    /// </summary>
    public void Start(UnityAction onComplate = null)
    {
        // The stored callback is replaced only when a new one is given, so a retry keeps the
        // original completion action.
        if (onComplate != null)
        {
            onActionComplate = onComplate;
        }
        if (!Directory.Exists(PathHelper.AppHotfixResPath))
        {
            Directory.CreateDirectory(PathHelper.AppHotfixResPath);
        }
        if (!Directory.Exists(PathHelper.LocalFilePath))
        {
            Directory.CreateDirectory(PathHelper.LocalFilePath);
        }
        CheckVersion((bool needDllUpdate) =>
        {
            if (needDllUpdate)
            {
                App.Instance.StartCoroutine(DownloadDll(() =>
                {
                    UpdateLocalDllVersion();
                    onActionComplate?.Invoke();
                }));
            }
            else
            {
                onActionComplate?.Invoke();
            }
        });
    }


    IEnumerator DownloadDll(UnityAction onComplete = null)
    {
        List<string> pathList = new List<string>();
        string dllPath = "/Hotfix.dll";
        string pdbPath = "/Hotfix.pdb";
        pathList.Add(dllPath);
        pathList.Add(pdbPath);
        for (int i = 0; i < pathList.Count; i++)
        {
            // The URL is the resource server URL, a slash, the platform name, then "/Hotfix.dll"
            // or "/Hotfix.pdb".
            string path = NetWorkConfig.PublishDataItem.ResServerUrl + "/" + BaseDefine.PlatformName + pathList[i];
            UnityWebRequest req = UnityWebRequest.Get(path);
            req.SetRequestHeader("referer", NetWorkConfig.Referer);
            yield return req.SendWebRequest();
            // A failure stops the coroutine without calling onComplete. If the DLL was already
            // written and the PDB fails, the version file is not updated, so the next check
            // downloads again.
            if (req.result == UnityWebRequest.Result.ProtocolError || req.result == UnityWebRequest.Result.ConnectionError)
            {
                Debug.LogFormat("获取{0}失败：{1}", path, req.error);
                ShowWarningUI("获取服务器信息失败，请检查网络连接！");
                yield break;
            }
            // Other success codes write nothing, yet the loop goes on and onComplete still runs.
            if (req.responseCode == 200)
            {
                byte[] content = req.downloadHandler.data;
                string fullPath = PathHelper.AppHotfixResPath + pathList[i];
                writeFile(fullPath, content);
                Debug.LogFormat("写入:{0} 成功 -> {1} | len =[{2}]", path, fullPath, content.Length);
            }
            req.Dispose();
            yield return new WaitForEndOfFrame();
        }
        Debug.Log("Dll更新完成");
        if (onComplete != null) onComplete.Invoke();
    }

    static void writeFile(string path, byte[] data)
    {
        FileInfo file = new FileInfo(path);
        DirectoryInfo directory = file.Directory;
        if (!directory.Exists)
            directory.Create();
        // FileInfo.Create truncates an existing file, so a new download replaces the old one.
        Stream stream = file.Create();
        stream.Write(data, 0, data.Length);
        stream.Flush();
        stream.Close();
    }

    public void CheckVersion(UnityAction<bool> onComplate = null)
    {
        App.Instance.StartCoroutine(progress(onComplate));
    }
    string ReadLocalVersion()
    {
        // Defaults to the app's own version, and on the first run the file is seeded with it.
        string version = Application.version;
        if (File.Exists(PathHelper.AppHotfixResPath + "version.txt"))
        {
            version = File.ReadAllText(PathHelper.AppHotfixResPath + "version.txt");
        }
        else
        {
            File.WriteAllText(PathHelper.AppHotfixResPath + "version.txt", version);
        }
        return version;
    }
    void UpdateLocalDllVersion()
    {
        curVersion = new System.Version(curVersion.Major, curVersion.Minor, curVersion.Build, onlineVersion.Revision);
        File.WriteAllText(PathHelper.AppHotfixResPath + "version.txt", curVersion.ToString());
        Debug.Log("本地版本号重新写人");
    }

    IEnumerator progress(UnityAction<bool> onComplate)
    {
        UnityWebRequest req = UnityWebRequest.Get(NetWorkConfig.ServerVersionUrl);
        req.SetRequestHeader("referer", NetWorkConfig.Referer);
        yield return req.SendWebRequest();
        if (req.result == UnityWebRequest.Result.ProtocolError || req.result == UnityWebRequest.Result.ConnectionError)
        {
            Debug.Log("获取服务器版本失败：" + NetWorkConfig.ServerVersionUrl + req.error);
            ShowWarningUI("获取服务器版本失败，请检查网络连接！");
            yield break;
        }

        // An empty body means the server is mid-update, so the flow stops and offers a retry.
        if (req.downloadHandler.text == "")
        {
            Debug.Log("版本更新中请稍后重试");

            ShowWarningUI("版本更新中请稍后重试！");
            yield break;
        }

        onlineVersion = new System.Version(req.downloadHandler.text);//线上版本
        curVersion = new System.Version(ReadLocalVersion());//本地版本

        System.Version appVersion = new System.Version(Application.version);
        if (appVersion.Major != curVersion.Major || appVersion.Minor != curVersion.Minor)
        {
            Debug.Log("壳版本高于缓存版本");
            curVersion = appVersion;
        }
        // A major or minor mismatch needs a new app package, so the callback is never invoked.
        if (onlineVersion.Major != curVersion.Major || onlineVersion.Minor != curVersion.Minor)
        {
            Debug.Log(string.Format("当前版本不是最新版本({0}),请及时更新到最新版本({1})", curVersion, onlineVersion));

            ShowWarningUI("当前版本不是最新版本，请手动下载最新版本！");
            yield break;
        }

        // Only the revision is compared, so a build difference alone triggers nothing. The flag is
        // only ever set here and never cleared.
        if (onlineVersion.Revision != curVersion.Revision)
        {
            Debug.Log("Dll需要更新");
            IsNeedDllUpdate = true;
        }
        Debug.Log("Dll版本检测完成!");
        if (onComplate != null) onComplate(IsNeedDllUpdate);
        yield return null;
    }
}
