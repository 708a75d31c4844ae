/*
 * Opens a detail panel for the achievement passed as p[0], listing each child condition in
 * kAchieveChild as a pooled row. Each row takes its progress from AchievementManager's record when
 * one exists; otherwise it uses a new Achievement_Child_Item built from the condition config. Rows
 * are kept in m_kDetailsItemlist and returned to the pool in End, which also unhooks the close
 * button.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISubAchievement_Details : UIBase
{
    Config_Achievement_Object m_kAchievementInfo;
    List<int> m_kChildList;

    List<GameObject> m_kDetailsItemlist = new List<GameObject>();

    public override void Start(params object[] p)
    {
        base.Start(p);
        
        m_kAchievementInfo = (Config_Achievement_Object)p[0];

        m_kChildList = m_kAchievementInfo.kAchieveChild;

        var contents = m_kRcScript.Get("Panel_Content");

        int medalSortNumber = 0;

        foreach (var item in m_kChildList)
        {
            var csvObject = Config_AchievementCondition.Instance.Get(item);
            GameObject achievement_Item_Details = ObjectPool.Instance.Fetch("UISubAchievement_Item_Details", "uiprefab");
            achievement_Item_Details.transform.SetParent(contents.transform, false);

            ReferenceCollector referenceCollector = achievement_Item_Details.GetComponent<ReferenceCollector>();

            Achievement_Child_Item item_config = null;

            // Conditions the player has no record of still get a row, built with iReachCount 0, so
            // untouched children show 0 against their target.
            if (!AchievementManager.Instance.m_kAchiItemDict.TryGetValue(item, out item_config))
            {
                item_config = new Achievement_Child_Item() { iReachCount = 0 ,kObject = csvObject};
            }

            referenceCollector.Get("Reward_Light").SetActive(!item_config.CheckComplete);
            referenceCollector.Get("Reward_Dim").SetActive(item_config.CheckComplete);

            var Assetcontent = referenceCollector.Get("Content_Asset");

            // Empties the reward container first, because the row is fetched from the pool.
            UIManager.ClearChildren(Assetcontent);

            // kReachReward is read as flat pairs: the first value of each pair picks the icon
            // through UILib.SetAssetItemIcon and the second is shown as the number. For [101, 5,
            // 102, 20] that gives two rows showing 5 and 20.
            for (int i = 0; i < item_config.kObject.kReachReward.Count; i += 2)
            {
                var Assetitem = ObjectPool.Instance.Fetch("UISubAchievement_Item_Details_AssetItem", "uiprefab");
                Assetitem.transform.SetParent(Assetcontent.transform, false);

                ReferenceCollector referenceCollector2 = Assetitem.GetComponent<ReferenceCollector>();

                UILib.SetAssetItemIcon(referenceCollector2.Get("Image_Icon").GetComponent<Image>(), item_config.kObject.kReachReward[i]);
                referenceCollector2.Get("Text_Num").GetComponent<Text>().text = item_config.kObject.kReachReward[i + 1].ToString();
            }

            // Completed rows show the time converted from iGatherTickTime. Incomplete rows show
            // current and target counts, such as "3 / 10".
            if (item_config.CheckComplete)
            {
                var time = TimerManager.TickToDataTime(item_config.iGatherTickTime);

                referenceCollector.Get("Text_ObtainRecords").GetComponent<Text>().text = time.ToString();
            }
            else
            {
                referenceCollector.Get("Text_Condition").GetComponent<Text>().text = string.Format("{0} / {1}", item_config.iReachCount, item_config.kObject.iReachCount);
            }

            // Medal sprites follow row order: the first child uses pjc_dengji1, the second
            // pjc_dengji2, and so on.
            medalSortNumber++;

            var Image_Medal = UIManager.Instance.GetImageSprite("pjc_dengji" + medalSortNumber.ToString(), "DynUI_Achievement");
            referenceCollector.Get("Image_Medal").GetComponent<Image>().sprite = Image_Medal;

            referenceCollector.Get("Text_MedalDetails").GetComponent<Text>().text = item_config.kObject.kDesc;

            m_kDetailsItemlist.Add(achievement_Item_Details);
        }

        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.AddListener(OnClickButtonClose);

        m_kRcScript.Get("Text_AchievementName").GetComponent<Text>().text = m_kAchievementInfo.kName;
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.RemoveListener(OnClickButtonClose);
        foreach (var item in m_kDetailsItemlist)
        {
            ObjectPool.Instance.Recycle(item);
        }

        m_kDetailsItemlist.Clear();
        base.End();
    }

    private void OnClickButtonClose()
    {
        End();
    }
}
