/*
 * Popup that shows the activity score needed to unlock a reward set and one icon per reward. Start
 * expects p[0] to be an int score and p[1] a Dictionary<int, int> of asset id to count; casts of
 * any other types throw. The close button ends the popup.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class UISubMainTask_Preview: UIBase
{
    private int m_iScore;
    private Dictionary<int, int> m_kRewardDict;

    private Button m_kButton_Close;
    private Text m_kText_ScoreDesc;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_iScore = (int)p[0];
        m_kRewardDict = (Dictionary<int, int>)p[1];

        GameObject Button_Close = m_kRcScript.Get("Button_Close");
        m_kButton_Close = Button_Close.GetComponent<Button>();
        m_kButton_Close.onClick.AddListener(onClickButton_Close);

        GameObject Text_Score = m_kRcScript.Get("Text_ScoreDesc");
        m_kText_ScoreDesc = Text_Score.GetComponent<Text>();
        m_kText_ScoreDesc.text = $"需要<color=#EF8F86>{m_iScore}</color>活跃度开启";

        SpawnAssetItem();
    }

    void SpawnAssetItem()
    {
        Transform content = m_kRcScript.Get("Root_AssetsItem").transform;
        // Clears old children first, so reward icons from an earlier fill do not stay; then one
        // pooled item is added per dictionary entry.
        UIManager.ClearChildren(content.gameObject);

        foreach (KeyValuePair<int, int> kKeyValuePair in m_kRewardDict)
        {
            int iAssetId = kKeyValuePair.Key;
            int iAssetCount = kKeyValuePair.Value;

            GameObject go = ObjectPool.Instance.Fetch("UISubMainTask_Item_AssstsItem", "UIPrefab");
            go.transform.SetParent(content, false);
            ReferenceCollector ui_ref_sp = go.GetComponent<ReferenceCollector>();
            UILib.SetAssetItemIcon(ui_ref_sp.Get("Image_AssetIcon").GetComponent<Image>(), iAssetId);
            ui_ref_sp.Get("Text_AssetsCount").GetComponent<Text>().text = string.Format("X{0}", iAssetCount);
        }
    }

    private void onClickButton_Close()
    {
        End();
    }

    public override void End()
    {
        // Removes the listener added in Start before base.End.
        m_kButton_Close.onClick.RemoveListener(onClickButton_Close);
        base.End();
    }
}
