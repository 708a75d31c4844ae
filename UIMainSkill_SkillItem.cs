/*
 * Shows one skill row with a name, sect, way and type icons, three level buttons and a Spine
 * preview. The owning screen passes a callback for the sect, way and type buttons, which receive
 * the button, the skill config and the index 0, 1 or 2. The icon button calls the parent UI's
 * DisplayOneSkill with the current level. Start wires the buttons and then calls Refresh, which
 * binds parent, config and parent UI from p and resets the row to level 1 at full opacity. Because
 * the click handlers read the fields at click time, a later Refresh call moves them onto the new
 * skill.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;
using Protocol;
using AutoGen;
using Common;
using Spine.Unity;

/// <summary>
/// 功法条目
/// </summary>
public class UIMainSkill_SkillItem : UISubBase
{
    /// <summary>
    /// 父节点
    /// </summary>
    private GameObject m_kPar;

    /// <summary>
    /// 数据
    /// </summary>
    private Config_Skill_Object m_kSkillInfo;

    /// <summary>
    /// 背景
    /// </summary>
    private UIMainSkill m_kParentUI;

    /// <summary>
    /// 项位置
    /// </summary>
    private Vector2 m_kAnchorPos = Vector2.zero;

    /// <summary>
    /// Receives the clicked button, the skill config, and 0 for sect, 1 for way or 2 for type.
    /// </summary>
    private Action<GameObject, Config_Skill_Object, int> m_kOnclikSectOrWay;
    /// <summary>
    /// Level from 1 to 3 chosen with the level buttons. The icon button passes it to
    /// DisplayOneSkill.
    /// </summary>
    int m_iLevel = 1;

    private GameObject m_kButtonSect;
    private GameObject m_kButtonWay;
    private GameObject m_kButton_Type;
    private List<GameObject> m_kLevelButtonList = new List<GameObject>();

    public UIMainSkill_SkillItem(Action<GameObject, Config_Skill_Object, int> onclikSectOrWay)
    {
        m_kOnclikSectOrWay = onclikSectOrWay;
    }

    /// <summary>
    /// Returns the position cached at Start. While that cache is still zero, including when the
    /// real position is exactly zero, it reads the live RectTransform.
    /// </summary>
    public Vector2 AnchorPos
    {
        get
        {
            if(m_kAnchorPos != Vector2.zero)
            {
                return m_kAnchorPos;
            }

            return this.m_kUIObject.GetComponent<RectTransform>().anchoredPosition;
        }
    }

    /// <summary>
    /// 执行
    /// </summary>
    public override void Start(params object[] p)
    {
        base.Start(p);
        // Calling End first removes listeners and empties m_kLevelButtonList left over from any
        // earlier Start, so the additions below do not double up.
        End();
        m_kRcScript.Get("Button_KongFuIcon").GetComponent<Button>().onClick.AddListener(() => { m_kParentUI.DisplayOneSkill(m_kSkillInfo.iID, m_iLevel); });
        m_kButtonSect = m_kRcScript.Get("Button_Sect");
        m_kButtonSect.transform.GetChild(0).gameObject.SetActive(false);
        m_kButtonSect.GetComponent<Button>().onClick.AddListener(() => { m_kOnclikSectOrWay?.Invoke(m_kButtonSect, m_kSkillInfo, 0); });
        m_kButtonWay = m_kRcScript.Get("Button_Way");
        m_kButtonWay.transform.GetChild(0).gameObject.SetActive(false);
        m_kButtonWay.GetComponent<Button>().onClick.AddListener(() => { m_kOnclikSectOrWay?.Invoke(m_kButtonWay, m_kSkillInfo, 1); });

        m_kButton_Type = m_kRcScript.Get("Button_Type");
        m_kButton_Type.transform.GetChild(0).gameObject.SetActive(false);
        m_kButton_Type.GetComponent<Button>().onClick.AddListener(() => { m_kOnclikSectOrWay?.Invoke(m_kButton_Type, m_kSkillInfo, 2); });
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level1"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level2"));
        m_kLevelButtonList.Add(m_kRcScript.Get("Button_Level3"));

        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            // A per-iteration copy, so each closure captures its own level 1, 2 or 3 rather than
            // the shared loop variable.
            int iIndex = i + 1;
            m_kLevelButtonList[i].GetComponent<Button>().onClick.AddListener(() => { onClickLevel(iIndex); });
        }

        m_kAnchorPos = this.m_kUIObject.GetComponent<RectTransform>().anchoredPosition;

        this.Refresh(p);
    }

    /// <summary>
    /// 刷新武功信息
    /// </summary>
    public void Refresh(params object[] p)
    {
        // Expects p[0] to be the parent GameObject, p[1] the Config_Skill_Object and p[2] the
        // UIMainSkill. Start forwards its own arguments here.
        m_kPar = (GameObject)p[0];
        m_kSkillInfo = (Config_Skill_Object)p[1];
        m_kParentUI = (UIMainSkill)p[2];  

        m_kUIObject.transform.SetParent(m_kPar.transform, false);
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kSkillInfo.kName;
        m_kRcScript.Get("Text_Name").GetComponent<Text>().color = UILib.GetCorlorById(m_kSkillInfo.iQuality);

        Config_Sects_Object SectsInfo = Config_Sects.Instance.Get(m_kSkillInfo.iSect);
        m_kButtonSect.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(SectsInfo.kFateIcon, "DynUI_Utility");

        Config_Ways_Object WaysInfo = Config_Ways.Instance.Get(m_kSkillInfo.iWay);
        m_kButtonWay.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(WaysInfo.kFateIcon, "DynUI_Utility");

        m_kButton_Type.GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite("pic_skilltype_" + m_kSkillInfo.kSkillType.ToString(), "DynUI_Utility");
        // Every refresh resets the row to level 1 and full opacity, whatever state the previous
        // skill was left in.
        onClickLevel(1);
        SetKongFuItemTransparent(1);
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public override void Update(float dt)
    {
    }

    private void onClickLevel(int level)
    {
        m_iLevel = level;
        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            // Lights the checkmark of each button whose index is below the level. For example,
            // level 2 lights buttons 0 and 1.
            m_kLevelButtonList[i].transform.GetChild(0).gameObject.SetActive(level > i);
        }
        SkeletonGraphic spine_book = m_kRcScript.Get("Spine_KongFu").GetComponent<SkeletonGraphic>();

        // Levels 1 to 3 map to the skins wood, iron and gold. Any other level leaves the previous
        // skin name in place.
        switch (level)
        {
            case 1:
                {
                    m_kRcScript.Get("Spine_KongFu").GetComponent<SkeletonGraphic>().initialSkinName = "wood";
                    break;
                }          
            case 2:
                {
                    m_kRcScript.Get("Spine_KongFu").GetComponent<SkeletonGraphic>().initialSkinName = "iron";
                    break;
                }
            case 3:
                {
                    m_kRcScript.Get("Spine_KongFu").GetComponent<SkeletonGraphic>().initialSkinName = "gold";
                    break;
                }
        }
        spine_book.skeletonDataAsset = UILib.GetSkeletonDataAsset(m_kSkillInfo.kModel + "_z_SkeletonData");
        // Setting initialSkinName alone does not change what is shown. Reinitialising with the
        // skeleton data rebuilds the graphic with the chosen skin.
        spine_book.Initialize(true);
        m_kRcScript.Get("Image_SmallIcon").GetComponent<Image>().sprite = UIManager.Instance.GetImageSprite(m_kSkillInfo.kSmallModel + "_Level" + level.ToString(), "DynUI_Utility");
    }

    /// <summary>
    /// Fades the row to alpha offset, clamped to 0 through 1. The name keeps its quality colour,
    /// while every image and Spine graphic is reset to white with that alpha.
    /// </summary>
    public void SetKongFuItemTransparent(float offset)
    {
        offset = Mathf.Clamp(offset, 0, 1f);
        Color color = UILib.GetCorlorById(m_kSkillInfo.iQuality);
        color.a = offset;
        m_kRcScript.Get("Text_Name").GetComponent<Text>().color = color;
        m_kRcScript.Get("Spine_Book").GetComponent<SkeletonGraphic>().color = new Color(1, 1, 1, offset);
        m_kRcScript.Get("Spine_KongFu").GetComponent<SkeletonGraphic>().color = new Color(1, 1, 1, offset);
        m_kRcScript.Get("Image_SmallIcon").GetComponent<Image>().color = new Color(1, 1, 1, offset);
        m_kRcScript.Get("Button_Sect").GetComponent<Image>().color = new Color(1, 1, 1, offset);
        m_kRcScript.Get("Button_Way").GetComponent<Image>().color = new Color(1, 1, 1, offset);
        m_kRcScript.Get("Image_Line").GetComponent<Image>().color = new Color(1, 1, 1, offset);
        m_kRcScript.Get("Button_Type").GetComponent<Image>().color = new Color(1, 1, 1, offset);
        m_kRcScript.Get("Checkmark").GetComponent<Image>().color = new Color(1, 1, 1, offset);
        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            m_kLevelButtonList[i].GetComponent<Image>().color = new Color(1, 1, 1, offset);
            m_kLevelButtonList[i].transform.GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1, offset);
        }
    }

    /// <summary>
    /// 结束
    /// </summary>
    public override void End()
    {
        // Removes every listener, not only the ones this class added. The level list is emptied so
        // the next Start can add the buttons again.
        for (int i = 0; i < m_kLevelButtonList.Count; i++)
        {
            m_kLevelButtonList[i].GetComponent<Button>().onClick.RemoveAllListeners();
        }
        m_kLevelButtonList.Clear();
        m_kRcScript.Get("Button_KongFuIcon").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Sect").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Way").GetComponent<Button>().onClick.RemoveAllListeners();
        m_kRcScript.Get("Button_Type").GetComponent<Button>().onClick.RemoveAllListeners();
    }
}
