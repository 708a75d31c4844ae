/*
 * Draws one fighter's row in the fight panel from a FightRecordRoleItem and keeps it in step with
 * selection and quiz events. Start looks up child objects through m_kRcScript, hooks the click and
 * two EventLib events, then calls RefreshPlayerInfo to fill in the name, HP, icon, streak effect
 * and background. A click broadcasts UIOperation_SelectCharacter, which every row receives, so
 * each row can raise itself if chosen and recolor itself. PlayAnimation_WinOrLose runs the result
 * badge tween, and End must unhook the events and kill the two tweens that RefreshPlayerInfo and
 * the animation share.
 */
#region

using Common;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using Protocol;
using UnityEngine;
using UnityEngine.UI;

#endregion

public class UISub_FateAndPlayer_PlayerItem : UISubBase
    {
        private bool m_bGameStateFightPlayBack;
        private FightRecordRoleItem m_kFightRecordItem;

        private GameObject m_kImage_QuizSelfBG;
        private GameObject m_kImage_SelfPlayer;
        private GameObject m_kImage_DedBG;
        private GameObject m_kImage_BG;
        private GameObject m_kImage_QuizOtherBG;

        private Transform m_kEmpty_Content;
        private Text m_kText_Name;
        private Text m_kText_HP;
        private Image m_kImage_PlayerIcon;
        private Sequence m_kSequence;
        /// <summary>
        /// Last colour passed to SetBGColor, kept so a quiz notification can apply it again with
        /// the new quiz state.
        /// </summary>
        private BgColor m_kCurrentBGColor;


        /// <summary>
        /// Scale tween of the win or lose badge; besides animating, whether it is null decides in
        /// RefreshPlayerInfo if a badge is shown.
        /// </summary>
        private TweenerCore<Vector3, Vector3, VectorOptions> m_kDoTween;

        public UISub_FateAndPlayer_PlayerItem(FightRecordRoleItem kFightRecordItem)
        {
            m_kFightRecordItem = kFightRecordItem;
            m_bGameStateFightPlayBack = GameManager.Instance.m_kGameState is GameStateFightPlayBack;
        }


        public override void Start(params object[] p)
        {
            base.Start(p);

            m_kImage_QuizSelfBG = m_kRcScript.Get("Image_QuizSelfBG");
            m_kImage_SelfPlayer = m_kRcScript.Get("Image_SelfPlayer");
            m_kImage_DedBG = m_kRcScript.Get("Image_DedBG");
            m_kImage_BG = m_kRcScript.Get("Image_bg");
            m_kImage_QuizOtherBG = m_kRcScript.Get("Image_QuizOtherBG");

            m_kEmpty_Content = m_kRcScript.Get("Content").transform;
            m_kText_Name = m_kRcScript.Get("Text_Name").GetComponent<Text>();
            m_kText_HP = m_kRcScript.Get("Text_HP").GetComponent<Text>();
            m_kImage_PlayerIcon = m_kRcScript.Get("Image_PlayerIcon").GetComponent<Image>();
            m_kUIObject.GetComponent<Button>().onClick.AddListener(
                () => { onClickButton_SelectRole(m_kFightRecordItem.m_iRoleLogicID); });

            EventLib.AddListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);
            EventLib.AddListener<MG_CG_NOTIFY_FIGHT_QUIZ>(FightEvent.NotifyFightQuiz, onCallBack_NotifyFightQuiz);

            RefreshPlayerInfo();
        }

        /// <summary>
        /// Only votes made by the local user matter here, since UI_CheckFightQuiz is queried for
        /// that user; the stored colour is applied again so the quiz variant of the background is
        /// swapped in or out.
        /// </summary>
        private void onCallBack_NotifyFightQuiz(MG_CG_NOTIFY_FIGHT_QUIZ kmessage)
        {
            if (kmessage.QuizInfo.RoleID == UserManager.Instance.RoleLogicID)
            {
                SetBGColor(m_kCurrentBGColor);
            }
        }

        /// <summary>
        /// Each call sets all five backgrounds, so exactly one ends up active: for Self or Blue a
        /// quiz state of 1 picks the quiz variant, and Ded hides the other four. Example: Self with
        /// quiz state 1 shows only Image_QuizSelfBG.
        /// </summary>
        private void SetBGColor(BgColor bgColor)
        {
            m_kCurrentBGColor = bgColor;
            var quizState = FightManager.Instance.m_kFightInstance.UI_CheckFightQuiz(
                UserManager.Instance.RoleLogicID, m_kFightRecordItem.m_iRoleLogicID);
            m_kImage_SelfPlayer.SetActive(quizState != 1 && bgColor == BgColor.Self);
            m_kImage_QuizSelfBG.SetActive(quizState == 1 && bgColor == BgColor.Self);

            m_kImage_BG.SetActive(quizState != 1 && bgColor == BgColor.Blue);
            m_kImage_QuizOtherBG.SetActive(quizState == 1 && bgColor == BgColor.Blue);

            m_kImage_DedBG.SetActive(bgColor == BgColor.Ded);
        }

        private enum BgColor
        {
            Blue,
            Self,
            Ded
        }

        /// <summary>
        /// Runs on every row for each selection broadcast. Position is updated first, then a row at
        /// zero or less cached HP goes to Ded before the self or other choice is made.
        /// </summary>
        public void onEventCallbackSelectPlayer(long iRoleLogicID)
        {
            SetSelectScaleAndPostion(iRoleLogicID);

            if (UIFight_CacheData.GetCacheCurrentHP(m_kFightRecordItem) <= 0)
            {
                SetBGColor(BgColor.Ded);
                return;
            }

            if (m_kFightRecordItem.m_iRoleLogicID == UserManager.Instance.RoleLogicID)
            {
                SetBGColor(BgColor.Self);
            }
            else
            {
                SetBGColor(BgColor.Blue);
            }
        }

        /// <summary>
        /// Resets the content to the origin and unit scale, then lifts it 25 units only on the
        /// selected row, so the previously selected row drops back when another one is chosen.
        /// </summary>
        private void SetSelectScaleAndPostion(long iRoleLogicID)
        {
            m_kEmpty_Content.localPosition = new Vector3(0, 0, 0);
            m_kEmpty_Content.localScale = new Vector3(1, 1, 1);
            if (m_kFightRecordItem.m_iRoleLogicID == iRoleLogicID)
            {
                m_kEmpty_Content.localPosition = new Vector3(0, 25, 0);
            }
        }

        public void onClickButton_SelectRole(long logicId)
        {
            // Clicking the role that is already selected does nothing, so no sound or broadcast is
            // repeated.
            if (UIFight.m_iSelectedRolelogicID == logicId)
            {
                return;
            }

            AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 0);
            EventLib.Broadcast(UIManager_Event.UIOperation_SelectCharacter, logicId);
        }

        public void RefreshPlayerInfo()
        {
            if (null != m_kSequence)
            {
                m_kSequence.Kill();
                m_kSequence = null;
            }

            // The tween is killed, but the field stays set outside the Summary state, which keeps
            // the check below showing the badge on later refreshes.
            if (null != m_kDoTween)
            {
                m_kDoTween.Kill();
            }

            if (FightManager.Instance.FightCurrentState == FIGHT_STATE.Summary)
            {
                m_kDoTween = null;
            }

            // Both badges are reset to unit scale and hidden, so a half-finished scale tween does
            // not leave them enlarged.
            m_kRcScript.Get("Image_Win").transform.localScale = new Vector3(1, 1, 1);
            m_kRcScript.Get("Image_Lose").transform.localScale = new Vector3(1, 1, 1);
            m_kRcScript.Get("Image_Win").SetActive(false);
            m_kRcScript.Get("Image_Lose").SetActive(false);

            var isSelfPlayer = m_kFightRecordItem.m_iRoleLogicID == UserManager.Instance.RoleLogicID;
            SetBGColor(isSelfPlayer ? BgColor.Self : BgColor.Blue);
            SetSelectScaleAndPostion(UIFight.m_iSelectedRolelogicID);

            m_kText_Name.text = m_kFightRecordItem.RoleName;
            // The name's first child is shown only for names longer than five characters.
            m_kText_Name.transform.GetChild(0).gameObject.SetActive(m_kFightRecordItem.RoleName.Length > 5);

            var iWinningStreak = UIFight_CacheData.GetCacheWinningStreak(m_kFightRecordItem);
            m_kRcScript.Get("Fx_Ui_Liansheng").SetActive(iWinningStreak >= 3);

            var fHP = UIFight_CacheData.GetCacheCurrentHP(m_kFightRecordItem);
            m_kText_HP.text = fHP.ToString();

            // Overrides the colour chosen above when the cached HP is zero or below.
            if (fHP <= 0)
            {
                SetBGColor(BgColor.Ded);
            }

            // 如果正在演示分组战的结果，因为缓存的关系，判断一下需要特殊处理
            if (null != m_kDoTween ||
                FightManager.Instance.FightCurrentState == FIGHT_STATE.Summary && fHP > 0)
            {
                // Because && binds before ||, the badges show when a tween is still kept, or in
                // Summary with HP above zero. A result state other than Win or Lose leaves both
                // badges hidden.
                var bIsWin = m_kFightRecordItem.m_kResultState == FIGHT_RESULT_STATE.Win;
                m_kRcScript.Get("Image_Win").SetActive(bIsWin);

                bIsWin = m_kFightRecordItem.m_kResultState == FIGHT_RESULT_STATE.Lose;
                m_kRcScript.Get("Image_Lose").SetActive(bIsWin);
            }

            var textureHead = UIManager.Instance.GetImageSprite(m_kFightRecordItem.PlayerCharacterHeadIcon, "DynUI_PlayerPic");
            m_kImage_PlayerIcon.sprite = textureHead;
        }

        /// <summary>
        /// The badge type comes from this row's own record, while HP is read from the record passed
        /// in. The badge starts at scale 2,2,1 and shrinks to 1,1,1 over 0.5 seconds; any result
        /// other than Lose uses Image_Win.
        /// </summary>
        public void PlayAnimation_WinOrLose(FightRecordRoleItem kFightRecordItem)
        {
            if (null != m_kSequence)
            {
                m_kSequence.Kill();
            }

            // The new sequence is kept in m_kSequence, which RefreshPlayerInfo and End kill.
            m_kSequence = DOTween.Sequence();

            if (null != m_kDoTween)
            {
                m_kDoTween.Kill();
            }

            // 根据胜利或者失败，播发win或者lose的特效 
            var kTrans = m_kRcScript.Get(m_kFightRecordItem.m_kResultState == FIGHT_RESULT_STATE.Lose
                ? "Image_Lose"
                : "Image_Win").transform;
            kTrans.gameObject.SetActive(true);
            kTrans.localScale = new Vector3(2, 2, 1);

            m_kDoTween = DOTween.To(() => { return kTrans.localScale; }, v => { kTrans.localScale = v; },
                new Vector3(1, 1, 1), 0.5f);

            PlayAnim_Hp(kFightRecordItem);
        }

        /// <summary>
        /// Shows the remaining HP from the given record and switches to the Ded background at zero
        /// or below.
        /// </summary>
        private void PlayAnim_Hp(FightRecordRoleItem kFightRecordItem)
        {
            var current = kFightRecordItem.m_kRemainHp;
            m_kText_HP.text = current.ToString();
            if (current <= 0)
                SetBGColor(BgColor.Ded);
        }

        public override void Update(float dt)
        {
            base.Update(dt);
        }

        /// <summary>
        /// Removes the two EventLib listeners added in Start and every click listener, then kills
        /// and clears both tweens before base.End runs.
        /// </summary>
        public override void End()
        {
            EventLib.RemoveListener<long>(UIManager_Event.UIOperation_SelectCharacter, onEventCallbackSelectPlayer);
            EventLib.RemoveListener<MG_CG_NOTIFY_FIGHT_QUIZ>(FightEvent.NotifyFightQuiz, onCallBack_NotifyFightQuiz);
            m_kUIObject.GetComponent<Button>().onClick.RemoveAllListeners();

            if (null != m_kSequence)
            {
                m_kSequence.Kill();
                m_kSequence = null;
            }

            if (null != m_kDoTween)
            {
                m_kDoTween.Kill();
                m_kDoTween = null;
            }

            base.End();
        }
    }
