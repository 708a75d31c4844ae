/*
 * Holds one sender class per client-to-game-server request. Each class has a fixed message type
 * number and, in most cases, a payload object that callers fill in before sending. Every class has
 * three Send overloads that differ only in how they get the target session: from a parameterless
 * factory, from a lookup keyed by m_kSessionID, or passed in directly. Each overload returns
 * without sending if the session is null or fails IsValid, and the payload classes also return
 * when m_kMessage is null. Classes with no payload pass SendMessage only the type number; the
 * others pass the type number and the message object.
 */
using System;
using Common;
using UnityEngine;
using Google.Protobuf;
using Protocol;

namespace AutoGen
{
	/// <summary>
	/// 直接退单分数赛
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqExitMatchingScoreRace_Sender: IMessageSender
	{
		/// <summary>
		/// The type number is static, so every instance of this class shares one value. The
		/// overloads read it at send time, so reassigning it changes what all instances send.
		/// </summary>
		public static UInt16 m_kMessageType = 1300;
		/// <summary>
		/// Only the Func&lt;Int64, ASession&gt; overload reads this id. Any value of 0 or below
		/// makes that overload return before its lookup runs.
		/// </summary>
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		/// <summary>
		/// Use this overload when the caller holds a factory for the current session. The factory
		/// runs on every call, so it can return a different session each time.
		/// </summary>
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			// A null result ends the call with nothing sent and no error reported. The method
			// returns void, so callers cannot learn from it whether the message went out.
			if(kSession == null)
			{
				return;
			}
		
			// An invalid session is handled the same way as a missing one: the method returns and
			// nothing is queued.
			if(false == kSession.IsValid())
			{
				return;
			}
		
			// This request has no payload, so only the type number is handed to the session.
			kSession.SendMessage(m_kMessageType);
		}
		
