/*
 * Drives one skill-lottery pool card. It is built from a pool config row and shows the pool's
 * texts, single and five-draw costs, remaining free or discount draws, timers and the
 * guaranteed-reward hint, and it sends draw requests to the game server. Start looks up the
 * widgets, hooks buttons and events, then calls Update once so the card is filled right away.
 * Update re-runs CheckTimeReached each time m_iCoutDown runs out and calls RefreshData whenever
 * m_bDataDirty is set. Asset and draw events set that flag only while the right panel is open, and
 * End removes every listener Start added.
 */
using AutoGen;
using Common; 
using Protocol;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class UIMainLotterySkill_Pool : UISubBase
{
    /// <summary>
    /// Called with this card when its main panel is clicked, so the owner can change which card is
    /// selected; set to null in End.
    /// </summary>
    Action<UIMainLotterySkill_Pool> m_kSelect;
    /// <summary>
    /// Tick at which this pool's validity window opens; CheckTimeReached adds iDuringTime minutes
    /// to it to get the end tick.
    /// </summary>
    private long _startTime;
    GameObject m_kPar;
    Config_LotterySkillPool_Object m_kCsvObject;
    GameObject m_kPanel_Right;
    GameObject m_kImage_BG;
    GameObject m_kImage_Highlight;

    Button m_kButton_SKillList;
    Button m_kButton_LotterySkill_One;
    Button m_kButton_LotterySkill_Multin;
    
    Text m_kText_RebateCount;
    Text m_kText_FreeTime;
    Text m_kText_Welfare;
    Text m_kText_ValidTime;
    Text m_kText_ValidCount;
    Text m_kText_FreeCost_LotterySkill_One;

    Text m_kText_Cost_LotterySkill_One;

    RectTransform m_kRectTran;

    Button m_kPanel_Main;

    ST_LOTTERY_SKILL_ITEM m_kSkillItem;

    /// <summary>
    /// Counts down by Update's dt and is reset to 1000 when it reaches zero or below. It starts at
    /// 0, so the first Update runs CheckTimeReached at once.
    /// </summary>
    float      m_iCoutDown;

    string             m_kRewardType;

    /// <summary>
    /// Set by the event handlers, by Select(true) and when the free-draw timer has elapsed; Update
    /// clears it and redraws through RefreshData.
    /// </summary>
    bool               m_bDataDirty;
    /// <summary>
    /// Only stores its arguments, because m_kUIObject and m_kRcScript are not available until
    /// base.Start has run.
    /// </summary>
    public UIMainLotterySkill_Pool(GameObject kGameObject, Config_LotterySkillPool_Object kValue, long startTime, Action<UIMainLotterySkill_Pool> kSelect)
    {
        m_kPar = kGameObject;
        m_kCsvObject = kValue;
        m_kSelect = kSelect;
        _startTime = startTime;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        
        // Passing false keeps the card's local layout values instead of its world position under
        // the new parent.
        m_kUIObject.transform.SetParent(m_kPar.transform, false);

        Text   pkText_Des   = m_kRcScript.Get("Text_Des").GetComponent<Text>();
        pkText_Des.text     = m_kCsvObject.kDes;
        pkText_Des.color    = UILib.HexToColor(m_kCsvObject.kDesColor);

        m_kText_RebateCount         = m_kRcScript.Get("Text_RebateCount").GetComponent<Text>();
        m_kText_FreeTime            = m_kRcScript.Get("Text_FreeTime").GetComponent<Text>();
        m_kText_Welfare             = m_kRcScript.Get("Text_Welfare").GetComponent<Text>();
        m_kText_ValidTime           = m_kRcScript.Get("Text_ValidTime").GetComponent<Text>();
        m_kText_ValidTime.text      = "";
        m_kText_ValidCount          = m_kRcScript.Get("Text_ValidCount").GetComponent<Text>();//剩余次数提示
        m_kText_ValidCount.text     = "";
        /*Panel_Right_Btn_ShopGoldOne风格下使用的文本控件*/
        m_kText_FreeCost_LotterySkill_One = m_kRcScript.Get("Text_FreeCost_LotterySkill_One").GetComponent<Text>();
        m_kText_Cost_LotterySkill_One = m_kRcScript.Get("Text_Cost_LotterySkill_One").GetComponent<Text>();

        m_kRectTran         = m_kUIObject.GetComponent<RectTransform>();

        m_kPanel_Main = m_kRcScript.Get("Panel_Main").GetComponent<Button>();
        m_kPanel_Main.onClick.AddListener(onClick_Panel_Main);
        // kImageBk needs at least three entries: index 0 for the main panel, 1 for the name image
        // and 2 for the skill background.
        m_kRcScript.Get("Panel_Main").GetComponent<Image>().sprite     = UIManager.Instance.GetImageSprite(m_kCsvObject.kImageBk[0], "DynUI_LotterySkillPool");
        m_kRcScript.Get("Image_Name").GetComponent<Image>().sprite     = UIManager.Instance.GetImageSprite(m_kCsvObject.kImageBk[1], "DynUI_LotterySkillPool");
        m_kRcScript.Get("Image_SkillBG").GetComponent<Image>().sprite  = UIManager.Instance.GetImageSprite(m_kCsvObject.kImageBk[2], "DynUI_LotterySkillPool");


        m_kPanel_Right          = m_kRcScript.Get("Panel_Right");
        m_kImage_BG             = m_kRcScript.Get("Image_BG");
        m_kImage_Highlight      = m_kRcScript.Get("Image_Highlight");

        m_kButton_SKillList = m_kRcScript.Get("Button_SKillList").GetComponent<Button>();
        m_kButton_SKillList.onClick.AddListener(onClick_Button_SkillList);
        m_kButton_LotterySkill_One  = m_kRcScript.Get("Button_LotterySkill_One").GetComponent<Button>();
        m_kButton_LotterySkill_One.onClick.AddListener(onClick_Button_LotterySkill_One);
        m_kButton_LotterySkill_Multin = m_kRcScript.Get("Button_LotterySkill_Multi").GetComponent<Button>();
        m_kButton_LotterySkill_Multin.onClick.AddListener(onClick_Button_LotterySkill_Multi);


        EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        EventLib.AddListener<int, List<ST_ROLE_SKILL_ITEM>>(UserHelper_Event.RltLotteryDrawSkill, onEventCallBack_RltLotteryDrawSkill);

        // Loads the pool's per-user record before Select and Update read m_kSkillItem.
        LotterySkillPool.TryGetLotterySkillItem(UserManager.Instance.m_kUserAsset, m_kCsvObject.iID, out m_kSkillItem);
        Select(false);
        m_bDataDirty = true;
        // The flag set just above, together with m_iCoutDown still at 0, makes this first call run
        // both CheckTimeReached and RefreshData.
        Update(0);
        // The badge callback returns this pool's entry from m_iHaveFreeLotteryDict, or 0 when the
        // pool id has no entry; the first tuple value is always false.
        AssetDirtyManager.Instance.AddListener_DirtyMark(m_kPanel_Main.gameObject,
            delegate ()
            {
                if (AssetDirtyManager.Instance.m_iHaveFreeLotteryDict.TryGetValue(m_kCsvObject.iID, out int iCount))
                    return (false, iCount);
                else
                    return (false, 0);
            });
    }
    /// <summary>
    /// A collapsed card ignores asset changes; it catches up on expand, because Select(true) sets
    /// the dirty flag.
    /// </summary>
    void onEventCallBack_ReduceAssetItem(int iCondigId, long iAddCount)
    {
        if (m_kPanel_Right.activeSelf)
            m_bDataDirty = true;
    }
    void onEventCallBack_AddAssetItem(int iCondigId, long iReduceCount)
    {
       if(m_kPanel_Right.activeSelf)
            m_bDataDirty = true;
    }
    void onEventCallBack_RltLotteryDrawSkill(int iPoolConfigId, List<ST_ROLE_SKILL_ITEM> kSkillList)
    {
        if (m_kPanel_Right.activeSelf)
            m_bDataDirty = true;

    }

    /// <summary>
    /// Re-reads the pool record and redraws costs and counters. Nothing is drawn unless kCostAsset
    /// has at least two entries: index 0 is the cost asset id and index 1 is the base price.
    /// </summary>
    void RefreshData()
    {
        LotterySkillPool.TryGetLotterySkillItem(UserManager.Instance.m_kUserAsset, m_kCsvObject.iID, out m_kSkillItem);
        if (m_kCsvObject.kCostAsset.Count >= 2)
        {
            float iDisCountRatio = 1;
            // The list holds percentages indexed by DiscountCount, so an entry of 50 gives 0.5.
            // When the index is past the end of the list, the full price (1) applies.
            if (m_kCsvObject.kDiscountRatio != null && m_kCsvObject.kDiscountRatio.Count > m_kSkillItem.DiscountCount)
            {
                iDisCountRatio = m_kCsvObject.kDiscountRatio[m_kSkillItem.DiscountCount] * 0.01f;
            }

            Text pkText_Cost = m_kRcScript.Get("Text_Cost").GetComponent<Text>();
            pkText_Cost.text = m_kCsvObject.kCostAsset[1] == 0 ? "" : m_kCsvObject.kCostAsset[1].ToString();
            pkText_Cost.color = UILib.HexToColor(m_kCsvObject.kDesColor);
            // For example, a base of 200 at ratio 0.5 gives 100. A ratio entry of 0 gives 0, which
            // is shown as a free draw.
            int iCost_One = (int)(m_kCsvObject.kCostAsset[1] * iDisCountRatio);
            bool bEnough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, m_kCsvObject.kCostAsset[0], iCost_One, false);
            m_kText_Cost_LotterySkill_One.text  = "" + iCost_One;
            m_kText_Cost_LotterySkill_One.color = bEnough ? UILib.HexToColor("CEFAFF") : Color.red;
            // The discount badge is shown only for a ratio strictly between 0 and 1, so neither
            // free nor full-price draws show it.
            m_kRcScript.Get("Image_Discount").SetActive(iDisCountRatio < 1 && iDisCountRatio > 0);
            // A zero cost hides the price icon and shows the free-cost text in its place.
            m_kRcScript.Get("Image_LotterySkill_One").SetActive(iCost_One != 0);
            m_kText_FreeCost_LotterySkill_One.gameObject.SetActive(iCost_One == 0);

            Text pkText_Cost_LotterySkill_Multi = m_kRcScript.Get("Text_Cost_LotterySkill_Multi").GetComponent<Text>();
            // The five-draw price ignores the per-draw discount list: it is the base price times 5
            // times m_iRabate. For example, 200 with a rebate of 0.9 gives 900. It is truncated to
            // int for the affordability check.
            float iCost_Multi = m_kCsvObject.kCostAsset[1] * 5 * LotterySkillPool.m_iRabate;
            bEnough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, m_kCsvObject.kCostAsset[0], (int)iCost_Multi, false);
            pkText_Cost_LotterySkill_Multi.text  = iCost_Multi == 0 ? "免费" : string.Format("{0}", iCost_Multi);
            pkText_Cost_LotterySkill_Multi.color = bEnough ? UILib.HexToColor("CEFAFF") : Color.red;
            m_kRcScript.Get("Image_Cost").SetActive(m_kCsvObject.kCostAsset[1] > 0);
            UILib.SetAssetItemIcon(m_kRcScript.Get("Image_Cost").GetComponent<Image>(), m_kCsvObject.kCostAsset[0]);
            m_kRcScript.Get("Image_LotterySkill_Multi").SetActive(iCost_Multi > 0);
            UILib.SetAssetItemIcon(m_kRcScript.Get("Image_LotterySkill_Multi").GetComponent<Image>(), m_kCsvObject.kCostAsset[0]);
            UILib.SetAssetItemIcon(m_kRcScript.Get("Image_LotterySkill_One").GetComponent<Image>(), m_kCsvObject.kCostAsset[0]);
            
            
        
            // Counts the ratio entries still ahead, starting at DiscountCount: 0 counts as free
            // and 1 to 99 as discounted, while 100 or above counts as neither. For example,
            // [0,0,50,100] with DiscountCount 1 gives one free and one discounted.
            int iCount_OnlyDis = 0;
            int iCount_OnlyFree = 0;
            // With no ratio list and a zero base price, the free count is iMaxCount minus
            // TotalAllowCount instead.
            if(m_kCsvObject.kDiscountRatio != null)
            { 
                for (int i = m_kSkillItem.DiscountCount; i < m_kCsvObject.kDiscountRatio.Count; i++)
                {
                    if (m_kCsvObject.kDiscountRatio[i] == 0)
                        iCount_OnlyFree++;
                    else if (m_kCsvObject.kDiscountRatio[i] > 0 && m_kCsvObject.kDiscountRatio[i] < 100)
                        iCount_OnlyDis++;
                }
            }
            else if( m_kCsvObject.kCostAsset[1] == 0 )
            {
                //免费类型的池 可能打折列表为空
                iCount_OnlyFree = m_kCsvObject.iMaxCount - m_kSkillItem.TotalAllowCount;
            }

            // An iMaxCount of 0 means no usage cap is shown.
            if(m_kCsvObject.iMaxCount == 0)
            {
                m_kText_ValidCount.text = "";
            }
            else
            {
                // With max 10 and 3 used this shows 7/10; with 12 used, Math.Max keeps it at 0/10.
                m_kText_ValidCount.text = string.Format("{0}/{1}", Math.Max(0, m_kCsvObject.iMaxCount - m_kSkillItem.TotalAllowCount), m_kCsvObject.iMaxCount);
                m_kText_ValidCount.color = m_kCsvObject.iMaxCount <= m_kSkillItem.TotalAllowCount ? Color.red : Color.white;//结束为红色
                // The card is hidden once the cap is used up and no refresh time list is
                // configured.
                if (m_kSkillItem.TotalAllowCount >= m_kCsvObject.iMaxCount && m_kCsvObject.RefreshMaxCountTimeList == null)
                {
                    m_kUIObject.SetActive(false);
                }
            }
                

            // Free draws take precedence over discounts for the label. A showCount of 0 makes the
            // single-draw text show the plain free label.
            m_kRewardType               = "打折";
            int showCount               = iCount_OnlyDis;
            if (iCount_OnlyFree > 0)
            {
                m_kRewardType           = "免费";
                showCount               = iCount_OnlyFree;
            }
            m_kText_FreeCost_LotterySkill_One.text  = showCount <= 0 ? "免费" : string.Format("{0}{1}次", m_kRewardType, showCount);
            m_kText_RebateCount.text                = string.Format("{0}{1}次", m_kRewardType, showCount);
            // The counter label is hidden when no free or discounted draws remain.
            m_kText_RebateCount.gameObject.SetActive(iCount_OnlyDis + iCount_OnlyFree > 0);

            // For a pool with a replace id, shows how many draws are left until the guaranteed
            // reward. For example, iReplaceCount 10 with ReplaceCount 4 shows 6, followed by the
            // replacement pool's description.
            m_kText_Welfare.gameObject.SetActive(m_kCsvObject.iReplaceID != 0);
            if (m_kCsvObject.iReplaceID != 0)
            {
                Config_LotterySkillPool_Object kCsvReplace = Config_LotterySkillPool.Instance.Get(m_kCsvObject.iReplaceID);
                if(kCsvReplace == null)
                {
                    LoggerLib.Error($"Config_LotterySkillPool {m_kCsvObject.iReplaceID} is null");
                    return;
                }
                string pkReplaceDes = kCsvReplace.kDes;
                m_kText_Welfare.text    = string.Format("再招募<color=#FF0000>{0}</Color>次必获得{1}", m_kCsvObject.iReplaceCount - m_kSkillItem.ReplaceCount, pkReplaceDes);
            }
        }
    }
    /// <summary>
    /// Treats LastUpdateDiscountTime as the future tick at which a free draw returns. The remaining
    /// time is clamped to 0; once it is 0, every check sets the dirty flag, so RefreshData runs on
    /// each countdown cycle.
    /// </summary>
    void CheckTimeReached()
    {
        LotterySkillPool.TryGetLotterySkillItem(UserManager.Instance.m_kUserAsset, m_kCsvObject.iID, out m_kSkillItem);
        var elapsedTime                 = Math.Max(0L, m_kSkillItem.LastUpdateDiscountTime - Common.TimerManager.Instance.Tick);
        m_kText_FreeTime.gameObject.SetActive(elapsedTime > 0);
        m_kText_FreeTime.text           = TimerManager.TickToTime(elapsedTime) + "后免费";
        if (Math.Max(0, elapsedTime) == 0)
        {
            m_bDataDirty                = true;
        }

        // A duration of 0 means the pool never ends, so both draw buttons stay enabled and no end
        // time is shown.
        if (m_kCsvObject.iDuringTime == 0)
        {
            m_kText_ValidTime.text      = "";
            m_kButton_LotterySkill_One.interactable = true;
            m_kButton_LotterySkill_Multin.interactable = true;
            return;
        }
        // End tick = start + minutes × MINUTETICK. The cast to long before multiplying keeps the
        // product in 64-bit. When the remaining time reaches 0, the buttons are disabled and the
        // card is hidden.
        elapsedTime             = Math.Max(0L, this._startTime + (long)m_kCsvObject.iDuringTime * Common.TimerManager.MINUTETICK - Common.TimerManager.Instance.Tick);
        m_kText_ValidTime.text          = elapsedTime > 0 ? TimerManager.TickToTime(elapsedTime) + "后结束" : "已经结束";
        m_kButton_LotterySkill_One.interactable     = (elapsedTime > 0);
        m_kButton_LotterySkill_Multin.interactable  = (elapsedTime >0);
        if (elapsedTime <= 0)
        {
            m_kUIObject.SetActive(false);
        }
    }

    void onClick_Panel_Main()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);
        // Hands selection to the owner, which decides which cards to expand or collapse.
        m_kSelect(this);
    }

    /// <summary>
    /// Asking to open a card that is already open closes it instead, so repeated clicks toggle.
    /// Asking to close always closes. Expanding widens the card from 235 to 482 (height stays 522)
    /// and marks the data dirty so the opened panel is redrawn.
    /// </summary>
    public void Select(bool bEnable)
    {
        if (m_kPanel_Right.activeSelf & bEnable)
            bEnable = !bEnable;

        m_kPanel_Right.SetActive(bEnable);
        m_kImage_BG.SetActive(!bEnable);
        m_kImage_Highlight.SetActive(bEnable);
        m_kRectTran.sizeDelta = bEnable ? new Vector2(482,522) : new Vector2(235, 522);
        if (bEnable)
        {
            m_bDataDirty = true;
        }
    }

    /// <summary>
    /// The local CheckLotteyDraw gate runs first. The request sends the DiscountCount from the last
    /// fetched record, and the listener for RltLotteryDrawSkill then marks the card dirty.
    /// </summary>
    void onClick_Button_LotterySkill_Multi()
    {
        if (!LotterySkillPool.CheckLotteyDraw(UserManager.Instance.m_kUserAsset, m_kCsvObject.iID, 5, m_kSkillItem.DiscountCount))
            return;

        Client2GameServer_ReqLotteryDrawSkill_Sender kSender   = new Client2GameServer_ReqLotteryDrawSkill_Sender();
        kSender.m_kMessage.ConfigID     = m_kCsvObject.iID;
        kSender.m_kMessage.Count        = 5;
        kSender.m_kMessage.DiscountCount = m_kSkillItem.DiscountCount;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// Same flow as the five-draw handler, but with a count of 1.
    /// </summary>
    void onClick_Button_LotterySkill_One()
    {
        if (!LotterySkillPool.CheckLotteyDraw(UserManager.Instance.m_kUserAsset, m_kCsvObject.iID, 1, m_kSkillItem.DiscountCount))
            return;

        Client2GameServer_ReqLotteryDrawSkill_Sender kSender   = new Client2GameServer_ReqLotteryDrawSkill_Sender();
        kSender.m_kMessage.ConfigID     = m_kCsvObject.iID;
        kSender.m_kMessage.Count        = 1;
        kSender.m_kMessage.DiscountCount = m_kSkillItem.DiscountCount;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    /// <summary>
    /// If the last kSpecialSkillUpProp entry is 10000 or more, the list is read as pairs with skill
    /// ids at even indexes: [101,5000,102,10000] yields 101 and 102. Otherwise every skill in
    /// Config_Skill is listed.
    /// </summary>
    void onClick_Button_SkillList()
    {
        List<ST_ROLE_SKILL_ITEM>    kShowList   = new List<ST_ROLE_SKILL_ITEM>();
        if (m_kCsvObject.kSpecialSkillUpProp[m_kCsvObject.kSpecialSkillUpProp.Count - 1] >= 10000)
        {
            for (int i = 0; i < m_kCsvObject.kSpecialSkillUpProp.Count; i += 2)
            {
                ST_ROLE_SKILL_ITEM  kItem   = new ST_ROLE_SKILL_ITEM();
                kItem.ConfigID              = m_kCsvObject.kSpecialSkillUpProp[i];
                kShowList.Add(kItem);
            }
        }
        else
        {
            foreach(var item1 in Config_Skill.Instance.m_kAllObject)
            {
                ST_ROLE_SKILL_ITEM kItem    = new ST_ROLE_SKILL_ITEM();
                kItem.ConfigID              = item1.Key;
                kShowList.Add(kItem);
            }
        }
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
        UIManager.Instance.CreateUI<UIMainOwnerSkill>(UI_LAYOUT.Normal, kShowList);
    }
    /// <summary>
    /// dt is compared against the same 1000 threshold, so the timer texts refresh each time 1000
    /// units of dt have passed.
    /// </summary>
    public override void Update(float dt)
    {
        if (m_iCoutDown <= 0)
        {
            m_iCoutDown = 1000;

            CheckTimeReached();
        }
        m_iCoutDown -= dt;
        
        if (m_bDataDirty)
        {
            // The flag is cleared before RefreshData, so a mark raised during the refresh is
            // handled on the next Update.
            m_bDataDirty = false;
            RefreshData();
        }
    }

    /// <summary>
    /// Collapses the card before the listeners are removed and the base teardown runs.
    /// </summary>
    public override void End()
    {
        EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
        EventLib.RemoveListener<int, List<ST_ROLE_SKILL_ITEM>>(UserHelper_Event.RltLotteryDrawSkill, onEventCallBack_RltLotteryDrawSkill);
        Select(false);
        m_kSelect = null;
        m_kPanel_Main.onClick.RemoveListener(onClick_Panel_Main);

        m_kButton_SKillList.onClick.RemoveListener(onClick_Button_SkillList);

        m_kButton_LotterySkill_One.onClick.RemoveListener(onClick_Button_LotterySkill_One);

        m_kButton_LotterySkill_Multin.onClick.RemoveListener(onClick_Button_LotterySkill_Multi);

        AssetDirtyManager.Instance.RemoveListener_DirtyMark(m_kPanel_Main.gameObject);
        base.End();
    }
}
