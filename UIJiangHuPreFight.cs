/*
 * Shows a pre-battle screen with the player's attacking heroes in a left panel and the defenders
 * in a right panel, lets the player reorder the attackers, and predicts the outcome from
 * skill-based scores. Start must run before Init, because Init writes to widgets that Start looks
 * up; Init can run again at any time and rebuilds every hero view. The attacker order is kept in
 * two places: the sibling order of the left views and the order list in the user asset. Each
 * button press writes the on-screen order back to that list and sends it to the game server.
 */
using Common;
using Google.Protobuf.Collections;
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using AutoGen;

public class UIJiangHuPreFight : UIBase
{
    /// <summary>
    /// Holds every hero view in a fixed layout: left-panel entries (real heroes, then empty slots)
    /// first, then the defenders. DoSaveSoftInfo relies on that layout to stop at the first entry
    /// that is not an attacking hero.
    /// </summary>
    List<UIJiangHuPreFight_Hero> m_kUIPreFightHeroList = new List<UIJiangHuPreFight_Hero>();
    /// <summary>
    /// Optional owner UI passed as the first Start argument; EndParUI closes it.
    /// </summary>
    UIBase m_kUIPar;

    Button m_kButton_Fight;
    Button m_kButton_AuraField;

    Text m_kText_PointName;
    Button m_kButton_Close;

    Config_JiangHuPoint_Object m_kObject;
    ST_JIANGHU_ROLE_ITEM m_kAttackRoleItem;
    ST_JIANGHU_ROLE_ITEM m_kDefenseRoleItem;
    /// <summary>
    /// Run by the Fight button only after the order is saved and the attacking list passes
    /// validation.
    /// </summary>
    public Action onClickFightAction;
    public override void Start(params object[] p)
    {
        base.Start(p);
        if (p.Length != 0)
        {
            m_kUIPar = (UIBase)p[0];
        }

        m_kButton_Close = m_kRcScript.Get("Button_Close").GetComponent<Button>();
        m_kButton_Close.onClick.AddListener(this.onClickButton_Close);
        m_kButton_Fight = m_kRcScript.Get("Button_Fight").GetComponent<Button>();
        m_kButton_Fight.onClick.AddListener(this.onClickButton_Fight);
        m_kButton_AuraField = m_kRcScript.Get("Button_AuraField").GetComponent<Button>();
        m_kButton_AuraField.onClick.AddListener(this.onClickButton_AuraField);

        m_kText_PointName = m_kRcScript.Get("Text_PointName").GetComponent<Text>();

        EventLib.AddListener<RepeatedField<ST_JIANGHU_CHAR_ITEM>>(JiangHuHelper_Event.RltChangeFightAura, this.onEventCallback_RltChangeFightAura);
        EventLib.AddListener(
              JiangHuHelper_Event.NotifyJiangHuHeroHPDirty,
              this.onEventCallBack_NotifyJiangHuHeroHPDirty
          );
    }

    /// <summary>
    /// Refreshes the stored HP of each attacker from the user asset; Init must have set the
    /// attacking role item before this event arrives.
    /// </summary>
    private void onEventCallBack_NotifyJiangHuHeroHPDirty()
    {
        foreach (var x in m_kAttackRoleItem.FightCharItemList)
        {
            x.JiangHuHp = JiangHuHelper.GetJiangHuHeroHP(UserManager.Instance.m_kUserAsset, x.ConfigID);
        }
    }

    /// <summary>
    /// Replaces the attacker list contents with the received list and rebuilds the whole screen,
    /// keeping the same defender and point.
    /// </summary>
    void onEventCallback_RltChangeFightAura(RepeatedField<ST_JIANGHU_CHAR_ITEM> kJiangHuCharItemList)
    {
        m_kAttackRoleItem.FightCharItemList.Clear();
        m_kAttackRoleItem.FightCharItemList.Add(kJiangHuCharItemList);
        this.Init(m_kAttackRoleItem, m_kDefenseRoleItem, m_kObject);
    }

