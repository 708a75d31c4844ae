/*
 * Spins an icon while the network is unavailable and lets callers hide or show the whole panel
 * through Enable.
 */
using UnityEngine;


/// <summary>
/// 网络沙漏转圈UINUINetworkOutage
/// </summary>

//hotfix_ignore
public class UINetworkOutage : UIBase
{
    private RectTransform _Icon;

    public override void Start(params object[] p)
    {
        m_kOpenAudioName = null;
        base.Start(p);
        _Icon = m_kRcScript.Get("Icon").GetComponent<RectTransform>();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        // Turns clockwise about z by a quarter of dt in degrees, so a 0.016 s frame turns 0.004°.
        _Icon.Rotate(new Vector3(0, 0, -dt / 4));
    }

    public void Enable(bool enable)
    {
        m_kUIObject.SetActive(enable);
    }

    public override void End()
    {
        base.End();
    }

}
