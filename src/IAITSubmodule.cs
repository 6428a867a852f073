/*
 * On module load, reads config.xml from two folders above the assembly's folder into the shared
 * parameters, then applies the Harmony patches found in this assembly.
 */
using HarmonyLib;
using System;
using System.Reflection;
using TaleWorlds.MountAndBlade;

namespace ImprovedAITroops
{
    // Game Initialization
    public class IAITSubmodule : MBSubModuleBase
    {
        public const string ModId = "ImprovedAITroops";
        public const string ModName = "ImprovedAITroops";
        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();
            string currentAssemblyFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Climbs two levels from the DLL's folder, so a DLL in A/B/C resolves to A/config.xml
            // once GetFullPath collapses the "..".
            currentAssemblyFolder = currentAssemblyFolder + "/../../";
            currentAssemblyFolder = System.IO.Path.GetFullPath(currentAssemblyFolder);
            currentAssemblyFolder = currentAssemblyFolder + "config.xml";
            // Init runs before PatchAll and outside the try, so a missing or malformed config
            // throws before any patch is applied.
            IAITParameters.Instance.Init(currentAssemblyFolder);
            try
            {
                Harmony harmony = new Harmony("NorraLia");
                // PatchAll finds the HarmonyPatch classes in this assembly, including the
                // RecruitCampaignBehavior prefix.
                harmony.PatchAll();
            }
            catch (Exception ex)
            {
                // The inner exception's message is logged, else the outer one's.
                FileLog.Log(ex.InnerException?.Message ?? ex.Message);
            }
        }

    }

}
