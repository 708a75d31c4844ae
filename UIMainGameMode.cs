/*
 * A panel for choosing one of three game modes, numbered 0, 1 and 2. Start needs the owning main
 * menu in p[0], wires the four buttons and highlights the mode held in UIMainMenu.s_iCurrentMode.
 * A mode click passes the choice to the menu, moves the local highlight and closes the panel 0.3 s
 * later. Return closes it at once, and End removes every listener Start added.
 */
using System;
using Protocol;
using Debug = UnityEngine.Debug;
using DG.Tweening;
using Google.Protobuf;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using Object = UnityEngine.Object;

public class UIMainGameMode : UIBase
{
    /// <summary>
    /// Taken from p[0] with "as", so if p[0] is not a UIMainMenu this stays null and any mode click
    /// throws.
    /// </summary>
    UIMainMenu m_kUIMainMenu;
    Button m_kButton_Return;
    Button m_kButton_RankMode;
    Button m_kButton_PVPMode;
    Button m_kButton_TeachMode;
    Transform m_kImage_Select;

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIMainMenu = p[0] as UIMainMenu;
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);
        m_kButton_TeachMode = m_kRcScript.Get("Button_TeachMode").GetComponent<Button>();
        m_kButton_TeachMode.onClick.AddListener(onClickButton_TeachMode);
        m_kButton_PVPMode = m_kRcScript.Get("Button_PVPMode").GetComponent<Button>();
        m_kButton_PVPMode.onClick.AddListener(onClickButton_PVPMode);
        m_kButton_RankMode = m_kRcScript.Get("Button_RankMode").GetComponent<Button>();
        m_kButton_RankMode.onClick.AddListener(onClickButton_RankMode);
        m_kImage_Select = m_kRcScript.Get("Image_Select").transform;

        SetGameMode(UIMainMenu.s_iCurrentMode);
    }

    /// <summary>
    /// The first child of each mode button is its selected marker. A value of 0, 1 or 2 shows
    /// exactly one marker: for example, 1 shows only the PVP marker. Any other value hides all
    /// three.
    /// </summary>
    private void SetGameMode(int iMode)
    {
        m_kButton_TeachMode.transform.GetChild(0).gameObject.SetActive(iMode == 0);
        m_kButton_PVPMode.transform.GetChild(0).gameObject.SetActive(iMode == 1);
        m_kButton_RankMode.transform.GetChild(0).gameObject.SetActive(iMode == 2);
    }

    private void onClickButton_TeachMode()
    {
        // The menu learns the choice first, then the highlight moves. The delayed End leaves the
        // new highlight visible for 0.3 s before the panel closes.
        m_kUIMainMenu.SetGameMode(0);
        SetGameMode(0);
        UtilsLib.InvokeDelay(() => { End(); }, new WaitForSeconds(0.3f));
    }

    private void onClickButton_PVPMode()
    {
        m_kUIMainMenu.SetGameMode(1);
        SetGameMode(1);
        UtilsLib.InvokeDelay(() => { End(); }, new WaitForSeconds(0.3f));
    }

    private void onClickButton_RankMode()
    {
        m_kUIMainMenu.SetGameMode(2);
        SetGameMode(2);
        UtilsLib.InvokeDelay(() => { End(); }, new WaitForSeconds(0.3f));
    }

    void onClickButton_Return()
    {
        End();
    }

    public override void End()
    {
        // Reached both from Return and from the delayed mode clicks, and removes the same four
        // handlers Start added.
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        m_kButton_TeachMode.onClick.RemoveListener(onClickButton_TeachMode);
        m_kButton_PVPMode.onClick.RemoveListener(onClickButton_PVPMode);
        m_kButton_RankMode.onClick.RemoveListener(onClickButton_RankMode);
        base.End();
    }
}
