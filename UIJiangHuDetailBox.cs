/*
 * Shows a detail popup for one JiangHu point: its name, score, enemy tier label, description and
 * icon. It lists first-occupation, daily and elite rewards in one panel, and per-hour lord rewards
 * in another. Start expects the point config object in p[0]. Every row comes from the object pool
 * and is tracked in a list, so End can return each row to the pool.
 */
using System.Collections.Generic;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

public class UIJiangHuDetailBox : UIBase
{
    private Config_JiangHuPoint_Object m_kPointObject;
    private Button m_kButton_Close;

    public override void Start(params object[] p)
    {
        base.Start(p);
        // The first argument must be the point config, or the cast fails.
        m_kPointObject = (Config_JiangHuPoint_Object)p[0];
        m_kButton_Close = m_kRcScript.Get("Button_Close").GetComponent<Button>();

        m_kButton_Close.onClick.AddListener(onClickButton_Close);

        m_kRcScript.Get("Text_PointName").GetComponent<Text>().text = m_kPointObject.kName;
        // Despite its name, Text_PointType shows the point's score.
        m_kRcScript.Get("Text_PointType").GetComponent<Text>().text = m_kPointObject.iPointScore.ToString();
        m_kRcScript.Get("Text_PointDefType").GetComponent<Text>().text = GetEnemyLevel(m_kPointObject.iPointLevel);

        // Reward lists are flat pairs of asset ID and count. For example, [a, 50, b, 3] makes two
        // rows: 50 of a and 3 of b. The i + 1 < Count check skips a trailing unpaired element.
        for (int i = 0; i + 1 < m_kPointObject.kOccupyReward.Count; i += 2)
        {
            CreatAndSetAssetItem(m_kPointObject.kOccupyReward[i + 1], m_kPointObject.kOccupyReward[i], "首占:");
        }

        for (int i = 0; i + 1 < m_kPointObject.kDailyOccupyReward.Count; i += 2)
        {
            CreatAndSetAssetItem(m_kPointObject.kDailyOccupyReward[i + 1], m_kPointObject.kDailyOccupyReward[i], "再战:");
        }

        for (int i = 0; i + 1 < m_kPointObject.kPassDiffReward.Count; i += 2)
        {
            CreatAndSetAssetItem(m_kPointObject.kPassDiffReward[i + 1], m_kPointObject.kPassDiffReward[i], "精英:");
        }

        // The lord label shows only when at least one lord entry exists.
        m_kRcScript.Get("Text_LordReward").SetActive(m_kPointObject.kLordInfoList != null && m_kPointObject.kLordInfoList.Count > 0);
        if (m_kPointObject.kLordInfoList != null)
        {
            for (int i = 0; i < m_kPointObject.kLordInfoList.Count; i++)
            {
                Config_JiangHuPoint_Lord_Object item = Config_JiangHuPoint_Lord.Instance.Get(m_kPointObject.kLordInfoList[i]);
                // Each lord reward is [asset ID, count]. The label numbers lords from 1 in list
                // order.
                CreatAndSetAssetItem2(item.kLordReward[1], item.kLordReward[0], $"{UILib.NumberToChinese(i + 1)}级:");
            }
        }
        m_kRcScript.Get("Text_PointIntroduce").GetComponent<Text>().text = m_kPointObject.kPointDes;
        m_kRcScript.Get("Image_Point").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kPointObject.kIconImage, "DynUI_JiangHu");
    }

    /// <summary>
    /// Holds rows from both panels so End can recycle them all.
    /// </summary>
    private List<GameObject> m_kAssetItemList = new List<GameObject>();

    /// <summary>
    /// 按每小时产出显示的奖励道具
    /// </summary>
    private void CreatAndSetAssetItem2(int icount, int iAssetConfigID, string kPointAward)
    {
        // Per-hour rows go into the second panel, and their counts carry a per-hour suffix.
        GameObject kItem = ObjectPool.Instance.Fetch("UISubJiangHuDetailBox_Item", "UIPrefab");
        kItem.transform.SetParent(m_kRcScript.Get("Panel_AssetRoot_2").transform, false);
        ReferenceCollector kRC = kItem.GetComponent<ReferenceCollector>();
        kRC.Get("Text_AssetCount").GetComponent<Text>().text = icount.ToString() + "/小时";
        kRC.Get("Text_AssetName").GetComponent<Text>().text = kPointAward;
        UILib.SetAssetItemIcon(kRC.Get("Image_AssetIcon").GetComponent<Image>(), iAssetConfigID);
        m_kAssetItemList.Add(kItem);
    }

    private void CreatAndSetAssetItem(int icount, int iAssetConfigID, string kPointAward)
    {
        // One-time rows go into the first panel with a plain count.
        GameObject kItem = ObjectPool.Instance.Fetch("UISubJiangHuDetailBox_Item", "UIPrefab");
        kItem.transform.SetParent(m_kRcScript.Get("Panel_AssetRoot").transform, false);
        ReferenceCollector kRC = kItem.GetComponent<ReferenceCollector>();
        kRC.Get("Text_AssetCount").GetComponent<Text>().text = icount.ToString();
        kRC.Get("Text_AssetName").GetComponent<Text>().text = kPointAward;
        UILib.SetAssetItemIcon(kRC.Get("Image_AssetIcon").GetComponent<Image>(), iAssetConfigID);
        m_kAssetItemList.Add(kItem);
    }

    private string GetEnemyLevel(int iPointLevel)
    {
        // Tiers 1 to 5 each have their own label. Any other value falls back to the same label as
        // tier 2.
        switch (iPointLevel)
        {
            case 1:
                {
                    return ("融会贯通");
                }
            case 2:
                {
                    return ("炉火纯青");
                }
            case 3:
                {
                    return ("出神入化");
                }
            case 4:
                {
                    return ("傲视群雄");
                }
            case 5:
                {
                    return ("一代宗师");
                }
            default:
                {
                    return ("炉火纯青");
                }
        }
    }
    #region 按键请求
    private void onClickButton_Close()
    {
        End();
    }

    #endregion
    public override void End()
    {
        m_kButton_Close.onClick.RemoveListener(onClickButton_Close);

        // Returns each pooled row, then clears the list so a reused window does not recycle the
        // same rows twice.
        for (int i = 0; i < m_kAssetItemList.Count; ++i)
        {
            ObjectPool.Instance.Recycle(m_kAssetItemList[i]);
        }
        m_kAssetItemList.Clear();

        base.End();
    }
}
