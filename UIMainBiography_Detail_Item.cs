/*
 * Renders one biography entry inside the detail list: its name, plus a lock button that is shown
 * only while the entry's ID is absent from the user's unlocked list. Clicking the whole row opens
 * UIMainBiography_Explain for the entry. Pressing the lock asks UserHelper whether the unlock is
 * allowed and, if so, sends an unlock request to the game server. The lock state is read once in
 * Start and is not refreshed here.
 */
using AutoGen;
using Common;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIMainBiography_Detail_Item : UISubBase
{
    private GameObject m_kParent;
    private Config_Biographies_Object m_kCsvObject;
    private Button m_kButton_Lock;

    public UIMainBiography_Detail_Item(Config_Biographies_Object kObject,GameObject gameObject)
    {
        m_kParent = gameObject;
        m_kCsvObject = kObject;
    }

    public override void Start(params object[] p)
    {
        base.Start(p);
        m_kUIObject.transform.SetParent(m_kParent.transform, false);

        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kCsvObject.kName;

        var kUnLockBiographiesList = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.UnLockBiographiesList;
        // A visible button means locked. With unlocked IDs {3, 7}, entry 7 hides the button and
        // entry 5 shows it.
        m_kRcScript.Get("Button_Lock").SetActive(!kUnLockBiographiesList.Contains(m_kCsvObject.iID));
        m_kButton_Lock = m_kRcScript.Get("Button_Lock").GetComponent<Button>();
        m_kButton_Lock.onClick.AddListener(onClickButton_Lock);

        m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickButton_LoockStory);
    }

    private void onClickButton_LoockStory()
    {
        UIManager.Instance.CreateUI<UIMainBiography_Explain>(UI_LAYOUT.Normal, m_kCsvObject);
    }

    private void onClickButton_Lock()
    {
        // The price's asset (0 for a free chapter) is both checked and sent with the unlock request.
        int iAssetID = m_kCsvObject.kUnLockPrice?.Keys.First() ?? 0;
        // Nothing is sent when the check fails, so the request only goes out for an unlock the
        // client already accepts.
        if (UserHelper.CheckUnLockBiographies(UserManager.Instance.m_kUserAsset, m_kCsvObject.iID, iAssetID))
        {
            var request = new Client2GameServer_ReqUnLockBiographies_Sender();
            request.m_kMessage.ConfigID = m_kCsvObject.iID;
            request.m_kMessage.AssetID = iAssetID;
            request.Send(NetHelper.GetGameServerSession);
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickButton_LoockStory);
        m_kButton_Lock.onClick.RemoveListener(onClickButton_Lock);
        base.End();
    }
}
