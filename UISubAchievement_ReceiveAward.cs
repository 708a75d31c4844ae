/*
 * Shows a reward popup for the achievement condition passed as p[0]. It displays the condition's
 * name and one pooled asset row per reward pair under Content_Asset. The popup closes through the
 * enter button, whose listener End removes.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;

public class UISubAchievement_ReceiveAward : UIBase
{
    Config_AchievementCondition_Object m_kObject;


    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kObject = (Config_AchievementCondition_Object)p[0];
        m_kRcScript.Get("Button_Enter").GetComponent<Button>().onClick.AddListener(OnClickButtonEnter);

        m_kRcScript.Get("Text_AchievementName").GetComponent<Text>().text = m_kObject.kName;

        var contents = m_kRcScript.Get("Content_Asset");

        UIManager.ClearChildren(contents);

        // Rewards are read as flat pairs: index i picks the icon and i+1 gives the shown amount.
        // For kReachReward [5, 100], one row shows 100.
        for (int i = 0; i < m_kObject.kReachReward.Count; i += 2)
        {
            var Assetitem = ObjectPool.Instance.Fetch("UISubAchievement_Item_Details_AssetItem", "uiprefab");
            Assetitem.transform.SetParent(contents.transform, false);

            ReferenceCollector referenceCollector2 = Assetitem.GetComponent<ReferenceCollector>();

            UILib.SetAssetItemIcon(referenceCollector2.Get("Image_Icon").GetComponent<Image>(), m_kObject.kReachReward[i]);
            referenceCollector2.Get("Text_Num").GetComponent<Text>().text = m_kObject.kReachReward[i + 1].ToString();
        }
    }

    private void OnClickButtonEnter()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kRcScript.Get("Button_Enter").GetComponent<Button>().onClick.RemoveListener(OnClickButtonEnter);
        base.End();
    }
}
