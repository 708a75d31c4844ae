  /*
   * Shows the player's gold count from the asset map, refreshing on every add or reduce asset
   * event. The button's handler only shows a tip about how gold is obtained and used. Start
   * registers the handlers and fetches the text before the first RefreshAsset, and End removes
   * them along with the button listener.
   */
  using UnityEngine;
  using UnityEngine.UI;
  using Protocol;
  using AutoGen;
  using Common;
using System;
  
  public class UISub_Common_Gold : UISubBase
  {
      //物品数量
      private Text m_kTextGold;
      //商店
      private Button m_kButton_BuyGold;
  
      public override void Start(params System.Object[] p)
      {
          base.Start(p);
  
          //事件侦听
          EventLib.AddListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
          EventLib.AddListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
          //物品数量
          m_kTextGold = m_kRcScript.Get("Text_Gold").GetComponent<Text>();
          //商店
          m_kButton_BuyGold = m_kRcScript.Get("Button_BuyGold").GetComponent<Button>();
          m_kButton_BuyGold.onClick.AddListener(onClickButton_BuyGold);
  
          RefreshAsset();
      }
  
      private void onClickButton_BuyGold()
      {
          // Only adds a tip message; no purchase UI is opened.
          LogTipsManager.Instance.AddTipsContent("铜钱：任务、成就、江湖职位等途径获得\n主要用于参悟武学卡和武学卡分解");
      }
  
      /// <summary>
      /// Both handlers ignore their arguments, so a change to any asset item refreshes the gold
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
          if (!UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.AssetItemMap.TryGetValue(AssetItemsHelper.m_iGold, out iValue))
          {
              m_kTextGold.text = "0";
              return;
          }
          m_kTextGold.text = UILib.NumberToSimple(iValue);
      }
  
      public override void Update(float dt)
      {
      }
  
      public override void End()
      {
          EventLib.RemoveListener<int, long>(UserHelper_Event.AddAssetItem, onEventCallBack_AddAssetItem);
          EventLib.RemoveListener<int, long>(UserHelper_Event.ReduceAssetItem, onEventCallBack_ReduceAssetItem);
          m_kButton_BuyGold.onClick.RemoveListener(onClickButton_BuyGold);
      }
  }
