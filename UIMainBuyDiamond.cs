/*
 * Drives a two-panel store window: panel 0 lists fixed top-up prices, and panel 1 converts YuFu
 * into diamonds. Start binds named widgets from m_kRcScript, fills the price buttons, then opens
 * the panel the caller asked for. In the exchange panel, the add, subtract, preset and max buttons
 * and the input field all write m_iExchangeCount and pass it to RefreshCount. RefreshCount mirrors
 * the count into the texts and colours them by whether the user holds enough, and the exchange
 * button sends that count to the game server. End must undo every listener that Start added.
 */
using AutoGen;
using Common;
using UnityEngine.UI;
using UnityEngine;
using Protocol;

public class UIMainBuyDiamond : UIBase
{
    public override void Start(params object[] p)
    {
        base.Start(p);
        // p[0] is unboxed straight to int, so callers must pass a boxed int (0 for the top-up
        // panel, 1 for the exchange panel) or Start throws.
        int iExchangeType = (int)p[0];
        
        m_kText_NeedAssets = m_kRcScript.Get("Text_NeedAssets").GetComponent<Text>();
        m_kText_YuFuCount = m_kRcScript.Get("Text_YuFuCount").GetComponent<Text>();
        m_kText_DiamondCount = m_kRcScript.Get("Text_DiamondCount").GetComponent<Text>();
        m_kInputField = m_kRcScript.Get("InputField").GetComponent<InputField>();
        m_kInputField.onValueChanged.AddListener(onValueChangedInputField);

        m_kButton_Close = m_kRcScript.Get("Button_Close").GetComponent<Button>();
        m_kButton_Close.onClick.AddListener(onClickButton_Close);
        m_kButton_RMBToYuFu = m_kRcScript.Get("Button_RMBToYuFu").GetComponent<Button>();
        m_kButton_RMBToYuFu.onClick.AddListener(onClickButton_RMBToYuFu);
        m_kButton_YuFuToDiamond = m_kRcScript.Get("Button_YuFuToDiamond").GetComponent<Button>();
        m_kButton_YuFuToDiamond.onClick.AddListener(onClickButton_YuFuToDiamond);
        m_kButton_Add = m_kRcScript.Get("Button_Add").GetComponent<Button>();
        m_kButton_Add.onClick.AddListener(onClickButton_Add);
        m_kButton_Sub = m_kRcScript.Get("Button_Sub").GetComponent<Button>();
        m_kButton_Sub.onClick.AddListener(onClickButton_Sub);
        m_kButton_OneThousand = m_kRcScript.Get("Button_OneThousand").GetComponent<Button>();
        m_kButton_OneThousand.onClick.AddListener(onClickButton_OneThousand);
        m_kButton_FiveThousand = m_kRcScript.Get("Button_FiveThousand").GetComponent<Button>();
        m_kButton_FiveThousand.onClick.AddListener(onClickButton_FiveThousand);
        m_kButton_MaxCount = m_kRcScript.Get("Button_MaxCount").GetComponent<Button>();
        m_kButton_MaxCount.onClick.AddListener(onClickButton_MaxCount);
        m_kButton_Exchange = m_kRcScript.Get("Button_Exchange").GetComponent<Button>();
        m_kButton_Exchange.onClick.AddListener(onClickButton_Exchange);

        // Registered here and removed in End; any AddAssetItem event raised while the window is
        // open shows the success notice.
        EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);

        // Collected before InitBuyDiamond, which indexes this array; buttons are matched to prices
        // by their order under Root_Item.
        m_kButtons = m_kRcScript.Get("Root_Item").GetComponentsInChildren<Button>();

