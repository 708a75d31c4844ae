/*
 * Builds a browsable skill list that two independent category menus filter: one menu is filled
 * from Config_Sects and the other from Config_Ways. Start creates the skill detail sub-panel and
 * fills both menus, then calls OnClickSectMenu(-1) so the first Refresh shows every eligible
 * skill. Each menu click stores its selected id (-1 means no filter), recolours its buttons and
 * calls Refresh, which rebuilds m_kSkillList in quality order and passes it to the VirtualList.
 * The VirtualList calls back OnActiveItem to bind rows, and those row objects are cached per skill
 * config id. Update fades rows and menu entries by scroll position, and End releases listeners,
 * cached rows and pooled icons.
 */
using Common;
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


public class UIMainSkill : UIBase
{
    /// <summary>
    /// Created in Start and used by DisplayOneSkill, so DisplayOneSkill must not run before Start.
    /// </summary>
    private UISub_Common_DetailSkill m_kUISub_Common_DetailSkill = null;
    private GameObject m_kButtonReturn;
    private RectTransform m_kContent_SkillList;
    private RectTransform m_kContent_WayRoot;

    /// <summary>
    /// Holds the button whose info popup is open; its first child is the highlight that is switched
    /// on and off. It is null while no popup is open.
    /// </summary>
    private GameObject m_kButtonSectOrWay; //选中功法或逍遥津

    /// <summary>
    /// Compared with each skill's iSect in Refresh.
    /// </summary>
    private int m_iSelectedSet = -1; //-1为全部
    /// <summary>
    /// Compared with each skill's iWay in Refresh; Start never calls OnClickWayMenu, so it begins
    /// at -1.
    /// </summary>
    private int m_iSelectedway = -1;//-1为全部
    /// <summary>
    /// Sect icon objects keyed by sect id; they come from ObjectPool and are recycled in End.
    /// </summary>
    private Dictionary<int, GameObject> m_kSectDic = new Dictionary<int, GameObject>();
    private Dictionary<int, UIMainSkill_WayItem> m_kWayDic = new Dictionary<int, UIMainSkill_WayItem>();
    /// <summary>
    /// Row objects keyed by skill config id, not by list index, so binding the same id again reuses
    /// its object. Refresh ends and clears them all.
    /// </summary>
    private Dictionary<int, UIMainSkill_SkillItem> m_kUISubKongFuItemDic = new Dictionary<int, UIMainSkill_SkillItem>();
    /// <summary>
    /// Maps skill id to quality and serves only as the sort key in Refresh, which replaces it with
    /// an ordered copy.
    /// </summary>
    private Dictionary<int, int> m_kSkillIDDic = new Dictionary<int, int>();

    /// <summary>
    /// Skill ids in display order; indices that the VirtualList passes to OnActiveItem refer to
    /// this list.
    /// </summary>
    private List<int> m_kSkillList;
    private VirtualList m_kVirtualList;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kUISub_Common_DetailSkill = new UISub_Common_DetailSkill();
        m_kUISub_Common_DetailSkill.Creator(m_kRcScript.Get("UISub_Common_DetailSkill"));
        m_kUISub_Common_DetailSkill.Start(this);

        m_kButtonReturn = m_kRcScript.Get("Button_Return");
        m_kButtonReturn.GetComponent<Button>().onClick.AddListener(onClickButtonReturn);

        m_kContent_SkillList = m_kRcScript.Get("Content_SkillList").GetComponent<RectTransform>();
        m_kContent_WayRoot = m_kRcScript.Get("Content_WayRoot").GetComponent<RectTransform>();

        m_kVirtualList = m_kContent_SkillList.GetComponent<VirtualList>();
        // Subscribed before OnClickSectMenu(-1) below runs the first Refresh, which hands data to
        // this list.
        m_kVirtualList.m_kActiveItem.AddListener(OnActiveItem);

        //功法
        DisplaySectList();
        //路
        DisplayWayList();

