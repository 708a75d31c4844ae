/*
 * Client-side handlers for game-server replies and notices about the jianghu world, show and
 * borrow skills, daily, season and pass-permit task rewards, asset exchange and biography unlocks.
 * Each class is bound by its MessageHandler attribute to one server-to-client message ID. Its
 * OnReceive parses the bytes into the class's own m_kMessage field and then awaits run, which
 * reads that same field, so parsing must happen before run. Most run methods first apply the reply
 * to UserManager.Instance.m_kUserAsset through a helper and then broadcast an EventLib event, so
 * listeners see data that is already updated. Reward handlers put their asset changes between
 * AssetItemManager StartNotify and EndNotify, and every StartNotify here is matched by an
 * EndNotify on the same path.
 */
using System;
using System.Threading.Tasks;
using Common;

namespace AutoGen
{
    //16012执行奇遇返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltExecuteJiangHuAdventure)]
    public class GameServer2Client_RltExecuteJiangHuAdventure : IMessageHandler
    {
        /// <summary>
        /// Holds the most recently parsed reply for this handler instance; OnReceive replaces it
        /// before each run, and run and Fun read from it.
        /// </summary>
        Protocol.MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE m_kMessage = new Protocol.MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE();
        /// <summary>
        /// Handles the result of an adventure: it finds the adventure config, spends stamina, and
        /// then applies the outcome through Fun, either at once or after the attack animation when
        /// the point had a defender.
        /// </summary>
        private async Task run(ASession kSession)
        {
            // Awaiting an already-completed task does not suspend, so the rest of run executes
            // synchronously inside the OnReceive call.
            await Task.CompletedTask;
            // With no config for AdventureId the reply is dropped before stamina is spent, before
            // any window opens and before any event is sent.
            Config_JiangHuAdventure_Object kParent = Config_JiangHuAdventure.Instance.Get(m_kMessage.AdventureId);
            // After this check, stamina equal to the config's iCostStrength is taken from the
            // strength asset, before IsSuccess is read, so both success and failure cost stamina.
            if (kParent == null)
            {
                return;
            }
            //扣体力
            AssetItemsHelper.ExcuteReduceAssetItem(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iStrength, kParent.iCostStrength, true);

            //有防守方则等待5秒后走奖励和战报生成
            if (m_kMessage.JiangHuReportItem.DefenseRoleItem !=null)
            {
                // Plays the attack animation at the report's point for 5 seconds, the same length
                // as the delay below, so the window, report and rewards from Fun appear once the
                // animation has finished.
                JiangHuManager.Instance.PlayAnim_Attack(m_kMessage.JiangHuReportItem.PointID, 5f, null);
                // InvokeDelay runs the callback after a Unity WaitForSeconds of 5, so in the
                // defended case nothing in Fun happens until then, including completing the point
                // and granting the rewards.
                UtilsLib.InvokeDelay(() =>
                {
                    Fun(m_kMessage);;
                },new UnityEngine.WaitForSeconds(5f));
            }else
            {
                // With no defender there is no animation, and the outcome is applied on the same
                // call.
                Fun(m_kMessage);
            }
        }

        /// <summary>
        /// Applies an adventure outcome in a fixed order: success-only state changes, the win or
        /// lose window, the report record, the rewards, and last the broadcast of the whole
        /// message. Its parameter has the same name as the field, so inside this method the name
        /// refers to the argument that was passed in.
        /// </summary>
        void Fun(Protocol.MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE m_kMessage)
        {
            // Only a successful adventure consumes the show skill and marks the point complete; a
            // failure skips both of these steps.
            if(m_kMessage.IsSuccess)
            {
                //使用过显示技能
                if(m_kMessage.JiangHuReportItem.IsUseShowSkill)
                {
                    // The show skill is consumed locally only when the report says it was used
                    // during this adventure.
                    JiangHuHelper.ExecuteUseShowSkill(UserManager.Instance.m_kUserAsset);
                }
                //奇遇完成
                JiangHuHelper.CompleteJiangHuAdventure(UserManager.Instance.m_kUserAsset, m_kMessage.PointID);

                //抢夺弹窗
                if (m_kMessage.JiangHuReportItem.DefenseRoleItem != null)
                {
                    // A window opens only for a defended point; an undefended success shows no
                    // window here and is reported only through the reward notice and the event.
                    JiangHuAwradWindow_Manager._Instence.creatAndSetBase(UIJiangHuAwradWindow.UIType.WIN, m_kMessage.JiangHuReportItem);
                }

            }else
            {
                //抢夺弹窗
                if (m_kMessage.JiangHuReportItem.DefenseRoleItem != null)
                {
                    // The same window in LOSE mode, again only when a defender is present.
                    JiangHuAwradWindow_Manager._Instence.creatAndSetBase(UIJiangHuAwradWindow.UIType.LOSE, m_kMessage.JiangHuReportItem);
                }
            }
            //抢夺战报生成
            if (m_kMessage.JiangHuReportItem.DefenseRoleItem != null)
            {
                // The report is recorded for defended points whatever the outcome, after the
                // window has been created from the same report item.
                JiangHuReportHelper.ReceviedJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem);
            }