        InitBuyDiamond();
        // Runs last because panel 1 clears texts that were only just looked up above.
        ChangeCurrentUI(iExchangeType);
    }

    private void onClickButton_Exchange()
    {
        // Checks the whole requested count against the user's YuFu before a request is built; when
        // the user is short, nothing is sent.
        if (!AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iYuFu, m_iExchangeCount, true)) return;

        Client2GameServer_ReqExChangeAsset_Sender kSender = new Client2GameServer_ReqExChangeAsset_Sender();
        kSender.m_kMessage.ConfigID = 103;
        // The long count is cast to int for the message field.
        kSender.m_kMessage.Count = (int)m_iExchangeCount;
        kSender.Send(NetHelper.GetGameServerSession());
    }

    private void onClickButton_MaxCount()
    {
        // When the user has no YuFu entry at all, the count is left unchanged.
        if(!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(AssetItemsHelper.m_iYuFu, out long iCount)) return;

        m_iExchangeCount = iCount;
        RefreshCount(m_iExchangeCount);
    }

    private void onClickButton_FiveThousand()
    {
        // Presets add to the current count rather than replace it, so 1000 followed by 5000 gives
        // 6000.
        m_iExchangeCount += 5000L;
        RefreshCount(m_iExchangeCount);
    }

    private void onClickButton_OneThousand()
    {
        m_iExchangeCount += 1000L;
        RefreshCount(m_iExchangeCount);
    }

    private void onClickButton_Sub()
    {
        --m_iExchangeCount;
        RefreshCount(m_iExchangeCount);
    }

    private void onClickButton_Add()
    {
        ++m_iExchangeCount;
        RefreshCount(m_iExchangeCount);
    }

    private void onValueChangedInputField(string sInput)
    {
        // Text that doesn't parse as a long, including an empty field, leaves the stored count as
        // it was.
        if (long.TryParse(sInput, out long iCount))
        {
            // RefreshCount writes the field text back; the button handlers update m_iExchangeCount
            // before calling it, so a change event raised by that write finds the values equal and
            // doesn't refresh a second time.
            if (m_iExchangeCount != iCount)
            {
                RefreshCount(iCount);
            }

            // Stored after the refresh; RefreshCount works only from its argument, not from this
            // field.
            m_iExchangeCount = iCount;
        }
    }

    private void RefreshCount(long iCount)
    {
        // YuFu and diamond totals show the same number, so the exchange is displayed one to one.
        m_kText_YuFuCount.text = iCount.ToString();
        m_kText_DiamondCount.text = iCount.ToString();
        m_kInputField.text = iCount.ToString();

        // For example, 1500 requested against 1000 held gives false: both counts turn red and the
        // cost reads 消耗:<color=#FF0000>1500</color>; with enough, the colour is b9e8fa.
        bool enough = AssetItemsHelper.CheckAssetItemIsEnough(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iYuFu, iCount, true);
        m_kText_YuFuCount.color = enough ? Color.white : Color.red;
        m_kText_DiamondCount.color = enough ? Color.white : Color.red;

        m_kText_NeedAssets.text = $"消耗:<color=#{(enough ? "b9e8fa" : "FF0000")}>{iCount}</color>";
    }

    private void onClickButton_YuFuToDiamond()
    {
        ChangeCurrentUI(1); //跳玉符换钻石界面
    }

    private void ChangeCurrentUI(int CurrentUIType)
    {
        // Any value other than 0 or 1 hides both panels.
        m_kRcScript.Get("Root_Item").SetActive(CurrentUIType == 0);
        m_kRcScript.Get("Root_Exchange").SetActive(CurrentUIType == 1);

        // Child 1 of each tab button is its selected marker, shown only on the active tab.
        m_kButton_RMBToYuFu.transform.GetChild(1).gameObject.SetActive(CurrentUIType == 0);
        m_kButton_YuFuToDiamond.transform.GetChild(1).gameObject.SetActive(CurrentUIType == 1);

        if (CurrentUIType == 1)
        {
            RefreshExchange();
        }
    }

    private void RefreshExchange()
    {
        // Clears the display only; m_iExchangeCount keeps its previous value.
        m_kText_YuFuCount.text = "";
        m_kText_DiamondCount.text = "";
        m_kInputField.text = "";
        m_kText_NeedAssets.text = "消耗:<color=#b9e8fa>0</color>";
    }

    private void onClickButton_RMBToYuFu()
    {
        ChangeCurrentUI(0); //跳充值界面
    }

    private void InitBuyDiamond()
    {
        // Prices in 元; each button's pack text is the price times ten, so 98 shows 980玉符包.
        int[] RMBCount = { 6, 30, 98, 198, 328, 648 };
        // Stops at the shorter of the two arrays, so any extra buttons under Root_Item stay
        // unconfigured.
        for (int i = 0; i < m_kButtons.Length && i < RMBCount.Length; i++)
        {
            ReferenceCollector rc = m_kButtons[i].GetComponent<ReferenceCollector>();
            // The first-purchase mark and bonus text are hidden, though the bonus text is still
            // filled in below.
            rc.Get("Image_FirstMark").SetActive(false);
            rc.Get("Text_FirstAssetCount").SetActive(false);
            rc.Get("Text_RMBCount").GetComponent<Text>().text = RMBCount[i].ToString() + "元";
            rc.Get("Text_AssetCount").GetComponent<Text>().text = $"{RMBCount[i] * 10}玉符包";
            rc.Get("Text_FirstAssetCount").GetComponent<Text>().text = $"可获赠{RMBCount[i] * 10}玉符";
            // Copied into a per-iteration local so each lambda keeps its own price; capturing i
            // would leave every lambda reading the loop's final value.
            int iRMBCount = RMBCount[i];
            m_kButtons[i].onClick.AddListener(() =>
            {
                PayDiamond(iRMBCount);
            });
        }
    }

    /// <summary>
    /// Both parameters are ignored; every AddAssetItem event shows the same notice.
    /// </summary>
    private void onEventCallBack_AddAssetItem(int iCondigId, long iReduceCount)
    {
        AssetItemManager.Instance.EndNotify("充值成功");
    }

    private void PayDiamond(int iRMBCount)
    {
        // Only shows a tip message; no payment request is built or sent.
        LogTipsManager.Instance.AddTipsContent("由于暂未取得国家新闻出版署的批准，故版署包充值功能暂未开放");
    }

    private void onClickButton_Close()
    {
        End();
    }

    public override void End()
    {
        EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
        m_kInputField.onValueChanged.RemoveListener(onValueChangedInputField);
        m_kButton_RMBToYuFu.onClick.RemoveListener(onClickButton_RMBToYuFu);
        m_kButton_YuFuToDiamond.onClick.RemoveListener(onClickButton_YuFuToDiamond);
        m_kButton_Close.onClick.RemoveListener(onClickButton_Close);
        m_kButton_Add.onClick.RemoveListener(onClickButton_Add);
        m_kButton_Sub.onClick.RemoveListener(onClickButton_Sub);
        m_kButton_OneThousand.onClick.RemoveListener(onClickButton_OneThousand);
        m_kButton_FiveThousand.onClick.RemoveListener(onClickButton_FiveThousand);
        m_kButton_MaxCount.onClick.RemoveListener(onClickButton_MaxCount);
        m_kButton_Exchange.onClick.RemoveListener(onClickButton_Exchange);

        // The price-button listeners are lambdas with no stored reference, so they can only be
        // removed with RemoveAllListeners.
        for (int i = 0; i < m_kButtons.Length; i++)
        {
            m_kButtons[i].onClick.RemoveAllListeners();
        }

        // Called only after every listener above is detached.
        base.End();
    }


    Text m_kText_NeedAssets;
    Text m_kText_YuFuCount;
    Text m_kText_DiamondCount;
    InputField m_kInputField;

    Button m_kButton_Close;
    Button[] m_kButtons;
    Button m_kButton_RMBToYuFu;
    Button m_kButton_YuFuToDiamond;
    Button m_kButton_Add;
    Button m_kButton_Sub;
    Button m_kButton_OneThousand;
    Button m_kButton_FiveThousand;
    Button m_kButton_MaxCount;
    Button m_kButton_Exchange;
    /// <summary>
    /// Shared by every exchange control, the input field and the exchange request; starts at 0.
    /// </summary>
    long m_iExchangeCount = 0;
}