    public void Init(
        ST_JIANGHU_ROLE_ITEM kAttackRoleItem,
        ST_JIANGHU_ROLE_ITEM kDefenseRoleItem,
        Config_JiangHuPoint_Object kObject)
    {
        m_kObject = kObject;
        m_kAttackRoleItem = kAttackRoleItem;
        m_kDefenseRoleItem = kDefenseRoleItem;

        m_kText_PointName.text = m_kObject.kName;

        //结束上一个的UI对象
        for (int i = 0; i < m_kUIPreFightHeroList.Count; i++)
        {
            m_kUIPreFightHeroList[i].End();
        }
        m_kUIPreFightHeroList.Clear();

        // The defender count is the upper bound of the order numbers that hero clicks hand out.
        int iMaxFightNum = kDefenseRoleItem.FightCharItemList.Count;
        int iFightOrderCount = 0;
        // Maps an order number to the hero view that last took it; all click closures built in
        // this call share it, so a later click that gets the same number replaces the earlier
        // view.
        Dictionary<int, UIJiangHuPreFight_Hero> m_kUISubHero = new Dictionary<int, UIJiangHuPreFight_Hero>();


        // Fills a fixed number of left slots. Invalid attackers are removed in place from the
        // caller's list and the same index is checked again, so the freed slots go to empty views:
        // with a team count of 5 and three attackers of which one has ConfigID 0, two hero views
        // and three empty views are created.
        for (var i = 0; i < JiangHuHelper.m_iConfigTeamCount; i++)
        {
            if (i >= kAttackRoleItem.FightCharItemList.Count)
            {
                //添加空对象
                var uisub = new UIJiangHuPreFight_Hero(null, true);
                uisub.Creator("UIJiangHuPreFight_Hero");
                uisub.Start(m_kRcScript.Get("Panel_Left"));
                m_kUIPreFightHeroList.Add(uisub);
            }
            else
            {
                if (kAttackRoleItem.FightCharItemList[i].ConfigID == 0)
                {
                    kAttackRoleItem.FightCharItemList.RemoveAt(i);
                    --i;
                    continue;
                }
                else if (kAttackRoleItem.FightCharItemList[i].SkillItemMap.Count == 0)
                {
                    kAttackRoleItem.FightCharItemList.RemoveAt(i);
                    --i;
                    continue;
                }
                var uisub = new UIJiangHuPreFight_Hero(kAttackRoleItem.FightCharItemList[i], true);
                uisub.Creator("UIJiangHuPreFight_Hero");
                uisub.Start(m_kRcScript.Get("Panel_Left"));
                // Hands out order numbers 1, 2, ... up to the defender count and then wraps: with
                // three defenders, four clicks return 1, 2, 3, 1; with no defenders every click
                // returns 1.
                uisub.OnClickFunc = () =>
                {
                    ++iFightOrderCount;
                    if (iFightOrderCount > iMaxFightNum)
                    {
                        iFightOrderCount = 1;
                    }
                    var key = iFightOrderCount;
                    if (m_kUISubHero.ContainsKey(key))
                    {
                        m_kUISubHero[key] = uisub;
                    }
                    else
                    {
                        m_kUISubHero.Add(key, uisub);
                    }
                    return key;
                };
                uisub.OnSiblingIndexChange = this.RefreshUpDownButton;
                m_kUIPreFightHeroList.Add(uisub);
            }
        }



        //调整攻方序列
        var p = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.JiangHuHeroSoft;
        // Applies the saved order: left view i is moved to sibling index p[i]; entries beyond
        // either list are skipped.
        for (int i = 0; i < p.Count; i++)
        {
            if (p.Count > i
                && m_kUIPreFightHeroList.Count > i
                )
            {
                int index = p[i];
                m_kUIPreFightHeroList[i].GetObject().transform.SetSiblingIndex(index);
            }
        }
        // Runs after reordering so each view's up/down buttons match its new position.
        RefreshUpDownButton();



        for (int i = 0; i < kDefenseRoleItem.FightCharItemList.Count; i++)
        {
            var uisub = new UIJiangHuPreFight_Hero(kDefenseRoleItem.FightCharItemList[i], false);
            uisub.Creator("UIJiangHuPreFight_Hero");
            uisub.Start(m_kRcScript.Get("Panel_Right"));

            m_kUIPreFightHeroList.Add(uisub);
        }

        // Hides all verdict markers before exactly one is shown below; the three children mean
        // "advise against", "easy win" and "hard fight".
        Transform kResults = m_kRcScript.Get("Root_FightScore").transform;
        for (int i = 0; i < kResults.childCount; i++)
        {
            kResults.GetChild(i).gameObject.SetActive(false);
        }

        //预测胜利
        double fightScore1 = this.CalcFightScore(kDefenseRoleItem.FightCharItemList);
        double fightScore2 = this.CalcFightScore(kAttackRoleItem.FightCharItemList);
        // Difference relative to the weaker side: attack 3000 against defense 1000 gives 2.0 and
        // shows child 1; attack 1000 against defense 1800 gives -0.8 and shows child 0; anything
        // within ±0.5 shows child 2.
        double percent = (fightScore2 - fightScore1) / Math.Min(fightScore1, fightScore2);
        if (percent < -0.5)
        {
            //预计不符，建议别来
            kResults.GetChild(0).gameObject.SetActive(true);
        }
        else if (percent > +0.5)
        {
            //预计大获全胜
            kResults.GetChild(1).gameObject.SetActive(true);
        }
        else
        {
            //可能会有一场恶战
            kResults.GetChild(2).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Sums a score over every skill of every hero, skipping heroes with ConfigID 0 or no skill
    /// map; an empty list scores 0.
    /// </summary>
    double CalcFightScore(RepeatedField<ST_JIANGHU_CHAR_ITEM> fightCharItemList)
    {
        double score = 0;
        for (int i = 0; i < fightCharItemList.Count; i++)
        {
            if (fightCharItemList[i].ConfigID == 0) continue;
            if (fightCharItemList[i].SkillItemMap == null) continue;

            foreach (var kv in fightCharItemList[i].SkillItemMap)
            {
                var objSkill = Config_Skill.Instance.Get(kv.Value.ConfigID);

                //技能预计分数计算公式 = 1.2^(品阶-10)*(1+0.03*星级+0.167*等级)*1000

                double score_skill = Math.Pow(1.2, objSkill.iQuality - 10) * (1 + 0.03 * kv.Value.StarLevel + 0.167 * kv.Value.Level) * 1000;

                score += score_skill;
            }
        }
        return score;
    }

    void RefreshUpDownButton()
    {
        for (int i = 0; i < m_kUIPreFightHeroList.Count; i++)
        {
            m_kUIPreFightHeroList[i].RefreshUpDownButton();
        }
    }

    /// <summary>
    /// Writes the on-screen attacker order in place into the user asset's order list, reorders the
    /// attacking list to match, and sends the order to the game server.
    /// </summary>
    void DoSaveSoftInfo()
    {
        //收集界面编辑后 并保存攻方序列
        RepeatedField<Int32> changeSoft = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.JiangHuHeroSoft;
        changeSoft.Clear();

        Dictionary<int, int> softDict = new Dictionary<int, int>();
        // Walks the views from the front and stops at the first defender or empty slot, so only
        // real attacking heroes are recorded; a repeated ConfigID among them makes softDict.Add
        // throw.
        for (int i = 0; i < m_kUIPreFightHeroList.Count; i++)
        {
            if (!m_kUIPreFightHeroList[i].m_bIsLeft) break;
            if (m_kUIPreFightHeroList[i].m_kCharItem == null) break;

            int siblingIndex = m_kUIPreFightHeroList[i].GetObject().transform.GetSiblingIndex();
            changeSoft.Add(siblingIndex);

            if (m_kUIPreFightHeroList[i].m_kCharItem == null) continue;
            softDict.Add(m_kUIPreFightHeroList[i].m_kCharItem.ConfigID,siblingIndex);
        }

        //按序列排列进攻队伍
        List<ST_JIANGHU_CHAR_ITEM> sorted = new List<ST_JIANGHU_CHAR_ITEM>(m_kAttackRoleItem.FightCharItemList);
        // Sorts heroes by recorded sibling index; a hero with no entry gets index 0 and sorts to
        // the front.
        sorted.Sort((a, b) =>
        {
            softDict.TryGetValue(a.ConfigID, out var aindex);
            softDict.TryGetValue(b.ConfigID, out var bindex);

            return aindex.CompareTo(bindex);
        });
        // The list is refilled rather than replaced, so any code holding this same list object,
        // such as the caller's fight callback, sees the new order.
        m_kAttackRoleItem.FightCharItemList.Clear();
        m_kAttackRoleItem.FightCharItemList.Add(sorted);

        var reqDefence = new Client2GameServer_ReqChangeFightAuraSoft_Sender();
        reqDefence.m_kMessage.JiangHuHeroSoft.Add(changeSoft);
        reqDefence.Send(NetHelper.GetGameServerSession);
    }

    void onClickButton_Close()
    {
        // Saves the order before closing, so the arrangement survives the screen.
        DoSaveSoftInfo();
        this.End();
    }

    void onClickButton_AuraField()
    {
        // Saves the order first, so the aura screen works from the current arrangement.
        DoSaveSoftInfo();
        UIManager.Instance.CreateUI<UIJiangHuAuraField>(UI_LAYOUT.Normal);
    }

    void onClickButton_Fight()
    {
        DoSaveSoftInfo();

        // The order is saved before validation, so a failed check still keeps the player's
        // arrangement.
        if (!JiangHuHelper.ValidFightCharItemList(m_kAttackRoleItem.FightCharItemList, UserManager.Instance.m_kUserAsset))
        {
            return;
        }

        if (onClickFightAction != null)
        {
            onClickFightAction();
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public void EndParUI()
    {
        if (m_kUIPar != null)
        {
            m_kUIPar.End();
        }
    }

    /// <summary>
    /// Unregisters both events and all button listeners, ends every hero view and drops the fight
    /// callback before the base teardown.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<RepeatedField<ST_JIANGHU_CHAR_ITEM>>(JiangHuHelper_Event.RltChangeFightAura, this.onEventCallback_RltChangeFightAura);
        EventLib.RemoveListener(
          JiangHuHelper_Event.NotifyJiangHuHeroHPDirty,
          this.onEventCallBack_NotifyJiangHuHeroHPDirty
      );
        m_kButton_Close.onClick.RemoveListener(this.onClickButton_Close);
        m_kButton_Fight.onClick.RemoveListener(this.onClickButton_Fight);
        m_kButton_AuraField.onClick.RemoveListener(this.onClickButton_AuraField);
        for (int i = 0; i < m_kUIPreFightHeroList.Count; i++)
        {
            m_kUIPreFightHeroList[i].End();
        }
        m_kUIPreFightHeroList.Clear();
        onClickFightAction = null;
        base.End();
    }
}
