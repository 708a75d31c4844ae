using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Common;
using Protocol;
using AutoGen;

#if UNITY_4001 || UNITY_2017_4_17f1 || UNITY_2018_3_5f1
using HotCode.Util;
using UICommon = UICommonHelper;
#elif UNITY_2019_3_14f1
using UICommon = HotCode.Util.UICommonHelper;
#endif

class UISubJiangHuHaoXia_Task : UISubBase
{
    List<UISubJiangHuHaoXiaTask_Item> _UISubMainTask_ItemList = new List<UISubJiangHuHaoXiaTask_Item>();

    Button m_kButton_NextWeek;

    Button m_kButton_LastWeek;

    Image m_kImage_XiaYiNum_One;

    Image m_kImage_XiaYiNum_Ten;

    Image m_kImage_XiaYiNum_Hundred;

    ST_SEASON_PASSPERMIT_INFO m_kSeasonPassPermitInfo;

    public override void Start(params object[] p)
    {
        base.Start(p);

        GameObject kParent = p[0] as GameObject;

        m_kUIObject.transform.SetParent(kParent.transform, false);

        m_kButton_NextWeek = m_kRcScript.Get("Button_NextWeek").GetComponent<Button>();

        m_kButton_LastWeek = m_kRcScript.Get("Button_LastWeek").GetComponent<Button>();

        m_kImage_XiaYiNum_One = m_kRcScript.Get("Image_XiaYiNum0").GetComponent<Image>();
        m_kImage_XiaYiNum_Ten = m_kRcScript.Get("Image_XiaYiNum1").GetComponent<Image>();
        m_kImage_XiaYiNum_Hundred = m_kRcScript.Get("Image_XiaYiNum2").GetComponent<Image>();

        m_kSeasonPassPermitInfo = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.SeasonPassPermitInfo;

        RefreshAll();
    }

    void SetCurrentLevel()
    {
        int iLevel = SeasonPassPermitHelper.GetSeasonPassPermitLevelByScore(m_kSeasonPassPermitInfo.TotalScore, UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuSeasonIndex).Item1;

        if (iLevel > 999)
        {
            Debug.LogError("等级异常 " + iLevel + " ，超出预期值");
        }

        int iBai = iLevel / 100;
        int iShi = (iLevel % 100) / 10;
        int iGe = iLevel % 10;
        m_kImage_XiaYiNum_One.sprite = UIManager.Instance.GetImageSprite("pic_tongxingzheng_renwu_" + iGe, "DynUI_Common");
        m_kImage_XiaYiNum_Ten.sprite = UIManager.Instance.GetImageSprite("pic_tongxingzheng_renwu_" + iShi, "DynUI_Common");
        m_kImage_XiaYiNum_Hundred.sprite = UIManager.Instance.GetImageSprite("pic_tongxingzheng_renwu_" + iBai, "DynUI_Common");

        m_kImage_XiaYiNum_Ten.gameObject.SetActive(iShi > 0 || iBai > 0);
        m_kImage_XiaYiNum_Hundred.gameObject.SetActive(iBai > 0);
    }

    void SpawnSeasonTaskItem()
    {
        //任务
        foreach (var item in _UISubMainTask_ItemList)
        {
            item.End();
        }

        _UISubMainTask_ItemList.Clear();

        foreach (var item in Config_TaskSeasonPassPermit.Instance.m_kAllObject.Values)
        {
            UISubJiangHuHaoXiaTask_Item kItem = new UISubJiangHuHaoXiaTask_Item(item, m_kRcScript.Get("Content_Task"));
            kItem.Creator("UISubMainTask_Item");
            kItem.Start();

            _UISubMainTask_ItemList.Add(kItem);
        }

        foreach (var item in _UISubMainTask_ItemList)
        {
            item.RefreshOrder();
        }
    }

    public void RefreshAll()
    {
        SetCurrentLevel();

        SpawnSeasonTaskItem();
    }

    public override void End()
    {
        foreach (var item in _UISubMainTask_ItemList)
        {
            item.End();
        }

        _UISubMainTask_ItemList.Clear();

        base.End();
    }
}
