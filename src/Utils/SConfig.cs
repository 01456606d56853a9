using BepInEx.Configuration;

namespace TKSrpgskills.Utils
{
    public class SConfig
    {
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

        public static void AllConfigs(ConfigFile cfg)
        {
            currentXP       = cfg.Bind("Title", "currentXP",    0, (ConfigDescription)null);
            damageResist    = cfg.Bind("Title", "damageResist", 0, (ConfigDescription)null);
            hungerDrain     = cfg.Bind("Title", "hungerDrain",  0, (ConfigDescription)null);
            staminaUsage    = cfg.Bind("Title", "staminaUsage", 0, (ConfigDescription)null);
            poisonResist    = cfg.Bind("Title", "poisonResist", 0, (ConfigDescription)null);
            fireResist      = cfg.Bind("Title", "fireResist",   0, (ConfigDescription)null);
            coldResist      = cfg.Bind("Title", "coldResist",   0, (ConfigDescription)null);
            sporeResist     = cfg.Bind("Title", "sporeResist",  0, (ConfigDescription)null);
            drowsyResist    = cfg.Bind("Title", "drowsyResist", 0, (ConfigDescription)null);
            petrifyRegen    = cfg.Bind("Title", "petrifyRegen", 0, (ConfigDescription)null);
            healthRegen     = cfg.Bind("Title", "healthRegen",  0, (ConfigDescription)null);
            itemUses        = cfg.Bind("Title", "itemUses",     0, (ConfigDescription)null);
            adrenaline      = cfg.Bind("Title", "adrenaline",   0, (ConfigDescription)null);
            tenacity        = cfg.Bind("Title", "tenacity",     0, (ConfigDescription)null);
            carryWeight     = cfg.Bind("Title", "carryWeight",  0, (ConfigDescription)null);

        }
    }
}
