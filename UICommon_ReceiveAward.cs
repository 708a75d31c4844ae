/*
 * Shows a list of received rewards. Start wires the Enter button and clears the item container.
 * Init then fills in the title and adds one pooled row per asset, so it must run after Start;
 * otherwise the rows would be added before the container is cleared.
 */
using System.Collections.Generic;


/// <summary>
/// 领取奖励显示详情界面
/// </summary>

//hotfix_ignore
public class UICommon_ReceiveAward : UIBase
{
    private UnityEngine.UI.Text _Text_Title;
    private UnityEngine.GameObject m_kContent_Asset;

    public override void Start(params object[] p)
    {
        base.Start(p);
        ReferenceCollector kRC = m_kRcScript;
        UnityEngine.UI.Button btnEnter = kRC.Get("Button_Enter").GetComponent<UnityEngine.UI.Button>();
        btnEnter.onClick.AddListener(OnClickButtonEnter);
        _Text_Title = kRC.Get("Text_Title").GetComponent<UnityEngine.UI.Text>();
        m_kContent_Asset = kRC.Get("Content_Asset");
        // Clears rows left in the container by an earlier showing, because the rows come from a
        // shared object pool.
        UIManager.ClearChildren(m_kContent_Asset, 0);

    }

    /// <summary>
    /// Builds one row: the key is the asset item id, which sets the icon and the configured name,
    /// and the value is the count shown as plain digits.
    /// </summary>
    private void ForAddAssetItem(KeyValuePair<int, long> item)
    {
        UnityEngine.GameObject go = ObjectPool.Instance.Fetch("UISubCommon_ReceiveAward_AssetItem", "uiprefab", 1f);
        go.transform.SetParent(m_kContent_Asset.transform, false);
        ReferenceCollector kItem = go.GetComponent<ReferenceCollector>();
        UnityEngine.UI.Image imagePicIcon = kItem.Get("Image_Icon").GetComponent<UnityEngine.UI.Image>();
        UILib.SetAssetItemIcon(imagePicIcon, item.Key);
        UnityEngine.UI.Text text = kItem.Get("Text_Num").GetComponent<UnityEngine.UI.Text>();
        text.text = item.Value.ToString();
        Config_AssetItem_Object cObject = Config_AssetItem.Instance.Get(item.Key);
        UnityEngine.UI.Text textItemName = kItem.Get("Text_Name").GetComponent<UnityEngine.UI.Text>();
        textItemName.text = cObject.kName;
    }

    public void Init(Dictionary<int, long> kAcceptAssetCacheDic, string title)
    {
        _Text_Title.text = title;
        // One row per dictionary entry; an empty dictionary shows only the title.
        foreach (var item in kAcceptAssetCacheDic)
        {
            ForAddAssetItem(item);
        }
    }

    private void OnClickButtonEnter()
    {
        End();
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        ReferenceCollector kRC = m_kRcScript;
        // Looks the button up again because Start kept it only in a local variable.
        UnityEngine.UI.Button btnEnter = kRC.Get("Button_Enter").GetComponent<UnityEngine.UI.Button>();
        btnEnter.onClick.RemoveListener(OnClickButtonEnter);
        base.End();
    }
}
