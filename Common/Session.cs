/*
 * Binds one channel to a Network and turns its traffic into opcode-tagged calls. Start wires the
 * channel, launches the StartRecv loop and triggers the connect callbacks. The loop reads packets,
 * strips the 2-byte opcode and hands the payload to the OnReceive delegate through
 * RunDecompressedBytes. Send overloads write the opcode and each parameter as separate byte arrays
 * into reusable lists passed to the channel. Dispose runs the network's close callback, releases
 * the base object and the channel, and schedules removal by the old id.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Google.Protobuf;

namespace Common
{
	/// <summary>
	/// 会话的抽象，session与channel是一一对应的关系，session重用
	/// </summary>
	public class Session : ASession
	{
		public Network NetworkObject  { get; private set; }
		public bool IsIdle { get; set; }

		public bool IsClosing { get; set; }

		private AChannel channel;
		//召回时间
		public long StartTime { get; set; }
		/// <summary>
		/// Reusable part lists, one for each part count; every SendMessage overwrites the slots
		/// left by the previous call of the same size, and the list object itself is what goes to
		/// channel.Send.
		/// </summary>
		private readonly List<byte[]> m_kOneTempByteses = new List<byte[]>(){null};
		public override Network GetNetwork()
		{
			return NetworkObject;
		}

		public override string RemoteEndPoint()
		{
			if(null == channel) return string.Empty;
			return channel.RemoteAddress.Address.ToString();
		}
		private readonly List<byte[]> m_kTwoTempByteses = new List<byte[]>(){null,null};
		private readonly List<byte[]> m_kThreeTempByteses = new List<byte[]>(){null,null,null};
		private readonly List<byte[]> m_kFourTempByteses = new List<byte[]>(){null,null,null,null};
		private readonly List<byte[]> m_kEightTempByteses = new List<byte[]>(){null,null,null,null,null,null,null,null};
		//处理接收功能，这里MsgType保证单播和组播
		private Func<Session, AppType, AppType, short, byte[], int, int, Task> m_kOnReceive;
		/// <summary>
		/// A null handler is refused so RunDecompressedBytes keeps a callable delegate; the error
		/// log is the only signal to the caller.
		/// </summary>
		public void ResetOnReceiveFunction(Func<Session, AppType, AppType, short, byte[], int, int, Task> OnReceive)
		{
			if(null == OnReceive)
			{
				LoggerLib.Error("Logic Error!");
				return;
			}
			this.m_kOnReceive = OnReceive;
		}
		public void Start(Network net, AChannel c, Func<Session, AppType, AppType, short, byte[], int, int, Task> OnReceive)
		{
			this.NetworkObject = net;
			this.IsClosing = false;
			this.channel = c;
			this.StartTime = TimerManager.Instance.Tick;
			
			this.m_kOnReceive = OnReceive;

			c.CurrentSession = this;
			// Not awaited, so the receive loop keeps running on its own for the life of the
			// session.
			this.StartRecv();
			this.channel.CurrentNetworkProtocol = net.CurrentNetworkProtocol;
			// On a channel error the network removes this session by its Id as read when the error
			// fires.
			this.channel.ErrorCallback += (channel,e) => { net.Remove(this.Id);};
			//每次连接成功后会通过回调的形式调用入口函数，包括重连的时候，不会发生断线重连所有函数监听全部异常的情况。此处回调2次。
			//SendHelper 和AppNetworkHelper 先后发生通知,层级不同不冲突
			//init 监听后都会发生通知，此处回调进行与外层回调有层次分割
			this.channel.m_kOnConnectFunc = (Session kSession) =>
			{
				// The network's short-connection flag is copied to the channel each time this
				// connect callback runs, before the network's own connect callback is invoked.
				this.channel.ShortConnectionFlag = net.CurrentShortConnectionFlag;
				net.m_kOnConnectFunc?.Invoke(kSession);
				
			};
			this.channel.OnConnect(this);
			this.channel.OnAccepted();
		}
		//暂时没问题，session.disconnect主动断开连接，只通知自身发通知，其他的只是关闭通道释放对象
		public override void Disconnect()
		{
			Dispose();
		}
		public override void Dispose()
		{
			// IsClosing is set before the close callback runs, so a call back into Dispose from
			// that callback returns here; after base.Dispose, Id is 0, which also stops later
			// calls.
			if (this.Id == 0 || this.IsClosing == true)
			{
				return;
			}
			this.IsClosing = true;
			this.NetworkObject.m_kOnCloseFunc?.Invoke(this);
			// Id is saved first because base.Dispose zeroes it and may hand this object back to
			// the pool, while RemoveLater still needs the old id.
			long id = this.Id;
			base.Dispose();
			this.channel.Dispose();
			this.NetworkObject.RemoveLater(id);
		}

		//验证连接状态
		public override bool IsValid()
		{
			// A disposed session has Id 0 and counts as invalid without asking the channel.
			if (this.Id == 0)
			{
				return false;
			}
			return this.channel.IsConnected();
		}
		public IPEndPoint RemoteAddress
		{
			get
			{
				return this.channel.RemoteAddress;
			}
		}

		public ChannelType ChannelType
		{
			get
			{
				return this.channel.ChannelType;
			}
		}

		private async Task StartRecv()
		{

			// The loop ends when Id becomes 0, after a single HTTP or HTTPS packet, or after a
			// too-short frame; a Recv exception is logged and the loop retries.
			while (true)
			{
				//起始量判断、因为离开就dispose,开始先判断，内部await,回来如果断掉连接跳出
				if(0 == this.Id) break;
				Packet kPacket;
				try
				{
					//这里获取缓冲池memorystrame,这一层应该不断开的异常，需要抛去
					kPacket = await this.channel.Recv();
					//recv回来再判断一次，否则这里可能比断线晚回来，等管理器还是会尝试加入连接移除的连接
					if(0 == this.Id) break;
				}
				catch (Exception e)
				{
					LoggerLib.Error(e.ToString());
					//不应该断线，继续重新收
					continue;
				}
				//消息处理1
				//HTTP在解压线程中处理由同步变为异步逻辑
				//HTTP接收，思路上是发送同样的opcode,客户端多包状态下，下一个可能死等
				//暂时用包的掩码进行替换
				if((NetworkProtocol.HTTP == this.channel.CurrentNetworkProtocol || NetworkProtocol.HTTPS == this.channel.CurrentNetworkProtocol))
				{
					//这里解压和反序列化出现错误，则HTTP需要换个消息通知
					try
					{
						// HTTP packets carry no opcode prefix, so the whole buffer is passed with
						// opcode 0 from offset 0.
						await this.RunDecompressedBytes(0, kPacket.Bytes, 0, kPacket.Length);
					}
					catch(Exception ex)
					{
						LoggerLib.Error(ex.ToString());
					}
					//HTTP收到就停止
					break;
				}

				// Fewer than 2 bytes cannot hold the opcode, so the session is dropped: a 1-byte
				// packet disconnects, while a 2-byte packet passes with a payload count of 0.
				if (kPacket.Length < 2)
				{
					LoggerLib.Error($"message error length < 2, ip: {this.RemoteAddress}");
					this.Disconnect();
					break;
				}
				//消息处理2
				//读取opcode
				UInt16 opcode =  BitConverter.ToUInt16(kPacket.Bytes, 0);
				try
				{
					
					// The payload starts at offset 2, right after the opcode, and is Length - 2 bytes long.
					await this.RunDecompressedBytes(opcode, kPacket.Bytes, 2, kPacket.Length - 2);
				}
				catch(Exception ex)
				{
					LoggerLib.Error(ex.ToString());
				}
			}
		}
		
		private async Task RunDecompressedBytes(UInt16 opcode, byte[] messageBytes, int offset, int count)
		{
			// With no handler the packet is dropped after the log.
			if(null == m_kOnReceive)
			{
				LoggerLib.Error("Logic Error!");
				return;
			}

			//特殊协议处理
			if(NetworkProtocol.WEBSOCKET == this.channel.CurrentNetworkProtocol && 59651 == opcode)
			{
				//websocket发送心跳返回
				return;
			}

			try
			{
				// Records the payload size: for a 10-byte frame with offset 2 it records 8.
				NetworkMessageTracker.Instance.Add(opcode, count);
				// The opcode is cast to Int16, so values above 32767 arrive negative: 40000
				// reaches the handler as -25536.
				await this.m_kOnReceive(this, this.NetworkObject.m_kFromAppType, this.NetworkObject.m_kToAppType, (Int16)opcode, messageBytes, offset, count);
			}
			catch (Exception e)
			{
				LoggerLib.Error($"message deserialize error, ip: {this.RemoteAddress} {opcode} {e}");
			}
		}


		public override void SendMessage(UInt16 kOpCode)
		{
			// GetBytes on a UInt16 yields exactly 2 bytes, the prefix that StartRecv strips on the
			// receiving side.
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			this.m_kOneTempByteses[0]  = opcode;
			this.channel.Send(this.m_kOneTempByteses);
		}
		public override void SendMessage(UInt16 kOpCode, byte[] kMessageData)
		{
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			this.m_kTwoTempByteses[0] = opcode;
			this.m_kTwoTempByteses[1] = kMessageData;
			this.channel.Send(this.m_kTwoTempByteses);
		}
		public override void SendMessage(UInt16 kOpCode, IMessage kMessage)
		{
			byte[] message = kMessage.ToByteArray();
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			this.m_kTwoTempByteses[0] = opcode;
			this.m_kTwoTempByteses[1] = message;
			this.channel.Send(this.m_kTwoTempByteses);
		}
		public override void SendMessage(UInt16 kOpCode, Int64 iParam1, IMessage kMessage)
		{
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			// Each Int64 parameter becomes 8 bytes, placed right after the opcode in the order
			// given.
			byte[] param1 = BitConverter.GetBytes(iParam1);
			byte[] message = kMessage.ToByteArray();
			this.m_kThreeTempByteses[0] = opcode;
			this.m_kThreeTempByteses[1] = param1;
			this.m_kThreeTempByteses[2] = message;
			this.channel.Send(this.m_kThreeTempByteses);
		}
		public override void SendMessage(UInt16 kOpCode, Int64 iParam1, byte[] kMessageData)
		{
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			byte[] param1 = BitConverter.GetBytes(iParam1);
			this.m_kThreeTempByteses[0] = opcode;
			this.m_kThreeTempByteses[1] = param1;
			this.m_kThreeTempByteses[2] = kMessageData;
			this.channel.Send(this.m_kThreeTempByteses);
		}
		public override void SendMessage(UInt16 kOpCode, Int64 iParam1, Int64 iParam2, IMessage kMessage)
		{
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			byte[] param1 = BitConverter.GetBytes(iParam1);
			byte[] param2 = BitConverter.GetBytes(iParam2);
			byte[] message = kMessage.ToByteArray();
			this.m_kFourTempByteses[0] = opcode;
			this.m_kFourTempByteses[1] = param1;
			this.m_kFourTempByteses[2] = param2;
			this.m_kFourTempByteses[3] = message;
			this.channel.Send(this.m_kFourTempByteses);
		}
		/// <summary>
		/// Frame layout: a 2-byte opcode, two 8-byte Int64 parameters, four 2-byte Int16
		/// parameters, then the message, so the message begins at byte 26.
		/// </summary>
		public override void SendMessage(UInt16 kOpCode, Int64 iParam1, Int64 iParam2, Int16 iParam3, Int16 iParam4, Int16 iParam5, Int16 iParam6, IMessage kMessage)
		{
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			byte[] param1 = BitConverter.GetBytes(iParam1);
			byte[] param2 = BitConverter.GetBytes(iParam2);
			byte[] param3 = BitConverter.GetBytes(iParam3);
			byte[] param4 = BitConverter.GetBytes(iParam4);
			byte[] param5 = BitConverter.GetBytes(iParam5);
			byte[] param6 = BitConverter.GetBytes(iParam6);
			byte[] message = kMessage.ToByteArray();
			this.m_kEightTempByteses[0] = opcode;
			this.m_kEightTempByteses[1] = param1;
			this.m_kEightTempByteses[2] = param2;
			this.m_kEightTempByteses[3] = param3;
			this.m_kEightTempByteses[4] = param4;
			this.m_kEightTempByteses[5] = param5;
			this.m_kEightTempByteses[6] = param6;
			this.m_kEightTempByteses[7] = message;
			this.channel.Send(this.m_kEightTempByteses);
		}
		public override void SendMessage(UInt16 kOpCode, Int64 iParam1, Int64 iParam2, byte[] kMessageData)
		{
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			byte[] param1 = BitConverter.GetBytes(iParam1);
			byte[] param2 = BitConverter.GetBytes(iParam2);
			this.m_kFourTempByteses[0] = opcode;
			this.m_kFourTempByteses[1] = param1;
			this.m_kFourTempByteses[2] = param2;
			this.m_kFourTempByteses[3] = kMessageData;
			this.channel.Send(this.m_kFourTempByteses);
		}
		public override void SendMessage(UInt16 kOpCode, Int64 iParam1, Int64 iParam2, Int16 iParam3, Int16 iParam4, Int16 iParam5, Int16 iParam6, byte[] kMessageData)
		{
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			byte[] param1 = BitConverter.GetBytes(iParam1);
			byte[] param2 = BitConverter.GetBytes(iParam2);
			byte[] param3 = BitConverter.GetBytes(iParam3);
			byte[] param4 = BitConverter.GetBytes(iParam4);
			byte[] param5 = BitConverter.GetBytes(iParam5);
			byte[] param6 = BitConverter.GetBytes(iParam6);
			this.m_kEightTempByteses[0] = opcode;
			this.m_kEightTempByteses[1] = param1;
			this.m_kEightTempByteses[2] = param2;
			this.m_kEightTempByteses[3] = param3;
			this.m_kEightTempByteses[4] = param4;
			this.m_kEightTempByteses[5] = param5;
			this.m_kEightTempByteses[6] = param6;
			this.m_kEightTempByteses[7] = kMessageData;
			this.channel.Send(this.m_kEightTempByteses);
		}
		public override void SendMessage(UInt16 kOpCode, Int64 iParam1, Int64 iParam2)
		{
			byte[] opcode = BitConverter.GetBytes(kOpCode);
			byte[] param1 = BitConverter.GetBytes(iParam1);
			byte[] param2 = BitConverter.GetBytes(iParam2);
			this.m_kThreeTempByteses[0] = opcode;
			this.m_kThreeTempByteses[1] = param1;
			this.m_kThreeTempByteses[2] = param2;
			this.channel.Send(this.m_kThreeTempByteses);
		}
		/// <summary>
		/// The caller's buffer is sent as it is, with no opcode added, so it must already hold the
		/// whole frame.
		/// </summary>
		public override void SendMessage(byte[] kMessageData)
		{
			this.channel.Send(kMessageData);
		}
		public override void SendMessage(List<byte[]> kBuffers)
		{
			this.channel.Send(kBuffers);
		}
	}
}
