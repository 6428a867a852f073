// A plain stand-in for the campaign game that loads this module, which is not rebuilt: only what src/ calls.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.Library
{
    public class MBReadOnlyList<T> : List<T>
    {
    }
}

namespace TaleWorlds.Core
{
    public class BasicCharacterObject
    {
        public bool IsHero { get; set; }
        public int Level { get; set; }
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad()
        {
        }
    }
}

namespace TaleWorlds.CampaignSystem
{
    public class CharacterObject : BasicCharacterObject
    {
    }

    public class Clan
    {
        public static Clan PlayerClan { get; set; }
    }

    public class Hero
    {
        public Clan Clan { get; set; }
    }

    public class PartyBase
    {
        public Hero Owner { get; set; }
    }

    public class Army
    {
        public MobileParty LeaderParty { get; set; }
    }

    public class MapEvent
    {
    }

    public class MobileParty
    {
        public static MBReadOnlyList<MobileParty> All { get; } = new MBReadOnlyList<MobileParty>();
        public static MobileParty MainParty { get; set; }
        public bool IsLordParty { get; set; }
        public Army Army { get; set; }
        public MapEvent MapEvent { get; set; }
        public PartyBase Party { get; } = new PartyBase();
        public TroopRoster MemberRoster { get; } = new TroopRoster();
    }

    public class TroopRoster
    {
        private readonly List<CharacterObject> _characters = new List<CharacterObject>();
        private readonly List<int> _numbers = new List<int>();
        private readonly List<int> _xps = new List<int>();

        public int Count => _characters.Count;

        public void AddStack(CharacterObject character, int number)
        {
            _characters.Add(character);
            _numbers.Add(number);
            _xps.Add(0);
        }

        public CharacterObject GetCharacterAtIndex(int index) => _characters[index];
        public int GetElementNumber(int index) => _numbers[index];
        public int GetElementXp(int index) => _xps[index];
        public void SetElementXp(int index, int xp) => _xps[index] = xp;
    }
}

namespace TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors
{
    public class RecruitCampaignBehavior
    {
        public void DailyTick()
        {
            GiveDailyXpToNpcLords();
        }

        // The game's own daily XP for lord parties, as a plain rule: one point a troop.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GiveDailyXpToNpcLords()
        {
            foreach (MobileParty party in MobileParty.All)
            {
                for (int index = 0; party.IsLordParty && index < party.MemberRoster.Count; ++index)
                    party.MemberRoster.SetElementXp(index, party.MemberRoster.GetElementXp(index) + party.MemberRoster.GetElementNumber(index));
            }
        }
    }
}
