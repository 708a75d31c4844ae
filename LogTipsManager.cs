/*
 * Keeps a queue of tip texts and a list of tips on screen, and is driven by Update each frame.
 * Texts arrive through AddTipsContent, either directly, from a code looked up in a fixed table, or
 * from the two events that Start subscribes to. Update ages the shown tips and recycles expired
 * ones to ObjectPool. When the interval has run out, it takes one text from the queue and shows it
 * through ShowTips.
 */
using System;
using System.Collections.Generic;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Short messages shown over the screens on the Top layer. Messages wait in a queue and come up
/// one every half second; each stays two seconds. Error codes are shown with their text.
/// </summary>
public class LogTipsManager
{
    private class TipsItem
    {
        public GameObject m_kObject;
        public float m_fLifeTime;
    }

    /// <summary> 每条提示显示的时间（毫秒） </summary>
    private const float TIPS_LIFE_TIME = 2000f;
    /// <summary> 两条提示之间的间隔（毫秒） </summary>
    private const float TIPS_INTERVAL_TIME = 500f;

    private static LogTipsManager m_kInstance;
    public static LogTipsManager Instance
    {
        get
        {
            if (m_kInstance == null)
            {
                m_kInstance = new LogTipsManager();
            }
            return m_kInstance;
        }
    }

    /// <summary>
    /// Keys are boxed enum values, and Enum equality compares type as well as value, so codes from
    /// different enums never collide even when their numbers match.
    /// </summary>
    private static readonly Dictionary<Enum, string> m_kCodeContentDict = new Dictionary<Enum, string>
    {
        { CLIENT_ERROR.LoginDisConnect, "登陆连接断开" },
        { CLIENT_ERROR.GameDisConnect, "游戏连接断开" },
        { CLIENT_ERROR.UserNameEmpty, "用户名为空" },
        { CLIENT_ERROR.PasswordEmpty, "密码为空" },
        { CLIENT_ERROR.ConfirmPasswordEmpty, "确认密码为空" },
        { CLIENT_ERROR.UserNameLengthError, "用户名长度错误" },
        { CLIENT_ERROR.PasswordLengthError, "密码长度错误" },
        { CLIENT_ERROR.UserNameFormatError, "用户名格式错误" },
        { CLIENT_ERROR.PasswordFormatError, "密码格式错误" },
        { CLIENT_ERROR.ConfirmPasswordError, "确认密码错误" },
        { CLIENT_TIP.LoginSuccess, "登录成功" },
        { CLIENT_TIP.ReConnect, "重新连接" },
        { LoginError.LeUnknown, "未知错误" },
        { LoginError.LeUsernameExist, "用户名已存在" },
        { LoginError.LeUsernameNotFound, "用户名（账号）不存在" },
        { LoginError.LePasswordWrong, "密码错误" },
        { LoginError.LeGameServerNotStart, "服务器没有启动" },
        { LoginError.LeGameServerFull, "服务器人数达上限" },
        { LoginError.LeOpearRepeat, "操作过于频繁" },
        { LoginError.LeOpearTimeout, "操作超时" },
        { LoginError.LeOtherLogin, "账号被其他人登录" },
        { GameError.GeUnknown, "未知错误" },
        { GameError.GeOpearTimeout, "操作超时" },
        { GameError.GeOtherLogin, "账号被其他人登录" },
        { GameError.GeJianghuRewardNotMatch, "奖励不可领取" },
    };

    private readonly Queue<string> m_kContentQueue = new Queue<string>();
    private readonly List<TipsItem> m_kTipsList = new List<TipsItem>();
    /// <summary>
    /// Time left before the next queued text may be shown. It keeps falling below zero while the
    /// queue is empty, so the first text after a pause shows on the very next Update.
    /// </summary>
    private float m_fIntervalTime = 0;

    /// <summary> 清掉上一次留下的提示 </summary>
    public void Start()
    {
        foreach (TipsItem kItem in m_kTipsList)
        {
            ObjectPool.Instance.Recycle(kItem.m_kObject);
        }
        m_kTipsList.Clear();
        m_kContentQueue.Clear();
        m_fIntervalTime = 0;
        // Each handler is removed before it is added, so calling Start again does not leave it
        // registered twice.
        EventLib.RemoveListener<int>(AssetItemsHelper_Event.AssetItemHint, onEventCallBack_AssetItemHint);
        EventLib.AddListener<int>(AssetItemsHelper_Event.AssetItemHint, onEventCallBack_AssetItemHint);
        EventLib.RemoveListener<string>(UserAsset_Event.NormalHint, AddTipsContent);
        EventLib.AddListener<string>(UserAsset_Event.NormalHint, AddTipsContent);
    }

    /// <summary> 资产不足的提示 </summary>
    private void onEventCallBack_AssetItemHint(int iConfigID)
    {
        // If the config ID has no entry, the ?. yields null and the text becomes just 不足.
        AddTipsContent(AssetItemsHelper.GetAssetItemCsvObj(iConfigID)?.kName + "不足");
    }

    public void AddTipsContent(string kContent)
    {
        LoggerLib.Info("提示:" + kContent);
        m_kContentQueue.Enqueue(kContent);
    }

    /// <summary> 错误码与客户端提示：有文字的显示文字，没有的显示名字 </summary>
    public void AddTipsContent(Enum kCode)
    {
        string kContent;
        if (!m_kCodeContentDict.TryGetValue(kCode, out kContent))
        {
            // Codes missing from the table show the enum member's name instead.
            kContent = kCode.ToString();
        }
        AddTipsContent(kContent);
    }

    /// <summary> 只给开发者看的提示，只写日志 </summary>
    public void Debug(string kContent)
    {
        LoggerLib.Debug(kContent);
    }

    public void Update(float dt)
    {
        // The index only moves on when an item is kept. RemoveAt shifts the next item into slot i,
        // which is then checked in the same pass.
        for (int i = 0; i < m_kTipsList.Count;)
        {
            TipsItem kItem = m_kTipsList[i];
            kItem.m_fLifeTime -= dt;
            if (kItem.m_fLifeTime > 0)
            {
                i++;
                continue;
            }
            ObjectPool.Instance.Recycle(kItem.m_kObject);
            m_kTipsList.RemoveAt(i);
        }

        m_fIntervalTime -= dt;
        // At most one text leaves the queue per Update, and only once the interval is spent. For
        // example, three texts queued with a dt of 100 show at the first Update, after five more
        // Updates, and after five more again.
        if (m_fIntervalTime > 0 || m_kContentQueue.Count == 0)
        {
            return;
        }
        m_fIntervalTime = TIPS_INTERVAL_TIME;
        ShowTips(m_kContentQueue.Dequeue());
    }

    private void ShowTips(string kContent)
    {
        GameObject kObject = ObjectPool.Instance.Fetch("UICommon_LogTips", "uiprefab");
        // The false keeps the prefab's local layout under the Top layer root instead of its world
        // position.
        kObject.transform.SetParent(UIManager.Instance.GetLayoutRoot(UI_LAYOUT.Top), false);
        kObject.GetComponent<ReferenceCollector>().Get("Text_Content").GetComponent<Text>().text = kContent;

        TipsItem kItem = new TipsItem();
        kItem.m_kObject = kObject;
        // Recycle later files the object under its name, which Fetch set to UICommon_LogTips, so a
        // pooled object comes back for a later tip.
        kItem.m_fLifeTime = TIPS_LIFE_TIME;
        m_kTipsList.Add(kItem);
    }
}
