/*
 * Asks the game server for usage statistics on one skill and shows them as placement percentages
 * across three slots, plus up to five most-counted skills per slot. Start caches the text and
 * scroll components, sends the request and keeps the view hidden. The reply event reads the cached
 * analysis for this config id, calls Refresh and only then shows the view. Refresh fills the
 * percentages, picks the backgrounds and calls CreatSubItem for each slot's skill map, and End
 * removes the reply and close-button listeners.
 */
using System.Linq;
using AutoGen;
using Common;
using Google.Protobuf.Collections;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

class UITipsSkillRecommend : UIBase
{
    private Text m_kText_DaZhouTian_Percent;
    private Text m_kText_DanTian_Percent;
    private Text m_kText_Tips;
    private Text m_kText_Title;
    private Text m_kText_XiaoZhouTianPercent;
    private ScrollRect m_kScrollView_Content;
    int m_iConfigID;
    /// <summary>
    /// Analysis for this skill taken from UserManager's cache; it is null when the cache has no
    /// entry, which Refresh treats as no data.
    /// </summary>
    ST_FIGHTDAT_ANALYZE_SKILL_ITEM m_kAnalyze;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_iConfigID = (int) p[0];
        EventLib.AddListener<MG_CG_RLT_FIGHTDATA_ANALYZE>(UserHelper_Event.RltFightDataAnalyze, onEventCallBack_RltFightDataAnalyze);
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.AddListener(onClickButton_Close);
        m_kText_DaZhouTian_Percent = m_kRcScript.Get("Text_DaZhouTian_Percent").GetComponent<Text>();
        m_kText_DanTian_Percent = m_kRcScript.Get("Text_DanTian_Percent").GetComponent<Text>();
        m_kText_Tips = m_kRcScript.Get("Text_Tips").GetComponent<Text>();
        m_kText_Title = m_kRcScript.Get("Text_Title").GetComponent<Text>();
        m_kText_XiaoZhouTianPercent = m_kRcScript.Get("Text_XiaoZhouTian_Percent").GetComponent<Text>();
        m_kScrollView_Content = m_kRcScript.Get("ScrollView_Content").GetComponent<ScrollRect>();

