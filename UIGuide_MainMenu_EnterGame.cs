/*
 * Main-menu guide that points at the start button and then fakes a matchmaking wait. The first
 * drag release hides the start button, shows the matching button, hides the guide and moves to
 * step 1. In step 1 Update counts time while the matching button is visible and shows it as a
 * timer. After two seconds it sends a single-fight start request with GuideFightConfig.SimpleGuide
 * and moves to step 2, so the request is sent once.
 */
using AutoGen;
using Protocol;
using UnityEngine;
public class UIGuide_MainMenu_EnterGame : UIGuide_FightCommon
{
    string m_kDesText = "开始试炼";
    string m_kDesImage;
    UIMainMenu m_kUIMainMenu;
    /// <summary>
    /// 0 before the tap, 1 while matching, 2 after the fight request.
    /// </summary>
    int iStep = 0;
    protected override void Init()
    {
        InitGuideInfo(m_kDesText, m_kDesImage);
        m_kUIMainMenu = UIManager.Instance.GetSingleUI<UIMainMenu>();
        if (m_kUIMainMenu == null)
        {
            Common.LoggerLib.Error("找不到UI资源UIMainMenu");
            return;
        }
        SetHandPos(m_kUIMainMenu.m_kButtonStart.transform.position);

    }
    public override void End()
    {
        base.End();
        
    }
    float iMatchingTime = 0.0f;
    public override void Update(float dt)
    {
        base.Update(dt);
        // Init may have returned without finding the menu.
        if (m_kUIMainMenu == null)
            return;
        if (iStep != 1)
            return;
        if (m_kUIMainMenu.m_kButtonMatching.gameObject.activeInHierarchy)
        {
            // dt is divided by 1000, so the timer counts seconds if dt is in milliseconds.
            // Example: at dt = 16, each frame adds 0.016, and 2.0 is passed after about 125
            // frames.
            iMatchingTime += dt / 1000.0f;
            // The seconds are truncated to an int before formatting.
            m_kUIMainMenu.m_kTextMatchingTime.text = UILib.IntToTime((int)iMatchingTime);
            if (iMatchingTime > 2.0f)
            {
                // The step moves on before sending, so later frames cannot resend the request.
                iStep = 2;
                Client2GameServer_ReqStartSingleFight_Sender sender = new Client2GameServer_ReqStartSingleFight_Sender();
                sender.m_kMessage.BattleID = GuideFightConfig.SimpleGuide;
                sender.Send(NetHelper.GetGameServerSession());
            }
        }
        
    }
    protected override void onDragUp(Vector2 pos)
    {
        // Only the first release counts.
        if (iStep != 0)
            return;
        iStep = 1;
        m_kUIMainMenu.m_kButtonStart.gameObject.SetActive(false);
        m_kUIMainMenu.m_kButtonMatching.gameObject.SetActive(true);
        Hide();
    }
}
