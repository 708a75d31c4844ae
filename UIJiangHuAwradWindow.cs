/*
 * Shows a battle result as either a win root or a lose root. On a win that has a report, it also
 * shows the experience gain, a list of rewards and a gold animation. Start wires the close button
 * and three guide buttons, each of which runs a task guide and then closes the window; End removes
 * all of these listeners. SetBase clears the reward list before filling it, so it can be called
 * again on the same window.
 */
using System;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UIJiangHuAwradWindow : UIBase
{
    /// <summary>
    /// Selects whether Root_Lose or Root_Win is shown.
    /// </summary>
    public enum UIType
    {
        LOSE,
        WIN,
    }

    private Text m_kText_BlueExpCount;
    private Button m_kButton_Close;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kText_BlueExpCount = m_kRcScript.Get("Text_BlueExpCount").GetComponent<Text>();
        m_kButton_Close = m_kRcScript.Get("Button_Close").GetComponent<Button>();

        m_kButton_Close.onClick.AddListener(onClickButton_Close);
        // Each guide button starts its task guide and then closes this window.
        m_kRcScript.Get("Button_Guide1").GetComponent<Button>().onClick.AddListener(() => { TaskGuidHelper.ExecuteGuide(TaskType.JiangHuAura); End(); });
        m_kRcScript.Get("Button_Guide2").GetComponent<Button>().onClick.AddListener(() => { TaskGuidHelper.ExecuteGuide(TaskType.SkillCardUpdate); End(); });
        m_kRcScript.Get("Button_Guide3").GetComponent<Button>().onClick.AddListener(() => { TaskGuidHelper.ExecuteGuide(TaskType.SkillCardGet); End(); });
    }

    #region public

    public void SetBase(UIType kUIType, ST_JIANGHU_REPORT_ITEM jiangHuReportItem = null, bool isAdventure = false)
    {
        m_kRcScript.Get("Root_Lose").SetActive(kUIType == UIType.LOSE);
        m_kRcScript.Get("Root_Win").SetActive(kUIType == UIType.WIN);

        // A loss, or a win without a report, only switches the roots and leaves Root_Exp and the
        // reward list as they were.
        if (kUIType == UIType.WIN && jiangHuReportItem != null)
        {
            // 傲枭关卡不增加功力
            m_kRcScript.Get("Root_Exp").SetActive(!isAdventure);
            Config_JiangHuPoint_Object jiangHuPointObject = Config_JiangHuPoint.Instance.Get(jiangHuReportItem.PointID);
            // The experience text is "+" followed by the point's level from config.
            m_kText_BlueExpCount.text = "+" + jiangHuPointObject.iPointLevel.ToString();

            // Clearing the list first keeps a repeated SetBase from duplicating entries.
            UIManager.ClearChildren(m_kRcScript.Get("Content_Asset"));
            // Adds one pooled entry per map pair: the key is the asset ID and the value is the
            // amount.
            foreach(var item in jiangHuReportItem.RewardItemMap)
            {
                GameObject kItem = ObjectPool.Instance.Fetch("UISubJiangHuAwradWindow_Asset", "UIPrefab");
                kItem.transform.SetParent(m_kRcScript.Get("Content_Asset").transform, false);
                ReferenceCollector kRC = kItem.GetComponent<ReferenceCollector>();
                kRC.Get("Text_Num").GetComponent<Text>().text = item.Value.ToString();
                UILib.SetAssetItemIcon(kRC.Get("Image_Icon").GetComponent<Image>(), item.Key);
            }

            int iGold;
            if (jiangHuReportItem.RewardItemMap.TryGetValue(AssetItemsHelper.m_iGold, out iGold))
            {
                var kUIJiangHuAwradWindow_Anim = UIManager.Instance.CreateUI<UIJiangHuAwradWindow_Anim>(UI_LAYOUT.Normal);
                // Turns the gold amount into a coin count for the animation: floor(gold^0.4) + 4,
                // clamped to 5..20. For example, 100 gold gives 6 + 4 = 10, 1 gold gives 5, and
                // 10000 gold gives 43, which is clamped to 20.
                iGold = (int)Math.Pow(iGold, 0.4) + 4;
                iGold = Mathf.Clamp(iGold, 5, 20);
                kUIJiangHuAwradWindow_Anim.PlayAnim(iGold, AssetItemsHelper.m_iGold);
            }
        }
    }

    #endregion

    #region 按键请求
    private void onClickButton_Close()
    {
        End();
    }

    #endregion
    /// <summary>
    /// Removes every listener Start added before base.End.
    /// </summary>
    public override void End()
    {
        m_kButton_Close.onClick.RemoveListener(onClickButton_Close);
        m_kRcScript.Get("Button_Guide1").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Guide2").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Guide3").GetComponent<Button>().onClick.RemoveAllListeners();

        base.End();
    }
}
