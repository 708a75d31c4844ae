using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 江湖奖励飞币动画
/// Over the award window: the asset's icons burst out from the middle and fly to the asset bar
/// one after another; the window closes when the last one arrives.
/// </summary>
public class UIJiangHuAwradWindow_Anim : UIBase
{
    private GameObject m_kImage_Icon;
    private Transform m_kTarget;

    public override void Start(params object[] p)
    {
        base.Start(p);

        m_kImage_Icon = m_kRcScript.Get("Image_Icon");
        m_kTarget = m_kRcScript.Get("Target").transform;
        m_kImage_Icon.SetActive(false);
    }

    public void PlayAnim(int iCount, int iAssetID)
    {
        Sequence kSequence = DOTween.Sequence();
        for (int i = 0; i < iCount; i++)
        {
            GameObject kIcon = Object.Instantiate(m_kImage_Icon, m_kImage_Icon.transform.parent);
            kIcon.SetActive(true);
            UILib.SetAssetItemIcon(kIcon.GetComponent<Image>(), iAssetID);
            kIcon.transform.localPosition = Vector3.zero;
            // Spread out on a circle, then fly to the bar, each 0.05s after the one before.
            double fAngle = System.Math.PI * 2 * i / iCount;
            Vector3 kSpread = new Vector3((float)System.Math.Cos(fAngle), (float)System.Math.Sin(fAngle), 0) * 150f;
            Sequence kIconSequence = DOTween.Sequence();
            kIconSequence.AppendInterval(0.05f * i);
            kIconSequence.Append(kIcon.transform.DOLocalMove(kSpread, 0.3f).SetEase(Ease.OutQuad));
            kIconSequence.Append(kIcon.transform.DOLocalMove(m_kTarget.localPosition, 0.5f).SetEase(Ease.InCirc));
            kIconSequence.AppendCallback(() => Object.Destroy(kIcon));
        }
        kSequence.AppendInterval(0.05f * iCount + 0.8f);
        kSequence.AppendCallback(End);
    }

    public override void End()
    {
        if (m_bDestory)
        {
            return;
        }
        base.End();
    }
}
