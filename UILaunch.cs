/*
 * Runs the launch screen: it shows version, download and bundle-loading progress, and plays an
 * intro video that the player can skip. Start finds the UI under the first child of "Root_0",
 * subscribes to EventLib progress events and begins preparing the video. The video starts only
 * once both the player is prepared and the logo animation has stopped, as polled in Update. The
 * launch state is flagged for destruction only when the video has ended or been skipped and
 * LoadBundleFinished has arrived. End removes every listener that Start added and destroys the UI
 * object.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Video;
using System.Collections.Generic;
using Common;


public class UILaunch
{
    /// <summary>
    /// True means the video has finished or been skipped, and CheckPlayVideo then refuses to start
    /// it; PlayVideo resets it to false.
    /// </summary>
    private bool m_bVideoEnd = true;
    public GameObject m_kUIObject;
    protected ReferenceCollector m_kRcScript;
    public GameObject m_kRawImage;
    public GameObject m_kRawImageBK;
    public UnityEngine.UI.Image m_kDownLoadedImage;
    private Animation m_kImageLogoAnim;
    private GameObject m_kButton_BK;

    private Text m_kDownLoadedCountText;
    private Text m_kTextDisc;
    VideoPlayer m_kPlayer;

    /// <summary>
    /// Maps each bundle name to the latest loaded byte count reported for it, and the sum over all
    /// entries is the total shown as downloaded.
    /// </summary>
    Dictionary<string,long> m_kDownloadBundleDic = new Dictionary<string,long>();
    /// <summary>
    /// Set by LoadBundleFinished; this is the second of the two conditions CheckCanEnd needs.
    /// </summary>
    bool m_bGameReady = false;
    bool bVideoPreReady = false;
    bool bImageLogoAnimPlayEnd = false;

    private Text m_kText_Version;

    public void Start()
    {
        GameObject root = GameObject.Find("Root_0");
        // The ReferenceCollector on this object is the lookup for every named widget fetched
        // below.
        m_kUIObject = root.transform.GetChild(0).gameObject;
        m_kUIObject.SetActive(true);
        m_kRcScript = m_kUIObject.GetComponent<ReferenceCollector>();
        m_kDownLoadedCountText = m_kRcScript.Get("Text_DownloadedCout").GetComponent<Text>();
        m_kTextDisc = m_kRcScript.Get("Text_Disc").GetComponent<Text>();
        m_kRcScript.Get("Text_Disc").SetActive(false);
        m_kDownLoadedImage = m_kRcScript.Get("Image_Progress").GetComponent<UnityEngine.UI.Image>();
        m_kRawImage = m_kRcScript.Get("RawImage_Video");
        m_kRawImageBK = m_kRcScript.Get("RawImage_VideoBK");
        m_kRcScript.Get("Text_Disc").SetActive(true);
        m_kImageLogoAnim = m_kRcScript.Get("Image_Logo").GetComponent<Animation>();
        m_kButton_BK = m_kRcScript.Get("Button_BK");
        m_kButton_BK.GetComponent<Button>().onClick.AddListener(OnClickButtonBK);

        m_kText_Version = m_kRcScript.Get("Text_Version").GetComponent<Text>();

        EventLib.AddListener<string>("CheckVersion", onEventConsoleLog);
        EventLib.AddListener<string>("CheckResource", onEventConsoleLog);
        EventLib.AddListener<string, int, int, long,long>("DownloadProgress", onEventRefreshDownloadProCallback);
        EventLib.AddListener<string, int, int>("LoadBundle", onEventLoadBundleProgressCallback);
        EventLib.AddListener<string>("LoadBundleFinished", onEventLoadBundleFinishedCallback);

        

        PlayVideo();

        UpdateVersion();
    }

    public void UpdateVersion()
    {
        m_kText_Version.text = UpdateVersionManager.ReadLocalVersion();
    }

    void PlayVideo()
    {
        m_kButton_BK.SetActive(true);
        m_kRawImageBK.SetActive(true);
        // While the video prepares, the skip button and its background sit at z = 1;
        // CheckPlayVideo moves both back to zero when playback starts.
        m_kButton_BK.transform.localPosition = new Vector3(0,0,1);
        m_kRawImageBK.transform.localPosition = new Vector3(0,0,1);

        bVideoPreReady = false;
        m_bVideoEnd = false;

        m_kPlayer = m_kRcScript.Get("Video Player").GetComponent<VideoPlayer>();
        // These handlers are added each time PlayVideo runs, and Start calls it once.
        m_kPlayer.prepareCompleted += OnPrepareFinished;
        m_kPlayer.loopPointReached += OnloopPointReached;
        m_kPlayer.Prepare();
    }

    void OnPrepareFinished(VideoPlayer player)
    {
        bVideoPreReady = true;
        CheckPlayVideo();
    }

    /// <summary>
    /// Unless the video was skipped, playback needs two things: the player has finished preparing, and the logo animation has
    /// ended. Both callbacks call this method, so whichever arrives second starts the video.
    /// </summary>
    void CheckPlayVideo()
    {
        if (m_bVideoEnd)
        {
            return;
        }

        if (!bVideoPreReady)
        {
            return;
        }

        if (!bImageLogoAnimPlayEnd)
        {
            return;
        }

        m_kRawImageBK.transform.localPosition = Vector3.zero;
        m_kButton_BK.transform.localPosition = Vector3.zero;

        RawImage rawImage = m_kRawImage.GetComponent<RawImage>();
        rawImage.texture = m_kPlayer.texture;
        rawImage.color = Color.white;
        m_kPlayer.Play();
        // The music setting is divided by 100 for the volume of audio track 0, so a setting of 80
        // gives 0.8.
        m_kPlayer.SetDirectAudioVolume(0, (float)LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iMusic / 100);
    }

    void OnloopPointReached(VideoPlayer player)
    {
        // The flag is set before stopping so that a later CheckPlayVideo, from a late prepare or
        // logo end, cannot restart the video.
        m_bVideoEnd = true;
        m_kPlayer.Stop();

        Image btnimg = m_kButton_BK.GetComponent<Image>();
        btnimg.color = Color.white;

        m_kRawImageBK.SetActive(false);

        CheckCanEnd();
    }

    void OnClickButtonBK()
    {
        // A skip takes the same path as a natural end; the argument is unused because the handler
        // works on m_kPlayer.
        OnloopPointReached(null);
    }

    void CheckCanEnd()
    {
        if (!m_bVideoEnd) return;

        if (!m_bGameReady)
        {
            return;
        }

        // Reached only when both the video and the bundle loading are done, whichever finished
        // second.
        GameManager.Instance.m_kGameState.m_bDestroy = true;
    }

    public void Update(float dt)
    {
        // The animation is polled every frame, and the flag makes this branch run only on the
        // first frame it is found stopped.
        if (!m_kImageLogoAnim.isPlaying && !bImageLogoAnimPlayEnd)
        {
            bImageLogoAnimPlayEnd = true;
            CheckPlayVideo();
        }

        if (UtilsLib.GetNetWorkSignal() == NetworkReachability.NotReachable){
            // While offline the per-bundle tallies are dropped, so the total is rebuilt from later
            // reports.
            m_kDownloadBundleDic.Clear();
        }
    }

    public void End()
    {
        // Each removal repeats the generic signature used in Start; with mismatched type arguments
        // the handler would stay registered.
        EventLib.RemoveListener<string>("CheckVersion",onEventConsoleLog);
        EventLib.RemoveListener<string>("CheckResource", onEventConsoleLog);
        EventLib.RemoveListener<string, int, int,long,long>("DownloadProgress", onEventRefreshDownloadProCallback);
        EventLib.RemoveListener<string, int, int>("LoadBundle", onEventLoadBundleProgressCallback);
        EventLib.RemoveListener<string>("LoadBundleFinished", onEventLoadBundleFinishedCallback);

        m_kButton_BK.GetComponent<Button>().onClick.RemoveAllListeners();

        UnityEngine.Object.Destroy(m_kUIObject);
    }

    public void onEventConsoleLog(string kContent)
    {
        m_kTextDisc.text = kContent;
    }


    void onEventRefreshDownloadProCallback(string kBundleName,int iCurrentCount, int iDownLoadedCount,long iLoadedBytes,long iContentSize)
    {
        m_kTextDisc.text = string.Format("正在下载资源  {0}/{1}", iCurrentCount.ToString(), iDownLoadedCount.ToString());

        if (!m_kDownloadBundleDic.ContainsKey(kBundleName))
        {
            m_kDownloadBundleDic.Add(kBundleName, 0);
        }
        // Overwrites rather than adds, because iLoadedBytes is the bundle's running total: reports
        // of 2,000,000 then 3,000,000 for A and 1,500,000 for B sum to 4,500,000.
        m_kDownloadBundleDic[kBundleName] = iLoadedBytes;
        long iDonwloadedSize = 0;
        foreach (var pair in m_kDownloadBundleDic)
        {
            iDonwloadedSize += pair.Value;
        }

        m_kDownLoadedCountText.gameObject.SetActive(true);
        // Decimal megabytes with two places, so 4,500,000 of 12,000,000 bytes shows "4.50/12.00M".
        m_kDownLoadedCountText.text = string.Format("{0}/{1}M", (iDonwloadedSize / (1000d * 1000d)).ToString("F2"), (iContentSize / (1000d * 1000d)).ToString("F2"));
        GameObject kImage_ProRoot = m_kRcScript.Get("Image_ProRoot");
        if (kImage_ProRoot != null)
        {
            kImage_ProRoot.SetActive(true);
        }
        if (m_kDownLoadedImage != null)
        {
            // The fill is the summed bytes over iContentSize, the overall size sent with this
            // event, so 4,500,000 of 12,000,000 gives 0.375.
            m_kDownLoadedImage.fillAmount = (float)iDonwloadedSize / (float)iContentSize;
        }
    }

    public void SetProgress(float pro)
    {
        // Sets the bar directly and blanks the byte counter, for callers outside the event flow.
        m_kDownLoadedCountText.text = "";
        m_kDownLoadedImage.fillAmount = pro;
    }

    void onEventLoadBundleFinishedCallback(string kContent)
    {
        m_kTextDisc.text = kContent;
        m_bGameReady = true;
        // Lets the screen close at once if the video has already ended or been skipped.
        CheckCanEnd();
    }
    void onEventLoadBundleProgressCallback(string bundleName, int currentIndex, int count)
    {
        m_kDownLoadedCountText.text = "";
        m_kTextDisc.text = string.Format("正在加载资源  {0}/{1}", currentIndex.ToString(), count.ToString());
        GameObject kImage_ProRoot = m_kRcScript.Get("Image_ProRoot");
        if (kImage_ProRoot != null)
        {
            kImage_ProRoot.SetActive(true);
        }
        if (m_kDownLoadedImage != null)
        {
            // The fill is the bundle index over the count, so 3 of 12 gives 0.25.
            m_kDownLoadedImage.fillAmount = (float)currentIndex / (float)count;
        }
    }
}
