/// <summary>
/// Builds one in-memory table of dialogue rows keyed by integer ID and serves lookups from it. The
/// constructor adds each row with Dictionary.Add, wrapping a seven-entry object array in a
/// Config_DialogueDetail_Object. The Instance property creates the table on its first read and
/// returns that same object afterwards, so the rows are built once unless new
/// Config_DialogueDetail() is called directly. Get is the read path: it looks an ID up in
/// m_kAllObject and returns null instead of throwing when no row was added under that ID. The
/// m_kAllObject field initialiser runs before the constructor body, which is why the constructor
/// can add to the dictionary straight away.
/// </summary>
public class Config_DialogueDetail
{
    /// <summary>
    /// Holds the shared table once it is built. It stays null until Instance is first read, and it
    /// is assigned only after the constructor has finished adding every row, so a reader never sees
    /// a half-filled table through this field.
    /// </summary>
    private static Config_DialogueDetail m_kInstance;
    /// <summary>
    /// Lazy accessor for the shared table. Every caller that goes through it gets the same object
    /// and the same dictionary. A direct constructor call builds a separate copy with its own rows,
    /// and changes to that copy are not visible through Instance.
    /// </summary>
    public static Config_DialogueDetail Instance {
        get {
            // The ?? operator returns the stored object when there is one. Otherwise the
            // constructor runs, and its result is stored and returned in one expression. If the
            // constructor throws, for example because two rows reuse a key, the assignment never
            // happens. m_kInstance then stays null, so the next read runs the whole constructor
            // again and throws again.
            return m_kInstance ?? (m_kInstance = new Config_DialogueDetail ());
        }
    }
    /// <summary>
    /// Fills m_kAllObject one row at a time. Read across all the rows below, each object[] holds,
    /// in order: an int equal to the dictionary key, two bools, a speaker string or null, a second
    /// string or null, the line of text, and a trailing null. The array is typed object, so the
    /// compiler accepts any value in any slot. A wrong type or a wrong order only shows up where
    /// Config_DialogueDetail_Object reads the array.
    /// </summary>
    public Config_DialogueDetail ()
    {
        // First row: key 100101001, second entry true, fourth and fifth entries both null. After
        // this Add, Instance.Get(100101001) returns the object built here. The int and bool
        // literals are boxed as they go into the object[], and the trailing null takes up the
        // seventh slot, as it does in every row of the table.
        m_kAllObject.Add (100101001, new Config_DialogueDetail_Object (new object[] {
            100101001,
            true,
            false,
            null,
            null,
            "掌柜来个上座；",
            null
        }));
        // Every row with a false second entry, like this one, supplies both the fourth and the
        // fifth string. Most rows with a true second entry leave both of them null. The only
        // exceptions in the table are the rows keyed 210001002, 210001006 and 210005002.
        m_kAllObject.Add (100101002, new Config_DialogueDetail_Object (new object[] {
            100101002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "哟，这位公子......今天可不一定有上座哦；",
            null
        }));
        // On every row, the key passed to Add and the first array entry are written as the same
        // literal. Nothing checks that they match. If a row were edited in one place only, it
        // would be stored under the Add key, and that is the key Get looks up.
        m_kAllObject.Add (100101003, new Config_DialogueDetail_Object (new object[] {
            100101003,
            true,
            false,
            null,
            null,
            "老板真会说笑，那边那么多空位！",
            null
        }));
        m_kAllObject.Add (100101004, new Config_DialogueDetail_Object (new object[] {
            100101004,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "那都是预留的。",
            null
        }));
        // Text strings contain full-width punctuation and ellipsis characters as ordinary string
        // content. The constructor passes them on unchanged, so string.Length on such a line
        // counts each of those characters.
        m_kAllObject.Add (100101005, new Config_DialogueDetail_Object (new object[] {
            100101005,
            true,
            false,
            null,
            null,
            "嘿！我出双倍。",
            null
        }));
        // A new pair of fourth and fifth strings appears here. Each pair is repeated word for word
        // on every row that uses it, and nothing in this class shares the pairs through a
        // constant. Renaming one therefore means changing every row that carries it.
        m_kAllObject.Add (100101006, new Config_DialogueDetail_Object (new object[] {
            100101006,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "大哥哥太帅了！",
            null
        }));
        m_kAllObject.Add (100101007, new Config_DialogueDetail_Object (new object[] {
            100101007,
            true,
            false,
            null,
            null,
            "给，拿去买糖吃（给了小女儿一粒碎银子）；",
            null
        }));
        m_kAllObject.Add (100101008, new Config_DialogueDetail_Object (new object[] {
            100101008,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "谢谢大哥哥，我去买糖咯！",
            null
        }));
        m_kAllObject.Add (100101009, new Config_DialogueDetail_Object (new object[] {
            100101009,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "今天客人多，买完赶紧回来；",
            null
        }));
        // Last row of the first run. Keys in a run go up by one, here from 100101001 to 100101010,
        // which is ten rows. Get ignores this sequence and matches only the exact key, so a
        // skipped number in a run would simply look up as null.
        m_kAllObject.Add (100101010, new Config_DialogueDetail_Object (new object[] {
            100101010,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "......您随我来。",
            null
        }));
        // The next run starts at 100201001 with the same layout. Add compares whole int values, so
        // 100201001 and 100101001 are distinct keys even though most of their digits match.
        m_kAllObject.Add (100201001, new Config_DialogueDetail_Object (new object[] {
            100201001,
            true,
            false,
            null,
            null,
            "掌柜，住店；",
            null
        }));
        // This row repeats the fourth and fifth strings from the row keyed 100101002 exactly.
        // Repeated values cause no conflict, because the dictionary checks only keys for
        // uniqueness.
        m_kAllObject.Add (100201002, new Config_DialogueDetail_Object (new object[] {
            100201002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "哟，穆姑娘别来无恙......您，也收到消息了？",
            null
        }));
        m_kAllObject.Add (100201003, new Config_DialogueDetail_Object (new object[] {
            100201003,
            true,
            false,
            null,
            null,
            "......嗯",
            null
        }));
        m_kAllObject.Add (100201004, new Config_DialogueDetail_Object (new object[] {
            100201004,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "贵派......小的多嘴，这边上座，您先吃点菜；",
            null
        }));
        m_kAllObject.Add (100201005, new Config_DialogueDetail_Object (new object[] {
            100201005,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "穆姐姐也来参加武林大会么？你一定要赢哦......",
            null
        }));
        // The text here is only ellipsis characters. The row is added like any other, because
        // nothing in this class checks the length or content of the text.
        m_kAllObject.Add (100201006, new Config_DialogueDetail_Object (new object[] {
            100201006,
            true,
            false,
            null,
            null,
            "......",
            null
        }));
        m_kAllObject.Add (100201007, new Config_DialogueDetail_Object (new object[] {
            100201007,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "你又多嘴，江湖中事少掺和。",
            null
        }));
        // A run of seven rows begins at 100301001. In source order it sits between 100201007 and
        // 100102001, and that order has no effect on lookups.
        m_kAllObject.Add (100301001, new Config_DialogueDetail_Object (new object[] {
            100301001,
            true,
            false,
            null,
            null,
            "掌柜的，这里是悦来客栈么？",
            null
        }));
        m_kAllObject.Add (100301002, new Config_DialogueDetail_Object (new object[] {
            100301002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "......门口写着呢，不识字么？",
            null
        }));
        m_kAllObject.Add (100301003, new Config_DialogueDetail_Object (new object[] {
            100301003,
            true,
            false,
            null,
            null,
            "老眼昏花，抱歉抱歉；",
            null
        }));
        m_kAllObject.Add (100301004, new Config_DialogueDetail_Object (new object[] {
            100301004,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "老伯住店还是打尖，我来扶您吧；",
            null
        }));
        m_kAllObject.Add (100301005, new Config_DialogueDetail_Object (new object[] {
            100301005,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "我看你真是老眼......（注意到老者腰间的布袋子），灵儿快，快扶老伯上座；",
            null
        }));
        m_kAllObject.Add (100301006, new Config_DialogueDetail_Object (new object[] {
            100301006,
            true,
            false,
            null,
            null,
            "有劳有劳。",
            null
        }));
        m_kAllObject.Add (100301007, new Config_DialogueDetail_Object (new object[] {
            100301007,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "今天可要机灵点。",
            null
        }));
        // Keys are not added in ascending order: 100102001 comes right after 100301007. Dictionary
        // lookup depends only on the key, and enumerating m_kAllObject promises neither insertion
        // order nor numeric order. A caller that walks the rows in sequence must work out the next
        // key itself rather than rely on enumeration.
        m_kAllObject.Add (100102001, new Config_DialogueDetail_Object (new object[] {
            100102001,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "什么情况？",
            null
        }));
        m_kAllObject.Add (100102002, new Config_DialogueDetail_Object (new object[] {
            100102002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "糟了糟了要打架了！",
            null
        }));
        m_kAllObject.Add (100102003, new Config_DialogueDetail_Object (new object[] {
            100102003,
            true,
            false,
            null,
            null,
            "别怕，大哥哥来搞定！",
            null
        }));
        // This row has the same text as the row keyed 100102001. Add rejects only duplicate keys,
        // never duplicate values, so identical lines under different IDs are accepted and become
        // separate objects.
        m_kAllObject.Add (100202001, new Config_DialogueDetail_Object (new object[] {
            100202001,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "什么情况？",
            null
        }));
        m_kAllObject.Add (100202002, new Config_DialogueDetail_Object (new object[] {
            100202002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "糟了糟了要打架了！",
            null
        }));
        m_kAllObject.Add (100202003, new Config_DialogueDetail_Object (new object[] {
            100202003,
            true,
            false,
            null,
            null,
            "灵儿你躲好！",
            null
        }));
        // Third copy of the same text, under key 100302001. The runs 100102, 100202 and 100302
        // each have three rows, and their first two rows match across all three runs.
        m_kAllObject.Add (100302001, new Config_DialogueDetail_Object (new object[] {
            100302001,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "什么情况？",
            null
        }));
        m_kAllObject.Add (100302002, new Config_DialogueDetail_Object (new object[] {
            100302002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "糟了糟了要打架了！",
            null
        }));
        m_kAllObject.Add (100302003, new Config_DialogueDetail_Object (new object[] {
            100302003,
            true,
            false,
            null,
            null,
            "年轻人，火气大，得降降火咯。",
            null
        }));
        // The 100103 run has nine rows, 100103001 to 100103009. The 100203 and 100303 runs below
        // also have nine rows each. Several positions carry identical text across those runs, for
        // example the seventh and the ninth row of each.
        m_kAllObject.Add (100103001, new Config_DialogueDetail_Object (new object[] {
            100103001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "大哥哥太厉害了！",
            null
        }));
        m_kAllObject.Add (100103002, new Config_DialogueDetail_Object (new object[] {
            100103002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "侠士好身手！",
            null
        }));
        m_kAllObject.Add (100103003, new Config_DialogueDetail_Object (new object[] {
            100103003,
            true,
            false,
            null,
            null,
            "小意思！",
            null
        }));
        // This row and the previous one both have a true second entry. So the table does not
        // require consecutive rows to alternate between true and false in that slot.
        m_kAllObject.Add (100103004, new Config_DialogueDetail_Object (new object[] {
            100103004,
            true,
            false,
            null,
            null,
            "奇怪，刚才一战我无意中悟出好多新武学，现在却又忘记了！",
            null
        }));
        m_kAllObject.Add (100103005, new Config_DialogueDetail_Object (new object[] {
            100103005,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "哥哥悟性好，还会再悟出来的；",
            null
        }));
        m_kAllObject.Add (100103006, new Config_DialogueDetail_Object (new object[] {
            100103006,
            true,
            false,
            null,
            null,
            "那我怎的之前从未悟出这些武学呢？",
            null
        }));
        m_kAllObject.Add (100103007, new Config_DialogueDetail_Object (new object[] {
            100103007,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "那是我们客栈......",
            null
        }));
        m_kAllObject.Add (100103008, new Config_DialogueDetail_Object (new object[] {
            100103008,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "又多嘴！.....公子莫怪，小女甚是顽皮！",
            null
        }));
        m_kAllObject.Add (100103009, new Config_DialogueDetail_Object (new object[] {
            100103009,
            true,
            false,
            null,
            null,
            "不打紧不打紧......",
            null
        }));
        m_kAllObject.Add (100203001, new Config_DialogueDetail_Object (new object[] {
            100203001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "穆姐姐好棒！",
            null
        }));
        m_kAllObject.Add (100203002, new Config_DialogueDetail_Object (new object[] {
            100203002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "多谢穆姑娘！",
            null
        }));
        m_kAllObject.Add (100203003, new Config_DialogueDetail_Object (new object[] {
            100203003,
            true,
            false,
            null,
            null,
            "不客气。",
            null
        }));
        // Same text as the row keyed 100103004. Each row is a separate literal, so editing one
        // leaves the other as it was.
        m_kAllObject.Add (100203004, new Config_DialogueDetail_Object (new object[] {
            100203004,
            true,
            false,
            null,
            null,
            "奇怪，刚才一战我无意中悟出好多新武学，现在却又忘记了！",
            null
        }));
        m_kAllObject.Add (100203005, new Config_DialogueDetail_Object (new object[] {
            100203005,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "姐姐悟性好，还会再悟出来的；",
            null
        }));
        m_kAllObject.Add (100203006, new Config_DialogueDetail_Object (new object[] {
            100203006,
            true,
            false,
            null,
            null,
            "我于别处从未如此；",
            null
        }));
        m_kAllObject.Add (100203007, new Config_DialogueDetail_Object (new object[] {
            100203007,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "那是我们客栈......",
            null
        }));
        m_kAllObject.Add (100203008, new Config_DialogueDetail_Object (new object[] {
            100203008,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "又多嘴！.....穆姑娘莫怪，小女甚是顽皮！",
            null
        }));
        // The rows 100103009, 100203009 and 100303009 share this text exactly. A lookup on any of
        // the three keys returns a different object built from an identical string.
        m_kAllObject.Add (100203009, new Config_DialogueDetail_Object (new object[] {
            100203009,
            true,
            false,
            null,
            null,
            "不打紧不打紧......",
            null
        }));
        m_kAllObject.Add (100303001, new Config_DialogueDetail_Object (new object[] {
            100303001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "老爷爷好厉害！",
            null
        }));
        m_kAllObject.Add (100303002, new Config_DialogueDetail_Object (new object[] {
            100303002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "多谢长老！",
            null
        }));
        m_kAllObject.Add (100303003, new Config_DialogueDetail_Object (new object[] {
            100303003,
            true,
            false,
            null,
            null,
            "哪里哪里。",
            null
        }));
        // This row's text differs from the fourth rows of the 100103 and 100203 runs, so the three
        // runs match only at some positions, not at every one.
        m_kAllObject.Add (100303004, new Config_DialogueDetail_Object (new object[] {
            100303004,
            true,
            false,
            null,
            null,
            "只是老朽有一事不明，刚才一战我竟悟出好多别的门派的武学，可现下却又不记得了！",
            null
        }));
        m_kAllObject.Add (100303005, new Config_DialogueDetail_Object (new object[] {
            100303005,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "您老悟性好，还会再悟出来的；",
            null
        }));
        m_kAllObject.Add (100303006, new Config_DialogueDetail_Object (new object[] {
            100303006,
            true,
            false,
            null,
            null,
            "老朽于别处从未悟出过这些武学。",
            null
        }));
        m_kAllObject.Add (100303007, new Config_DialogueDetail_Object (new object[] {
            100303007,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "那是我们客栈......",
            null
        }));
        m_kAllObject.Add (100303008, new Config_DialogueDetail_Object (new object[] {
            100303008,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "又多嘴！.....长老莫怪，小女甚是顽皮！",
            null
        }));
        m_kAllObject.Add (100303009, new Config_DialogueDetail_Object (new object[] {
            100303009,
            true,
            false,
            null,
            null,
            "不打紧不打紧......",
            null
        }));
        // From 100104001 the runs are short. 100104, 100204 and 100304 have two rows each, and
        // 100105, 100205 and 100305 follow with two rows each.
        m_kAllObject.Add (100104001, new Config_DialogueDetail_Object (new object[] {
            100104001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "大哥哥太厉害了！",
            null
        }));
        m_kAllObject.Add (100104002, new Config_DialogueDetail_Object (new object[] {
            100104002,
            true,
            false,
            null,
            null,
            "小菜一碟！",
            null
        }));
        m_kAllObject.Add (100204001, new Config_DialogueDetail_Object (new object[] {
            100204001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "姐姐好棒哦！",
            null
        }));
        m_kAllObject.Add (100204002, new Config_DialogueDetail_Object (new object[] {
            100204002,
            true,
            false,
            null,
            null,
            "这里乱的很，你要小心哦。",
            null
        }));
        m_kAllObject.Add (100304001, new Config_DialogueDetail_Object (new object[] {
            100304001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "老爷爷好厉害！",
            null
        }));
        m_kAllObject.Add (100304002, new Config_DialogueDetail_Object (new object[] {
            100304002,
            true,
            false,
            null,
            null,
            "是你家的饭菜好啦",
            null
        }));
        // Another two-row run. In the 1001xx, 1002xx and 1003xx runs just before and after this
        // row, the false-second row comes first and the true-second row second.
        m_kAllObject.Add (100105001, new Config_DialogueDetail_Object (new object[] {
            100105001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "大哥哥要加油哦！",
            null
        }));
        m_kAllObject.Add (100105002, new Config_DialogueDetail_Object (new object[] {
            100105002,
            true,
            false,
            null,
            null,
            "加油加油！",
            null
        }));
        m_kAllObject.Add (100205001, new Config_DialogueDetail_Object (new object[] {
            100205001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "姐姐加油！",
            null
        }));
        m_kAllObject.Add (100205002, new Config_DialogueDetail_Object (new object[] {
            100205002,
            true,
            false,
            null,
            null,
            "加油！",
            null
        }));
        m_kAllObject.Add (100305001, new Config_DialogueDetail_Object (new object[] {
            100305001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "老爷爷再喝点茶！",
            null
        }));
        m_kAllObject.Add (100305002, new Config_DialogueDetail_Object (new object[] {
            100305002,
            true,
            false,
            null,
            null,
            "待我调整一下思路。",
            null
        }));
        // First of the only rows whose third entry is true, from 100106001 through 100312002,
        // twenty-one rows in total. Each of them also has a true second entry and null fourth and
        // fifth entries. No row anywhere has a true third entry with a false second entry.
        m_kAllObject.Add (100106001, new Config_DialogueDetail_Object (new object[] {
            100106001,
            true,
            true,
            null,
            null,
            "这次，本少爷定要扬名天下。",
            null
        }));
        m_kAllObject.Add (100106002, new Config_DialogueDetail_Object (new object[] {
            100106002,
            true,
            true,
            null,
            null,
            "今日这么热闹，看来好戏还在后头。",
            null
        }));
        m_kAllObject.Add (100106003, new Config_DialogueDetail_Object (new object[] {
            100106003,
            true,
            true,
            null,
            null,
            "师傅，这次定要让您对我刮目相看！",
            null
        }));
        // In this block, 100106, 100206 and 100306 have three rows each. Every run from 100307 up
        // to 100312 has two rows.
        m_kAllObject.Add (100206001, new Config_DialogueDetail_Object (new object[] {
            100206001,
            true,
            true,
            null,
            null,
            "二师叔，大师哥，我定要赢到五派绝学，重振青城！",
            null
        }));
        m_kAllObject.Add (100206002, new Config_DialogueDetail_Object (new object[] {
            100206002,
            true,
            true,
            null,
            null,
            "我一定要赢！",
            null
        }));
        m_kAllObject.Add (100206003, new Config_DialogueDetail_Object (new object[] {
            100206003,
            true,
            true,
            null,
            null,
            "今日气氛诡异，感觉还会有事发生。",
            null
        }));
        m_kAllObject.Add (100306001, new Config_DialogueDetail_Object (new object[] {
            100306001,
            true,
            true,
            null,
            null,
            "成都好，人也和善。",
            null
        }));
        m_kAllObject.Add (100306002, new Config_DialogueDetail_Object (new object[] {
            100306002,
            true,
            true,
            null,
            null,
            "悦来客栈的饭菜实乃佳肴啊！",
            null
        }));
        m_kAllObject.Add (100306003, new Config_DialogueDetail_Object (new object[] {
            100306003,
            true,
            true,
            null,
            null,
            "现在的年轻人啊太浮躁......难堪大任！",
            null
        }));
        // The run 100307 starts here. The number right after 100306003 in this run sequence is
        // 100307001, so Get(100306004) returns null.
        m_kAllObject.Add (100307001, new Config_DialogueDetail_Object (new object[] {
            100307001,
            true,
            true,
            null,
            null,
            "今天的茶怎么这么苦？",
            null
        }));
        m_kAllObject.Add (100307002, new Config_DialogueDetail_Object (new object[] {
            100307002,
            true,
            true,
            null,
            null,
            "好无聊的一天啊，怎么没人来呢？",
            null
        }));
        m_kAllObject.Add (100308001, new Config_DialogueDetail_Object (new object[] {
            100308001,
            true,
            true,
            null,
            null,
            "能参加武林大会的人想必都不是一般人",
            null
        }));
        m_kAllObject.Add (100308002, new Config_DialogueDetail_Object (new object[] {
            100308002,
            true,
            true,
            null,
            null,
            "练功讲究六根清净，寻得真相更为重要！",
            null
        }));
        m_kAllObject.Add (100309001, new Config_DialogueDetail_Object (new object[] {
            100309001,
            true,
            true,
            null,
            null,
            "成都竟也有这般清雅之地",
            null
        }));
        m_kAllObject.Add (100309002, new Config_DialogueDetail_Object (new object[] {
            100309002,
            true,
            true,
            null,
            null,
            "这次武林大会，不知道能否再遇见穆姑娘。",
            null
        }));
        m_kAllObject.Add (100310001, new Config_DialogueDetail_Object (new object[] {
            100310001,
            true,
            true,
            null,
            null,
            "又是...几个不值一提的人...",
            null
        }));
        m_kAllObject.Add (100310002, new Config_DialogueDetail_Object (new object[] {
            100310002,
            true,
            true,
            null,
            null,
            "这次...一定要找到...",
            null
        }));
        m_kAllObject.Add (100311001, new Config_DialogueDetail_Object (new object[] {
            100311001,
            true,
            true,
            null,
            null,
            "大师兄跑哪儿去了？",
            null
        }));
        m_kAllObject.Add (100311002, new Config_DialogueDetail_Object (new object[] {
            100311002,
            true,
            true,
            null,
            null,
            "周围气氛感觉怪怪的！",
            null
        }));
        m_kAllObject.Add (100312001, new Config_DialogueDetail_Object (new object[] {
            100312001,
            true,
            true,
            null,
            null,
            "银蛇竟然有些躁动，今天有点意思！",
            null
        }));
        // Last row with a true third entry. The 100401 run that follows goes back to false in that
        // slot.
        m_kAllObject.Add (100312002, new Config_DialogueDetail_Object (new object[] {
            100312002,
            true,
            true,
            null,
            null,
            "客栈的佳肴虽好，又有几人珍惜品尝呢？",
            null
        }));
        // The 100401 run has eight rows. From 100401004 on, five rows in a row have a false second
        // entry, which shows again that the table does not enforce alternation.
        m_kAllObject.Add (100401001, new Config_DialogueDetail_Object (new object[] {
            100401001,
            true,
            false,
            null,
            null,
            "掌柜的来个雅座",
            null
        }));
        m_kAllObject.Add (100401002, new Config_DialogueDetail_Object (new object[] {
            100401002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "公子...今天的雅座的价格嘛？和往常略有不同。",
            null
        }));
        m_kAllObject.Add (100401003, new Config_DialogueDetail_Object (new object[] {
            100401003,
            true,
            false,
            null,
            null,
            "这个够吗？（拿出一锭银子）",
            null
        }));
        // Parenthesised stage directions and spoken words sit together in one text value. Nothing
        // here separates them; the whole string goes into the array as a single entry.
        m_kAllObject.Add (100401004, new Config_DialogueDetail_Object (new object[] {
            100401004,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "够...够...够...马上给你安排雅座。（接银子时瞥见了对方腰间玉佩）公子大驾光临肯定是给您半价优惠啦！",
            null
        }));
        m_kAllObject.Add (100401005, new Config_DialogueDetail_Object (new object[] {
            100401005,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "灵儿快带这位公子去雅座！",
            null
        }));
        m_kAllObject.Add (100401006, new Config_DialogueDetail_Object (new object[] {
            100401006,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "大哥哥请随我来！其实吧，今天雅座的价格....",
            null
        }));
        m_kAllObject.Add (100401007, new Config_DialogueDetail_Object (new object[] {
            100401007,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "灵...儿...！记得给贵客上好茶。",
            null
        }));
        m_kAllObject.Add (100401008, new Config_DialogueDetail_Object (new object[] {
            100401008,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "大哥哥这边请。",
            null
        }));
        // The 100402 run has eight rows. Four of them in a row, 100402004 to 100402007, have a
        // false second entry, and they use two different speaker pairs.
        m_kAllObject.Add (100402001, new Config_DialogueDetail_Object (new object[] {
            100402001,
            true,
            false,
            null,
            null,
            "掌柜的可还有空座？",
            null
        }));
        m_kAllObject.Add (100402002, new Config_DialogueDetail_Object (new object[] {
            100402002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "原来是觉明大师...当然有空位啦！里面请！里面请！",
            null
        }));
        m_kAllObject.Add (100402003, new Config_DialogueDetail_Object (new object[] {
            100402003,
            true,
            false,
            null,
            null,
            "掌柜请！",
            null
        }));
        m_kAllObject.Add (100402004, new Config_DialogueDetail_Object (new object[] {
            100402004,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "哥哥也是闻着我们店里饭香来的吗？",
            null
        }));
        m_kAllObject.Add (100402005, new Config_DialogueDetail_Object (new object[] {
            100402005,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "灵儿不得无礼！",
            null
        }));
        m_kAllObject.Add (100402006, new Config_DialogueDetail_Object (new object[] {
            100402006,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "小女无礼还请大师见谅。",
            null
        }));
        m_kAllObject.Add (100402007, new Config_DialogueDetail_Object (new object[] {
            100402007,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "灵儿！快让后厨给大师准备斋菜和上等的春茶！",
            null
        }));
        m_kAllObject.Add (100402008, new Config_DialogueDetail_Object (new object[] {
            100402008,
            true,
            false,
            null,
            null,
            "无妨无妨，一杯清茶即可，有劳掌柜！",
            null
        }));
        // The 100403 run has seven rows. It opens and closes with different values in the second
        // slot: 100403001 is true and 100403007 is false.
        m_kAllObject.Add (100403001, new Config_DialogueDetail_Object (new object[] {
            100403001,
            true,
            false,
            null,
            null,
            "...（环顾四周）...找个空位...上壶好茶...",
            null
        }));
        m_kAllObject.Add (100403002, new Config_DialogueDetail_Object (new object[] {
            100403002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "（不耐烦）哪里来的....（突然紧张起来）大...大...大侠里面请。马上给你上最好的春酿！",
            null
        }));
        m_kAllObject.Add (100403003, new Config_DialogueDetail_Object (new object[] {
            100403003,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "这位客人，您这造型也太独特了吧！",
            null
        }));
        m_kAllObject.Add (100403004, new Config_DialogueDetail_Object (new object[] {
            100403004,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "灵儿不可多嘴！快带客人入座！",
            null
        }));
        m_kAllObject.Add (100403005, new Config_DialogueDetail_Object (new object[] {
            100403005,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "知道啦！客官这边请。您这箱子里背的啥啊？",
            null
        }));
        m_kAllObject.Add (100403006, new Config_DialogueDetail_Object (new object[] {
            100403006,
            true,
            false,
            null,
            null,
            "...想看？...",
            null
        }));
        m_kAllObject.Add (100403007, new Config_DialogueDetail_Object (new object[] {
            100403007,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "灵儿不得无礼！快去给客官沏茶！",
            null
        }));
        // The 100404 run has six rows. The two rows keyed 100404003 and 100404004 both have a true
        // second entry, one after the other.
        m_kAllObject.Add (100404001, new Config_DialogueDetail_Object (new object[] {
            100404001,
            true,
            false,
            null,
            null,
            "掌柜的还有空座吗？（银环蛇探出头来）",
            null
        }));
        m_kAllObject.Add (100404002, new Config_DialogueDetail_Object (new object[] {
            100404002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "（哆嗦）当...然...有...不过您这蛇...蛇....",
            null
        }));
        m_kAllObject.Add (100404003, new Config_DialogueDetail_Object (new object[] {
            100404003,
            true,
            false,
            null,
            null,
            "我的宝贝可比人还听话（挥手..银蛇藏匿于袖中）",
            null
        }));
        m_kAllObject.Add (100404004, new Config_DialogueDetail_Object (new object[] {
            100404004,
            true,
            false,
            null,
            null,
            "只要您这里不是黑店，它就不会乱跑！",
            null
        }));
        m_kAllObject.Add (100404005, new Config_DialogueDetail_Object (new object[] {
            100404005,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "客官说笑了，客官说笑了。里面请！里面请！",
            null
        }));
        m_kAllObject.Add (100404006, new Config_DialogueDetail_Object (new object[] {
            100404006,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "小姐姐里面请！",
            null
        }));
        // The 100405 run has eight rows. Its second entries alternate, except for the rows keyed
        // 100405004 and 100405005.
        m_kAllObject.Add (100405001, new Config_DialogueDetail_Object (new object[] {
            100405001,
            true,
            false,
            null,
            null,
            "掌柜的这里就是悦来客栈吗？",
            null
        }));
        m_kAllObject.Add (100405002, new Config_DialogueDetail_Object (new object[] {
            100405002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "是的客官，您是打尖还是住店？",
            null
        }));
        m_kAllObject.Add (100405003, new Config_DialogueDetail_Object (new object[] {
            100405003,
            true,
            false,
            null,
            null,
            "我大师兄陆星驰有来过这里吗？",
            null
        }));
        m_kAllObject.Add (100405004, new Config_DialogueDetail_Object (new object[] {
            100405004,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "（打量片刻）啊...原来是逍遥派的陆姑娘。里面请！里面请！",
            null
        }));
        m_kAllObject.Add (100405005, new Config_DialogueDetail_Object (new object[] {
            100405005,
            true,
            false,
            null,
            null,
            "（嘀咕）大师兄果然先来了，这次不能再跟丢了。不然一点都不好玩！",
            null
        }));
        m_kAllObject.Add (100405006, new Config_DialogueDetail_Object (new object[] {
            100405006,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "小姐姐你是扇子哥哥的师妹吗？",
            null
        }));
        m_kAllObject.Add (100405007, new Config_DialogueDetail_Object (new object[] {
            100405007,
            true,
            false,
            null,
            null,
            "你也见过我师兄啦？",
            null
        }));
        m_kAllObject.Add (100405008, new Config_DialogueDetail_Object (new object[] {
            100405008,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "嗯嗯，小姐姐这边请。",
            null
        }));
        // The 100406 run has seven rows and ends on a true second entry at 100406007.
        m_kAllObject.Add (100406001, new Config_DialogueDetail_Object (new object[] {
            100406001,
            true,
            false,
            null,
            null,
            "掌柜的里面还有空位吗",
            null
        }));
        m_kAllObject.Add (100406002, new Config_DialogueDetail_Object (new object[] {
            100406002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "哟...这不是小放嘛！今天没空陪你闲聊！",
            null
        }));
        m_kAllObject.Add (100406003, new Config_DialogueDetail_Object (new object[] {
            100406003,
            true,
            false,
            null,
            null,
            "这是哪里话啊？掌柜的，今天我是来喝茶的！",
            null
        }));
        m_kAllObject.Add (100406004, new Config_DialogueDetail_Object (new object[] {
            100406004,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "旁边角落自己找个位子吧！",
            null
        }));
        m_kAllObject.Add (100406005, new Config_DialogueDetail_Object (new object[] {
            100406005,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "灵儿给小放沏半壶茶去。",
            null
        }));
        m_kAllObject.Add (100406006, new Config_DialogueDetail_Object (new object[] {
            100406006,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "小放哥哥你稍等！",
            null
        }));
        m_kAllObject.Add (100406007, new Config_DialogueDetail_Object (new object[] {
            100406007,
            true,
            false,
            null,
            null,
            "谢谢灵儿！",
            null
        }));
        // Keys jump from 100406007 to 110001001. Gaps between runs cost nothing, because the
        // dictionary stores only the keys that are added. Get on any key in the gap, for example
        // 105000000, returns null.
        m_kAllObject.Add (110001001, new Config_DialogueDetail_Object (new object[] {
            110001001,
            true,
            false,
            null,
            null,
            "果然...不堪一击...不值钱...",
            null
        }));
        m_kAllObject.Add (110001002, new Config_DialogueDetail_Object (new object[] {
            110001002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "好厉害！",
            null
        }));
        m_kAllObject.Add (110001003, new Config_DialogueDetail_Object (new object[] {
            110001003,
            true,
            false,
            null,
            null,
            "掌柜...上茶...茶钱...算...那几个人头上。",
            null
        }));
        m_kAllObject.Add (110001004, new Config_DialogueDetail_Object (new object[] {
            110001004,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "好勒！马上给您上最好的茶。",
            null
        }));
        // The 110002 run has four rows. Together with the 110001 run above, it has the same shape
        // as the pairs of runs that follow, such as 120001/120002 and 130001/130002.
        m_kAllObject.Add (110002001, new Config_DialogueDetail_Object (new object[] {
            110002001,
            true,
            false,
            null,
            null,
            "大意了...竟遇...此等高手。",
            null
        }));
        m_kAllObject.Add (110002002, new Config_DialogueDetail_Object (new object[] {
            110002002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "不要气馁，下次一定能赢回来的！",
            null
        }));
        m_kAllObject.Add (110002003, new Config_DialogueDetail_Object (new object[] {
            110002003,
            true,
            false,
            null,
            null,
            "有道理...掌柜...再上两个菜！",
            null
        }));
        m_kAllObject.Add (110002004, new Config_DialogueDetail_Object (new object[] {
            110002004,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "这就给您拿来！",
            null
        }));
        // The 120001 run has four rows, and the 120002 run after it has three. The second run is
        // one row shorter, so Get(120002004) returns null, while Get(110002004) does find a row.
        m_kAllObject.Add (120001001, new Config_DialogueDetail_Object (new object[] {
            120001001,
            true,
            false,
            null,
            null,
            "呵呵...一群叨叨不停的人，还没我的银蛇厉害。",
            null
        }));
        m_kAllObject.Add (120001002, new Config_DialogueDetail_Object (new object[] {
            120001002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "哇....小姐姐好厉害，还有这银蛇看着好可爱啊！",
            null
        }));
        m_kAllObject.Add (120001003, new Config_DialogueDetail_Object (new object[] {
            120001003,
            true,
            false,
            null,
            null,
            "灵儿小妹妹，快去给姐姐我上两个菜。",
            null
        }));
        m_kAllObject.Add (120001004, new Config_DialogueDetail_Object (new object[] {
            120001004,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "我这就去！",
            null
        }));
        m_kAllObject.Add (120002001, new Config_DialogueDetail_Object (new object[] {
            120002001,
            true,
            false,
            null,
            null,
            "这些人好生厉害，连我的银蛇都受伤了。",
            null
        }));
        m_kAllObject.Add (120002002, new Config_DialogueDetail_Object (new object[] {
            120002002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "姐姐，下次加油！",
            null
        }));
        m_kAllObject.Add (120002003, new Config_DialogueDetail_Object (new object[] {
            120002003,
            true,
            false,
            null,
            null,
            "嗯...加油。",
            null
        }));
        // The 130001 run has four rows and 130002 has three. The pattern matches the 120001/120002
        // pair above.
        m_kAllObject.Add (130001001, new Config_DialogueDetail_Object (new object[] {
            130001001,
            true,
            false,
            null,
            null,
            "这几位侠士练几年再出来行走江湖吧！",
            null
        }));
        m_kAllObject.Add (130001002, new Config_DialogueDetail_Object (new object[] {
            130001002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "哥哥真厉害，几下就把他们打趴下了！",
            null
        }));
        m_kAllObject.Add (130001003, new Config_DialogueDetail_Object (new object[] {
            130001003,
            true,
            false,
            null,
            null,
            "练功者还是应该少犯怒。",
            null
        }));
        m_kAllObject.Add (130001004, new Config_DialogueDetail_Object (new object[] {
            130001004,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "真是老顽固！",
            null
        }));
        m_kAllObject.Add (130002001, new Config_DialogueDetail_Object (new object[] {
            130002001,
            true,
            false,
            null,
            null,
            "不行啊，新领悟的那几招还不够熟练啊！",
            null
        }));
        m_kAllObject.Add (130002002, new Config_DialogueDetail_Object (new object[] {
            130002002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "没事的，再多加练习，下次一定能赢的！",
            null
        }));
        m_kAllObject.Add (130002003, new Config_DialogueDetail_Object (new object[] {
            130002003,
            true,
            false,
            null,
            null,
            "嗯，看来我还需要多练习才行。",
            null
        }));
        // The 140001 run has four rows and 140002 has three.
        m_kAllObject.Add (140001001, new Config_DialogueDetail_Object (new object[] {
            140001001,
            true,
            false,
            null,
            null,
            "哼...凡夫俗子，会点三脚猫武学就学别人闯荡？",
            null
        }));
        m_kAllObject.Add (140001002, new Config_DialogueDetail_Object (new object[] {
            140001002,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "气宇非凡，不愧是大理皇子。",
            null
        }));
        m_kAllObject.Add (140001003, new Config_DialogueDetail_Object (new object[] {
            140001003,
            true,
            false,
            null,
            null,
            "掌柜的不要客套了，快上好茶！",
            null
        }));
        m_kAllObject.Add (140001004, new Config_DialogueDetail_Object (new object[] {
            140001004,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "小二快给段公子上两坛好茶！",
            null
        }));
        m_kAllObject.Add (140002001, new Config_DialogueDetail_Object (new object[] {
            140002001,
            true,
            false,
            null,
            null,
            "这几人竟如此厉害，天龙寺的高手也不过如此吧？",
            null
        }));
        m_kAllObject.Add (140002002, new Config_DialogueDetail_Object (new object[] {
            140002002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "莫要长他人威风灭自己志气嘛，下次一定能赢回来的。",
            null
        }));
        m_kAllObject.Add (140002003, new Config_DialogueDetail_Object (new object[] {
            140002003,
            true,
            false,
            null,
            null,
            "嗯，待我下回赢过他们！",
            null
        }));
        // The 150001 run has three rows and 150002 has four. This is the reverse of the pairs just
        // above, so the length of one run says nothing about the next.
        m_kAllObject.Add (150001001, new Config_DialogueDetail_Object (new object[] {
            150001001,
            true,
            false,
            null,
            null,
            "呵呵，下山了还以为能遇见好玩的呢。没想到还不如几位师兄！",
            null
        }));
        m_kAllObject.Add (150001002, new Config_DialogueDetail_Object (new object[] {
            150001002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "小姐姐，好厉害！",
            null
        }));
        m_kAllObject.Add (150001003, new Config_DialogueDetail_Object (new object[] {
            150001003,
            true,
            false,
            null,
            null,
            "哈哈，灵儿小妹，你是没见过我大师兄，他才是最厉害的！",
            null
        }));
        m_kAllObject.Add (150002001, new Config_DialogueDetail_Object (new object[] {
            150002001,
            true,
            false,
            null,
            null,
            "呜呜，尽然欺负一个小姑娘，我要找我师兄给我打你们！",
            null
        }));
        m_kAllObject.Add (150002002, new Config_DialogueDetail_Object (new object[] {
            150002002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "烟烟姐姐，不要气啦，我给你上我们店招牌菜。",
            null
        }));
        m_kAllObject.Add (150002003, new Config_DialogueDetail_Object (new object[] {
            150002003,
            true,
            false,
            null,
            null,
            "真的？快去拿来我尝尝，有好茶喝下次决定把他们都打趴下！",
            null
        }));
        m_kAllObject.Add (150002004, new Config_DialogueDetail_Object (new object[] {
            150002004,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "好的，我现在就去拿！",
            null
        }));
        // The 160001 and 160002 runs have four rows each. They are the last runs before the keys
        // jump to 200101001.
        m_kAllObject.Add (160001001, new Config_DialogueDetail_Object (new object[] {
            160001001,
            true,
            false,
            null,
            null,
            "几个大人打不过我小叫花，真是好笑啊！",
            null
        }));
        m_kAllObject.Add (160001002, new Config_DialogueDetail_Object (new object[] {
            160001002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "小放哥哥，虽然赢了不能太骄傲了。",
            null
        }));
        m_kAllObject.Add (160001003, new Config_DialogueDetail_Object (new object[] {
            160001003,
            true,
            false,
            null,
            null,
            "知道啦知道啦。灵儿！快去把掌柜藏的那好茶给小放哥哥沏一壶。",
            null
        }));
        m_kAllObject.Add (160001004, new Config_DialogueDetail_Object (new object[] {
            160001004,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "这次倒是可以的给你沏一壶！我现在就去！",
            null
        }));
        m_kAllObject.Add (160002001, new Config_DialogueDetail_Object (new object[] {
            160002001,
            true,
            false,
            null,
            null,
            "那几个老家伙真厉害啊，铁葫芦都给我打烂了。又要花钱修了！",
            null
        }));
        m_kAllObject.Add (160002002, new Config_DialogueDetail_Object (new object[] {
            160002002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "小放哥哥，不要担心，下次赢回来我出钱给你修！",
            null
        }));
        m_kAllObject.Add (160002003, new Config_DialogueDetail_Object (new object[] {
            160002003,
            true,
            false,
            null,
            null,
            "你小丫头，哪有那么多钱拿给我哦？还是去给我沏一壶淡茶吧！",
            null
        }));
        m_kAllObject.Add (160002004, new Config_DialogueDetail_Object (new object[] {
            160002004,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "现在就去沏茶。",
            null
        }));
        // From here on, many text values contain inline <color=#FFEEA7>...</color> markup. The
        // tags are plain characters inside the string literal. This class neither parses nor
        // removes them, so string lengths and substrings include the tag text.
        m_kAllObject.Add (200101001, new Config_DialogueDetail_Object (new object[] {
            200101001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "欢迎来到《寸心之争》的武林大会教程，我是灵儿，我们抓紧了解一下<color=#FFEEA7>规则</color>！",
            null
        }));
        // The row added before this one is keyed 200101001, and this one is 200101003. No row is
        // added under 200101002, so Instance.Get(200101002) returns null, while its neighbours on
        // both sides return objects.
        m_kAllObject.Add (200101003, new Config_DialogueDetail_Object (new object[] {
            200101003,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "武林大会每场比拼分为<color=#FFEEA7>多轮对决</color>，每轮你都会和<color=#FFEEA7>一名对手</color>进行战斗。",
            null
        }));
        m_kAllObject.Add (200101004, new Config_DialogueDetail_Object (new object[] {
            200101004,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "<color=#FFEEA7>失败</color>方会被<color=#FFEEA7>扣除血量</color>，血量为<color=#FFEEA7>0</color>便<color=#FFEEA7>淘汰</color>出局，最后的幸存者将成为<color=#FFEEA7>最大胜者</color>！",
            null
        }));
        m_kAllObject.Add (200102001, new Config_DialogueDetail_Object (new object[] {
            200102001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "凝神聚气！现在是对决的<color=#FFEEA7>准备阶段</color>，使用信物<color=#FFEEA7>红玉</color>兑换卷轴上的武学吧！",
            null
        }));
        m_kAllObject.Add (200103001, new Config_DialogueDetail_Object (new object[] {
            200103001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "很好！让我们来看看这本武学的<color=#FFEEA7>详细介绍</color>！",
            null
        }));
        m_kAllObject.Add (200104001, new Config_DialogueDetail_Object (new object[] {
            200104001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "嗯，不错的武学！但武学要想发挥作用，只能位于经脉的<color=#FFEEA7>穴位</color>上。接下来认识一下人体中的<color=#FFEEA7>经脉</color>吧。",
            null
        }));
        // Same case as before: the keys go from 200104001 to 200104003. Get(200104002) finds
        // nothing and returns null.
        m_kAllObject.Add (200104003, new Config_DialogueDetail_Object (new object[] {
            200104003,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "经脉由内到外依次为三区：<color=#FFEEA7>丹田、小周天、大周天</color>。现在试着把刚兑换的武学拖拽到<color=#FFEEA7>丹田区</color>运行吧！",
            null
        }));
        // Runs in the 2001xx block are mostly one row each. The key's last three digits start
        // again at 001 each time the middle digits change.
        m_kAllObject.Add (200105001, new Config_DialogueDetail_Object (new object[] {
            200105001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "侠士很有悟性，一说就会，战斗阶段要开始了，经脉穴位上的武学将<color=#FFEEA7>自动</color>进行战斗。",
            null
        }));
        m_kAllObject.Add (200106001, new Config_DialogueDetail_Object (new object[] {
            200106001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "回神！现在便是<color=#FFEEA7>战斗阶段</color>，双方会在此阶段进行战斗。先来看下界面显示的主要信息吧",
            null
        }));
        m_kAllObject.Add (200106002, new Config_DialogueDetail_Object (new object[] {
            200106002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "当<color=#FFEEA7>丹田经脉受损气量降低为0</color>时，你将失去战斗力，判定为本轮战败。",
            null
        }));
        m_kAllObject.Add (200107001, new Config_DialogueDetail_Object (new object[] {
            200107001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "哎...棋差一招啊。我们可以点击此处查看战斗的详情。",
            null
        }));
        m_kAllObject.Add (200108001, new Config_DialogueDetail_Object (new object[] {
            200108001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "战斗结束后便是该轮的<color=#FFEEA7>复盘阶段</color>，我们可以查看彼此武学的表现。<color=#FFEEA7>点击武学</color>还能看到详细描述。",
            null
        }));
        m_kAllObject.Add (200109001, new Config_DialogueDetail_Object (new object[] {
            200109001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "<color=#FFEEA7>复盘阶段</color>后便是新的一轮，我们快去气场准备一下吧。",
            null
        }));
        m_kAllObject.Add (200110001, new Config_DialogueDetail_Object (new object[] {
            200110001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "知己知彼，方能百战不殆，备战的同时也要了解对手的情况，点击<color=#FFEEA7>对手头像</color>便能前往查看。",
            null
        }));
        // The \n inside the literal is a C# escape and becomes a real newline character in the
        // stored string. Any display of this text will show a line break at that point, unless the
        // consumer handles it some other way.
        m_kAllObject.Add (200112001, new Config_DialogueDetail_Object (new object[] {
            200112001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "现在告诉你的是武学终极奥义：<color=#FFEEA7>连携</color>。\n天下武学都有<color=#FFEEA7>门派</color>和<color=#FFEEA7>路数</color>之分。",
            null
        }));
        m_kAllObject.Add (200112002, new Config_DialogueDetail_Object (new object[] {
            200112002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "运行多个<color=#FFEEA7>同一门派</color>或<color=#FFEEA7>同一路数</color>的武学，便能激活连携！让我们继续兑换更多武学吧！",
            null
        }));
        m_kAllObject.Add (200114001, new Config_DialogueDetail_Object (new object[] {
            200114001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "非常好，直接激活了两个连携！连携信息可以在此查看！",
            null
        }));
        // The numbers inside this text are part of the string only. Nothing in this class reads or
        // enforces them.
        m_kAllObject.Add (200115001, new Config_DialogueDetail_Object (new object[] {
            200115001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "接下来讲武学的合成，每<color=#FFEEA7>三本</color>初级武学可以合成一本中级武学，<color=#FFEEA7>三本</color>中级又可以合成一本高级，合成后的武学能力将大大提高！",
            null
        }));
        m_kAllObject.Add (200115002, new Config_DialogueDetail_Object (new object[] {
            200115002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "现在卷轴上正好出现了多个相同武学，快去兑换合成高级武学吧！",
            null
        }));
        m_kAllObject.Add (200116001, new Config_DialogueDetail_Object (new object[] {
            200116001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "非常好，直接合成出了一本高级武学，现在应该能轻松战胜对手了！",
            null
        }));
        m_kAllObject.Add (200117001, new Config_DialogueDetail_Object (new object[] {
            200117001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "运行武学越多激活连携的机会就越多，战力也越强。而此时击败对手，<color=#FFEEA7>扣除的血量</color>也相对更多。快去兑换更多武学吧！",
            null
        }));
        m_kAllObject.Add (200118001, new Config_DialogueDetail_Object (new object[] {
            200118001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "想要运行更多的武学，你必须拥有更高等级的经脉，下面让我们来<color=#FFEEA7>提升</color>它吧。",
            null
        }));
        m_kAllObject.Add (200119001, new Config_DialogueDetail_Object (new object[] {
            200119001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "当经脉等级提升后，卷轴刷新<color=#FFEEA7>各种品质武学的概率</color>也会随之变化。掌握好武学的刷新概率是成为一位大侠的必经之路。此处可以查看当前概率。",
            null
        }));
        m_kAllObject.Add (200120001, new Config_DialogueDetail_Object (new object[] {
            200120001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "现在把兑换的武学都拖拽到经脉穴位上运行起来吧！",
            null
        }));
        m_kAllObject.Add (200121001, new Config_DialogueDetail_Object (new object[] {
            200121001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "等一下！穴位上还有初级武学，快用更高级武学替换了吧！准备阶段要及时调整自己的武学及其位置。",
            null
        }));
        // The block keeps skipping run numbers. For example, there is no row under 200111001 or
        // 200113001, and Get returns null for both.
        m_kAllObject.Add (200122001, new Config_DialogueDetail_Object (new object[] {
            200122001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "不再用的武学可以归还，同时<color=#FFEEA7>返还部分</color>红玉。",
            null
        }));
        m_kAllObject.Add (200123001, new Config_DialogueDetail_Object (new object[] {
            200123001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "红玉是重要的资源，每轮开始的时候都会按规则获取相应的数量，在这里你可以好好研究下红玉获取的规则！",
            null
        }));
        m_kAllObject.Add (200124001, new Config_DialogueDetail_Object (new object[] {
            200124001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "好啦...我知道的也就这么多了，快去淘汰其他人成为号令群雄的大侠吧！",
            null
        }));
        m_kAllObject.Add (200125001, new Config_DialogueDetail_Object (new object[] {
            200125001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "差点忘了一件非常重要的事情，准备阶段我们可以选择经脉运行的五行。",
            null
        }));
        m_kAllObject.Add (200125002, new Config_DialogueDetail_Object (new object[] {
            200125002,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "不同属性的五行会直接影响武学的<color=#FFEEA7>属性</color>，点击五行切换按钮看一下吧",
            null
        }));
        m_kAllObject.Add (200126001, new Config_DialogueDetail_Object (new object[] {
            200126001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "我建议你选择<color=#FFEEA7>土属性</color>这样能让大部分武学发挥更好！",
            null
        }));
        // In the 2001xx block, this is the first row with a speaker pair other than the one used
        // above. The two rows in run 200127 differ in their second entry.
        m_kAllObject.Add (200127001, new Config_DialogueDetail_Object (new object[] {
            200127001,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "既然还是新手那便由我家小女：灵儿带各位了解一下<color=#FFEEA7>武学</color>和<color=#FFEEA7>经脉</color>吧！",
            null
        }));
        // True-second row with null fourth and fifth entries, the same layout as the earlier true
        // rows.
        m_kAllObject.Add (200127002, new Config_DialogueDetail_Object (new object[] {
            200127002,
            true,
            false,
            null,
            null,
            "那就有劳灵儿了！",
            null
        }));
        m_kAllObject.Add (200128001, new Config_DialogueDetail_Object (new object[] {
            200128001,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "恭喜通过试炼，参赛切记：<color=#FFEEA7>护好丹田，方能不败！</color>收下此封英雄帖，签上你们的名称，前往武林大会吧！",
            null
        }));
        // The 2100xx block starts. Its key 210001001 is larger than every 2001xx key, but that has
        // no effect on storage or lookup.
        m_kAllObject.Add (210001001, new Config_DialogueDetail_Object (new object[] {
            210001001,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "欢迎来到<color=#FFEEA7>《寸心之争》</color>的武侠世界，江湖纷乱，各位侠士需谨慎。",
            null
        }));
        // One of the three exceptions: the second entry is true, and the fourth and fifth strings
        // are still both set. A consumer that treated a true second entry as always having null
        // strings would not match this row.
        m_kAllObject.Add (210001002, new Config_DialogueDetail_Object (new object[] {
            210001002,
            true,
            false,
            "何太平",
            "Dialogue_GB_zhanglao_duihua",
            "最近传得沸纷扬扬的武林危机看来是真的？",
            null
        }));
        m_kAllObject.Add (210001003, new Config_DialogueDetail_Object (new object[] {
            210001003,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "是的，当下五大派正在举办武林大会，寻找天选之子，研习<color=#FFEEA7>五派绝学</color>。",
            null
        }));
        m_kAllObject.Add (210001004, new Config_DialogueDetail_Object (new object[] {
            210001004,
            true,
            false,
            null,
            null,
            "武林大会？能够研习五派绝学？",
            null
        }));
        m_kAllObject.Add (210001005, new Config_DialogueDetail_Object (new object[] {
            210001005,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "没错，凡参赛者都有机会研习五派绝学。本店便可报名参加！",
            null
        }));
        // Second exception of the same kind: true second entry with both strings present. Its
        // fifth string follows a different pattern from the repeated pairs used elsewhere.
        m_kAllObject.Add (210001006, new Config_DialogueDetail_Object (new object[] {
            210001006,
            true,
            false,
            "段拂衣",
            "Dialogue_DL_huangzi",
            "您看我们能否报名参赛？",
            null
        }));
        m_kAllObject.Add (210001007, new Config_DialogueDetail_Object (new object[] {
            210001007,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "不知各位是新手？还是老手？",
            null
        }));
        m_kAllObject.Add (210002001, new Config_DialogueDetail_Object (new object[] {
            210002001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "听说各位还是新手？没关系我来带你们了解一下<color=#FFEEA7>武学</color>和<color=#FFEEA7>经脉</color>。",
            null
        }));
        m_kAllObject.Add (210003001, new Config_DialogueDetail_Object (new object[] {
            210003001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "人体由天地灵气汇聚而成；\n通过体内经脉网络将其保存；\n经脉网络按照重要程度分为<color=#FFEEA7>丹田</color>、<color=#FFEEA7>小周天</color>、<color=#FFEEA7>大周天</color>三大区域。",
            null
        }));
        m_kAllObject.Add (210004001, new Config_DialogueDetail_Object (new object[] {
            210004001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "千百年来，人们发现通过合理激活经脉可以将灵气转换为元气，元气既可<color=#FFEEA7>保护人体</color>亦可<color=#FFEEA7>提升战斗力</color>。而这些激活经脉的方法即谓之：<color=#FFEEA7>武学</color>。",
            null
        }));
        m_kAllObject.Add (210005001, new Config_DialogueDetail_Object (new object[] {
            210005001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "此次大会不同于个人修炼。意在决出能<color=#FFEEA7>护住丹田</color>的最强侠客。接下来谁愿意上阵一试？",
            null
        }));
        // Third exception: true second entry, a fourth string present and the fifth null. It is
        // the only row where exactly one of those two strings is null.
        m_kAllObject.Add (210005002, new Config_DialogueDetail_Object (new object[] {
            210005002,
            true,
            false,
            "穆云真",
            null,
            "我来吧！",
            null
        }));
        // The key ends in 000, which is smaller than 210006001, the key added after it. Any int is
        // a valid key, so this row is stored and found like any other: Get(210006000) returns it.
        m_kAllObject.Add (210006000, new Config_DialogueDetail_Object (new object[] {
            210006000,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "现在看到的便是你的三区经脉，接下来我来教你如何使用武学<color=#FFEEA7>保护好丹田</color>！",
            null
        }));
        m_kAllObject.Add (210006001, new Config_DialogueDetail_Object (new object[] {
            210006001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "<color=#FFEEA7>上阵武学</color>到丹田经脉，可生成元气<color=#FFEEA7>保护丹田</color>！跟随指引试一试吧！",
            null
        }));
        m_kAllObject.Add (210007001, new Config_DialogueDetail_Object (new object[] {
            210007001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "很好。接下来武学将自动战斗。",
            null
        }));
        m_kAllObject.Add (210008001, new Config_DialogueDetail_Object (new object[] {
            210008001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "<color=#FFEEA7>武学合成</color>后气量和属性得到提升，它将进一步<color=#FFEEA7>保护丹田</color>！",
            null
        }));
        m_kAllObject.Add (210009001, new Config_DialogueDetail_Object (new object[] {
            210009001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "多个武学<color=#FFEEA7>激活连携</color>能全方位<color=#FFEEA7>保护丹田</color>。",
            null
        }));
        m_kAllObject.Add (210010001, new Config_DialogueDetail_Object (new object[] {
            210010001,
            false,
            false,
            "灵儿",
            "Dialogue_NPC_linger_duihua",
            "好了，武学和经脉博大精深。各位的路还长着呢...祝你们好运！",
            null
        }));
        // Keys jump from 210010001 to 400001001. The 4000xx runs that follow have one, two and
        // three rows.
        m_kAllObject.Add (400001001, new Config_DialogueDetail_Object (new object[] {
            400001001,
            false,
            false,
            "掌柜",
            "Dialogue_NPC_zhanggui_duihua",
            "感谢侠士拯救中原武林，请收下老朽为您准备的礼物。",
            null
        }));
        // This row and the two 400003 rows below use speaker pairs that appear nowhere else in the
        // table.
        m_kAllObject.Add (400002001, new Config_DialogueDetail_Object (new object[] {
            400002001,
            false,
            false,
            "拦路者",
            "Dialogue_SR_wenrenku",
            "此路是我开，此树是我栽，欲从此路过，留下买路财。",
            null
        }));
        m_kAllObject.Add (400002002, new Config_DialogueDetail_Object (new object[] {
            400002002,
            true,
            false,
            null,
            null,
            "那就看你有那本事没有了？",
            null
        }));
        m_kAllObject.Add (400003001, new Config_DialogueDetail_Object (new object[] {
            400003001,
            false,
            false,
            "向导",
            "Dialogue_GB_zhengtai",
            "侠士，前方便是那贼人藏身之处！",
            null
        }));
        m_kAllObject.Add (400003002, new Config_DialogueDetail_Object (new object[] {
            400003002,
            false,
            false,
            "向导",
            "Dialogue_GB_zhengtai",
            "击败贼人后，小老儿我必有重谢！",
            null
        }));
        // Final row. After this Add returns, the constructor ends and Instance stores the finished
        // table. Any new row has to be added above this point with a key not yet used, or the
        // constructor throws.
        m_kAllObject.Add (400003003, new Config_DialogueDetail_Object (new object[] {
            400003003,
            true,
            false,
            null,
            null,
            "那你在此等着我回来！",
            null
        }));
    }
    /// <summary>
    /// Maps each row key to its object. The field initialiser runs before the constructor body,
    /// even though it is written after it, which is why the Add calls find a dictionary ready.
    /// readonly fixes only the reference. The field is public, so any caller can still add, replace
    /// or remove entries, and those changes affect every user of Instance.
    /// </summary>
    public readonly System.Collections.Generic.Dictionary<int, Config_DialogueDetail_Object> m_kAllObject = new System.Collections.Generic.Dictionary<int, Config_DialogueDetail_Object> ();
    /// <summary>
    /// 通过索引获取
    /// </summary>
    public Config_DialogueDetail_Object Get (int kID)
    {
        // Starts as null so that the value returned for an unknown key is null, whatever
        // TryGetValue writes into it on a miss.
        Config_DialogueDetail_Object kObj = null;
        // TryGetValue does a single lookup and returns false for an unknown key instead of
        // throwing KeyNotFoundException. Get(100101001) therefore returns the first row's object,
        // and Get(0) or Get(-1) return null. An int key can never be null, so lookup itself cannot
        // throw here.
        if (!m_kAllObject.TryGetValue (kID, out kObj))
            return null;
        // Returns the stored object itself, not a copy. Changes a caller makes to the returned
        // object, if its type allows them, show up in later lookups of the same key.
        return kObj;
    }
}
