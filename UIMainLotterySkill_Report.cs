/*
 * Shows the result of a skill-card lottery draw as a grid of cards and lets the player draw again
 * for one card or five cards, with costs that follow the pool's discount schedule. Start must run
 * before Init: it binds widgets and the detail panel and subscribes to resolve and asset events,
 * and End undoes all of it. Init builds the cards, and if any drawn card is flagged for lottery
 * display it opens the hint UI, which hides the report and shows those cards one per tap. When the
 * last one is dismissed, the hint replays the resolve animations queued while it was up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using AutoGen;
using Protocol;

public class UIMainLotterySkill_Report : UIBase
{
    /// <summary>
    /// Cards keyed by the skill's LogicID. Resolve events and the detail panel look up cards here.
    /// </summary>
    private Dictionary<long, UISub_Common_SkillCard> m_kUILotterySkill_Report_ItemDic = new Dictionary<long, UISub_Common_SkillCard>();
    /// <summary>
    /// True while the hint UI is presenting flagged cards. While it is set, resolve events are only
    /// queued, not animated.
    /// </summary>
    private bool m_bShowSkill = false;

    /// <summary>
    /// LogicIDs of skills reported as resolved since the last spawn. Used to replay their
    /// animations after the hint closes and to tell the detail panel to show the resolve state.
    /// </summary>
    private List<long> m_kResolveSkillCacheList = new List<long>();
    private List<int> m_kCurrentDisSkillIndexList = new List<int>();

    private UIMainLotterySkill m_kUIMainLotterySkill;
    private int m_iPoolConfigId = 0;

    public Animator m_kAnimator;

    /// <summary>
    /// Config row of the pool set in Init. RefreshData reads its cost and discount lists.
    /// </summary>
    private Config_LotterySkillPool_Object kObject;

    private GameObject m_kContent_GatherSkills;

    private Text m_kText_FreeCost_LotterySkill_One;
    private Text m_kText_Cost_LotterySkill_One;

    private Button m_kButtonReturn;
    private Button m_kButton_LotterySkill_One;
    private Button m_kButton_LotterySkill_Multin;

    private List<ST_ROLE_SKILL_ITEM> m_kSkillList;

    private string m_kRewardType;

    /// <summary>
    /// Per-user state for this pool. Its DiscountCount indexes kDiscountRatio and is sent with each
    /// draw request.
    /// </summary>
    private ST_LOTTERY_SKILL_ITEM m_kSkillItem;

    private UISub_Common_DetailSkill m_kUISub_Common_DetailSkill = null;
    
    /// <summary>
    /// Binds widgets by name and subscribes three event listeners. End removes the same listeners,
    /// so the two calls must stay paired.
    /// </summary>
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = null;
        base.Start(p);

        m_kAnimator = m_kUIObject.GetComponent<Animator>();
      
        m_kContent_GatherSkills = m_kRcScript.Get("Content_GatherSkills");

        m_kText_FreeCost_LotterySkill_One = m_kRcScript.Get("Text_FreeCost_LotterySkill_One").GetComponent<Text>();

        m_kText_Cost_LotterySkill_One = m_kRcScript.Get("Text_Cost_LotterySkill_One").GetComponent<Text>();

        m_kButtonReturn = m_kRcScript.Get("Panel_SafeArea").GetComponent<Button>(); 
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);
        m_kButton_LotterySkill_One = m_kRcScript.Get("Button_LotterySkill_One").GetComponent<Button>();
        m_kButton_LotterySkill_One.onClick.AddListener(onClick_Button_LotterySkill_One);

        m_kButton_LotterySkill_Multin = m_kRcScript.Get("Button_LotterySkill_Multi").GetComponent<Button>();
        m_kButton_LotterySkill_Multin.onClick.AddListener(onClick_Button_LotterySkill_Multi);

        m_kUISub_Common_DetailSkill = new UISub_Common_DetailSkill();
        m_kUISub_Common_DetailSkill.Creator(m_kRcScript.Get("UISub_Common_DetailSkill"));
        m_kUISub_Common_DetailSkill.Start(this);

        Common.EventLib.AddListener<long, bool>(SkillItemsHelper_Event.SkillResolve, onEventCallBack_SkillResolve);

        Common.EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);

        Common.EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
    }

    /// <summary>
    /// Hides the parent's pool panel, which End shows again. Then it loads the pool config,
    /// rebuilds every card from kSkillList and refreshes the cost labels.
    /// </summary>
    public void Init(int iPoolConfigId, List<ST_ROLE_SKILL_ITEM> kSkillList, UIMainLotterySkill uIMainLotterySkill)
    {
        m_bShowSkill = false;

        m_kUIMainLotterySkill = uIMainLotterySkill;
        m_kUIMainLotterySkill.m_kPanel_AllSkillPools.SetActive(false);
        m_iPoolConfigId = iPoolConfigId;
        kObject = Config_LotterySkillPool.Instance.Get(m_iPoolConfigId);

        LotterySkillPool.TryGetLotterySkillItem(UserManager.Instance.m_kUserAsset,kObject.iID, out m_kSkillItem);
        m_kSkillList = kSkillList;
        SpawnSkillItem();
        RefreshData();
    }

    /// <summary>
    /// Both asset events only trigger a cost refresh, so the button colours follow the player's
    /// balance.
    /// </summary>
    private void onEventCallBack_ReduceAssetItem(int iCondigId, long iAddCount)
    {
        RefreshData();
    }

    private void onEventCallBack_AddAssetItem(int iCondigId, long iReduceCount)
    {
        RefreshData();
    }


    /// <summary>
    /// kCostAsset[0] is the cost asset's id and kCostAsset[1] the base price, so nothing updates
    /// when fewer than two entries exist.
    /// </summary>
    private void RefreshData()
    {
        if (kObject.kCostAsset.Count >= 2)
        {
            float fDiscount = 1.0f;
            // A discount applies only while the ratio list has an entry at DiscountCount. Entries
            // are percentages: with ratios [0, 50, 100], DiscountCount 1 and price 200, fDiscount
            // is 0.5 and iCostCount is 100.
            if (kObject.kDiscountRatio != null && kObject.kDiscountRatio.Count> m_kSkillItem.DiscountCount)
            {
                fDiscount = kObject.kDiscountRatio[m_kSkillItem.DiscountCount]*0.01f;
            }
            // The cast truncates, so a price of 15 at a ratio of 50 gives 7.
            var iCostCount = (int)(kObject.kCostAsset[1] * fDiscount);
            bool bEnough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, kObject.kCostAsset[0], iCostCount, false);
            m_kText_Cost_LotterySkill_One.text = iCostCount.ToString();
            // Red marks a price the player cannot currently afford.
            m_kText_Cost_LotterySkill_One.color = bEnough ?Color.white : Color.red;

            // The badge shows only for a real partial discount, so a ratio of 0 (free) or 100
            // (full price) hides it.
            m_kRcScript.Get("Image_Discount").SetActive(fDiscount < 1 && fDiscount > 0);
            // A zero price swaps the asset icon for the free-cost label.
            m_kRcScript.Get("Image_LotterySkill_One").SetActive(iCostCount != 0);
            m_kText_FreeCost_LotterySkill_One.gameObject.SetActive(iCostCount == 0);


            Text Text_Cost_LotterySkill_Multi = m_kRcScript.Get("Text_Cost_LotterySkill_Multi").GetComponent<Text>();
            // The five-card price uses the base price times 5 times LotterySkillPool.m_iRabate,
            // and the per-user discount ratio is not applied to it.
            float iCostCount_Multi = kObject.kCostAsset[1] * 5  * LotterySkillPool.m_iRabate;


            m_kRcScript.Get("Image_LotterySkill_Multi").SetActive(iCostCount_Multi != 0);
            m_kRcScript.Get("Text_FreeCost_LotterySkill_Multi").SetActive(iCostCount_Multi == 0 );

            bEnough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, kObject.kCostAsset[0], (int)iCostCount_Multi, false);
            Text_Cost_LotterySkill_Multi.text = string.Format("{0}",iCostCount_Multi );
            Text_Cost_LotterySkill_Multi.color = bEnough ?Color.white : Color.red;

            UILib.SetAssetItemIcon(m_kRcScript.Get("Image_LotterySkill_Multi").GetComponent<Image>(), kObject.kCostAsset[0]);
            UILib.SetAssetItemIcon(m_kRcScript.Get("Image_LotterySkill_One").GetComponent<Image>(), kObject.kCostAsset[0]);


            // Counts the remaining schedule entries from DiscountCount onward. Ratio 0 counts as
            // free, and 1 to 99 counts as discounted. With ratios [0, 50, 100] and DiscountCount
            // 0, this gives one free and one discounted.
            int iCountFree = 0;
            int iCountDiscount = 0;
            if(kObject.kDiscountRatio!=null)
            {
                for (int i = m_kSkillItem.DiscountCount; i < kObject.kDiscountRatio.Count; ++i)
                {

                    if (kObject.kDiscountRatio[i] == 0)
                    {
                        ++iCountFree;
                    }
                    else if (kObject.kDiscountRatio[i] >0  && kObject.kDiscountRatio[i] < 100)
                    {
                        ++iCountDiscount;
                    }
                }
            }
            

            m_kRewardType = "打折";

            int iDisplayCount = iCountDiscount;
            // The free label wins over the discount label when any free draw remains or the
            // current price is zero. Its count is then the number of free entries.
            if (iCountFree > 0 || iCostCount == 0)
            {
                m_kRewardType = "免费";
                iDisplayCount = iCountFree;
            }

            // A zero count shows only the label. Otherwise the count is appended with the 次
            // suffix, for example 免费1次.
            m_kText_FreeCost_LotterySkill_One.text = iDisplayCount == 0 ?  m_kRewardType : $"{ m_kRewardType}{iDisplayCount}次";
        }
    }

    /// <summary>
    /// Unknown LogicIDs are logged and ignored. Known ones are always queued, and they animate
    /// immediately only when no hint is showing. Otherwise PlayAnim_Resolve() picks them up later.
    /// </summary>
    private void onEventCallBack_SkillResolve(long iLogicId, bool bDouble)
    {
        if (!m_kUILotterySkill_Report_ItemDic.ContainsKey(iLogicId))
        {
            Common.LoggerLib.Error($"m_kUILotterySkill_Report_ItemDic not found iLogicId: {iLogicId}");
            return;
        }
        
        if (false == m_bShowSkill)
        {
            m_kUILotterySkill_Report_ItemDic[iLogicId].ResolveSkillCard(true, false);
            App.Instance.StartCoroutine(PlayAnim_Resolve(m_kUILotterySkill_Report_ItemDic[iLogicId]));
        }
       
        m_kResolveSkillCacheList.Add(iLogicId);
    }

    /// <summary>
    /// Called by the hint UI after its last card. It clears m_bShowSkill, then flips every queued
    /// card to its resolved state and starts its fly animation.
    /// </summary>
    public void PlayAnim_Resolve()
    {
        m_bShowSkill = false;
        for (int i =0; i< m_kResolveSkillCacheList.Count; ++i)
        {
            var iLogicId = m_kResolveSkillCacheList[i];
            m_kUILotterySkill_Report_ItemDic[iLogicId].ResolveSkillCard(true, false);
            m_kUILotterySkill_Report_ItemDic[iLogicId].ClearFx_KaiPai();
            App.Instance.StartCoroutine(PlayAnim_Resolve(m_kUILotterySkill_Report_ItemDic[iLogicId]));
        }
    }

    /// <summary>
    /// Waits 0.3 s, then skips cards ended in the meantime. Otherwise it spawns a trail effect with
    /// a 0.8 s lifetime at the card and tweens it to the parent's skill-pieces widget over that
    /// same 0.8 s. The gather animation plays when the move finishes.
    /// </summary>
    private IEnumerator PlayAnim_Resolve(UISub_Common_SkillCard uISub_Common_SkillCard)
    {
        yield return new WaitForSeconds(0.3f);
        if(uISub_Common_SkillCard.m_bDestroy)
        {
            yield break;
        }

        //播放技能书 飞向技能碎片的特效
        var duration = 0.8f;

        var go = EffectManager.Instance.SpawnEffectHere("Fx_ui_AutoResolve_tuowei", m_kUIObject.transform.parent, duration);
        go.transform.position = uISub_Common_SkillCard.GetPostion();

        //播放 动画
        var seq = DOTween.Sequence();
        seq.Append(go.transform.DOMove(m_kUIMainLotterySkill.m_kUISub_Common_SkillPieces.GetPostion(), duration));
        seq.AppendCallback(()=> m_kUIMainLotterySkill.m_kUISub_Common_SkillPieces.PlayAnim_Gaher());
    }


    /// <summary>
    /// Ends and drops the previous cards and clears the resolve queue before building new ones.
    /// Each card gets its list index i, which OpenUISub_Common_DetailSkill later uses to index
    /// m_kSkillList.
    /// </summary>
    private void SpawnSkillItem()
    {
        EffectManager.Instance.SpawnChildEffect("FX_UI_Chouka", m_kUIObject.transform, 2);
        m_kResolveSkillCacheList.Clear();

        foreach (var item in m_kUILotterySkill_Report_ItemDic)
        {
            item.Value.End();
        }
        m_kUILotterySkill_Report_ItemDic.Clear();

        var goList = new List<UISub_Common_SkillCard>();
        for (int i = 0; i < m_kSkillList.Count; ++i)
        {
            var kSkillItem = m_kSkillList[i];
            var go = new UISub_Common_SkillCard(m_kContent_GatherSkills, m_kSkillList[i].ConfigID);
            go.Creator("UISub_Common_SkillCard");
            go.Start();
            go.SetBaseInfo(null, i, OpenUISub_Common_DetailSkill, 3);

            // Dictionary.Add throws if two skills share a LogicID.
            m_kUILotterySkill_Report_ItemDic.Add(kSkillItem.LogicID, go);
            m_kCurrentDisSkillIndexList.Add(i);

            // Valuable cards have m_kSkill_Z and m_kBook_Z advanced by 10 and play the KaiPai
            // effect.
            if (CSVHelper.IsValuableSkillCard(go.m_kConfig_Skill))
            {
                go.m_kSkill_Z.Update(10);
                go.m_kBook_Z.Update(10);
                go.PlayFx_KaiPai();
            }

            if (go.m_kConfig_Skill.bLotteryShow)
            {
                goList.Add(go);
            }
        }

        m_kUISub_Common_DetailSkill.SetSkillInfos(null);

        // Setting m_bShowSkill before opening the hint makes resolve events arriving during the
        // hint wait in the queue.
        if (goList.Count > 0)
        {
            m_bShowSkill = true;
            UIManager.Instance.CreateUI<UIMainLotterySkill_Report_Hint>(UI_LAYOUT.Normal, goList, this);
        }

        // The intro animation restarts only when the animator object is active, which is not the
        // case while the hint has hidden the report.
        if (m_kAnimator.gameObject.activeSelf)
        {
            m_kAnimator.Play("UIMainLotterySkill_Report", 0, 0);
        }
    }

    /// <summary>
    /// iGoIndex is the index given to SetBaseInfo, so it points into m_kSkillList. A queued LogicID
    /// makes the detail view show the resolve animation.
    /// </summary>
    private void OpenUISub_Common_DetailSkill(int iGoIndex)
    {
        var bPlayAnim_Resolve = m_kResolveSkillCacheList.Contains(m_kSkillList[iGoIndex].LogicID);
        m_kUISub_Common_DetailSkill.DisplaySkillDetail(m_kSkillList[iGoIndex], 3, bPlayAnim_Resolve);
    }

  
    /// <summary>
    /// Re-checks affordability for five cards with the current DiscountCount before sending the
    /// request. A failed check sends nothing.
    /// </summary>
    private void onClick_Button_LotterySkill_Multi()
    {
        if (!LotterySkillPool.CheckLotteyDraw(UserManager.Instance.m_kUserAsset,m_iPoolConfigId, 5, m_kSkillItem.DiscountCount))
        {
            return;
        }
        Client2GameServer_ReqLotteryDrawSkill_Sender kReqMsg = new Client2GameServer_ReqLotteryDrawSkill_Sender();
        kReqMsg.m_kMessage.ConfigID = m_iPoolConfigId;
        kReqMsg.m_kMessage.Count = 5;
        kReqMsg.m_kMessage.DiscountCount = m_kSkillItem.DiscountCount;


        kReqMsg.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Same as the multi draw but with a count of 1.
    /// </summary>
    private void onClick_Button_LotterySkill_One()
    {
        if (!LotterySkillPool.CheckLotteyDraw(UserManager.Instance.m_kUserAsset, m_iPoolConfigId, 1, m_kSkillItem.DiscountCount))
        {
            return;
        }
        Client2GameServer_ReqLotteryDrawSkill_Sender reqMsg = new Client2GameServer_ReqLotteryDrawSkill_Sender();
        reqMsg.m_kMessage.ConfigID = m_iPoolConfigId;
        reqMsg.m_kMessage.Count = 1;
        reqMsg.m_kMessage.DiscountCount = m_kSkillItem.DiscountCount;


        reqMsg.Send(NetHelper.GetGameServerSession());
    }

    private void onClickButtonReturn()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Undoes Start: it ends the detail panel, shows the parent's pool panel again, removes event
    /// and button listeners and ends every card before the base teardown.
    /// </summary>
    public override void End()
    {
        m_kUISub_Common_DetailSkill.End();

        m_kUIMainLotterySkill.m_kPanel_AllSkillPools.SetActive(true);
        Common.EventLib.RemoveListener<long, bool>(SkillItemsHelper_Event.SkillResolve, onEventCallBack_SkillResolve);
        Common.EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        Common.EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);

        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        m_kButton_LotterySkill_One.onClick.RemoveListener(onClick_Button_LotterySkill_One);
        m_kButton_LotterySkill_Multin.onClick.RemoveListener(onClick_Button_LotterySkill_Multi);

        foreach (var item in m_kUILotterySkill_Report_ItemDic)
        {
            item.Value.End();
        }
        m_kUILotterySkill_Report_ItemDic.Clear();
        base.End();

    }
}




/// <summary>
/// Shows the flagged cards one at a time over the hidden report. Each tap on the background
/// advances to the next card, and after the last one the report is restored.
/// </summary>
public class UIMainLotterySkill_Report_Hint : UIBase
{
    private Button m_kButton_BK;


    private UISub_Common_SkillCard m_kUISub_Common_SkillCard;
    private List<UISub_Common_SkillCard> kUISub_Common_SkillCardList;
    private UIMainLotterySkill_Report m_kUIMainLotterySkill_Report;
    private int m_iIndex = 0;

    /// <summary>
    /// p[0] must be the list of flagged cards and p[1] the report that opened this UI. The report's
    /// animator is advanced 10 s before the report is hidden.
    /// </summary>
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = null;
        base.Start(p);

        kUISub_Common_SkillCardList = (List<UISub_Common_SkillCard>)p[0];
        m_kUIMainLotterySkill_Report = (UIMainLotterySkill_Report)p[1];
        m_kUIMainLotterySkill_Report.m_kAnimator.Update(10f);
        m_kUIMainLotterySkill_Report.m_kUIObject.SetActive(false);
        m_kButton_BK = m_kUIObject.GetComponent<Button>();
        m_kButton_BK.onClick.AddListener(onClickButton_Return);
        PlayAnim();
    }

    /// <summary>
    /// Replaces the preview card with a new one built only from the current card's ConfigID. The
    /// effect is cleared before it is spawned again, so only one instance stays.
    /// </summary>
    private void PlayAnim()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_xiaoyueju3", 0);

        m_kUISub_Common_SkillCard?.End();
        m_kUISub_Common_SkillCard = new UISub_Common_SkillCard();
        m_kUISub_Common_SkillCard.Creator(m_kRcScript.Get("UISub_Common_SkillCard"));
        m_kUISub_Common_SkillCard.Start();

        var kSkillItem = new ST_ROLE_SKILL_ITEM();
        kSkillItem.ConfigID = kUISub_Common_SkillCardList[m_iIndex].m_kConfig_Skill.iID;
        m_kUISub_Common_SkillCard.SetBaseInfo(kSkillItem, 3);
        m_kUISub_Common_SkillCard.PlayAnim_Hint2();

        if (CSVHelper.IsValuableSkillCard(m_kUISub_Common_SkillCard.m_kConfig_Skill))
        {
            m_kUISub_Common_SkillCard.PlayFx_KaiPai();
        }

        EffectManager.Instance.ClearEffect("FX_UI_Chouka2");
        EffectManager.Instance.SpawnChildEffect("FX_UI_Chouka2", m_kUIObject.transform);

    }

    /// <summary>
    /// Once the index passes the end of the list, it shows the report again and plays the queued
    /// resolves. It then plays the hint animation on the grid cards and closes this UI.
    /// </summary>
    private void onClickButton_Return()
    {
        ++m_iIndex;

        if (m_iIndex < kUISub_Common_SkillCardList.Count)
        {
            PlayAnim();
        }
        else
        {
            m_kUIMainLotterySkill_Report.m_kUIObject.SetActive(true);


            m_kUIMainLotterySkill_Report.PlayAnim_Resolve();
            foreach (var item in kUISub_Common_SkillCardList)
            {
                item.PlayAnim_Hint();
            }

            End();
        }

    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    /// <summary>
    /// Clears the effect, removes the background tap listener and clears the KaiPai effect on the
    /// preview card.
    /// </summary>
    public override void End()
    {
        EffectManager.Instance.ClearEffect("FX_UI_Chouka2");
        m_kButton_BK.onClick.RemoveListener(onClickButton_Return);
        m_kUISub_Common_SkillCard.ClearFx_KaiPai();
        base.End();
    }


}
