/*
 * Two-tab screen with award and task panels, both created under Root_Content. A left button is
 * created for each tab; clicking one deselects the previously selected button, selects itself,
 * shows its own panel while hiding the other and refreshes it. Start selects the award tab, and
 * End ends both panels and all buttons and clears the shared selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class UIJiangHuHaoXia : UIBase
{
    /// <summary>
    /// Static, so it outlives the screen; End sets it to null so a later opening doesn't deselect a
    /// button that has already ended.
    /// </summary>
    public static UISub_Button_Option m_kCurrentSelectButton;
    private Button m_kButton_Return;
    private UISubJiangHuHaoXia_Award m_kUISubJiangHuHaoXia_Award;
    private UISubJiangHuHaoXia_Task m_kUISubJiangHuHaoXia_Task;
    private List<UISub_Button_Option> m_kUILeftOptionList = new List<UISub_Button_Option>();
    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
        m_kButton_Return.onClick.AddListener(onClickButton_Return);

        m_kUISubJiangHuHaoXia_Award = new UISubJiangHuHaoXia_Award();
        m_kUISubJiangHuHaoXia_Award.Creator("UISubJiangHuHaoXia_Award");
        m_kUISubJiangHuHaoXia_Award.Start(m_kRcScript.Get("Root_Content"));

        m_kUISubJiangHuHaoXia_Task = new UISubJiangHuHaoXia_Task();
        m_kUISubJiangHuHaoXia_Task.Creator("UISubJiangHuHaoXia_Task");
        m_kUISubJiangHuHaoXia_Task.Start(m_kRcScript.Get("Root_Content"));

        CreateLeftOption("奖励", Refresh_HaoxiaAward);
        CreateLeftOption("任务", Refresh_HaoxiaTask);

        // The award option was added first, so the screen opens on the award tab.
        m_kUILeftOptionList[0].OptionButton();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        m_kUISubJiangHuHaoXia_Award?.Update(dt);
        m_kUISubJiangHuHaoXia_Task?.Update(dt);
    }

    private void Refresh_HaoxiaTask()
    {
        RefreshContent("Refresh_HaoxiaTask");
    }
    private void Refresh_HaoxiaAward()
    {
        RefreshContent("Refresh_HaoxiaAward");
    }

    private void RefreshContent(string kContentName)
    {
        // Both panels are set from the same name, so at most one shows; an unknown name hides both
        // and refreshes neither.
        m_kUISubJiangHuHaoXia_Award.ShowOrHide(kContentName == "Refresh_HaoxiaAward");
        m_kUISubJiangHuHaoXia_Task.ShowOrHide(kContentName == "Refresh_HaoxiaTask");

        switch (kContentName)
        {
            case "Refresh_HaoxiaAward":
                m_kUISubJiangHuHaoXia_Award.RefreshAll();
                break;
            case "Refresh_HaoxiaTask":
                m_kUISubJiangHuHaoXia_Task.RefreshAll();
                break;
        }

    }

    private void CreateLeftOption(string strname, Action onClickButton_Option)
    {
        var _Option = new UISub_Button_Option(strname, (onClickCurrent) =>
        {
            // Null on the first click after Start, when nothing is selected yet.
            m_kCurrentSelectButton?.SetSelect(false);
            m_kCurrentSelectButton = onClickCurrent;
            m_kCurrentSelectButton.SetSelect(true);
            onClickButton_Option();
        });
        _Option.Creator("UISub_Button_Option");
        _Option.Start(m_kRcScript.Get("Root_Left").transform);
        m_kUILeftOptionList.Add(_Option);
    }

    private void onClickButton_Return()
    {
        End();
    }
    public override void End()
    {
        m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
        m_kUISubJiangHuHaoXia_Award.End();
        m_kUISubJiangHuHaoXia_Task.End();

        m_kCurrentSelectButton = null;
        for (int i = 0; i < m_kUILeftOptionList.Count; i++)
        {
            m_kUILeftOptionList[i].End();
        }
        m_kUILeftOptionList.Clear();
        base.End();
    }
}
