/*
 * A selectable option button. The constructor stores a label and a callback, and Start parents the
 * prefab under the Transform passed in p[0] and shows the label as unselected. A click plays a
 * sound and passes this instance to the callback, so the owner can tell which option fired.
 */
using Common;
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISub_Button_Option : UISubBase
{
    private System.Action<UISub_Button_Option> m_konClickButton;
    private string m_kName;
    private Text m_kText_Option;

    public UISub_Button_Option(string name, Action<UISub_Button_Option> onClickButton)
    {
        m_konClickButton = onClickButton;
        m_kName = name;
    }
    public override void Start(params object[] p)
    {
        base.Start(p);
        Transform parent = (Transform)p[0];
        m_kUIObject.transform.SetParent(parent, false);
        m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickButton);
        m_kText_Option = m_kRcScript.Get("Text_Option").GetComponent<Text>();
        m_kText_Option.text = m_kName;
        SetSelect(false);
    }

    public void OptionButton()
    {
        // Calls the callback without the click sound, so the owner can select an option from code;
        // the callback must not be null.
        m_konClickButton(this);
    }

    public void SetSelect(bool active)
    {
        m_kRcScript.Get("Image_select").SetActive(active);
        // A selected option shows the select image and white text.
        m_kText_Option.color = UILib.HexToColor(active ? "FFFFFF" : "CEF8FF");
    }

    void onClickButton()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03");
        OptionButton();
    }

    public override void End()
    {
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickButton);       
        base.End();
    }

}
