using ILRuntime.Runtime.Generated;
using UnityEngine;

/// <summary>
/// The MonoBehaviour that the engine starts on the launch scene. It brings the scripts up to the
/// resource server's version (UpdateDllManager), registers the generated CLR bindings with the
/// script interpreter, then drives GameManager: Start once, Update every frame with the frame
/// times in milliseconds, End on quit. The scripts run their coroutines on it (App.Instance).
/// </summary>
public class App : MonoBehaviour
{
    public static App Instance;

    /// <summary> 脚本解释器 </summary>
    public ILRuntime.Runtime.Enviorment.AppDomain m_kAppDomain;

    private bool m_bGameStarted = false;

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        // The launch scene holds the canvas under App, with the launch screen as the first child
        // of Root_0 (UILaunch and UpdateDllManager look it up there).
        GameObject.Find("App/Canvas/Root_0/UILaunch");
    }

    /// <summary> 启动：先更新脚本，再开始游戏；Launch.OnApplicationRestart也从这里重新开始 </summary>
    public void Start()
    {
        m_bGameStarted = false;
        UpdateDllManager.Instance.Start(OnDllUpdated);
    }

    private void OnDllUpdated()
    {
        m_kAppDomain = new ILRuntime.Runtime.Enviorment.AppDomain();
        Google_Protobuf_Collections_MapField_2_Int32_Int32_Binding_Codec_Binding.Register(m_kAppDomain);
        Google_Protobuf_Collections_MapField_2_Int32_Int64_Binding.Register(m_kAppDomain);
        Google_Protobuf_Collections_MapField_2_Int32_Int64_Binding_Codec_Binding.Register(m_kAppDomain);
        Google_Protobuf_Collections_MapField_2_Int32_String_Binding.Register(m_kAppDomain);

        GameManager.Instance.Start();
        m_bGameStarted = true;
    }

    void Update()
    {
        if (!m_bGameStarted)
        {
            return;
        }
        // The scripts count time in milliseconds.
        GameManager.Instance.Update(Time.deltaTime * 1000f, Time.unscaledDeltaTime * 1000f);
    }

    void OnApplicationQuit()
    {
        GameManager.Instance.End();
    }
}
