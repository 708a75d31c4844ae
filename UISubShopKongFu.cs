/*
 * Shows one skill offered in the fight shop. Start takes p[0] as the shop point, p[1] as the slot
 * index and p[2] as the parent. It fills the name, type, price, sect, stars and level, loads the
 * skill's Spine model, wires the buy and detail buttons and subscribes to pay, move and sell
 * events. The hint area lists the player's owned copies of the same skill as small pooled icons,
 * highest star first. It also shows sect or way bonus hints when buying this skill would reach a
 * required count. Buy and sell events rebuild the hints, and buying this very skill ends the card.
 */
using Common;
using DG.Tweening;
using Spine.Unity;
using AutoGen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 商店中的武学
/// </summary>
public class UISubShopKongFu : UISubBase
{
    private FightShopSkillPoint m_kShopSkillPoint;
    private long m_iSkillLogicId;
    public int m_iPosIndex;

    private GameObject m_kPar;
    private SkeletonGraphic m_kBookZ;
    private SkeletonGraphic m_kSkillZ;

    private GameObject m_kButtonI;
    private GameObject m_kPanelSmallRoot;

    private GameObject m_kImage_WayHint;
    private GameObject m_kImage_SectHint;

    List<GameObject> m_kSmallIconList = new List<GameObject>();

