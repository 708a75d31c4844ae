/*
 * Shows server-wide broadcast notices. When a card-acquisition notice arrives and the main menu or
 * the JiangHu main screen is open, AddNotify makes sure the top-layer broadcast UI exists and
 * hands the notice to UIAdd, which builds a rich-text line from it. The single instance keeps the
 * created UI in one field so later notices reuse it.
 */
using Common;
using Protocol;
using UnityEngine;

/// <summary>
/// 全服广播管理类
/// </summary>
public class AllSeverMessageManager
{
    static AllSeverMessageManager _instance = new AllSeverMessageManager();

    /// <summary>
    /// 组件
    /// </summary>
    UICommon_AllSeverMessage m_kUIAllSeverMessage;

    private AllSeverMessageManager()
    {
    }
    public static AllSeverMessageManager Instance { get { return _instance; } }

    public void Start()
    {
    }

    /// <summary>
    /// 收到全服广播的添加
    /// </summary>
    /// <param name="kMessage"></param>
    internal void AddNotify(MG_CG_NOTIFY_ALLCLIENTMESSAGE kMessage)
    {
        // Notices that arrive while neither screen is open are dropped, not queued.
        if (UIManager.Instance.GetSingleUI<UIMainMenu>() != null || UIManager.Instance.GetSingleUI<UIJiangHuMain>() != null)
        {
            if (m_kUIAllSeverMessage == null || m_kUIAllSeverMessage.m_kUIObject == null)
            {
                // A newly created UI gets the notice after a one-second delay; an existing one
                // gets it at once.
                m_kUIAllSeverMessage = UIManager.Instance.CreateUI<UICommon_AllSeverMessage>(UI_LAYOUT.Top);
                UtilsLib.InvokeDelay(() =>
                {
                    UIAdd(kMessage);
                }, new WaitForSeconds(1));
            }
            else
                UIAdd(kMessage);
        }
    }

    /// <summary>
    /// 添加到ui上
    /// </summary>
    /// <param name="kMessage"></param>
    void UIAdd(MG_CG_NOTIFY_ALLCLIENTMESSAGE kMessage)
    {
        Config_Skill_Object kCardPackage = Config_Skill.Instance.Get(kMessage.ConfigID);
        if (kCardPackage == null)
        {
            // If the skill config is missing, the notice is logged and nothing is shown.
            LoggerLib.Error(string.Format("配置错误 Config_Skill{0}", kMessage.ConfigID));
            return;
        }
        // The player name gets a fixed colour, and the card name gets the colour string that UILib
        // returns for the skill's quality.
        string message = "恭喜玩家<color=#FFF5cc>" + kMessage.PlayerName + "</color>获得卡牌<color=#" + UILib.GetCorlorStrById(kCardPackage.iQuality) + ">【" + kCardPackage.kName + "】</color>";
        m_kUIAllSeverMessage.AddNotify(kMessage.TickTime, message);
    }

}
