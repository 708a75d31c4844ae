/*
 * Attaches a tab under the GameObject passed as p[0] in Start, and SetUIActive shows or hides it,
 * first calling RefreshAll, which does nothing.
 */
using Common;
using UnityEngine;

public class UISubPlayerInformation_AllHeroRecord : UISubBase
{
    private GameObject root;

    public override void Start(params object[] p)
    {
        base.Start(p);
        root = (GameObject)p[0];
        m_kUIObject.transform.SetParent(root.transform, false);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
    }

    public override void End()
    {
        base.End();
    }

    public void SetUIActive(bool bActive)
    {
        if (bActive)
        {
            RefreshAll();
        }
        m_kUIObject.SetActive(bActive);
    }

    void RefreshAll()
    {

    }
}
