/*
 * Replaces the game's daily XP grant for AI lord parties with one scaled by the shared multiplier.
 * The Harmony prefix returns false, so the game's own method is skipped and this loop is the only
 * grant that runs.
 */
using HarmonyLib;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace ImprovedAITroops
{
    [HarmonyPatch(typeof(RecruitCampaignBehavior))]
    internal class IAITPatchRecruitCampaignBehavior
    {
        [HarmonyPrefix]
        [HarmonyPatch("GiveDailyXpToNpcLords")]
        public static bool GiveDailyXpToNpcLords()
        {
            foreach (MobileParty mobileParty in MobileParty.All)
            {
                // Only lord parties qualify that are outside the player's army, not in a map
                // event, and not owned by the player's clan.
                if (mobileParty.IsLordParty && (mobileParty.Army == null || mobileParty.Army.LeaderParty != MobileParty.MainParty) && mobileParty.MapEvent == null && (mobileParty.Party.Owner == null || mobileParty.Party.Owner.Clan != Clan.PlayerClan))
                {
                    for (int index = 0; index < mobileParty.MemberRoster.Count; ++index)
                    {
                        // Heroes are skipped. Each regular stack gains multiplier × count × (5 +
                        // level), truncated to int, so 10 level-2 troops at the default 6 gain 6 ×
                        // 10 × 7 = 420 XP.
                        if (!mobileParty.MemberRoster.GetCharacterAtIndex(index).IsHero)
                            mobileParty.MemberRoster.SetElementXp(index, mobileParty.MemberRoster.GetElementXp(index) + (int) (IAITParameters.Instance.XPMultiplier * mobileParty.MemberRoster.GetElementNumber(index) * (5 + mobileParty.MemberRoster.GetCharacterAtIndex(index).Level)));
                    }
                }
            }
            return false;
        }
    }
}