        var skillConfig = Config_Skill.Instance.Get(m_iConfigID);
        m_kText_Title.text = skillConfig.kName + "  使用推荐";
        UILib.SetSmallSkillIcon(m_kText_Title.transform.GetChild(0).GetComponent<Image>(), m_iConfigID,1);
        new Client2GameServer_ReqFightDataAnalyze_Sender {m_kMessage = {SkillConfigId = m_iConfigID}}.Send(
            NetHelper.GetGameServerSession());
        // The view stays hidden until the server reply arrives, so the empty layout is not shown.
        m_kUIObject.SetActive(false);
    }

    void onEventCallBack_RltFightDataAnalyze(MG_CG_RLT_FIGHTDATA_ANALYZE kMessage)
    {
        // The message argument is not read; the result comes from the shared cache, keyed by this
        // tip's config id.
        UserManager.Instance.m_kFightDataAnalyze.TryGetValue(m_iConfigID, out m_kAnalyze);
        Refresh();
        m_kUIObject.SetActive(true);
    }

    void Refresh()
    {
        // Resets all three percentages and clears the three lists first, so a repeated reply does
        // not stack rows on the previous ones.
        m_kText_DaZhouTian_Percent.text = "0.00%";
        m_kText_DanTian_Percent.text = "0.00%";
        m_kText_XiaoZhouTianPercent.text = "0.00%";
        UIManager.ClearChildren(m_kRcScript.Get("Content_DanTian"),0);
        UIManager.ClearChildren(m_kRcScript.Get("Content_DaZhouTian"),0);
        UIManager.ClearChildren(m_kRcScript.Get("Content_XiaoZhouTian"),0);
        var tip1 = "以上推荐根据大数据统计，仅做参考！";
        var tip2 = "该武学统计数较少，暂无大数据推荐！";

        if (m_kAnalyze == null)
        {
            m_kText_Tips.text = tip2;
            return;
        }
        var total = m_kAnalyze.PlaceDanTianCount + m_kAnalyze.PlaceDaZhouTianCount + m_kAnalyze.PlaceXiaoZhouTianCount;
        // A missing entry or zero placements shows the not-enough-data message and keeps the
        // zeroed view; returning on total 0 also guards the divisions below.
        m_kText_Tips.text = total == 0 ? tip2 : tip1;
        if (total == 0)
        {
            return;
        }
        // Each slot's share of all placements: counts of 3, 1 and 0 give a total of 4 and show
        // 75.00%, 25.00% and 0.00%.
        m_kText_DaZhouTian_Percent.text = (m_kAnalyze.PlaceDaZhouTianCount *1f/total).ToString("0.00%");
        m_kText_DanTian_Percent.text = (m_kAnalyze.PlaceDanTianCount *1f/ total).ToString("0.00%");
        m_kText_XiaoZhouTianPercent.text = (m_kAnalyze.PlaceXiaoZhouTianCount *1f/ total).ToString("0.00%");

        var transform = m_kRcScript.Get("Root_BG").transform;
        // Root_BG holds one background per slot at children 0 to 2 and an alternate at 3 to 5; all
        // six are hidden, then one of each pair is turned on.
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        
        // A slot gets its alternate background only when its count is strictly greater than both
        // others; with a tie for first, such as 2, 2 and 0, every slot keeps its normal
        // background.
        var isBig = m_kAnalyze.PlaceDaZhouTianCount > m_kAnalyze.PlaceXiaoZhouTianCount &&
                    m_kAnalyze.PlaceDaZhouTianCount > m_kAnalyze.PlaceDanTianCount;
        var text_DaZhouTian_Percent = m_kText_DaZhouTian_Percent.GetComponent<Shadow>();
        transform.GetChild(isBig ? 3 : 0).gameObject.SetActive(true);
        CreatSubItem(m_kAnalyze.DaZhouTianSkillMap,m_kRcScript.Get("Content_DaZhouTian"));
        
        isBig = m_kAnalyze.PlaceXiaoZhouTianCount > m_kAnalyze.PlaceDaZhouTianCount &&
                m_kAnalyze.PlaceXiaoZhouTianCount > m_kAnalyze.PlaceDanTianCount;
        transform.GetChild(isBig ? 4 : 1).gameObject.SetActive(true);
        CreatSubItem(m_kAnalyze.XiaoZhouTianSkillMap,m_kRcScript.Get("Content_XiaoZhouTian"));
        
        isBig = m_kAnalyze.PlaceDanTianCount > m_kAnalyze.PlaceXiaoZhouTianCount &&
                m_kAnalyze.PlaceDanTianCount > m_kAnalyze.PlaceDaZhouTianCount;
        transform.GetChild(isBig ? 5 : 2).gameObject.SetActive(true);
        CreatSubItem(m_kAnalyze.DanTianSkillMap,m_kRcScript.Get("Content_DanTian"));
        
        // Scrolls the list back to its left edge after the rows are rebuilt.
        m_kScrollView_Content.horizontalNormalizedPosition = 0;
    }

    /// <summary>
    /// Fills one slot's list with at most five pooled rows, highest count first, each showing that
    /// skill's share of the whole map. Counts of 6, 3 and 1 give 60.00%, 30.00% and 10.00%. An
    /// empty map gives a total of 0, but the loop body never runs, so no division happens.
    /// </summary>
    void CreatSubItem(MapField<int, int> kSkillMap,GameObject kSubPar)
    {
        var total = kSkillMap.Sum(a => a.Value);
        var split = 0;
        UIManager.ClearChildren(kSubPar,0);
        foreach (var pair in kSkillMap.OrderByDescending(p => p.Value))
        {
            // The post-increment compares the old count, so the first five pairs pass and the
            // sixth stops the loop.
            if (split++ >= 5)
            {
                break;
            }

            var config = Config_Skill.Instance.Get(pair.Key);
            var uiObj = ObjectPool.Instance.Fetch("UITipsSkillRecommend_Item", "UIPrefab");
            uiObj.transform.SetParent(kSubPar.transform,false);
            var rs = uiObj.GetComponent<ReferenceCollector>();
            UILib.SetSmallSkillIcon(rs.Get("Image_SmallIcon").GetComponent<Image>(),pair.Key,3);
            rs.Get("Text_Name").GetComponent<Text>().text = config.kName;
            rs.Get("Text_Percent").GetComponent<Text>().text = ((pair.Value*1f)/total).ToString("0.00%");
        }
    }

    void onClickButton_Close()
    {
        End();
    }


    public override void End()
    {
        EventLib.RemoveListener<MG_CG_RLT_FIGHTDATA_ANALYZE>(UserHelper_Event.RltFightDataAnalyze, onEventCallBack_RltFightDataAnalyze);
        m_kRcScript.Get("Button_Close").GetComponent<Button>().onClick.RemoveListener(onClickButton_Close);
        base.End();
    }
}