        // m_iSelectedSet already holds -1, so this call takes the "same id" branch; no sound plays
        // because the id is -1, and the filter stays at all sects.
        OnClickSectMenu(-1);
    }

    //用于有限跳转
    public void DisplayOneSkill(int configId, int level)
	{
        // Uses the currently filtered list, so the position passed is relative to that list; if
        // the current filter hides configId, IndexOf yields -1.
        m_kUISub_Common_DetailSkill.SetSkillInfos(m_kSkillList);
        m_kUISub_Common_DetailSkill.DisplaySkillDetail_ByConfigIndex(m_kSkillList.IndexOf(configId), level);
	}

    void DisplaySectList()
    {
        foreach (Config_Sects_Object kVars in Config_Sects.Instance.m_kAllObject.Values)
        {
            // Creates one pooled icon per sect entry. Each click lambda captures its own kVars
            // (the foreach variable is per iteration), so each button reports its own sect id.
            GameObject go = ObjectPool.Instance.Fetch("UISubHeroSectIconDis", "uiprefab");
            go.transform.SetParent(m_kRcScript.Get("Panel_Sect").transform, false);
            var sect = go.transform.GetComponent<ReferenceCollector>();
            sect.Get("Text_Name").GetComponent<Text>().text = kVars.kName;
            sect.Get("Button_Icon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(kVars.kFateIcon, "DynUI_Utility");
            sect.Get("Button_Icon").GetComponent<Button>().onClick.AddListener(delegate ()
            {
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
                OnClickSectMenu(kVars.iID);
            });
            m_kSectDic.Add(kVars.iID, go);
        }
            
        // A value of 1 scrolls the sect menu back to the top after it is filled.
        m_kRcScript.Get("ScrollView_Sect").GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
    }

    /// <summary>
    /// 路列表
    /// </summary>
    private void DisplayWayList()
    {
        foreach (Config_Ways_Object kVars in Config_Ways.Instance.m_kAllObject.Values)
        {
            // Each way item gets OnClickWayMenu as its click callback and is keyed by way id for
            // Select and for fading in Update.
            UIMainSkill_WayItem wayItem = new UIMainSkill_WayItem(m_kContent_WayRoot.gameObject, kVars, OnClickWayMenu);
            wayItem.Creator("UIMainSkill_WayItem");
            wayItem.Start();
            m_kWayDic.Add(kVars.iID, wayItem);
        }

        m_kRcScript.Get("ScrollView_Way").GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
    }

    private void OnClickSectMenu(int configId)
    {
        // Clicking the selected sect again clears the filter. For example, with sect 3 selected,
        // clicking 3 sets -1 and clicking 5 sets 5. The cancel sound plays only when a real sect
        // is deselected.
        if (m_iSelectedSet == configId)
        {
            if (configId != -1)
                AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1", 0);
            configId = -1;
        }

        m_iSelectedSet = configId;

        //门派按钮受影响，站队
        foreach (var item in m_kSectDic)
        {
            var sect = item.Value.transform.GetComponent<ReferenceCollector>();

            // With no filter all sect buttons are white; otherwise only the selected one stays
            // white and the rest turn gray.
            sect.Get("Button_Icon").GetComponent<Image>().color = (item.Key == m_iSelectedSet || m_iSelectedSet == -1 ? Color.white : Color.gray);
            sect.Get("Text_Name").GetComponent<Text>().color = (item.Key == m_iSelectedSet || m_iSelectedSet == -1 ? Color.white : Color.gray);
        }

        Refresh();
    }

    //功法中列表的itemOnClick事件
    private void OnClickWayMenu(int id)
    {
        // Uses the same toggle as the sect menu, except that a sound always plays: the cancel
        // sound on deselect and the normal one otherwise.
        if (m_iSelectedway == id)
        {
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03_1", 10);
            id = -1;
        }
        else
            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
        m_iSelectedway = id;

        foreach (var item in m_kWayDic)
        {
            // Passes true for the selected way, or for every way when no filter is set.
            item.Value.Select(item.Key == m_iSelectedway || m_iSelectedway == -1);
        }

        Refresh();
    }


    /// <summary>
    /// Hides the previous button's highlight first. Clicking the same button again closes the popup
    /// and clears the selection; any other button becomes the selection, and its text comes from
    /// GetStr with iParam choosing sect, way or skill-type text.
    /// </summary>
    public void OnclikSectOrWay(GameObject go, Config_Skill_Object kSkillInfo, int iParam)
    {
        //关闭之前选择的按钮点击显示
        m_kButtonSectOrWay?.transform.GetChild(0).gameObject.SetActive(false);

        //回溯显示
        if (m_kButtonSectOrWay == go)
        {
            m_kRcScript.Get("Image_SkillInfo").SetActive(false);
            m_kButtonSectOrWay = null;
            return;
        }

        m_kButtonSectOrWay = go;
        m_kButtonSectOrWay?.transform.GetChild(0).gameObject.SetActive(true);

        m_kRcScript.Get("Image_SkillInfo").SetActive(true);
        m_kRcScript.Get("Text_SkillInfo").GetComponent<Text>().text = GetStr(kSkillInfo, iParam);
    }

    /// <summary>
    /// Returns rich text for the popup: iParam 0 describes the skill's sect, 1 its way, and
    /// anything else its skill type. Each non-null description field is added on its own line. When
    /// the sect or way config is missing, it logs and returns null.
    /// </summary>
    private string GetStr(Config_Skill_Object kSkillInfo, int iParam)
    {
        string table;
        if(iParam == 0)
        {
            var sectObject = Config_Sects.Instance.Get(kSkillInfo.iSect);

            if (sectObject == null)
            {
                LoggerLib.Error(string.Format("配置缺失Config_Sects:{0}", kSkillInfo.iSect));
                return null;
            }

            table = "<size=80>" + sectObject.kName + "</size>";
            table += "\n当我方经脉激活<Color=#9b3912>" + sectObject.kName + "</Color>时";
            if (sectObject.kSkillDis1 != null)
            {
                table += "\n" + sectObject.kSkillDis1;
            }
            if (sectObject.kSkillDis2 != null)
            {
                table += "\n" + sectObject.kSkillDis2;
            }
            if (sectObject.kSkillDis3 != null)
            {
                table += "\n" + sectObject.kSkillDis3;
            }
        }
        else if(iParam == 1)
        {
            var wayObject = Config_Ways.Instance.Get(kSkillInfo.iWay);

            if (wayObject == null)
            {
                LoggerLib.Error(string.Format("配置缺失Config_Sects:{0}", kSkillInfo.iWay));
                return null;
            }

            table = "<size=80>" + wayObject.kName + "</size>";
            table += "\n当我方经脉激活<Color=#9b3912>" + wayObject.kName + "</Color>时";
            if (wayObject.kWayDis1 != null)
            {
                table += "\n" + wayObject.kWayDis1;
            }
            if (wayObject.kWayDis2 != null)
            {
                table += "\n" + wayObject.kWayDis2;
            }
            if (wayObject.kWayDis3 != null)
            {
                table += "\n" + wayObject.kWayDis3;
            }
        }
        else
        {
            // kSkillType is 1-based and must be 1 to 4; for example, type 2 reads index 1.
            string[] kType = { "前置", "主动", "被动", "追击" };
            table = "<size=80>" + kType[kSkillInfo.kSkillType - 1] + "</size>";
            table += "\n" + kSkillInfo.kKeyDescribe + ",";
            table += kSkillInfo.kDescribe;
        }
        return table;
    }

    private void Refresh()
    {
        m_kButtonSectOrWay?.transform.GetChild(0).gameObject.SetActive(false);
        m_kRcScript.Get("Image_SkillInfo").SetActive(false);
        m_kButtonSectOrWay = null;//每次更换分类都直接关闭弹窗

        m_kSkillIDDic.Clear();
        //根据list初始化内容项
        foreach (Config_Skill_Object kVars in Config_Skill.Instance.m_kAllObject.Values)
        {
            // Skills for which IsWoodSkillCard returns true, and skills of quality 0, never appear
            // in the list.
            if (CSVHelper.IsWoodSkillCard(kVars) || kVars.iQuality == 0)
                continue;
            // Both filters must pass, and -1 lets every value through, so with both at -1 every
            // remaining skill is listed.
            if (kVars.iSect == m_iSelectedSet || m_iSelectedSet == -1)
            {
                if (kVars.iWay == m_iSelectedway || m_iSelectedway == -1)
                {
                    m_kSkillIDDic.Add(kVars.iID, Config_Skill.Instance.Get( kVars.iID).iQuality);
                }
            }
        }

        // Cached rows are ended and dropped so that OnActiveItem builds fresh row objects for the
        // new list.
        foreach (var item in m_kUISubKongFuItemDic)
        {
            item.Value.End();
        }
        m_kUISubKongFuItemDic.Clear();

        // Sorts ascending by quality. OrderBy is stable, so ties keep config order: qualities
        // {7:3, 2:1, 9:3} give the list 2, 7, 9.
        m_kSkillIDDic = m_kSkillIDDic.OrderBy(p => p.Value).ToDictionary(o => o.Key, o => o.Value);

        m_kSkillList = m_kSkillIDDic.Keys.ToList();
        m_kVirtualList.InitData(m_kSkillList);
    }

    /// <summary>
    /// Maps a visible slot to a skill id through m_kSkillList. The first time an id is seen, a row
    /// is created on that slot's GameObject and cached; after that, the cached row only gets Start
    /// again with the same data.
    /// </summary>
    private void OnActiveItem(GameObject go, int index)
    {
        int configId = m_kSkillList[index];
        UIMainSkill_SkillItem item = null;

        Config_Skill_Object data;
        // If the id is absent, TryGetValue leaves data as null and the row is still started with
        // it.
        Config_Skill.Instance.m_kAllObject.TryGetValue(configId, out data);

        if (!m_kUISubKongFuItemDic.TryGetValue(configId, out item))
        {
            item = new UIMainSkill_SkillItem(OnclikSectOrWay);
            item.Creator(go);
            item.Start(m_kContent_SkillList.gameObject, data, this);
            m_kUISubKongFuItemDic.Add(configId, item);
        }
        else
        {
            item.Start(m_kContent_SkillList.gameObject, data, this);
        }
    }

    public override void Update(float dt)
    {
        if (m_kUISubKongFuItemDic.Count > 0)
        {
            foreach (var item in m_kUISubKongFuItemDic)
            {
                // X is the row's position plus the content scroll offset. Rows outside -300..1600
                // are skipped and keep their last alpha. Past 600 the alpha falls linearly: posx
                // 900 gives 1 - 300/600 = 0.5, and posx 1200 gives 0.
                float posx = item.Value.AnchorPos.x + m_kContent_SkillList.anchoredPosition.x;
                //左边黑区
                if (posx < -300 || posx > 1600)
                    continue;
                float transparent = 1;
                if (posx > 600)
					transparent -= (posx - 600)/600;
                item.Value.SetKongFuItemTransparent(transparent);
            }
        }
        if (m_kWayDic.Count > 0)
        {
            foreach (var item in m_kWayDic)
            {
                float posy = item.Value.AnchorPos.y + m_kContent_WayRoot.anchoredPosition.y;
                float transparent = 1;

                // Way entries inside the open band between -670 and -280 are skipped. Outside it
                // they fade over 70 units; for example, posy -245 gives 1 - 35/70 = 0.5, and posy
                // -705 gives 1 - 35/70 = 0.5.
                float down = -280;
                float uP = -670;
                if (posy < down && posy > uP)
                    continue;
                if (posy > down)
                    transparent -= (posy - down) / 70;
                if (posy < uP)
                    transparent -= (-posy + uP) / 70;
                item.Value.SetKongFuItemTransparent(transparent);
            }
        }

        base.Update(dt);
    }

    public override void End()
    {
        // Tears down in order: the detail panel, listeners, cached rows, sect icons (their
        // listeners are removed before they go back to the pool) and way items, then base.End.
        m_kUISub_Common_DetailSkill.End();
        m_kButtonReturn.GetComponent<Button>().onClick.RemoveListener(onClickButtonReturn);
        m_kVirtualList.m_kActiveItem.RemoveAllListeners();

        foreach (var item in m_kUISubKongFuItemDic)
        {
            item.Value.End();
        }
        m_kUISubKongFuItemDic.Clear();

        foreach (var item in m_kSectDic)
        {
            item.Value.transform.GetComponent<ReferenceCollector>().Get("Button_Icon").GetComponent<Button>().onClick.RemoveAllListeners();
            ObjectPool.Instance.Recycle(item.Value);
        }
        m_kSectDic.Clear();

        foreach (var item in m_kWayDic)
        {
            item.Value.End();
        }
        m_kWayDic.Clear();
        base.End();
    }


    private void onClickButtonReturn()
    {
        // The return button closes the whole view by running the full End teardown.
        End();
    }
}
