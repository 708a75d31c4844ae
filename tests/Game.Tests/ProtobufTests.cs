/*
 * Checks that MG_CG_NOTIFY_FIGHT_START comes back unchanged through protobuf in three ways: parsed
 * straight from its bytes, stored as bytes inside a role's fight message item, and parsed from a
 * range of a larger buffer that also holds unknown fields. A fourth test checks that cut-short
 * bytes are refused. MakeFightStart builds one fixed message, and AssertSameFightStart checks its
 * values, so the two must change together.
 */
using System.Linq;
using Google.Protobuf;
using Protocol;
using Xunit;

public class ProtobufTests
{
    static MG_CG_NOTIFY_FIGHT_START MakeFightStart()
    {
        MG_CG_NOTIFY_FIGHT_START kStart = new MG_CG_NOTIFY_FIGHT_START { FightLogicID = 9000000001L, BattleID = 3, Seed = -7, TickTime = 1700000000000L };
        ST_FIGHT_ROLE_INFO kRole = new ST_FIGHT_ROLE_INFO { BaseInfo = new ST_ROLE_BASE_INFO { RoleID = 42L, Name = "无名少侠" }, RoleType = FIGHT_ROLE_TYPE.FrtWatcher };
        kRole.FetchShopSkillList.Add(1001);
        kRole.FetchShopSkillList.Add(300);
        kStart.FightRoleList.Add(kRole);
        // The second role sets only MaxHP, so a list entry that is mostly defaults must still come
        // back.
        kStart.FightRoleList.Add(new ST_FIGHT_ROLE_INFO { MaxHP = 40 });
        kStart.QuizMap[42L] = new ST_FIGHT_QUIZ_ITEM { RoleID = 42L, SupportRoleID = 7L };
        // A map value with no fields set must keep its key and come back non-null.
        kStart.QuizMap[5L] = new ST_FIGHT_QUIZ_ITEM();
        return kStart;
    }

    static void AssertSameFightStart(MG_CG_NOTIFY_FIGHT_START kBack)
    {
        Assert.Equal(9000000001L, kBack.FightLogicID);
        Assert.Equal(3, kBack.BattleID);
        Assert.Equal(-7, kBack.Seed);
        Assert.Equal(1700000000000L, kBack.TickTime);
        Assert.Equal(2, kBack.FightRoleList.Count);
        Assert.Equal("无名少侠", kBack.FightRoleList[0].BaseInfo.Name);
        Assert.Equal(42L, kBack.FightRoleList[0].BaseInfo.RoleID);
        Assert.Equal(FIGHT_ROLE_TYPE.FrtWatcher, kBack.FightRoleList[0].RoleType);
        // The repeated list keeps its order, so 1001 comes before 300.
        Assert.Equal(new[] { 1001, 300 }, kBack.FightRoleList[0].FetchShopSkillList.ToArray());
        Assert.Equal(40, kBack.FightRoleList[1].MaxHP);
        Assert.Equal(2, kBack.QuizMap.Count);
        Assert.Equal(7L, kBack.QuizMap[42L].SupportRoleID);
        Assert.NotNull(kBack.QuizMap[5L]);
    }

    [Fact]
    public void FightStartReadsBackThroughItsParserAndAsARecordedFightMessage()
    {
        MG_CG_NOTIFY_FIGHT_START kStart = MakeFightStart();
        byte[] kBytes = kStart.ToByteArray();
        // CalculateSize must equal the length that ToByteArray writes.
        Assert.Equal(kStart.CalculateSize(), kBytes.Length);
        AssertSameFightStart(MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kBytes, 0, kBytes.Length));

        // As FightInstance records it and GameStateFightLoading replays it: the message as bytes in
        // an ST_FIGHT_MESSAGE_ITEM, itself inside a role's message list.
        ST_FIGHT_ROLE_INFO kHolder = new ST_FIGHT_ROLE_INFO();
        kHolder.FightMessageList.Add(new ST_FIGHT_MESSAGE_ITEM { MessageType = FIGHT_MESSAGE_TYPE.FmtFightStart, FightMessage = kStart.ToByteString(), Round = 2 });
        // Single also checks that the holder came back with exactly one item.
        ST_FIGHT_MESSAGE_ITEM kItem = ST_FIGHT_ROLE_INFO.Parser.ParseFrom(kHolder.ToByteString()).FightMessageList.Single();
        Assert.Equal(FIGHT_MESSAGE_TYPE.FmtFightStart, kItem.MessageType);
        Assert.Equal(2, kItem.Round);
        AssertSameFightStart(MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kItem.FightMessage));
    }

    [Fact]
    public void UnknownFieldsAreSkippedAndARangeParsesOnlyItself()
    {
        byte[] kKnown = MakeFightStart().ToByteArray();
        byte[] kUnknown =
        {
            0x78, 0x96, 0x01,             // field 15, varint 150
            0x72, 0x03, 0x61, 0x62, 0x63, // field 14, length-delimited "abc"
            0x6D, 1, 2, 3, 4,             // field 13, fixed32
        };
        // Leading and trailing bytes outside the range stand for the packet header and the next packet.
        byte[] kPacket = new byte[] { 0xFF, 0xFF }.Concat(kUnknown).Concat(kKnown).Concat(new byte[] { 0x08 }).ToArray();
        // The range starts at offset 2 and covers only the unknown and known bytes. The two
        // leading bytes and the trailing byte are never read, and the unknown fields must be
        // skipped.
        AssertSameFightStart(MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kPacket, 2, kUnknown.Length + kKnown.Length));
    }

    [Fact]
    public void TruncatedInputIsRefused()
    {
        byte[] kBytes = MakeFightStart().ToByteArray();
        // Dropping the last byte leaves the final field incomplete, and any exception type passes.
        Assert.ThrowsAny<System.Exception>(() => MG_CG_NOTIFY_FIGHT_START.Parser.ParseFrom(kBytes, 0, kBytes.Length - 1));
    }
}
