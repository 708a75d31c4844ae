/*
 * Represents one trend entry in a selectable list. It shows the title, an end marker for Done or
 * TimeEnd trends, and an in-progress marker, and reports its index to the owner when selected. The
 * selection highlight lives in a static field, so turning one item's highlight on turns the
 * previous one off.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISubJiangHuWorldTrend_PointItem : UISubBase
{
    public Config_JiangHuWorldTrend_Object m_kConfigObject;
    private Action<int, bool> onClickCallBack;
    private WorldTrendProgressType m_kTrendProgress;
    /// <summary>
    /// Shared by all instances; it holds whichever highlight was turned on last.
    /// </summary>
    private static GameObject _selectImage;
    private int m_iIndex;

    public UISubJiangHuWorldTrend_PointItem(Config_JiangHuWorldTrend_Object value, Action<int, bool> onClickCallBack, int index, WorldTrendProgressType kTrendProgress)
    {
        m_kConfigObject = value;
        this.onClickCallBack = onClickCallBack;
        m_kTrendProgress = kTrendProgress;
        m_iIndex = index;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        GameObject parent = (GameObject)p[0];
        m_kUIObject.transform.SetParent(parent.transform, false);
        m_kRcScript.Get("Text_Label").GetComponent<Text>().text = m_kConfigObject.kTitle.ToString();
        m_kRcScript.Get("Image_End").SetActive(m_kTrendProgress == WorldTrendProgressType.Done || m_kTrendProgress == WorldTrendProgressType.TimeEnd);
        m_kRcScript.Get("Image_Select").SetActive(false);
        m_kRcScript.Get("Image_Select2").SetActive(false);
        m_kRcScript.Get("Image_Conduct").SetActive(m_kTrendProgress == WorldTrendProgressType.InProgress);
        m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickButton_Select);
    }

    public void SetSelectBG()
    {
        _selectImage?.SetActive(false);
        // In-progress items use Image_Select2; all other states use Image_Select.
        _selectImage = m_kRcScript.Get(m_kTrendProgress != WorldTrendProgressType.InProgress? "Image_Select" : "Image_Select2");
        _selectImage.SetActive(true);
    }

    public void FirstSelect()
    {
        SetSelectBG();
        // The bool tells the owner whether the selection came from FirstSelect (true) or a user
        // click (false).
        onClickCallBack?.Invoke(m_iIndex, true);
    }

    private void onClickButton_Select()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
        SetSelectBG();
        onClickCallBack?.Invoke(m_iIndex, false);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        onClickCallBack = null;
        // Clears the shared highlight so a later SetSelectBG does not touch an ended item's
        // object.
        _selectImage = null;
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickButton_Select);
        base.End();
    }
}
