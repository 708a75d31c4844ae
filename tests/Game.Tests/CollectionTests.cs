using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The main menu's collection screens, opened through UIManager under the launch scene's canvas
/// as the game opens them.
/// </summary>
[Collection("Engine")]
public class CollectionTests : IDisposable
{
    GameObject m_kApp;

    public CollectionTests()
    {
        EngineHost.DataFolder = Path.Combine(Path.GetTempPath(), "CollectionTests_" + Guid.NewGuid().ToString("N"));
        m_kApp = new GameObject("App");
        UIManager.Instance.Start();
        foreach (string kBundle in new[] { "uiprefab", "audio", "DynUI_Common", "DynUI_Utility" })
            BundleManager.Instance.LoadOneBundle(kBundle);
    }

    public void Dispose()
    {
        UIManager.Instance.TryClear();
        UnityEngine.Object.DestroyImmediate(m_kApp);
    }

    [Fact]
    public void HelpHandbookListsTheSectionsEntriesAndPagesThroughTheSelectedOne()
    {
        UIManager.Instance.CreateUI<UIHelpHandbook>(UI_LAYOUT.Normal, UIHelpHandbook.s_UIType_JiangHu);
        string kDump = EngineHost.Dump();
        Assert.Contains("\"占领路线\"", kDump);
        Assert.DoesNotContain("\"赛制\"", kDump);
        Assert.Contains("Text_Page \"1/1\"", kDump);

        // 流程, the second JiangHu entry, has three pages.
        UIHelpHandbook kScreen = UIManager.Instance.GetSingleUI<UIHelpHandbook>();
        kScreen.RC.Get("Content_Item").transform.GetChild(1).GetComponent<ReferenceCollector>().Get("Button_Item").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        Assert.Contains("Text_Page \"1/3\"", EngineHost.Dump());
        string kPath = "App/Canvas/Root_" + (int)UI_LAYOUT.Normal + "/UIHelpHandbook/Button_Right";
        Assert.True(EngineHost.Click(kPath));
        Assert.True(EngineHost.Click(kPath));
        Assert.Contains("Text_Page \"3/3\"", EngineHost.Dump());
    }

    [Fact]
    public void SkillHandbookPlacesTheSkillsOfTheChosenTypeAndShowsTheClickedOne()
    {
        UISkillHandbook kScreen = UIManager.Instance.CreateSingleUI<UISkillHandbook>(UI_LAYOUT.Normal);
        Transform kMap = kScreen.RC.Get("Panel_Map").transform;
        Assert.Equal(Config_HeroHandBook.Instance.m_kAllObject.Count, kMap.childCount);

        string kPath = "App/Canvas/Root_" + (int)UI_LAYOUT.Normal + "/UISkillHandbook/Button_Type3";
        Assert.True(EngineHost.Click(kPath));
        // 2002, 2004, 2005, 5002 and 5004 are the third type's skills.
        Assert.Equal(5, CountActive(kMap));
        Transform kIcon = kMap.GetChild(kMap.childCount - 1);
        Assert.Equal(new Vector3(780, 954, 0), kIcon.localPosition);
        kIcon.GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        Assert.Contains("Text_SkillName \"" + Config_Skill.Instance.Get(5004).kName + "\"", EngineHost.Dump());
    }

    [Fact]
    public void SkillDataTipAddsStageAndLevelToTheStarsAttributes()
    {
        // 1001 at star 2 reads attribute row 10012: external attack 86 + 17 a stage + 4 a level,
        // HP 1620 + 324 a stage + 81 a level; it does no internal damage, so that row is hidden.
        GameObject kPar = new GameObject("Par");
        UIManager.Instance.CreateUI<UITipsSkillData>(UI_LAYOUT.UiModule, kPar, 1001, 2, 1, 3);
        string kDump = EngineHost.Dump();
        Assert.Contains("Text_ZhaoPu \"115\"", kDump);
        Assert.Contains("Text_QiLiang \"2187\"", kDump);
        Assert.DoesNotContain("Text_NeiPu", kDump);
        UnityEngine.Object.DestroyImmediate(kPar);
    }

    [Fact]
    public void HandBookListsTheSkillsTheSectsLinkedSkillsAndTheHeroesOfASect()
    {
        // A player's role, as a fight or JiangHu has it when the handbook opens there.
        UserManager.Instance.Start();
        UserManager.Instance.m_kUserAsset.m_kRoleDetailedData = Servers.GameGateway.NewRoleDetailedData(1001);
        UIHandBook kScreen = UIManager.Instance.CreateSingleUI<UIHandBook>(UI_LAYOUT.Normal);
        // Three skills a row, every skill but the wooden ones.
        int iSkills = 0;
        foreach (Config_Skill_Object kSkill in Config_Skill.Instance.m_kAllObject.Values)
            if (!CSVHelper.IsWoodSkillCard(kSkill)) iSkills++;
        Assert.Equal((iSkills + 2) / 3, kScreen.RC.Get("Content_SKill").transform.childCount);

        // The links tab opens on sect 1; a sect's icon shows its linked skills.
        Config_Sects_Object kSect = Config_Sects.Instance.Get(2);
        Transform kSects = kScreen.RC.Get("Panel_Sect").transform;
        kSects.GetChild(1).GetComponent<ReferenceCollector>().Get("Button_Icon").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        string kDump = EngineHost.Dump();
        Assert.Contains("Text_SectName \"" + kSect.kName + "\"", kDump);
        int iLinked = 0;
        foreach (Config_Skill_Object kSkill in Config_Skill.Instance.m_kAllObject.Values)
            if (!CSVHelper.IsWoodSkillCard(kSkill) && kSkill.iSect == kSect.iID) iLinked++;
        Assert.Equal(iLinked, CountActive(kScreen.RC.Get("Panel_SkillList").transform));

        // The heroes' tab shows the first hero of the first sect.
        string kPath = "App/Canvas/Root_" + (int)UI_LAYOUT.Normal + "/UIHandBook/Button_Hero";
        Assert.True(EngineHost.Click(kPath));
        foreach (Config_PlayerCharacter_Object kHero in Config_PlayerCharacter.Instance.m_kAllObject.Values)
        {
            if (kHero.iSect != Config_Sects.Instance.m_kAllObject.Values.First().iID) continue;
            Assert.Contains("Text_HeroName \"" + kHero.kName + "\"", EngineHost.Dump());
            break;
        }
    }

    static int CountActive(Transform kParent)
    {
        int iCount = 0;
        for (int i = 0; i < kParent.childCount; i++)
            if (kParent.GetChild(i).gameObject.activeSelf) iCount++;
        return iCount;
    }
}
