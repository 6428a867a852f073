// A plain stand-in for the game that loads this module: only what src/ calls.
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
        public MobileParty()
        {
            All.Add(this);
        }

        public static MBReadOnlyList<MobileParty> All { get; } = new();
        public static MobileParty MainParty { get; set; }
        public bool IsLordParty { get; set; }
        public Army Army { get; set; }
        public MapEvent MapEvent { get; set; }
        public PartyBase Party { get; } = new();
        public TroopRoster MemberRoster { get; } = new();
    }

    public class TroopRoster : List<(CharacterObject Character, int Number, int Xp)>
    {
        public CharacterObject GetCharacterAtIndex(int index) => this[index].Character;
        public int GetElementNumber(int index) => this[index].Number;
        public int GetElementXp(int index) => this[index].Xp;
        public void SetElementXp(int index, int xp) => this[index] = (this[index].Character, this[index].Number, xp);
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

        // The game's own rule: one point a troop.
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
