// Stand-in for the resource server: the script version text, the Hotfix.dll/.pdb downloads and the
// asset bundles' list and downloads that UpdateDllManager, UpdateVersionManager and UpdateAssetManager
// fetch, over HTTP on Common.Network.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Common;

namespace Servers
{
    public class ResServer
    {
        Common.Network m_kNetwork;
        readonly string m_kVersionPath;
        readonly string m_kResPath;
        readonly string m_kVersion;
        readonly string m_kHotfixDir;
        readonly string m_kAssetBundlesDir;

        /// <summary>
        /// The version text is answered at kVersionUrl's path; under kResUrl's path, each platform
        /// folder holds the Hotfix.dll and Hotfix.pdb of kHotfixDir, and in its AssetBundles folder
        /// the files of kAssetBundlesDir with their list, files.txt.
        /// </summary>
        public ResServer(string kVersionUrl, string kResUrl, string kVersion, string kHotfixDir, string kAssetBundlesDir)
        {
            m_kVersionPath = new Uri(kVersionUrl).AbsolutePath;
            m_kResPath = new Uri(kResUrl).AbsolutePath.TrimEnd('/');
            m_kVersion = kVersion;
            m_kHotfixDir = kHotfixDir;
            m_kAssetBundlesDir = kAssetBundlesDir;
        }

        public void Start(IPEndPoint kEndPoint)
        {
            m_kNetwork = new Common.Network();
            // A short connection: each session closes once its reply is out.
            m_kNetwork.StartListen(AppType.AT_NONE, AppType.AT_Client, NetworkProtocol.HTTP, kEndPoint, OnReceive, null, null, true);
        }

        public void Update()
        {
            m_kNetwork?.Update();
        }

        public void Stop()
        {
            m_kNetwork?.Dispose();
            m_kNetwork = null;
        }

        async Task OnReceive(Session kSession, AppType kFrom, AppType kTo, short kOpCode, byte[] kBytes, int iOffset, int iCount)
        {
            await Task.CompletedTask;
            // "GET /path HTTP/1.1": the path, without a query.
            string kRequestLine = Encoding.ASCII.GetString(kBytes, iOffset, iCount - iOffset).Split('\n')[0];
            string[] kParts = kRequestLine.Split(' ');
            string kPath = kParts.Length > 1 ? Uri.UnescapeDataString(kParts[1].Split('?')[0]) : "";

            HttpResponse kResponse = new HttpResponse();
            byte[] kContent;
            kContent = kParts[0] == "GET" ? GetContent(kPath) : null;
            if (kContent == null)
            {
                kResponse.StatusCode = "404";
                kContent = Encoding.UTF8.GetBytes("Not Found");
            }
            kResponse.SetHeader("Content-Length", kContent.Length.ToString());
            kResponse.SetHeader("Connection", "close");
            kResponse.Send(kSession, kContent);
        }

        byte[] GetContent(string kPath)
        {
            if (kPath == m_kVersionPath)
                return Encoding.UTF8.GetBytes(m_kVersion);

            // <res>/<platform>/Hotfix.dll
            string[] kSegments = kPath.StartsWith(m_kResPath + "/") ? kPath.Substring(m_kResPath.Length + 1).Split('/') : new string[0];
            if (kSegments.Length == 2 && (kSegments[1] == "Hotfix.dll" || kSegments[1] == "Hotfix.pdb"))
            {
                string kFile = Path.Combine(m_kHotfixDir, kSegments[1]);
                if (File.Exists(kFile))
                    return File.ReadAllBytes(kFile);
            }
            // <res>/<platform>/AssetBundles/files.txt: "name size" a line; <res>/<platform>/AssetBundles/name
            if (kSegments.Length == 3 && kSegments[1] == "AssetBundles")
            {
                if (kSegments[2] == "files.txt" && Directory.Exists(m_kAssetBundlesDir))
                {
                    StringBuilder kList = new StringBuilder();
                    foreach (string kFile in Directory.GetFiles(m_kAssetBundlesDir))
                        kList.Append(Path.GetFileName(kFile) + " " + new FileInfo(kFile).Length + "\n");
                    return Encoding.UTF8.GetBytes(kList.ToString());
                }
                string kBundle = Path.Combine(m_kAssetBundlesDir, kSegments[2]);
                if (File.Exists(kBundle))
                    return File.ReadAllBytes(kBundle);
            }
            return null;
        }
    }
}
