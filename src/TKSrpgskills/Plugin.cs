/*
 * BepInEx entry point: Awake stores the logger in the static Log, applies this assembly's Harmony
 * patches, then binds the persisted SConfig entries.
 */
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using TKSrpgskills.Utils;

namespace TKSrpgskills
{
    [BepInPlugin(Id, "TKSrpgskills", "0.7.0")]
    public class Plugin : BaseUnityPlugin
    {
        public const string   Id      = "com.github.Valtarel.TKSrpgskills";
        public static string  Name    => "TKSrpgskills";
        public static string  Version => "0.7.0";
        internal static ManualLogSource Log { get; private set; }

        private readonly Harmony _harmony = new Harmony(Id);
        private void Awake()
        {
            Log = Logger;

            Log.LogInfo($"Plugin {Name} is loaded!");

            // Both steps finish within this Awake, so SConfig is bound before any later frame runs
            // a patched method.
            _harmony.PatchAll(Assembly.GetExecutingAssembly());
            SConfig.AllConfigs(Config);
        } 
    }
}
