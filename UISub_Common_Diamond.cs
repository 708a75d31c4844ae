  /*
   * Shows the player's diamond count from the asset map, refreshing on every add or reduce asset
   * event, and opens the buy-diamond UI from its button. Start registers the handlers and fetches
   * the text before the first RefreshAsset, and End removes the same handlers and the button
   * listener.
   */
  using UnityEngine;
  using UnityEngine.UI;
  using Protocol;
  using AutoGen;
  using Common;
  using System;
  
  public class UISub_Common_Diamond : UISubBase
  {
      //物品数量
      private Text m_kText_Diamond;
      //商店
      private Button m_kButton_BuyDiamond;
  
      public override void Start(params System.Object[] p)
      {
          base.Start(p);
  
          //事件侦听
          EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
          EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
          //元宝数量
          m_kText_Diamond = m_kRcScript.Get("Text_Diamond").GetComponent<Text>();
          //商店
          m_kButton_BuyDiamond = m_kRcScript.Get("Button_BuyDiamond").GetComponent<Button>();
          m_kButton_BuyDiamond.onClick.AddListener(onClickButton_BuyDiamond);
  
          RefreshAsset();
      }
  
      private void onClickButton_BuyDiamond()
      {
          // Opens UIMainBuyDiamond on the normal layer, passing the extra argument 1.
          UIManager.Instance.CreateUI<UIMainBuyDiamond>(UI_LAYOUT.Normal, 1);
      }
  
      /// <summary>
      /// Both handlers ignore their arguments, so a change to any asset item refreshes the diamond
      /// count.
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
      /// A missing map entry displays "0"; otherwise the count is formatted by
      /// UILib.NumberToSimple.
      /// </summary>
      private void RefreshAsset()
      {
          Int64 iValue;
          if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(AssetItemsHelper.m_iDiamond, out iValue))
          {
              m_kText_Diamond.text = "0";
              return;
          }
          m_kText_Diamond.text = UILib.NumberToSimple(iValue);
      }
  
      public override void Update(float dt)
      {
      }
  
      public override void End()
      {
          EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
          EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
          m_kButton_BuyDiamond.onClick.RemoveListener(onClickButton_BuyDiamond);
      }
  }