            //奖励
            if (m_kMessage.JiangHuReportItem.RewardItemMap.Count > 0)
            {
                //打点内不需要开启
                if(m_kMessage.JiangHuReportItem.DefenseRoleItem ==null)AssetItemManager.Instance.StartNotify();
                // Accepts the rewards listed in the report into the user asset; an empty
                // RewardItemMap skips this whole block. The StartNotify and EndNotify guards
                // around it use the same condition, so they either both run or both are skipped
                // and stay paired. For example, two reward entries with no defender give
                // StartNotify, accept, EndNotify, while with a defender the accept runs alone.
                JiangHuReportHelper.TryForceAcceptJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem);
                //打点内不需要开启
                if (m_kMessage.JiangHuReportItem.DefenseRoleItem == null) AssetItemManager.Instance.EndNotify("奇遇奖励");
            }

            // Broadcast last so that listeners read the completion, the report and the rewards
            // already applied.
            EventLib.Broadcast(JiangHuHelper_Event.RltExecuteJiangHuAdventure, m_kMessage);
        }

        /// <summary>
        /// Parses the slice of messageBytes starting at offset and count bytes long with the
        /// generated protobuf parser, stores the result in the field, and then awaits run. A null
        /// result is logged and ends the call without touching user state.
        /// </summary>
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_EXECUTE_JIANGHU_ADVENTURE.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //16029获取显示技能全部信息返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltGetShowSkillInfos)]
    public class GameServer2Client_RltGetShowSkillInfos : IMessageHandler
    {
        Protocol.MG_CG_RLT_GET_SHOWSKILL_INFOS m_kMessage = new Protocol.MG_CG_RLT_GET_SHOWSKILL_INFOS();
        /// <summary>
        /// Stores nothing locally; the parsed show-skill info is only forwarded to listeners as the
        /// event payload.
        /// </summary>
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            EventLib.Broadcast(JiangHuHelper_Event.RltGetShowSkillInfos, m_kMessage);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_GET_SHOWSKILL_INFOS.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //16033更换借用技能返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeBorrowSkill)]
    public class GameServer2Client_RltChangeBorrowSkill : IMessageHandler
    {
        Protocol.MG_CG_RLT_CHANGE_BORROWSKILL m_kMessage = new Protocol.MG_CG_RLT_CHANGE_BORROWSKILL();
        /// <summary>
        /// Replaces the stored borrow-skill info entirely with the server's value, then broadcasts
        /// that value rather than the whole message.
        /// </summary>
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            //修改借用技能
            UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.BorrowskillInfo = m_kMessage.BorrowSkill;
            EventLib.Broadcast(JiangHuHelper_Event.RltChangeBorrowSkill, m_kMessage.BorrowSkill);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_BORROWSKILL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //16031更换显示技能返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltChangeShowSkill)]
    public class GameServer2Client_RltChangeShowSkill : IMessageHandler
    {
        Protocol.MG_CG_RLT_CHANGE_SHOWSKILL m_kMessage = new Protocol.MG_CG_RLT_CHANGE_SHOWSKILL();
        /// <summary>
        /// Replaces the stored show-skill info with the server's value, runs task progress for
        /// showing a jianghu skill, and only then broadcasts the new value.
        /// </summary>
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            //修改显示技能
            UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.ShowskillInfo = m_kMessage.ShowSkill;
            //任务
            TaskHelper.ExecuteTask(UserManager.Instance.m_kUserAsset, TaskType.JianghuShowJiangHuSkill);
            EventLib.Broadcast(JiangHuHelper_Event.RltChangeShowSkill, m_kMessage.ShowSkill);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_SHOWSKILL.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }

    //同步武林英雄血量
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyJiangHuHeroHPDirty)]
    public class GameServer2Client_NotifyJiangHuHeroHPDirty : IMessageHandler
    {
        Protocol.MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY m_kMessage = new Protocol.MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY();
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            //修改英雄血量
            UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap.Clear();
            UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.HeroHPMap.Add(m_kMessage.NewHeroHPMap);
            // The event carries no payload, so listeners have to read HeroHPMap themselves after
            // this update.
            EventLib.Broadcast(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_JIANGHU_HEROHP_DIRTY.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //16042请求武林世界信息返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltJiangHuWorldInfo)]
    public class GameServer2Client_RltJiangHuWorldInfo : IMessageHandler
    {
        Protocol.MG_CG_RLT_JIANGHU_WORLDINFO m_kMessage = new Protocol.MG_CG_RLT_JIANGHU_WORLDINFO();

        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Passes the trend data and the point dictionary of the full reply to UpdateJiangInfo;
            // no event is sent from this handler.
            UserManager.Instance.UpdateJiangInfo(m_kMessage.WorldTrendData, m_kMessage.PointDict);
        }
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_JIANGHU_WORLDINFO.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //16040通知武林世界脏
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyJiangHuWorldDirty)]
    public class GameServer2Client_NotifyJiangHuWorldDirty : IMessageHandler
    {
        Protocol.MG_CG_NOTIFY_JIANGHU_WORLD_DIRTY m_kMessage = new Protocol.MG_CG_NOTIFY_JIANGHU_WORLD_DIRTY();

        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Uses the same update as the full world info reply, so a dirty notice refreshes trend
            // and point data in the same way.
            UserManager.Instance.UpdateJiangInfo(m_kMessage.WorldTrendData, m_kMessage.PointDict);
            // Only a nonzero WorldTrendObjectId raises the trend-complete event, with that ID as
            // its payload; 0 skips the event.
            if (m_kMessage.WorldTrendObjectId != 0)
            {
                EventLib.Broadcast(JiangHuHelper_Event.NotifyWorldTrendComplete, m_kMessage.WorldTrendObjectId);
            }
        }
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_JIANGHU_WORLD_DIRTY.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //16035通知使用背包道具
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_NotifyUseAssetItem)]
    public class GameServer2Client_NotifyUseAssetItem : IMessageHandler
    {
        Protocol.MG_CG_NOTIFY_USE_ASSET_ITEM m_kMessage = new Protocol.MG_CG_NOTIFY_USE_ASSET_ITEM();
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_NOTIFY_USE_ASSET_ITEM.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }

    //17003每日任务进度奖励返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAcceptDailyTaskScoreReward)]
    public class GameServer2Client_RltAcceptDailyTaskScoreReward : IMessageHandler
    {
        Protocol.MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD m_kMessage = new Protocol.MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD();
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // The score reward for ConfigID is applied between StartNotify and EndNotify, and the
            // event goes out after EndNotify has finished.
            AssetItemManager.Instance.StartNotify();

            DailyTaskHelper.ExecuteAcceptDailyTaskScoreReward(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID);

            AssetItemManager.Instance.EndNotify("领取成功");

            EventLib.Broadcast(DailyTaskHelper_Event.RltAcceptDailyTaskScoreReward, m_kMessage);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ACCEPT_DAILY_TASK_SCORE_REWARD.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //17001每日任务领取奖励返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAcceptDailyTaskReward)]
    public class GameServer2Client_RltAcceptDailyTaskReward : IMessageHandler
    {
        Protocol.MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD m_kMessage = new Protocol.MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD();
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            AssetItemManager.Instance.StartNotify();

            // The helper returns whether the task reward was accepted; only then is the task's
            // iScore added to the open notice under m_iMeiRiHuoYue. For example, an accepted task
            // with iScore 10 adds 10, while a false return adds nothing, but EndNotify and the
            // broadcast still run.
            if (DailyTaskHelper.ExecuteAcceptDailyTaskReward(UserManager.Instance.m_kUserAsset, m_kMessage.TaskID))
            {
                Config_TaskDaily_Object kTaskDaily = Config_TaskDaily.Instance.Get(m_kMessage.TaskID);
                AssetItemManager.Instance.AddNotify(AssetItemsHelper.m_iMeiRiHuoYue, kTaskDaily.iScore);
            }

            AssetItemManager.Instance.EndNotify("领取成功");

            EventLib.Broadcast(DailyTaskHelper_Event.RltAcceptDailyTaskReward, m_kMessage);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ACCEPT_DAILY_TASK_REWARD.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }

    //17023赛季任务进度奖励领取返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAcceptSeasonTaskScoreReward)]
    public class GameServer2Client_RltAcceptSeasonTaskScoreReward : IMessageHandler
    {
        Protocol.MG_CG_RLT_ACCEPT_SEASON_TASK_SCORE_REWARD m_kMessage = new Protocol.MG_CG_RLT_ACCEPT_SEASON_TASK_SCORE_REWARD();

        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            AssetItemManager.Instance.StartNotify();

            // Same bracket as the daily score reward, using the season helper for ConfigID.
            SeasonTaskHelper.ExecuteAcceptSeasonTaskScoreReward(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID);

            AssetItemManager.Instance.EndNotify("领取成功");

            EventLib.Broadcast(SeasonTaskHelper_Event.RltAcceptSeasonTaskScoreReward, m_kMessage);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ACCEPT_SEASON_TASK_SCORE_REWARD.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //17023赛季任务领取奖励返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAcceptSeasonTaskReward)]
    public class GameServer2Client_RltAcceptSeasonTaskReward : IMessageHandler
    {
        Protocol.MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD m_kMessage = new Protocol.MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD();
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            AssetItemManager.Instance.StartNotify();

            // Follows the daily task reward pattern, with the season config table and
            // m_iSaiJiHuoYue: iScore is added only when the helper reports success.
            if (SeasonTaskHelper.ExecuteAcceptSeasonTaskReward(UserManager.Instance.m_kUserAsset, m_kMessage.TaskID))
            {
                Config_TaskSeason_Object kTaskSeason = Config_TaskSeason.Instance.Get(m_kMessage.TaskID);
                AssetItemManager.Instance.AddNotify(AssetItemsHelper.m_iSaiJiHuoYue, kTaskSeason.iScore);
            }

            AssetItemManager.Instance.EndNotify("领取成功");

            EventLib.Broadcast(SeasonTaskHelper_Event.RltAcceptSeasonTaskReward, m_kMessage);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ACCEPT_SEASON_TASK_REWARD.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //17045赛季任务领取活动进度奖励返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAcceptSeasonPassPermitScoreReward)]
    public class GameServer2Client_RltAcceptSeasonPassPermitScoreReward : IMessageHandler
    {
        Protocol.MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD m_kMessage = new Protocol.MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD();
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // A ConfigID of 0 takes the claim-all branch, so 0 can never name a single score
            // reward. Either branch runs inside the same notify bracket.
            AssetItemManager.Instance.StartNotify();
            //全部领取
            if (m_kMessage.ConfigID==0)
            {
                SeasonPassPermitHelper.ExecuteAcceptAllSeasonPassPermitScoreReward(UserManager.Instance.m_kUserAsset);
            }//单个领取
            else
            {
                SeasonPassPermitHelper.ExecuteAcceptSeasonPassPermitScoreReward(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID);
            }
            AssetItemManager.Instance.EndNotify("领取成功");
            EventLib.Broadcast(SeasonPassPermitHelper_Event.RltAcceptSeasonPassPermitScoreReward, m_kMessage);
        }
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_SCORE_REWARD.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //17046赛季任务领取活动任务奖励返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltAcceptSeasonPassPermitReward)]
    public class GameServer2Client_RltAcceptSeasonPassPermitReward : IMessageHandler
    {
        Protocol.MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_REWARD m_kMessage = new Protocol.MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_REWARD();
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            AssetItemManager.Instance.StartNotify();
            //领取成功
            if (SeasonPassPermitHelper.ExecuteAcceptSeasonPassPermitReward(UserManager.Instance.m_kUserAsset, m_kMessage.TaskID))
            {
                // The pass-permit task's iScore is added under m_iXiaYi only when the helper
                // reports success; EndNotify and the broadcast run in either case.
                Config_TaskSeasonPassPermit_Object kTaskSeasonPassPermit = Config_TaskSeasonPassPermit.Instance.Get(m_kMessage.TaskID);
                AssetItemManager.Instance.AddNotify(AssetItemsHelper.m_iXiaYi, kTaskSeasonPassPermit.iScore);
            }
            AssetItemManager.Instance.EndNotify("领取成功");
            EventLib.Broadcast(SeasonPassPermitHelper_Event.RltAcceptSeasonPassPermitReward, m_kMessage);
        }
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ACCEPT_SEASON_PASSPERMIT_REWARD.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //17049赛季任务解锁返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltBuySeasonPassPermitVIP)]
    public class GameServer2Client_RltBuySeasonPassPermitVIP : IMessageHandler
    {
        Protocol.MG_CG_RLT_BUY_SEASONPASSPERMIT_VIP m_kMessage = new Protocol.MG_CG_RLT_BUY_SEASONPASSPERMIT_VIP();
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // A failed purchase changes nothing locally and sends no event; a success applies the
            // VIP Type inside its own notify bracket.
            if (m_kMessage.IsSuccess)
            {
                AssetItemManager.Instance.StartNotify();
                SeasonPassPermitHelper.ExecuteBuySeasonPassPermitVIP(UserManager.Instance.m_kUserAsset, m_kMessage.Type);
                AssetItemManager.Instance.EndNotify("领取成功");
            }
        }
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_BUY_SEASONPASSPERMIT_VIP.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //17050赛季任务购买经验返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltBuySeasonPassPermitEXP)]
    public class GameServer2Client_RltBuySeasonPassPermitEXP : IMessageHandler
    {
        Protocol.MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP m_kMessage = new Protocol.MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP();
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            // Unlike the VIP purchase, the EXP purchase is applied on success without a notify
            // bracket, and no event is broadcast.
            if (m_kMessage.IsSuccess)
            {
                SeasonPassPermitHelper.ExecuteBuySeasonPassPermitEXP(UserManager.Instance.m_kUserAsset, m_kMessage.EXP);
            }
        }
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_BUY_SEASONPASSPERMIT_EXP.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
    //16019资源交换
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltExChangeAsset)]
    public class GameServer2Client_RltExChangeAsset : IMessageHandler
    {
        Protocol.MG_CG_RLT_EXCHANGE_ASSET m_kMessage = new Protocol.MG_CG_RLT_EXCHANGE_ASSET();

        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            //用于批量扣除钱
            AssetItemManager.Instance.StartNotify();

            // Passes ConfigID and Count to the exchange helper inside the notify bracket; this
            // handler broadcasts no event, so the notice is the only report.
            AssetItemsHelper.ExecuteExChange(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID, m_kMessage.Count);

            //用于批量扣除钱
            AssetItemManager.Instance.EndNotify("领取成功");
        }
        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_EXCHANGE_ASSET.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }

    //15028传记解锁完成返回
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, (int)MessageID.GameServer_2_Client_RltUnLockBiographies)]
    public class GameServer2Client_RltUnLockBiographies : IMessageHandler
    {
        Protocol.MG_CG_RLT_UNLOCK_BIOGRAPHIES m_kMessage = new Protocol.MG_CG_RLT_UNLOCK_BIOGRAPHIES();

        /// <summary>
        /// Applies the biography unlock for ConfigID and AssetID to the user asset, with no notify
        /// bracket and no event.
        /// </summary>
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            //数据处理
            UserHelper.ExecuteUnLockBiographies(UserManager.Instance.m_kUserAsset,m_kMessage.ConfigID, m_kMessage.AssetID);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_UNLOCK_BIOGRAPHIES.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error($"Logic Error!");
                return;
            }
            else await run(kSession);
        }
    }
}
