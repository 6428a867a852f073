using System.IO;
using System.Linq;
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using Xunit;

namespace ImprovedAITroops.Tests
{
    // The module's patches and parameters are process-wide: it is loaded once, and the tests of
    // one class never run in parallel on the shared campaign.
    public class ModuleTests
    {
        static ModuleTests()
        {
            File.WriteAllText(Path.GetDirectoryName(typeof(IAITSubmodule).Assembly.Location) + "/../../config.xml", "<AIDailyXPMultiplier>1.5</AIDailyXPMultiplier>");
            typeof(IAITSubmodule).GetMethod("OnSubModuleLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new IAITSubmodule(), null);
            Clan.PlayerClan = new Clan();
            MobileParty.MainParty = new MobileParty();
        }

        private static MobileParty AddParty(Clan clan, bool isLordParty = true)
        {
            MobileParty party = new MobileParty { IsLordParty = isLordParty };
            party.Party.Owner = new Hero { Clan = clan };
            party.MemberRoster.AddStack(new CharacterObject { Level = 2 }, 10);
            MobileParty.All.Add(party);
            return party;
        }

        [Fact]
        public void LoadedModuleGivesDailyXpWithConfigMultiplier()
        {
            MobileParty.All.Clear();
            MobileParty lord = AddParty(new Clan());
            new RecruitCampaignBehavior().DailyTick();
            Assert.Equal(105, lord.MemberRoster.GetElementXp(0));
        }
    }
}
