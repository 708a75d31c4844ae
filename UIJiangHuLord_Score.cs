/*
 * Shows the role's JiangHu points score against a tier table taken from Config_JiangHuPointScore,
 * with a fill bar, plus the GouYu and hero HP values of the tier reached. Everything is computed
 * once in Start, and Return closes the screen.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

internal class UIJiangHuLord_Score : UIBase
{
	private Image m_kImage_LordScorePer;

	private Text m_kText_LordScore;

	private Text m_kText_MaxGouYu;

	private Text m_kText_MaxHP;

	private Button m_kButton_Return;

	public override void Start(params object[] p)
	{
		base.Start(p);
		m_kButton_Return = m_kRcScript.Get("Button_Return").GetComponent<Button>();
		m_kButton_Return.onClick.AddListener(onClickButton_Return);
		m_kImage_LordScorePer = m_kRcScript.Get("Image_LordScorePer").GetComponent<Image>();
		m_kText_LordScore = m_kRcScript.Get("Text_LordScore").GetComponent<Text>();
		m_kText_MaxGouYu = m_kRcScript.Get("Text_MaxGouYu").GetComponent<Text>();
		m_kText_MaxHP = m_kRcScript.Get("Text_MaxHP").GetComponent<Text>();
		Refresh_Panel_Total();
	}

	private void onClickButton_Return()
	{
		End();
	}

	/// <summary>
	/// Walks the tiers in enumeration order. The last tier whose iLowScore is at or below the score
	/// is the current one, and the first tier above the score is the next one.
	/// </summary>
	private void Refresh_Panel_Total()
	{
		int currentJiangHuPointsScore = JiangHuHelper.GetCurrentJiangHuPointsScore(UserManager.Instance.m_kUserAsset.m_kRoleDetailedData);
		Config_JiangHuPointScore_Object config_JiangHuPointScore_Object = null;
		Config_JiangHuPointScore_Object config_JiangHuPointScore_Object2 = null;
		Config_JiangHuPointScore_Object value = Config_JiangHuPointScore.Instance.m_kAllObject.Last().Value;
		foreach (KeyValuePair<int, Config_JiangHuPointScore_Object> kItem in Config_JiangHuPointScore.Instance.m_kAllObject)
		{
			if (currentJiangHuPointsScore < kItem.Value.iLowScore)
			{
				config_JiangHuPointScore_Object2 = kItem.Value;
				break;
			}
			config_JiangHuPointScore_Object = kItem.Value;
		}
		// When there is no next tier, the top has been reached and is shown as full.
		if (config_JiangHuPointScore_Object2 == null)
		{
			m_kText_LordScore.text = "满";
			m_kImage_LordScorePer.fillAmount = 1f;
		}
		else
		{
			// Progress is measured against the last entry's iLowScore; for example, a score of 150
			// with 1000 shows "150/1000" and a 0.15 fill.
			m_kText_LordScore.text = $"<color=#dafeff>{currentJiangHuPointsScore}</color>/<color=#bfdfff>{value.iLowScore}</color>";
			m_kImage_LordScorePer.fillAmount = (float)currentJiangHuPointsScore / (float)value.iLowScore;
		}
		m_kText_MaxGouYu.text = config_JiangHuPointScore_Object.iGouYu.ToString();
		// The first child of each max text is shown only at the top tier.
		m_kText_MaxGouYu.transform.GetChild(0).gameObject.SetActive(config_JiangHuPointScore_Object2 == null);
		m_kText_MaxHP.text = config_JiangHuPointScore_Object.iHeroHP.ToString();
		m_kText_MaxHP.transform.GetChild(0).gameObject.SetActive(config_JiangHuPointScore_Object2 == null);
	}

	public override void End()
	{
		m_kButton_Return.onClick.RemoveListener(onClickButton_Return);
		base.End();
	}
}
