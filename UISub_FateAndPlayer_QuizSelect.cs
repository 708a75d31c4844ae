/*
 * Shows the quiz vote button for one fighter, together with the local user's vote state and the
 * share of votes that fighter has received. Start parents the object under the given container,
 * hooks the click and the quiz notification, then sets both displays. A click sends a vote request
 * for this fighter when CheckFightQuiz allows it, and the display changes only through the
 * notification handler. End removes the click listener and the notification listener.
 */
#region

using AutoGen;
using Common;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

#endregion

internal class UISub_FateAndPlayer_QuizSelect : UISubBase
    {
        private FightRecordRoleItem m_kFightRecordItem;
        private GameObject m_kContent_QuizSelects;
        private Text m_kText_QuizSelect;
        private Text m_kText_QuizSupport;

        public UISub_FateAndPlayer_QuizSelect(FightRecordRoleItem kFightRecordItem, GameObject kContent_QuizSelects)
        {
            m_kFightRecordItem = kFightRecordItem;
            m_kContent_QuizSelects = kContent_QuizSelects;
        }

        public override void Start(params object[] p)
        {
            base.Start(p);

            // Passing false keeps the local layout instead of the world position.
            m_kUIObject.transform.SetParent(m_kContent_QuizSelects.transform, false);
            m_kUIObject.GetComponent<Button>().onClick.AddListener(onClickButton_SelectQuiz);

            m_kText_QuizSelect = m_kRcScript.Get("Text_QuizSelect").GetComponent<Text>();
            m_kText_QuizSupport = m_kRcScript.Get("Text_QuizSupport").GetComponent<Text>();

            var iOptional = FightManager.Instance.m_kFightInstance.UI_CheckFightQuiz(UserManager.Instance.RoleLogicID,
                m_kFightRecordItem.m_iRoleLogicID);
            SelectState(iOptional);

            RefreshSupportInfo();
            EventLib.AddListener<MG_CG_NOTIFY_FIGHT_QUIZ>(FightEvent.NotifyFightQuiz, onCallBack_NotifyFightQuiz);
        }

        /// <summary>
        /// Counts the dict entries whose SupportRoleId matches this fighter and shows the share as
        /// a whole percent, truncated by the int cast. Example: 1 match out of 3 entries gives
        /// 1/3*100 = 33.3, shown as 33. An empty dict shows 0 and skips the division by zero.
        /// </summary>
        private void RefreshSupportInfo()
        {
            var dataset = FightManager.Instance.m_kFightInstance.m_kQuizInfoDict;
            var iSupportPlayerInfo = 0f;
            foreach (var item in dataset)
            {
                if (item.Value.SupportRoleId == m_kFightRecordItem.m_iRoleLogicID)
                {
                    iSupportPlayerInfo = iSupportPlayerInfo + 1;
                }
            }

            if (dataset.Count == 0)
            {
                m_kText_QuizSupport.text = "0";
                return;
            }

            m_kText_QuizSupport.text = string.Format("{0}", (int)(iSupportPlayerInfo / dataset.Count * 100));
        }

        /// <summary>
        /// A fighter at zero or below cached HP is forced to state 0, which hides Root. State 2
        /// shows the unselected image and the first label, state 1 the selected image; any other
        /// non-zero value shows neither image but the second label.
        /// </summary>
        private void SelectState(int iOptional)
        {
            iOptional = UIFight_CacheData.GetCacheCurrentHP(m_kFightRecordItem) > 0 ? iOptional : 0;
            m_kRcScript.Get("Root").SetActive(iOptional != 0);
            if (iOptional == 0)
            {
                return;
            }

            m_kRcScript.Get("Image_UnSelect").SetActive(iOptional == 2);
            m_kRcScript.Get("Image_Selected").SetActive(iOptional == 1);

            m_kText_QuizSelect.text = iOptional == 2 ? "<color=#DAFEFF>投票</color>" : "<color=#FFF5CC>已选</color>";
        }

        private void onCallBack_NotifyFightQuiz(MG_CG_NOTIFY_FIGHT_QUIZ kMessage)
        {
            // The selection state is checked again only for the local user's own vote, but the
            // percentage is refreshed for every vote, since any vote changes it.
            if (kMessage.QuizInfo.RoleID == UserManager.Instance.RoleLogicID)
            {
                var iOptional = FightManager.Instance.m_kFightInstance.UI_CheckFightQuiz(
                    UserManager.Instance.RoleLogicID, m_kFightRecordItem.m_iRoleLogicID);
                SelectState(iOptional);
            }

            RefreshSupportInfo();
        }

        private void onClickButton_SelectQuiz()
        {
            // Nothing happens when CheckFightQuiz refuses, and no local state changes in either
            // case.
            if (FightManager.Instance.m_kFightInstance.CheckFightQuiz(UserManager.Instance.RoleLogicID,
                m_kFightRecordItem.m_iRoleLogicID))
            {
                new Client2GameServer_ReqFightQuiz_Sender
                {
                    m_kMessage =
                    {
                        SupportRoleID = m_kFightRecordItem.m_iRoleLogicID
                    }
                }.Send(NetHelper.GetGameServerSession);
            }
        }

        public override void End()
        {
            m_kUIObject.GetComponent<Button>().onClick.RemoveListener(onClickButton_SelectQuiz);
            EventLib.RemoveListener<MG_CG_NOTIFY_FIGHT_QUIZ>(FightEvent.NotifyFightQuiz, onCallBack_NotifyFightQuiz);
            base.End();
        }
    }
