/*
 * Reads the module folder's SubModule.xml to find its DLL and submodule class, loads that class by
 * reflection and calls its load hook. It then builds a player party and one AI lord party, runs a
 * single daily tick and prints every roster stack's level and XP.
 */
using System;
using System.Reflection;
using System.Xml;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;

namespace Example
{
    // The game's part: loads the module, then runs one day.
    internal class Program
    {
        private static void Main(string[] args)
        {
            // With no argument the module folder is "src", relative to the working directory.
            string module = args.Length > 0 ? args[0] : "src";
            XmlDocument manifest = new XmlDocument();
            manifest.Load(module + "/SubModule.xml");
            // The DLL is looked up under the folder's bin/Win64_Shipping_Client by the DLLName
            // value in the manifest.
            Assembly assembly = Assembly.LoadFrom(module + "/bin/Win64_Shipping_Client/" + manifest.SelectSingleNode("//DLLName/@value").Value);
            object subModule = assembly.CreateInstance(manifest.SelectSingleNode("//SubModuleClassType/@value").Value);
            // OnSubModuleLoad is protected internal, so it is found with NonPublic and Instance.
            // It runs before the tick below, so whatever the module sets up on load is in place
            // for that tick.
            subModule.GetType().GetMethod("OnSubModuleLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(subModule, null);
            // Party and MemberRoster are get-only. These nested initializers set Owner on the
            // existing PartyBase and Add a stack of 10 level-2 troops.
            MobileParty.MainParty = new MobileParty { IsLordParty = true, Party = { Owner = new Hero { Clan = Clan.PlayerClan = new Clan() } }, MemberRoster = { (new CharacterObject { Level = 2 }, 10, 0) } };
            MobileParty lord = new MobileParty { IsLordParty = true, Party = { Owner = new Hero { Clan = new Clan() } }, MemberRoster = { (new CharacterObject { IsHero = true, Level = 20 }, 1, 0), (new CharacterObject { Level = 2 }, 10, 0), (new CharacterObject { Level = 4 }, 5, 0) } };
            new RecruitCampaignBehavior().DailyTick();
            // The MobileParty constructor adds each party to All in creation order, so the
            // player's stacks print first.
            foreach (MobileParty party in MobileParty.All)
                foreach ((CharacterObject character, int number, int xp) in party.MemberRoster)
                    Console.WriteLine($"{(party == lord ? "AI lord" : "Player")}: {number} x level {character.Level}, {xp} XP");
        }
    }
}
