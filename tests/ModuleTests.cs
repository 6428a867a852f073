/*
 * In its static constructor the class writes a config holding a 1.5 multiplier and calls the
 * submodule's load hook once. Each test then builds parties and runs one daily tick. One test
 * checks the XP expected on a lord's stacks. The other checks that the main party, a party in its
 * army, a party in a map event and a non-lord party all stay at 0.
 */
using System.Linq;
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using Xunit;

namespace ImprovedAITroops.Tests
{
    // Loaded once, as patches are process-wide; one class's tests run in turn.
    public class ModuleTests
    {
        static ModuleTests()
        {
            // The config goes two folders above the output directory and is written before the
            // load hook is invoked.
            System.IO.File.WriteAllText(System.AppContext.BaseDirectory + "../../config.xml", "<AIDailyXPMultiplier>1.5</AIDailyXPMultiplier>");
            typeof(IAITSubmodule).GetMethod("OnSubModuleLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new IAITSubmodule(), null);
        }

        /// <summary>
        /// Each call creates a lord party whose constructor adds it to All, with one stack of 10
        /// level-2 troops at 0 XP.
        /// </summary>
        private static MobileParty AddParty(Clan clan) => new MobileParty { IsLordParty = true, Party = { Owner = new Hero { Clan = clan } }, MemberRoster = { (new CharacterObject { Level = 2 }, 10, 0) } };

        [Fact]
        public void LoadedModuleGivesEachRegularStackItsDailyXp()
        {
            // All is not cleared here, so parties left from earlier tests also tick, but only this
            // roster is asserted.
            MobileParty lord = AddParty(new Clan());
            lord.MemberRoster.Add((new CharacterObject { Level = 5 }, 20, 0));
            lord.MemberRoster.Add((new CharacterObject { IsHero = true }, 1, 0));
            new RecruitCampaignBehavior().DailyTick();
            // The stacks are AddParty's 10, the 20 added above and the hero, in that order.
            Assert.Equal(new[] { 105, 300, 0 }, lord.MemberRoster.Select(element => element.Xp));
        }

        [Fact]
        public void PartiesOutsideTheRuleGainNothing()
        {
            // Clearing All leaves only the four parties below to tick and be checked.
            MobileParty.All.Clear();
            MobileParty.MainParty = AddParty(Clan.PlayerClan = new Clan());
            AddParty(new Clan()).Army = new Army { LeaderParty = MobileParty.MainParty };
            AddParty(new Clan()).MapEvent = new MapEvent();
            // The stub's own loop already skips parties that are not lord parties.
            AddParty(new Clan()).IsLordParty = false;
            new RecruitCampaignBehavior().DailyTick();
            Assert.All(MobileParty.All, party => Assert.Equal(0, party.MemberRoster.GetElementXp(0)));
        }
    }
}
