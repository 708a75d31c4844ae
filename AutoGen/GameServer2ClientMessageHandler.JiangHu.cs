/*
 * Client-side handlers for game-server replies about the JiangHu map: occupying and challenging
 * points, point lords and their rewards, lineup changes, hero healing, strength and battle
 * reports. Each class is tied to one message number by its MessageHandler attribute. Its OnReceive
 * parses the payload into the m_kMessage field, logs and stops if that yields null, and then
 * awaits run. run applies the result to UserManager.Instance.m_kUserAsset and usually broadcasts
 * an event through EventLib. The three battle replies deduct costs and play the attack animation
 * at once, then apply the outcome, reward window and report records in a callback five seconds
 * later.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using UnityEngine;
using Common;

namespace AutoGen
{
	/// <summary>
	/// 返回 请求占据地点 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1317)]
	public class GameServer2Client_RltOccupyPoint : IMessageHandler
	{
		/// <summary>
		/// Holds the last parsed reply, and OnReceive replaces it on each message. The delayed
		/// callback in run reads this field when it fires, not a copy taken when it was scheduled.
		/// </summary>
		private Protocol.MG_CG_RLT_OCCUPY_POINT m_kMessage = new Protocol.MG_CG_RLT_OCCUPY_POINT();

		/// <summary>
		/// Settles an occupy result in two phases. The strength cost and attack animation happen
		/// immediately, and the victory or defeat handling runs after a five-second delay.
		/// </summary>
		private async Task run(ASession kSession)
		{
			// The awaited task is already complete, so run continues synchronously into the config
			// lookup.
			await Task.CompletedTask;
			// Looks up the point config by the report's PointID. It supplies both the strength
			// cost and the id passed to the attack animation.
			var configItem = Config_JiangHuPoint.Instance.Get(m_kMessage.JiangHuReportItem.PointID);
			// A missing config entry stops here, before any strength is deducted or animation
			// played, so the window, report records and event are all skipped too.
			if (configItem == null)
			{
                LoggerLib.Error($"配置缺失Config_JiangHuPoint{m_kMessage.JiangHuReportItem.PointID}");
				return;
			}
			// Deducts iOccupyCostStrength from the strength asset right away, whatever the
			// report's outcome. For example, a cost of 5 lowers strength by 5 even for a lost
			// fight.
			AssetItemsHelper.ExcuteReduceAssetItem(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iStrength, configItem.iOccupyCostStrength, true);
			JiangHuManager.Instance.PlayAnim_Attack(configItem.iID);
			// Everything in this callback waits five seconds through a WaitForSeconds, so the
			// player's assets change in two steps: cost first, gains later.
			UtilsLib.InvokeDelay(() =>
			{
				// On victory the show skill is consumed only when IsUseShowSkill is set, and the
				// point is recorded as occupied before the win window opens with the report.
				if (m_kMessage.JiangHuReportItem.IsVictory)
				{
					if (m_kMessage.JiangHuReportItem.IsUseShowSkill)
					{
						JiangHuHelper.ExecuteUseShowSkill(UserManager.Instance.m_kUserAsset);
					}
					JiangHuHelper.AddOccupyPointItem(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem.PointID);
					JiangHuAwradWindow_Manager._Instence.creatAndSetBase(UIJiangHuAwradWindow.UIType.WIN, m_kMessage.JiangHuReportItem);
				}
				else
				{
					// The lose window receives null instead of the report, so it has no report
					// data to show.
					JiangHuAwradWindow_Manager._Instence.creatAndSetBase(UIJiangHuAwradWindow.UIType.LOSE, null);
				}
				//更新奇遇记录
				if (m_kMessage.JiangHuReportItem.RewardItemMap.Count > 0)
				{
					// Reports carrying rewards (RewardItemMap non-empty) are force-accepted first.
					// A report with no rewards skips this and is only recorded by the next call.
					JiangHuReportHelper.TryForceAcceptJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem);
				}
				// Runs for both outcomes, after any forced acceptance, and stores the report in
				// the user's report records.
				JiangHuReportHelper.ReceviedJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem);
				// Listeners get the whole reply message, after the local state has been updated.
				EventLib.Broadcast(JiangHuHelper_Event.RltOccupyPoint, m_kMessage);
			}, new WaitForSeconds(5f));




		}

		/// <summary>
		/// Parses count bytes of messageBytes starting at offset and replaces m_kMessage before run
		/// reads it.
		/// </summary>
		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			m_kMessage = Protocol.MG_CG_RLT_OCCUPY_POINT.Parser.ParseFrom(messageBytes, offset, count);
			// A null parse result is logged and the handler returns without touching user state.
			if (m_kMessage == null)
			{
				LoggerLib.Error("Logic Error!");
				return;
			}

			await run(kSession);
		}
	}

	/// <summary>
	/// 返回 请求攻打困难地点 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1349)]
	public class GameServer2Client_RltChallengeDiffcultPoint : IMessageHandler
	{
		private Protocol.MG_CG_RLT_CHALLENGE_DIFFCULT_POINT m_kMessage = new Protocol.MG_CG_RLT_CHALLENGE_DIFFCULT_POINT();

		/// <summary>
		/// Follows the same two-phase flow as the occupy reply. Only the cost field, the call that
		/// records a win and the broadcast event differ.
		/// </summary>
		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			var configItem = Config_JiangHuPoint.Instance.Get(m_kMessage.JiangHuReportItem.PointID);
			if (configItem == null)
			{
				LoggerLib.Error($"配置缺失Config_JiangHuPoint{m_kMessage.JiangHuReportItem.PointID}");
				return;
			}
			// Charges iDiffCostStrength, the difficult-point cost, rather than the occupy cost.
			AssetItemsHelper.ExcuteReduceAssetItem(UserManager.Instance.m_kUserAsset, AssetItemsHelper.m_iStrength, configItem.iDiffCostStrength, true);
			JiangHuManager.Instance.PlayAnim_Attack(configItem.iID);
			UtilsLib.InvokeDelay(() =>
			{
				if (m_kMessage.JiangHuReportItem.IsVictory)
				{
					if (m_kMessage.JiangHuReportItem.IsUseShowSkill)
					{
						JiangHuHelper.ExecuteUseShowSkill(UserManager.Instance.m_kUserAsset);
					}
					// A win records the point through AddChallengePointItem rather than as an
					// occupied point.
					JiangHuHelper.AddChallengePointItem(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem.PointID);
					JiangHuAwradWindow_Manager._Instence.creatAndSetBase(UIJiangHuAwradWindow.UIType.WIN, m_kMessage.JiangHuReportItem);
				}
				else
				{
					JiangHuAwradWindow_Manager._Instence.creatAndSetBase(UIJiangHuAwradWindow.UIType.LOSE, null);
				}
				//更新奇遇记录
				if (m_kMessage.JiangHuReportItem.RewardItemMap.Count > 0)
				{
					JiangHuReportHelper.TryForceAcceptJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem);
				}
				JiangHuReportHelper.ReceviedJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem);
				// Fired after the report is stored, carrying the full difficult-point reply.
				EventLib.Broadcast(JiangHuHelper_Event.RltChallengeDiffcultPoint, m_kMessage);
			}, new WaitForSeconds(5f));
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			m_kMessage = Protocol.MG_CG_RLT_CHALLENGE_DIFFCULT_POINT.Parser.ParseFrom(messageBytes, offset, count);
			if (m_kMessage == null)
			{
				LoggerLib.Error("Logic Error!");
				return;
			}

			await run(kSession);
		}
	}

    /// <summary>
    /// 返回 改变江湖转修改 
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1322)]
    public class GameServer2Client_RltChangeFightAura : IMessageHandler
    {
        private Protocol.MG_CG_RLT_CHANGE_FIGHT_AURA m_kMessage = new Protocol.MG_CG_RLT_CHANGE_FIGHT_AURA();

        /// <summary>
        /// Reconciles the local lineup with the server's answer to a lineup change.
        /// </summary>
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
			bool bIsOk = m_kMessage.IsSuccess;
			// A live reference into the user's JiangHu data, so clearing or adding to it changes
			// the stored lineup directly.
			var charItemList = UserManager.Instance.m_kUserAsset.m_kRoleDetailedData.JiangHuInfo.JiangHuCharItemList;
			// On failure the local lineup is discarded and replaced with the server's
			// CharItemList. On success the local list is kept and the message's list is not used.
			if (!bIsOk)
			{
				charItemList.Clear();
				charItemList.Add(m_kMessage.CharItemList);
				LoggerLib.Error("阵容数据错误 已重置");
			}

			// Task progress for the aura type is counted whether or not the change succeeded.
			TaskHelper.ExecuteTask(UserManager.Instance.m_kUserAsset, TaskType.JiangHuAura);
			// Listeners receive the list after any reset, so on failure they see the server's
			// version.
			EventLib.Broadcast(JiangHuHelper_Event.RltChangeFightAura, charItemList);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_FIGHT_AURA.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

    /// <summary>
    /// 返回 改变江湖转修改 软通关 
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1370)]
    public class GameServer2Client_RltChangeFightAuraSoft : IMessageHandler
    {
        private Protocol.MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT m_kMessage = new Protocol.MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT();

        /// <summary>
        /// Replaces the soft-lineup data with the server's copy; unlike the other lineup reply,
        /// nothing is broadcast.
        /// </summary>
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            var userAsset = UserManager.Instance.m_kUserAsset;
            // Clearing before adding makes the local collection match the message exactly, and an
            // empty list in the reply leaves it empty.
            userAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.JiangHuHeroSoft.Clear();
            userAsset.m_kRoleDetailedData.JiangHuInfo.RoleJiangHuInfo.JiangHuHeroSoft.Add(m_kMessage.JiangHuHeroSoft);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_CHANGE_FIGHT_AURA_SOFT.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

	/// <summary>
	/// 返回 战斗后恢复血量 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1371)]
	public class GameServer2Client_RltRecoverHeroHp : IMessageHandler
	{
		private Protocol.MG_CG_RLT_RECOVER_HERO_HP m_kMessage = new Protocol.MG_CG_RLT_RECOVER_HERO_HP();

		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			// Passes the hero's CharacterID and UserCount to the helper that restores HP. The
			// event that follows carries no payload, so listeners must reread HP from the user
			// asset.
			JiangHuHelper.ExecuteRecoverHeroHp(UserManager.Instance.m_kUserAsset, m_kMessage.CharacterID, m_kMessage.UserCount);
			EventLib.Broadcast(JiangHuHelper_Event.NotifyJiangHuHeroHPDirty);
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			m_kMessage = Protocol.MG_CG_RLT_RECOVER_HERO_HP.Parser.ParseFrom(messageBytes, offset, count);
			if (m_kMessage == null)
			{
				LoggerLib.Error("Logic Error!");
				return;
			}

			await run(kSession);
		}
	}
	/// <summary>
	/// 返回 探查 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1414)]
	public class GameServer2Client_RltBugStrength : IMessageHandler
	{

		/// <summary>
		/// The reply's bytes are never parsed. ExecuteBugStreagth is given only the user asset, so
		/// its change is worked out from local state.
		/// </summary>
		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			JiangHuHelper.ExecuteBugStreagth(UserManager.Instance.m_kUserAsset);
			EventLib.Broadcast(JiangHuHelper_Event.RltBugStrength);
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			await run(kSession);
		}
	}
    /// <summary>
    /// 返回 查看该据点首领信息 
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1318)]
    public class GameServer2Client_RltLookPointLordInfo : IMessageHandler
    {
        private Protocol.MG_CG_RLT_LOOK_POINT_LORD_INFO m_kMessage = new Protocol.MG_CG_RLT_LOOK_POINT_LORD_INFO();

        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
			// Caches the lord data under PointId before broadcasting, so listeners that read it
			// back from UserManager see the new values.
			UserManager.Instance.UpdateJiangInfo(m_kMessage.PointId, m_kMessage.JiangHuPoint);
            EventLib.Broadcast(JiangHuHelper_Event.RltLookPointLordInfo, m_kMessage.JiangHuPoint);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_LOOK_POINT_LORD_INFO.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

    /// <summary>
    /// 返回 查看名人榜首领信息 
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1326)]
    public class GameServer2Client_RltLookSelfLordInfo : IMessageHandler
    {
        private Protocol.MG_CG_RLT_LOOK_SELF_LORD_INFO m_kMessage = new Protocol.MG_CG_RLT_LOOK_SELF_LORD_INFO();

        /// <summary>
        /// The parsed reply is neither applied to any state nor broadcast.
        /// </summary>
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_LOOK_SELF_LORD_INFO.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

    /// <summary>
    /// 返回 挑战据点首领 
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1319)]
    public class GameServer2Client_RltAttackPointLord : IMessageHandler
    {
        private Protocol.MG_CG_RLT_ATTACK_POINT_LORD m_kMessage = new Protocol.MG_CG_RLT_ATTACK_POINT_LORD();

        /// <summary>
        /// Handles a lord challenge. It charges the config costs and plays the animation, then
        /// after five seconds applies the outcome and asks the server for fresh world data on the
        /// point.
        /// </summary>
        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
			// A reply without a match ends here: no cost is charged, no animation plays and no
			// report is handled.
			if (!m_kMessage.IsMatch)
			{
				return;
			}
			// The cost list comes from the lord config keyed by point, layer and index. Each key
			// is passed as the asset to reduce and each value as the amount, so a pair of strength
			// and 10 lowers strength by 10.
			var items = CSVHelper.GetConfig_JiangHuPoint_Lord_Object(m_kMessage.JiangHuReportItem.PointID, m_kMessage.LordLayer, m_kMessage.LordIndex).kCostAsset;
			foreach (var costItem in items)
			{
				AssetItemsHelper.ExcuteReduceAssetItem(UserManager.Instance.m_kUserAsset, costItem.Key, costItem.Value, true);
			}
			// The animation is keyed by the report's PointID directly, without a point config
			// lookup.
			JiangHuManager.Instance.PlayAnim_Attack(m_kMessage.JiangHuReportItem.PointID);
			UtilsLib.InvokeDelay(() =>
			{
				if (m_kMessage.JiangHuReportItem.IsVictory)
				{
					if (m_kMessage.JiangHuReportItem.IsUseShowSkill)
					{
						JiangHuHelper.ExecuteUseShowSkill(UserManager.Instance.m_kUserAsset);
					}
					// A win records the lord seat by its point, layer and index.
					JiangHuHelper.AddLordPointItem(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem.PointID, m_kMessage.LordLayer, m_kMessage.LordIndex);
					JiangHuAwradWindow_Manager._Instence.creatAndSetBase(UIJiangHuAwradWindow.UIType.WIN, m_kMessage.JiangHuReportItem);
				}
				else
				{
					JiangHuAwradWindow_Manager._Instence.creatAndSetBase(UIJiangHuAwradWindow.UIType.LOSE, null);
				}
				//更新奇遇记录
				if (m_kMessage.JiangHuReportItem.RewardItemMap.Count > 0)
				{
					JiangHuReportHelper.TryForceAcceptJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem);
				}
				JiangHuReportHelper.ReceviedJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem);
				EventLib.Broadcast(JiangHuHelper_Event.RltAttackPointLord, m_kMessage);
				//重新查看一下世界信息
				Client2GameServer_ReqJiangHuWorldInfo_Sender newSend = new Client2GameServer_ReqJiangHuWorldInfo_Sender();
				// After the outcome is applied, a world info request for just this point goes out.
				// It uses NetHelper.GetGameServerSession rather than the kSession this reply
				// arrived on.
				newSend.m_kMessage.PointInfoList.Add(m_kMessage.JiangHuReportItem.PointID);
				newSend.Send(NetHelper.GetGameServerSession);
			}, new WaitForSeconds(5f));
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ATTACK_POINT_LORD.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

    /// <summary>
    /// 返回 放弃据点首领产出 
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1328)]
    public class GameServer2Client_RltGiveUpPointLord : IMessageHandler
    {
        private Protocol.MG_CG_RLT_GIVEUP_POINT_LORD m_kMessage = new Protocol.MG_CG_RLT_GIVEUP_POINT_LORD();

        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
            //先接受一下
            AssetItemManager.Instance.StartNotify();
            // Grants the seat's pending output first, using the server's RewardDeltaTime, and only
            // then releases the seat with TryGiveUpLord. The StartNotify and EndNotify pair
            // surrounds only the grant, and EndNotify carries the position-output label.
            JiangHuHelper.TryAcceptReward(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID, m_kMessage.LordLayer, m_kMessage.LordIndex, m_kMessage.RewardDeltaTime);
            AssetItemManager.Instance.EndNotify("职位产出");
            JiangHuHelper.TryGiveUpLord(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID, m_kMessage.LordLayer, m_kMessage.LordIndex);
            EventLib.Broadcast(JiangHuHelper_Event.RltGiveUpPointLord, m_kMessage);
			// Only a reply with IsOwner set triggers a world info request for ConfigID; otherwise
			// no refresh is sent.
			if (m_kMessage.IsOwner)
			{
				//重新查看一下世界信息
				Client2GameServer_ReqJiangHuWorldInfo_Sender newSend = new Client2GameServer_ReqJiangHuWorldInfo_Sender();
				newSend.m_kMessage.PointInfoList.Add(m_kMessage.ConfigID);
				newSend.Send(NetHelper.GetGameServerSession);
			}
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_GIVEUP_POINT_LORD.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

    /// <summary>
    /// 返回 领取职位奖励 
    /// </summary>
    [MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1324)]
    public class GameServer2Client_RltAcceptPointLordReward : IMessageHandler
    {
        private Protocol.MG_CG_RLT_ACCEPT_POINT_LORD_REWARD m_kMessage = new Protocol.MG_CG_RLT_ACCEPT_POINT_LORD_REWARD();

        private async Task run(ASession kSession)
        {
            await Task.CompletedTask;
			AssetItemManager.Instance.StartNotify();
			// Grants the reward for the seat given by ConfigID, layer and index, with the server's
			// RewardDeltaTime, inside the notify pair labelled as a successful claim.
			JiangHuHelper.TryAcceptReward(UserManager.Instance.m_kUserAsset, m_kMessage.ConfigID, m_kMessage.LordLayer, m_kMessage.LordIndex, m_kMessage.RewardDeltaTime);
            AssetItemManager.Instance.EndNotify("领取成功");
            EventLib.Broadcast(JiangHuHelper_Event.RltAcceptPointLordReward, m_kMessage);
        }

        public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
        {
            m_kMessage = Protocol.MG_CG_RLT_ACCEPT_POINT_LORD_REWARD.Parser.ParseFrom(messageBytes, offset, count);
            if (m_kMessage == null)
            {
                LoggerLib.Error("Logic Error!");
                return;
            }

            await run(kSession);
        }
    }

	/// <summary>
	/// 返回 领取全部职位奖励 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1351)]
	public class GameServer2Client_RltAcceptAllPointLordReward : IMessageHandler
	{
		private Protocol.MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD m_kMessage = new Protocol.MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD();

		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			AssetItemManager.Instance.StartNotify();
			// Each entry is granted in turn with its own point, layer, index and TickTime, all
			// inside one notify pair. An empty list still opens and closes the pair and sends the
			// broadcast.
			foreach (var rewardItem in m_kMessage.RewardDeltaTimeList)
			{
				JiangHuHelper.TryAcceptReward(UserManager.Instance.m_kUserAsset, rewardItem.PointID, rewardItem.LordLayer, rewardItem.LordIndex, rewardItem.TickTime);
			}
			AssetItemManager.Instance.EndNotify("领取成功");
			EventLib.Broadcast(JiangHuHelper_Event.RltAcceptAllPointLordReward, m_kMessage);
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			m_kMessage = Protocol.MG_CG_RLT_ACCEPT_ALL_POINT_LORD_REWARD.Parser.ParseFrom(messageBytes, offset, count);
			if (m_kMessage == null)
			{
				LoggerLib.Error("Logic Error!");
				return;
			}

			await run(kSession);
		}
	}
	/// <summary>
	/// 返回 奇遇战报已读 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1334)]
	public class GameServer2Client_RltReadJiangHuReport : IMessageHandler
	{
		private Protocol.MG_CG_RLT_READ_JIANGHU_REPORT m_kMessage = new Protocol.MG_CG_RLT_READ_JIANGHU_REPORT();

		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			// Marks the report at JiangHuReportIndex as read, then broadcasts that index instead
			// of the report.
			JiangHuReportHelper.TryReadJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportIndex);
			EventLib.Broadcast(JiangHuReportHelper_Event.RltReadJiangHuReport, m_kMessage.JiangHuReportIndex);

		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			m_kMessage = Protocol.MG_CG_RLT_READ_JIANGHU_REPORT.Parser.ParseFrom(messageBytes, offset, count);
			if (m_kMessage == null)
			{
				LoggerLib.Error("Logic Error!");
				return;
			}

			await run(kSession);
		}
	}

	/// <summary>
	/// 返回 领取战报奖励 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1335)]
	public class GameServer2Client_RltAcceptJiangHuReport : IMessageHandler
	{
		private Protocol.MG_CG_RLT_RECEIVE_JIANGHU_REPORT m_kMessage = new Protocol.MG_CG_RLT_RECEIVE_JIANGHU_REPORT();

		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			AssetItemManager.Instance.StartNotify();
			// Claims the report at JiangHuReportIndex between StartNotify and EndNotify, then
			// broadcasts the same index.
			JiangHuReportHelper.TryAcceptJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportIndex);
            AssetItemManager.Instance.EndNotify("领取成功");
            EventLib.Broadcast(JiangHuReportHelper_Event.RltAcceptJiangHuReport, m_kMessage.JiangHuReportIndex);
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			m_kMessage = Protocol.MG_CG_RLT_RECEIVE_JIANGHU_REPORT.Parser.ParseFrom(messageBytes, offset, count);
			if (m_kMessage == null)
			{
				LoggerLib.Error("Logic Error!");
				return;
			}

			await run(kSession);
		}
	}
	/// <summary>
	/// 返回 自动已读 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1386)]
	public class GameServer2Client_RltAutoReadJiangHuReport : IMessageHandler
	{

		/// <summary>
		/// No payload is read, and TryAutoReadJiangHuReport is given only the user asset, so it
		/// works from the stored reports alone.
		/// </summary>
		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			JiangHuReportHelper.TryAutoReadJiangHuReport(UserManager.Instance.m_kUserAsset);
			EventLib.Broadcast(JiangHuReportHelper_Event.RltAutoReadJiangHuReport);
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			await run(kSession);
		}
	}

	/// <summary>
	/// 返回 自动领取战报奖励 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1336)]
	public class GameServer2Client_RltAutoAcceptJiangHuReport : IMessageHandler
	{

		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			AssetItemManager.Instance.StartNotify();
			// Like the auto-read reply, it works from stored reports only. The claim is wrapped in
			// the notify pair with the success label.
			JiangHuReportHelper.TryAutoAcceptJiangHuReport(UserManager.Instance.m_kUserAsset);
            AssetItemManager.Instance.EndNotify("领取成功");
            EventLib.Broadcast(JiangHuReportHelper_Event.RltAutoAcceptJiangHuReport);
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			await run(kSession);
		}
	}

	/// <summary>
	/// 返回 通知对方收到奇遇记录 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1338)]
	public class GameServer2Client_NotifyReceivedJiangHuReport : IMessageHandler
	{
		private Protocol.MG_CG_NOTIFY_RECEIVED_JIANGHU_REPORT m_kMessage = new Protocol.MG_CG_NOTIFY_RECEIVED_JIANGHU_REPORT();

		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			// Stores a pushed report through the same call the battle replies use, then passes the
			// report item to listeners.
			JiangHuReportHelper.ReceviedJiangHuReport(UserManager.Instance.m_kUserAsset, m_kMessage.JiangHuReportItem);
			EventLib.Broadcast(JiangHuReportHelper_Event.RltNotifyReceivedJiangHuReport, m_kMessage.JiangHuReportItem);
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			m_kMessage = Protocol.MG_CG_NOTIFY_RECEIVED_JIANGHU_REPORT.Parser.ParseFrom(messageBytes, offset, count);
			if (m_kMessage == null)
			{
				LoggerLib.Error("Logic Error!");
				return;
			}

			await run(kSession);
		}
	}

	/// <summary>
	/// 返回 触发江湖奇遇 
	/// </summary>
	[MessageHandler(AppType.AT_GameServer, AppType.AT_Client, 1347)]
	public class GameServer2Client_RltTriggerJiangHuAdventure : IMessageHandler
	{

		private async Task run(ASession kSession)
		{
			await Task.CompletedTask;
			// No payload is read and the helper receives only the user asset. Unlike most handlers
			// here, no event is broadcast afterwards.
			JiangHuHelper.RandomOccuptAdventurePoint(UserManager.Instance.m_kUserAsset);
		}

		public override async Task OnReceive(ASession kSession, byte[] messageBytes, int offset, int count)
		{
			await run(kSession);
		}
	}
}
