/*
 * Shows a window of rule text for one topic. Start reads the topic from p[0], wires the return
 * button directly to End and picks one builder method per topic. Each builder clears the shared
 * dictionary, sets the title, adds heading and body pairs and then calls RefreshContent.
 * RefreshContent empties the content root and fills it with one pooled text prefab per pair. End
 * unhooks the button and removes the spawned entries.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Protocol;

/// <summary>
/// 说明窗口
/// </summary>
public class UICommon_ExplainWindow : UIBase
{
    //关闭按钮
    private Button m_kButton_Return;
    private Text m_kText_Title;
    private Transform m_kContent_Root;


    //记录类型
    private Common_ExplainBoxType m_iExplainBoxType;
    /// <summary>
    /// Maps each section heading to its body text. Dictionary.Add throws on a repeated key, so the
    /// headings within one topic must be distinct. The display order is the dictionary's
    /// enumeration order.
    /// </summary>
    private Dictionary<string, string> m_kContentDic = new Dictionary<string, string>();

    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] must hold a boxed Common_ExplainBoxType. If it is missing or of another type, Start
        // throws here.
        m_iExplainBoxType = (Common_ExplainBoxType)p[0];
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        // End itself is the listener, so End can remove this same delegate.
        m_kButton_Return.onClick.AddListener(End);

        m_kText_Title = m_kRcScript.Get("Text_Title").GetComponent<Text>();

        m_kContent_Root = m_kRcScript.Get("Content_TextItem").transform;

        // There is no default case. A topic without a case keeps the prefab's own title and shows
        // no entries.
        switch (m_iExplainBoxType)
        {
            case Common_ExplainBoxType.JIANGHU_MAIN:
                JiangHuMain();
                break;

            case Common_ExplainBoxType.JIANGHU_LEASE_SKILL:
                JiangHuLeaseSkill();
                break;

            case Common_ExplainBoxType.JIANGHU_LORD:
                JiangHuLord();
                break;

            case Common_ExplainBoxType.JIANGHU_AURA_FIELD:
                JiangHuAuraField();
                break;
            case Common_ExplainBoxType.JIANGHU_PEERAGE:
                JiangHuPeerage();
                break;
            case Common_ExplainBoxType.SKILL_RESOLVE_EXPLAIN:
                SkillResolveExplain();
                break;
            case Common_ExplainBoxType.SKILL_STAGEUP_EXPLAIN:
                SkillStageUpExplain();
                break;
        }
    }
    private void JiangHuMain()
    {
        // Clearing first lets a builder run again on the same dictionary without a duplicate-key
        // exception.
        m_kContentDic.Clear();
        m_kText_Title.text = "江湖玩法说明";

        m_kContentDic.Add("【选择出生点】", "•江湖初始出生点为6个，右上小地图显示为黑色小点，选择一个出生点，并依次为起点逐步占领各个门派");
        m_kContentDic.Add("【占领门派】", "•各个门派依次连接，玩家仅能占领已占领或已选择的出生点相连的门派");
        m_kContentDic.Add("【战斗规则】", "•双方侠客按照顺序依次出战，根据双方战损情况扣侠客血量，数轮战斗后，所有侠客血量为0的一方判定为战败。");
        m_kContentDic.Add("【再战门派】", "•占领的门派将开启再战模式，再战可一次性获得奖励和阵容等级经验。");
        m_kContentDic.Add("【门派职位】", "•每个门派会有不同数量等级的职位，每个职位挑战成功后会获得该职位并持续产出对应资源，最高可累计24小时产量。");
        m_kContentDic.Add("【精英挑战】", "•完成天下事件后开启门派的精英挑战，一次性获得较多奖励。");
        m_kContentDic.Add("【体力规则】", "•挑战门派、再战门派、精英挑战会消耗10点体力。体力每6分钟回复1点，每日可消耗元宝兑换5次体力。");
        m_kContentDic.Add("【最终目的】", "•完成所有天下事件。");
        // The "\n" breaks become separate lines in the Text component, one per reward tier.
        m_kContentDic.Add("【赛季结算奖励】", "•本赛季结束时，根据拥有华山职位来确定赛季奖励:\n1级职位：1000元宝\n2级职位：3000元宝\n3级职位：5000元宝\n");
        RefreshContent();
    }
    private void SkillStageUpExplain()
    {
        m_kContentDic.Clear();
        m_kText_Title.text = "武学进阶说明";

        m_kContentDic.Add("【武学进阶】", "•消耗相同武学卡可进阶一次获得对应的属性成长\n•武学卡最多进阶到五阶");
        m_kContentDic.Add("【消耗说明】", "•消耗已经升级的武学卡返回80%武学经验\n•消耗的已进阶武学卡会获得对应数量的进阶数");
        RefreshContent();
    }
    private void SkillResolveExplain()
    {
        m_kContentDic.Clear();
        m_kText_Title.text = "武学经验转化说明";
        m_kContentDic.Add("【武学经验转化】", "•武学卡转为武学经验后将永久失去该武学卡\n•不同品质的武学卡转化后获取不同数量的武学经验\n•已进阶的武学卡消耗时获取对应数量的武学卡的战法经验\n•转化有一定几率暴击获取双倍武学经验");
        m_kContentDic.Add("【消耗说明】", "•消耗已经升级的武学卡时可返还80%的武学经验");

        RefreshContent();
    }
    private void JiangHuPeerage()
    {
        m_kContentDic.Clear();
        m_kText_Title.text = "江湖职位挑战说明";
        m_kContentDic.Add("【职位挑战】", "•玩家挑战门派职位NPC将获得该门派职位，获得对应持续产出\n•玩家挑战成功的阵容数据将作为该门派职位的新NPC数据。");
        m_kContentDic.Add("【高级职位】", "•每个门派职位分为3个等级，当一级职位被全部占领后才能开启二级职位，同理二级职位被全部占领开启三级职位。");
        RefreshContent();
    }

    private void RefreshContent()
    {
        // Removing the old children first means a second call replaces the entries instead of
        // adding to them.
        UIManager.ClearChildren(m_kContent_Root.gameObject);
        foreach (KeyValuePair<string, string> kvp in m_kContentDic)
        {
            GameObject obj = ObjectPool.Instance.Fetch("UICommon_ExplainWindow_Text", "uiprefab");
            // Passing false keeps the prefab's local layout values, so the content root's layout
            // arranges it.
            obj.transform.SetParent(m_kContent_Root, false);
            obj.GetComponent<Text>().text = kvp.Value;
            // The prefab's root Text gets the body, and its child "Text_Title" gets the bracketed
            // heading, which is the dictionary key.
            obj.GetComponent<ReferenceCollector>().Get("Text_Title").GetComponent<Text>().text = kvp.Key;
        }
    }

    private void JiangHuLeaseSkill()
    {
        m_kContentDic.Clear();
        m_kText_Title.text = "武学卡共享说明";
        m_kContentDic.Add("【武学借出】", "•玩家可以将自己已拥有的武学卡借出给自己好友。");
        m_kContentDic.Add("【武学借用】", "•玩家可以借用自己好友好友共享的武学卡进行游戏\n•每天可借用五张武学卡，每张武学卡仅可用于一次战斗。");
        m_kContentDic.Add("【重置说明】", "•借出和借用的武学卡每日0点重置。");
        RefreshContent();
    }
    private void JiangHuLord()
    {
        m_kContentDic.Clear();
        m_kText_Title.text = "江湖职位管理说明";
        m_kContentDic.Add("【职位管理】", "•玩家拥有初始最高3个职位\n•玩家可以放弃当前的职位，并立马获得已累计的奖励");
        RefreshContent();
    }
    private void JiangHuAuraField()
    {
        m_kContentDic.Clear();
        m_kText_Title.text = "阵容配置说明";
        m_kContentDic.Add("【双色红玉】", "•阵容配置中使用的道具为双色红玉，仅可通过占领门派获得上限\n•双色红玉的获取拥有上限，且退还武学将退还双色红玉");
        m_kContentDic.Add("【武学及兑换】", "•商店中显示玩家已拥有的武学卡，每张卡兑换上限为9张\n•品质越高的武学兑换需要双色红玉越多");
        m_kContentDic.Add("【经脉等级】", "•玩家可通过挑战/再战门派获取经脉等级经验，门派等级越高挑战/再战经验越高。经脉等级越高队伍上阵武学越多");
        m_kContentDic.Add("【队伍数量】", "•天下事件完成可增加队伍数量上限\n•队伍之间共用同一个商店背包和经脉等级");
        RefreshContent();
    }
    public override void Update(float dt)
    {
    }

    public override void End()
    {
        m_kButton_Return.onClick.RemoveListener(End);
        // Removes the fetched entries from the content root so they do not stay under it after
        // close.
        UIManager.ClearChildren(m_kContent_Root.gameObject);
        base.End();
    }
}
