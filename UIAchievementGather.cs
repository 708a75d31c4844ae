/*
 * Shows a short achievement popup. Start takes the achievement id from p[0] and finds the parent
 * achievement that lists it as a child. It then fetches a pooled icon prefab that matches that
 * achievement's style and fills in the name and sprites. The popup closes itself after two
 * seconds, or earlier through the close button. End unhooks the button listener before the base
 * teardown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class UIAchievementGather : UIBase
{
    private float m_iActionTime;

    private int m_iConfigId;

    private GameObject m_kChild;

    public override void Start(params object[] p)
    {
        // Set before base.Start so that the base setup reads this value.
        m_kOpenAudioName = null;
        base.Start(p);
        m_iActionTime = 2f;
        m_iConfigId = (int)p[0];
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.AddListener(onClickButton_Close);
        Config_Achievement_Object config_Achievement_Object = null;
        // Takes the first achievement, in the dictionary's enumeration order, whose kAchieveChild
        // contains the id; any later match is ignored.
        foreach (KeyValuePair<int, Config_Achievement_Object> item in Config_Achievement.Instance.m_kAllObject)
        {
            Config_Achievement_Object config_Achievement_Object2 = item.Value;
            if (config_Achievement_Object2.kAchieveChild.Contains(m_iConfigId))
            {
                config_Achievement_Object = config_Achievement_Object2;
                break;
            }
        }
        // No parent was found, so it logs the id and closes at once, and nothing below runs.
        if (config_Achievement_Object == null)
        {
            Common.LoggerLib.Error($"Config_Achievement kAchieveChild not found : {m_iConfigId}");
            End();
            return;
        }
        // Style 1 uses the normal icon prefab; every other style uses the sect prefab.
        if (config_Achievement_Object.iStyleType == 1)
        {
            m_kChild = ObjectPool.Instance.Fetch("UISubAchievementNormalIcon", "uiprefab");
        }
        else
        {
            m_kChild = ObjectPool.Instance.Fetch("UISubAchievementSectIcon", "uiprefab");
        }
        m_kChild.transform.SetParent(m_kRcScript.Get("Image_Root").transform, worldPositionStays: false);
        ReferenceCollector component = m_kChild.GetComponent<ReferenceCollector>();
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = config_Achievement_Object.kName;
        // Only style 2 sets a separate icon sprite, while every style sets the background sprite.
        if (config_Achievement_Object.iStyleType == 2)
        {
            component.Get("Image_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(config_Achievement_Object.kImageIcon, "DynUI_Achievement");
        }
        component.Get("Image_BK").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(config_Achievement_Object.kImageBK, "DynUI_Achievement");
    }

    private void onClickButton_Close()
    {
        End();
    }

    public override void Update(float dt)
    {
        // Counts down from 2 seconds using Time.deltaTime, not the dt argument.
        m_iActionTime -= Time.deltaTime;
        if (m_iActionTime <= 0f)
        {
            End();
        }
    }

    public override void End()
    {
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.RemoveListener(onClickButton_Close);
        base.End();
    }
}
