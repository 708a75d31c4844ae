  /*
   * Shows the player's count of one asset item, chosen at construction, together with its icon,
   * and keeps the count current by re-reading the user's asset map whenever an add or reduce asset
   * event fires. Start must run before either event can be handled, because it fetches the text
   * that RefreshAsset writes into. End detaches the same two handlers and the tip listener.
   */
  using UnityEngine;
  using UnityEngine.UI;
  using Protocol;
  using AutoGen;
  using Common;
  using System;
  
  public class UISub_Common_Debris : UISubBase
  {
      //物品数量
      private Text m_kText_Debris;
      private Image m_kImage_Debris;
      private Button m_kButton_Tips;
      //碎片ID
      private Int32 m_iDebrisID;
  
      /// <summary>
      /// The ID decides both the icon set in Start and which tip text a click shows.
      /// </summary>
      public UISub_Common_Debris(Int32 iDebrisID)
      {
          m_iDebrisID = iDebrisID;
      }
  
      public override void Start(params System.Object[] p)
      {
          base.Start(p);
  
          //货币相关
          EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
          EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
          //物品数量
          m_kText_Debris = m_kRcScript.Get("Text_Debris").GetComponent<Text>();
          m_kImage_Debris = m_kRcScript.Get("Image_Debris").GetComponent<Image>();
          UILib.SetAssetItemIcon(m_kImage_Debris, m_iDebrisID);
          // The tip button is taken from the same object as the icon, so tapping the icon shows
          // the tip.
          m_kButton_Tips = m_kRcScript.Get("Image_Debris").GetComponent<Button>();
          m_kButton_Tips.onClick.AddListener(onClickButton_Tips);
  
          RefreshAsset();
      }
  
      private void onClickButton_Tips()
      {
          // An ID that matches neither helper constant shows no tip at all.
          if (m_iDebrisID == AssetItemsHelper.m_iDebris_Hero)
          {
              LogTipsManager.Instance.AddTipsContent("侠客碎片：通过活动、江湖豪侠获得\n用于商城解锁侠客");
          }
          if (m_iDebrisID == AssetItemsHelper.m_iDebris_HeroSkin)
          {
              LogTipsManager.Instance.AddTipsContent("皮肤碎片：通过活动、江湖豪侠获得\n 用于商城解锁皮肤");
          }
      }
  
      /// <summary>
      /// Both handlers ignore their arguments, so any asset change, even to another item, triggers
      /// a full refresh.
      /// </summary>
      private void onEventCallBack_ReduceAssetItem(int iCondigId, long iAddCount)
      {
          RefreshAsset();
      }
  
      private void onEventCallBack_AddAssetItem(int iCondigId, long iReduceCount)
      {
          RefreshAsset();
      }
  
      /// <summary>
      /// A missing map entry displays "0". Otherwise the stored 64-bit count is formatted by
      /// UILib.NumberToSimple.
      /// </summary>
      private void RefreshAsset()
      {
          Int64 iValue;
          if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(m_iDebrisID, out iValue))
          {
              m_kText_Debris.text = "0";
              return;
          }
          m_kText_Debris.text = UILib.NumberToSimple(iValue);
      }
  
      public override void Update(float dt)
      {
      }
  
      public override void End()
      {
          EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
          EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
          m_kButton_Tips.onClick.RemoveListener(onClickButton_Tips);
      }
  }