		/// <summary>
		/// Use this overload when sessions are resolved by id. The key is always this instance's
		/// m_kSessionID, never a parameter.
		/// </summary>
		public override void Send(Func<Int64, ASession> kFunc)
		{
			// This check runs before kFunc is called, so the lookup never runs for a non-positive
			// id. With m_kSessionID = 0 the method returns at once; with 42 it calls kFunc(42).
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
		
		/// <summary>
		/// Use this overload when the session is already in hand. It runs the same null and
		/// validity checks, with no factory or lookup involved.
		/// </summary>
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 通知战斗加载完毕
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqFightLoaded_Sender: IMessageSender
	{
		/// <summary>
		/// SendMessage receives type number 1190 as its only argument in all three overloads below.
		/// </summary>
		public static UInt16 m_kMessageType = 1190;
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			// The factory is called without any check of its own. Only its result is tested before
			// use.
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			// A negative id also fails this test, not just the default 0.
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
		
		/// <summary>
		/// Direct-session variant. Its guards match the factory variant above exactly.
		/// </summary>
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 请求刷新商店列表
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqUpdateShopList_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1157;
		/// <summary>
		/// This field is public and writable, so the caller sets it on the sender instance before
		/// using the id-based overload. The other two overloads ignore it.
		/// </summary>
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			// The type number goes out alone; this request carries no data.
			kSession.SendMessage(m_kMessageType);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			// The lookup result goes through the same null and IsValid checks as a factory result.
			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 请求强化技能
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqEnhanceExp_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1143;
		/// <summary>
		/// Like the other payload-free senders here, this class has no m_kMessage field, so there
		/// is nothing to fill in before sending.
		/// </summary>
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			// The only difference from the other payload-free senders is the type number, 1143.
			kSession.SendMessage(m_kMessageType);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 打造豆购买新技能
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqPaySkillItem_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1158;
		/// <summary>
		/// The payload is created together with the sender and kept in this public field. A caller
		/// fills its fields and then calls Send. The same object is sent again on later calls
		/// unless the field is replaced.
		/// </summary>
		public MG_CG_REQ_PAY_SKILL_ITEM m_kMessage = new MG_CG_REQ_PAY_SKILL_ITEM();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			// The session checks run first, so the factory is still called even when the payload
			// is null. Only after that does a null m_kMessage stop the send.
			if(null == m_kMessage)
			{
				return;
			}
		
			// Both the type number and the payload object are passed to the session.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			// The order here is id check, lookup, validity check, then payload check. So a null
			// payload with a positive id still triggers kFunc(m_kSessionID) before the method
			// returns.
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			// The payload check comes last, after both session checks.
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 请求更新技能位置
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqUpdateSkillPos_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1159;
		/// <summary>
		/// Assigning null to this field makes every overload return without sending. Nothing in
		/// this class recreates the object afterwards.
		/// </summary>
		public MG_CG_REQ_UPDATE_SKILL_POS m_kMessage = new MG_CG_REQ_UPDATE_SKILL_POS();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// Type 1159 is sent together with the MG_CG_REQ_UPDATE_SKILL_POS instance held above.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 出售卡片
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqSellSkill_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1160;
		/// <summary>
		/// This class holds one MG_CG_REQ_SELL_SKILL instance for its lifetime. Edits made between
		/// Send calls show up in the next send.
		/// </summary>
		public MG_CG_REQ_SELL_SKILL m_kMessage = new MG_CG_REQ_SELL_SKILL();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			// The lookup runs only after the id check passes. A session id from any earlier send
			// is not remembered; m_kSessionID is read fresh on each call.
			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 请求锁定商店一个物品
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqSwitchLockShop_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1147;
		/// <summary>
		/// The payload lives in this field and is filled in by the caller. Send never changes it.
		/// </summary>
		public MG_CG_REQ_SWITCH_LOCK_SHOP m_kMessage = new MG_CG_REQ_SWITCH_LOCK_SHOP();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// Like the other overloads, this one returns silently at the first failed check, so at
			// most one SendMessage call happens per Send.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 交换五行之星的位置
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqSwitchWuXing_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1341;
		/// <summary>
		/// This field is public and non-readonly, so a caller may replace the whole object rather
		/// than editing its fields.
		/// </summary>
		public MG_CG_REQ_SWITCH_WUXING m_kMessage = new MG_CG_REQ_SWITCH_WUXING();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// Type 1341 and the current m_kMessage are sent only when the id is positive, the
			// session resolves, and the session is valid.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// The attribute names the client and game server app types, as it does on every other sender
	/// here.
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqSendBigEmoji_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1352;
		/// <summary>
		/// This field is filled by the caller before Send, the same as the other payload senders.
		/// </summary>
		public MG_CG_REQ_SEND_BIGEMOJI m_kMessage = new MG_CG_REQ_SEND_BIGEMOJI();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// Type 1352 goes out with the payload object held in m_kMessage.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 请求退出战斗
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqExitFight_Sender: IMessageSender
	{
		/// <summary>
		/// This request carries no payload, so the class has no m_kMessage to check or fill in.
		/// </summary>
		public static UInt16 m_kMessageType = 1167;
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			// Only the type number, 1167, reaches the session.
			kSession.SendMessage(m_kMessageType);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 暂停战斗
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqPauseFight_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1230;
		/// <summary>
		/// Callers set the pause request's fields on this object before sending. The null check
		/// below is the only validation Send applies to it.
		/// </summary>
		public MG_CG_REQ_PAUSE_FIGHT m_kMessage = new MG_CG_REQ_PAUSE_FIGHT();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			// An id of 0 or below stops the call here, before the lookup, the validity check or
			// the payload check.
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 战斗中请求答题
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqFightQuiz_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1404;
		/// <summary>
		/// The instance is created once per sender object. Each sender object therefore has its own
		/// payload, and separate senders do not share data.
		/// </summary>
		public MG_CG_REQ_FIGHT_QUIZ m_kMessage = new MG_CG_REQ_FIGHT_QUIZ();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// The message is sent with type 1404.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 请求战斗记录
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqFightRecord_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1179;
		/// <summary>
		/// The payload object is not reset after a send, so values set for one request stay in
		/// place for the next one.
		/// </summary>
		public MG_CG_REQ_FIGHT_RECORD m_kMessage = new MG_CG_REQ_FIGHT_RECORD();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			// An invalid session from the lookup is dropped the same way as a null one.
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 修改角色名字
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqChangeRoleName_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1185;
		/// <summary>
		/// Assign the request fields on this object, then call one of the Send overloads.
		/// </summary>
		public MG_CG_REQ_CHANGE_ROLE_NAME m_kMessage = new MG_CG_REQ_CHANGE_ROLE_NAME();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// SendMessage is reached only after the session is non-null, IsValid returns true, and
			// m_kMessage is non-null.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 修改角色头像
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqChangeCharacterID_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1186;
		/// <summary>
		/// Same pattern as the other payload senders: a public payload field checked for null
		/// before each send.
		/// </summary>
		public MG_CG_REQ_CHANGE_CHARACTER_ID m_kMessage = new MG_CG_REQ_CHANGE_CHARACTER_ID();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			// kFunc is given the stored id, not a value passed in by the caller.
			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 解锁卡片
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqAddCharacter_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1398;
		/// <summary>
		/// This payload object is paired with type number 1398 when sending.
		/// </summary>
		public MG_CG_REQ_ADD_CHARACTER m_kMessage = new MG_CG_REQ_ADD_CHARACTER();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// Nothing is returned to the caller, either here or on any of the early returns above.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 请求解锁角色
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqUnLockCharacter_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1388;
		/// <summary>
		/// The session id and the payload are both per-instance fields, so one sender object can
		/// target one session with one prepared message at a time.
		/// </summary>
		public MG_CG_REQ_UNLOCK_CHARACTER m_kMessage = new MG_CG_REQ_UNLOCK_CHARACTER();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// Type 1388 is sent together with the filled payload.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 请求解锁角色皮肤
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqUnLockCharacterSkin_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1389;
		/// <summary>
		/// Replacing the payload with null disables all three overloads until a new object is
		/// assigned.
		/// </summary>
		public MG_CG_REQ_UNLOCK_CHARACTER_SKIN m_kMessage = new MG_CG_REQ_UNLOCK_CHARACTER_SKIN();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// The factory-based path checks the payload only after both session checks pass.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 修改角色皮肤
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqChangeCharacterSkin_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1390;
		/// <summary>
		/// The caller edits this object in place before sending. Changes made after Send returns
		/// affect only later sends.
		/// </summary>
		public MG_CG_REQ_CHANGE_CHARACTER_SKIN m_kMessage = new MG_CG_REQ_CHANGE_CHARACTER_SKIN();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			// The lookup happens only for a positive m_kSessionID. For example, setting it to 7
			// leads to kFunc(7).
			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
namespace AutoGen
{
	/// <summary>
	/// 当前角色 解锁头像
	/// </summary>
	[MessageSender(AppType.AT_Client, AppType.AT_GameServer)]
	public class Client2GameServer_ReqUnLockCharacterHeadIconID_Sender: IMessageSender
	{
		public static UInt16 m_kMessageType = 1400;
		/// <summary>
		/// This is the payload for type 1400, held and reused the same way as in the senders above.
		/// </summary>
		public MG_CG_REQ_UNLOCK_CHARACTER_HEADICON_ID m_kMessage = new MG_CG_REQ_UNLOCK_CHARACTER_HEADICON_ID();
		public Int64 m_kSessionID = 0;    //0表示没有指定发送的SessionID
		public override void Send(Func<ASession> kFunc)
		{
			ASession kSession = kFunc();
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// The message is sent only when all three guards pass. Otherwise the method returns
			// with no effect.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(Func<Int64, ASession> kFunc)
		{
			if(0 >= m_kSessionID)
			{
				return;
			}

			// The lookup result is used directly after its null and IsValid checks. The session is
			// not cached between calls.
			ASession kSession = kFunc(m_kSessionID);
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
		
		public override void Send(ASession kSession)
		{
			if(kSession == null)
			{
				return;
			}
		
			if(false == kSession.IsValid())
			{
				return;
			}
		
			if(null == m_kMessage)
			{
				return;
			}
		
			// The direct-session overload ends the same way as the other two: one SendMessage call
			// with the type number and the payload.
			kSession.SendMessage(m_kMessageType, m_kMessage);
		}
	}
}
