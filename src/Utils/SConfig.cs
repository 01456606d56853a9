/*
 * Keeps the mod's persisted numbers as static BepInEx config entries: the total XP and one integer
 * per skill, all in section "Title" with default 0. The fields stay null until AllConfigs binds
 * them, which Plugin.Awake does at startup; SkillsMenu then reads and writes them through Value.
 */
using BepInEx.Configuration;

namespace TKSrpgskills.Utils
{
    public class SConfig
    {
        /// <summary>
        /// Total XP earned; the level is derived from it, and spending or refunding skill points
        /// leaves it unchanged.
        /// </summary>
        public static ConfigEntry<int>   currentXP;
        public static ConfigEntry<int>   damageResist;
        public static ConfigEntry<int>   hungerDrain;
        public static ConfigEntry<int>   staminaUsage;
        public static ConfigEntry<int>   poisonResist;
        public static ConfigEntry<int>   fireResist;
        public static ConfigEntry<int>   coldResist;
        public static ConfigEntry<int>   sporeResist;
        public static ConfigEntry<int>   drowsyResist;
        public static ConfigEntry<int>   petrifyRegen;
        public static ConfigEntry<int>   healthRegen;
        public static ConfigEntry<int>   itemUses;
        public static ConfigEntry<int>   adrenaline;
        public static ConfigEntry<int>   tenacity;
        public static ConfigEntry<int>   carryWeight;

        /// <summary>
        /// Bind returns the value already stored under the key when the config file has one, so XP
        /// and skill levels carry over between sessions; by default BepInEx saves the file whenever
        /// a Value is set.
        /// </summary>
        public static void AllConfigs(ConfigFile cfg)
        {
            currentXP       = cfg.Bind("Title", "currentXP",    0);
            damageResist    = cfg.Bind("Title", "damageResist", 0);
            hungerDrain     = cfg.Bind("Title", "hungerDrain",  0);
            staminaUsage    = cfg.Bind("Title", "staminaUsage", 0);
            poisonResist    = cfg.Bind("Title", "poisonResist", 0);
            fireResist      = cfg.Bind("Title", "fireResist",   0);
            coldResist      = cfg.Bind("Title", "coldResist",   0);
            sporeResist     = cfg.Bind("Title", "sporeResist",  0);
            drowsyResist    = cfg.Bind("Title", "drowsyResist", 0);
            petrifyRegen    = cfg.Bind("Title", "petrifyRegen", 0);
            healthRegen     = cfg.Bind("Title", "healthRegen",  0);
            itemUses        = cfg.Bind("Title", "itemUses",     0);
            adrenaline      = cfg.Bind("Title", "adrenaline",   0);
            tenacity        = cfg.Bind("Title", "tenacity",     0);
            carryWeight     = cfg.Bind("Title", "carryWeight",  0);

        }
    }
}