    public override void Start(params object[] p)
    {
        base.Start(p);

        // The casts throw if the arguments are in the wrong order or of the wrong type; p[1] must
        // be a boxed int.
        m_kShopSkillPoint = (FightShopSkillPoint)p[0];
        m_iSkillLogicId = m_kShopSkillPoint.m_kSkillItem.m_iLogicID;
        m_iPosIndex = (int)p[1];
        m_kPar = (GameObject)p[2];
        int iLevel = m_kShopSkillPoint.m_kSkillItem.SkillLevel;
        int iStage = m_kShopSkillPoint.m_kSkillItem.SkillStage;

        m_kImage_SectHint = m_kRcScript.Get("Image_SectHint");
        m_kImage_WayHint = m_kRcScript.Get("Image_WayHint");

        m_kUIObject.transform.SetParent(m_kPar.transform,false);

        m_kBookZ = m_kRcScript.Get("Book_Z").GetComponent<SkeletonGraphic>();
        m_kSkillZ = m_kRcScript.Get("Lhq_Z").GetComponent<SkeletonGraphic>();

        m_kSkillZ.skeletonDataAsset = UILib.GetSkeletonDataAsset(m_kShopSkillPoint.m_kSkillItem.SkillModel + "_z_SkeletonData");
        m_kSkillZ.Initialize(true);

        m_kRcScript.Get("Text_Name").GetComponent<Text>().color = UILib.GetCorlorById(m_kShopSkillPoint.m_kSkillItem.SkillQuality);
        m_kRcScript.Get("Text_Name").GetComponent<Text>().text = m_kShopSkillPoint.m_kSkillItem.SkillName;
        m_kRcScript.Get("Text_Type").GetComponent<Text>().text = m_kShopSkillPoint.m_kSkillItem.SkillWayName;
        m_kRcScript.Get("Text_Money").GetComponent<Text>().text = m_kShopSkillPoint.m_kSkillItem.SkillPrice.ToString();
        m_kRcScript.Get("Text_School").GetComponent<Text>().text = m_kShopSkillPoint.m_kSkillItem.SkillSectName;

        Transform panelStarTransform = m_kRcScript.Get("Panel_Star").transform;
        // Star child i is lit when i is below the stage; for example stage 2 lights the first two
        // stars.
        for (int i = 0; i < panelStarTransform.childCount; i++)
        {
            panelStarTransform.GetChild(i).GetChild(0).gameObject.SetActive(i < iStage);
        }

        // Rich text draws a smaller "Lv" before the number; for example level 5 gives
        // "<size=40>Lv</size>5".
        m_kRcScript.Get("Text_Level").GetComponent<Text>().text = string.Format("<size=40>Lv</size>{0}", iLevel);

        m_kUIObject.GetComponent<Button>().onClick.AddListener(()=>
        {
            // The lambda reads the field at click time, so a later change to m_iPosIndex changes
            // the slot that is bought.
            onClickButtonDoShop(m_iPosIndex);
        });
        m_kButtonI = m_kRcScript.Get("Button_I");
        m_kButtonI.GetComponent<Button>().onClick.AddListener(onClickButtonDetail);

        m_kPanelSmallRoot = m_kRcScript.Get("Panel_SmallRoot");
        DisplayShopSkillHint();

        EventLib.AddListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.AddListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
        EventLib.AddListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);

    }

    private void DisplayShopSkillHint()
    {
        // Icons from the last build go back to the pool first, so rebuilding never doubles them.
        foreach(GameObject go in m_kSmallIconList)
        {
            ObjectPool.Instance.Recycle(go);
        }
        m_kSmallIconList.Clear();

        List<FightRoleSkillItem> tempList = new List<FightRoleSkillItem>();
        foreach (FightRoleSkillPoint skillPoint in FightManager.Instance.FightPlayerRoleItem.m_kRoleSkillPointList)
        {
            // Empty skill points are skipped, and so is everything when the shop slot itself has
            // no item.
            if (skillPoint.m_kSkillItem == null ||
                m_kShopSkillPoint.m_kSkillItem == null)
                continue;
            if (m_kShopSkillPoint.m_kSkillItem.m_iConfigID != skillPoint.m_kSkillItem.m_iConfigID)
                continue;

            tempList.Add(skillPoint.m_kSkillItem);
        }

        // Sorts by star level, highest first; for example stars 1, 3, 2 become 3, 2, 1.
        tempList.Sort((FightRoleSkillItem item1, FightRoleSkillItem item2)=> {
            return item2.m_iStarLevel.CompareTo(item1.m_iStarLevel);
        });

        foreach (FightRoleSkillItem tempRoleSkillItem in tempList)
        {
            GameObject reasuleGo = ObjectPool.Instance.Fetch("UISubSmallSkillIcon", "uiprefab");
            // For example a star level of 3 loads the small model name followed by "_Level3".
            string resName = m_kShopSkillPoint.m_kSkillItem.SkillSmallModel + "_Level" + tempRoleSkillItem.m_iStarLevel;
            Image image = reasuleGo.GetComponent<Image>();
            image.sprite = UIManager.Instance.GetImageSprite(resName, "DynUI_Utility");
            reasuleGo.transform.SetParent(m_kPanelSmallRoot.transform, false);
            m_kSmallIconList.Add(reasuleGo);
        }

        // The bonus hints read the icon panel's child count for their layout, so they are drawn
        // after the icons are placed.
        DisplayShopSkillDesHint();
    }

    /// <summary>
    /// Builds a map from sect ID (or way ID when bSect is false) to the distinct config IDs of
    /// skills placed in a slot. Points with no position or no item are ignored, and a config placed
    /// twice counts once.
    /// </summary>
    private Dictionary<int,List<int>> GetAllSectFateTakeEffectDict(bool bSect)
    {
        Dictionary<int, List<int>> sectList = new Dictionary<int, List<int>>();

        foreach (FightRoleSkillPoint skillPoint in FightManager.Instance.FightPlayerRoleItem.m_kRoleSkillPointList)
        {
            if (skillPoint == null ||
                skillPoint.m_kSkillPos == FIGHT_SKILL_POS.None ||
                skillPoint.m_kSkillItem == null
                 )
                continue;
            int sectID = bSect ? skillPoint.m_kSkillItem.SkillSect : skillPoint.m_kSkillItem.SkillWay;            
            if (sectList.ContainsKey(sectID))
            {
                if (!sectList[sectID].Contains(skillPoint.m_kSkillItem.m_iConfigID))
                {
                    sectList[sectID].Add(skillPoint.m_kSkillItem.m_iConfigID);
                }
            }
            else
            {
                List<int> list = new List<int>();
                list.Add(skillPoint.m_kSkillItem.m_iConfigID);
                sectList.Add(sectID, list);
            }
        }
        return sectList;
    }

    private void DisplayShopSkillDesHint()
    {
        m_kImage_SectHint.SetActive(false);
        m_kImage_WayHint.SetActive(false);
        bool bSectFate = false;
        bool bWayFate = false;
        string strSect = "";
        string strWay = "";

        int sectID = m_kShopSkillPoint.m_kSkillItem.SkillSect;
        Dictionary<int, List<int>> sectDict = GetAllSectFateTakeEffectDict(true);
        List<int> list;
        // A hint is only possible when the group already has owned skills and this config is not
        // among them, since only a new config raises the distinct count.
        if (sectDict.TryGetValue(sectID, out list) && !list.Contains(m_kShopSkillPoint.m_kSkillItem.m_iConfigID))
        {
            List<int> config = Config_Sects.Instance.Get(sectID).kRequired;
            for (int i = 0; i < config.Count; i++)
            {
                // A hint shows when buying adds the one missing member; for example with required
                // counts {2,4} and three owned, 4 - 1 = 3 matches and the text begins with 4.
                if (list.Count == config[i] - 1)
                {
                    bSectFate = true;
                    strSect = string.Format("{0}{1}激活!", list.Count + 1, Config_Sects.Instance.Get(sectID).kName);
                }
            }
        }

        int wayID = m_kShopSkillPoint.m_kSkillItem.SkillWay;
        Dictionary<int, List<int>> wayDict = GetAllSectFateTakeEffectDict(false);
        // The way check repeats the sect logic against the way table; the same list variable is
        // reused.
        if (wayDict.TryGetValue(wayID, out list) && !list.Contains(m_kShopSkillPoint.m_kSkillItem.m_iConfigID))
        {
            List<int> config = Config_Ways.Instance.Get(wayID).kRequired;
            for (int i = 0; i < config.Count; i++)
            {
                if (list.Count == config[i] - 1)
                {
                    bWayFate = true;
                    strWay = string.Format("{0}{1}激活!", list.Count + 1, Config_Ways.Instance.Get(wayID).kName);
                }
            }
        }
    
        float offsetY = 0;
        // With no small icons the hints move 32 units up into the empty row.
        if (m_kPanelSmallRoot.transform.childCount == 0)
        {
            offsetY = 32;
        }
        if (bSectFate)
        {
            string path = Config_Sects.Instance.Get(sectID).kFateIcon;
            Sprite sp = UIManager.Instance.GetImageSprite(path, "DynUI_Utility");
            m_kImage_SectHint.transform.GetChild(0).GetComponent<Image>().sprite = sp;
            m_kImage_SectHint.transform.GetChild(1).GetComponent<Text>().text = strSect;
            m_kImage_SectHint.SetActive(true);
            // Sect hint at y = -178 + offset, so y = -146 when there are no icons.
            m_kImage_SectHint.transform.localPosition = new Vector3(8, (-178 + offsetY), 0);
        }
        if (bWayFate)
        {
            string path = Config_Ways.Instance.Get(wayID).kFateIcon;
            Sprite sp = UIManager.Instance.GetImageSprite(path, "DynUI_Utility");
            m_kImage_WayHint.transform.GetChild(0).GetComponent<Image>().sprite = sp;
            m_kImage_WayHint.transform.GetChild(1).GetComponent<Text>().text = strWay;
            m_kImage_WayHint.SetActive(true);
            if (!bSectFate)
                offsetY += 32;
            m_kImage_WayHint.transform.localPosition = new Vector3(8, (-210 + offsetY), 0);
        }
    }

    public void PlayAnimSpawn()
    {
        // The born animation is set and idle is queued to loop after it. The Update calls apply
        // the new state at once.
        m_kBookZ.AnimationState.SetAnimation(0, "born_anim", false);
        m_kSkillZ.AnimationState.SetAnimation(0, "born_anim", false);
        
        m_kBookZ.AnimationState.AddAnimation(0, "idle_anim", true,0);
        m_kSkillZ.AnimationState.AddAnimation(0, "idle_anim", true, 0);
        
        m_kBookZ.Update();
        m_kSkillZ.Update();
    }


    public void PlayAnimIdle()
    {
        m_kBookZ.AnimationState.SetAnimation(0, "idle_anim", true);
        m_kSkillZ.AnimationState.SetAnimation(0, "idle_anim", true);
        m_kBookZ.Update();
        m_kSkillZ.Update();
    }

    public void onClickButtonDoShop(int iPos)
    {
        // The local check runs before the request is sent; the purchase itself comes back as a
        // PaySkill event.
        if (!FightManager.Instance.CheckPaySkillItem(iPos))
        {
            return;
        }
        Client2GameServer_ReqPaySkillItem_Sender sender = new Client2GameServer_ReqPaySkillItem_Sender();
        sender.m_kMessage.TargetPos = iPos;
        sender.Send(NetHelper.GetGameServerSession());
    }

    private void onClickButtonDetail()
    {
        UIAuraField kUIAuraField = UIManager.Instance.GetSingleUI<UIAuraField>();
        // If the aura field has no safe-area panel, the tip is not opened.
        GameObject main = kUIAuraField.m_Panel_SafeArea;
        if (main != null)
        {
            var ui = UIManager.Instance.CreateSingleUI<UITipsSkill>(UI_LAYOUT.UiModule,main,
                m_kShopSkillPoint.m_kSkillItem.m_iConfigID, 1,
                m_kShopSkillPoint.m_kSkillItem.m_iSkillStage, m_kShopSkillPoint.m_kSkillItem.SkillLevel);
            UIAuraField fight = UIManager.Instance.GetSingleUI<UIAuraField>();
            if (fight != null)
            {
                // The tip gets the aura field's element info when that panel exists.
                ui.SetMainWuXingInfo(fight.m_kUIWuXing);
            }
            

        }
    }

    public override void Update(float dt)
    {
    }

    public override void End()
    {
        // A second End only logs an error and returns, so listeners and pooled icons are released
        // once.
        if (m_bDestroy)
        {
            LoggerLib.Error("m_bDestroy error");
            return;
        }

        foreach (GameObject go in m_kSmallIconList)
        {
            ObjectPool.Instance.Recycle(go);
        }
        m_kSmallIconList.Clear();

        // The large time step pushes both skeletons far ahead in their animations before the
        // object is released.
        m_kBookZ.Update(100);
        m_kSkillZ.Update(100);
        m_kUIObject.GetComponent<Button>().onClick.RemoveAllListeners();
        // The detail listener is removed by its method reference, which matches how it was added.
        m_kButtonI.GetComponent<Button>().onClick.RemoveListener(onClickButtonDetail);

        EventLib.RemoveListener<long, long, int, int, bool>(FightEvent.PaySkill, onEventCallback_PayCard);
        EventLib.RemoveListener<long, int, int>(FightEvent.UpdateSkillPos, onEventCallback_UpdateSkillPos);
        EventLib.RemoveListener<long, int, long, int>(FightEvent.SellSkill, onEventCallback_SellCard);

        base.End();
    }

    private void onEventCallback_PayCard(long iRoleLogicId, long eventCardLogicID, int eventCardConfigID, int eventCardStarLevel, bool eventbUseCompose)
    {
        // Only purchases by the local user's role matter.
        if (UserManager.Instance.RoleLogicID != iRoleLogicId)
            return;

        // Any other purchase can change owned counts, so this card only rebuilds its hints.
        if (eventCardLogicID != m_iSkillLogicId)
        {
            //卡牌的更新是不确定的，每次只要有购买行为就更新所有商店卡牌
            DisplayShopSkillHint();
            return;
        }

        m_kBookZ.Update(100);
        m_kSkillZ.Update(100);
        // The bought card advances its skeletons and ends itself.
        End();
    }
    private void onEventCallback_UpdateSkillPos(long iRoleLogicId, int iSource, int iTarget)
    {
        if (UserManager.Instance.RoleLogicID != iRoleLogicId)
            return;

        // Only moves where the source or target index is below 9 rebuild the bonus hints; other
        // moves are ignored.
        if (iSource < 9 || iTarget < 9)
            DisplayShopSkillDesHint();
    }
    private void onEventCallback_SellCard(long iRoleLogicId, int pos, long iLogicId, int iSellPrice)
    { 
        if (UserManager.Instance.RoleLogicID != iRoleLogicId)
            return;
        //卡牌的更新是不确定的，每次只要有出售行为就更新所有商店卡牌
        DisplayShopSkillHint();
    }

}
