/*
 * Shows fight-loading progress as an image fill amount, and the fill only ever grows.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;

public class UIFightLoading : UIBase
{
	private Image	m_kImage_Progress;
	private float	m_kCurrentValue;

    public override void Start(params object[] p)
    {
        base.Start(p);

		m_kImage_Progress = m_kRcScript.Get("Image_Progress").GetComponent<Image>();
    }

	public void RefreshProgress(float value)
	{
		// Values not above the current one are ignored, so 0.4 arriving after 0.6 keeps the fill
		// at 0.6.
		if (m_kCurrentValue < value) {
			m_kCurrentValue = value;
			m_kImage_Progress.fillAmount = m_kCurrentValue;
		}
	}

    public override void End()
    {
        base.End();
    }
}
