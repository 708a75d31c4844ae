/*
 * Shows seven sign-in reward slots and marks those already received in the current seven-day
 * cycle. Start draws from locally held data, then asks the server for sign-in data, and each
 * RltSignInDay event redraws the slots. Any exception while drawing closes the panel.
 */
using Protocol;
using UnityEngine;
using UnityEngine.UI;
using AutoGen;

public class UIMainSignIn : UIBase
{

    private Button m_kButtonReturn;

    public override void        Start(params object[] p)
    {
    	base.Start(p);

        m_kButtonReturn = m_kRcScript.Get("Button_Close").GetComponent<Button>();
        m_kButtonReturn.onClick.AddListener(onClickButtonReturn);
        //事件相关
        Common.EventLib.AddListener(JiangHuHelper_Event.RltSignInDay,onEventCallBack_RltSignInDay);
        Refresh();
        // Drawing happens before the request, so the panel shows held data until the reply event.
        new Client2GameServer_ReqSignInDay_Sender().Send(NetHelper.GetGameServerSession);
    }

    private void onEventCallBack_RltSignInDay()
    {
        Refresh();
    }

    void Refresh()
    {
        try
        {
            int iSign = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.SignInDayList.Count;
            int iSignCount = 0;
            if (iSign > 0)
            {
                // Maps the total number of sign-ins onto a position in a 1 to 7 cycle: 0 stays 0,
                // 7 gives 7, 8 gives 1 and 14 gives 7.
                iSignCount = iSign % 7 == 0 ? 7 : iSign % 7;
            }
            var kSignRow = JiangHuHelper.GetSevenSignInObject(UserManager.Instance.m_kUserAsset, iSignCount);
            if (kSignRow == null) return;
            // Root_Item needs at least seven children. In each reward row, index 0 of kSignInAsset
            // feeds the icon and index 1 is the displayed amount.
            for (var i = 0; i < 7; i++)
            {
                var item = kSignRow[i];
                var currentItem = m_kRcScript.Get("Root_Item").transform.GetChild(i)
                    .GetComponent<ReferenceCollector>();
                //签到次数
                currentItem.Get("Text_AwardCount").GetComponent<Text>().text =
                    item.kSignInAsset[1].ToString();

                //奖励图标
                UILib.SetAssetItemIcon(currentItem.Get("Image_Award").GetComponent<Image>(), item.kSignInAsset[0]);
                // Slots before the cycle position are marked received; for example, a position of
                // 3 marks the first three slots.
                currentItem.Get("Image_Recive").SetActive(i < iSignCount);
            }
        }
        catch
        {
            // Missing data or too few rows throws an exception, and the panel is closed instead of
            // being left half drawn.
            End();
        }
    }

    public override void        Update(float dt)
    {
    	base.Update(dt);
    }

    public override void        End()
    {
        Common.EventLib.RemoveListener(JiangHuHelper_Event.RltSignInDay,onEventCallBack_RltSignInDay);
        m_kButtonReturn.onClick.RemoveListener(onClickButtonReturn);
        base.End();
    }

    #region  ============ UI事件 ============

    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    void        onClickButtonReturn()
    {
        End();
    }
    


    #endregion
}
