/*
 * Adds an XP and skill-point system shown as paged text on the game HUD. Calls to
 * GUIManager.SetHeroTitle feed the persisted XP total in SConfig.currentXP: the first call only
 * arms gaining, and each later one adds one point. After every MainCamera.Update, the UpPatch
 * postfix builds the text rows once. From then on, each frame it derives the level from XP,
 * subtracts the points already spent across the fourteen SConfig skill entries, applies F1 paging,
 * F2–F5 spending and the F9 refund, and rewrites the text. The static fields are the state shared
 * between these patches, while the skill levels themselves are held only in SConfig.
 */
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;
using TKSrpgskills.Utils;
using TMPro;

namespace TKSrpgskills.Scripts
{
    /// <summary>
    /// A bare class-level HarmonyPatch lets PatchAll find this class; each method's own
    /// HarmonyPatch attribute names the game method it hooks.
    /// </summary>
    [HarmonyPatch]
    internal class SkillsMenu
    {
        /// <summary>
        /// HUD text rows, all created together on the first UpPatch run. pageNumber also serves as
        /// the "built" flag, so whenever it reads as null every row is created again.
        /// </summary>
        public static GameObject levelDisplay;
        public static GameObject xpDisplay;
        public static GameObject pageNumber;

        /// <summary>
        /// Skill rows. Rows on different pages share screen positions (resistDisplay,
        /// fResistDisplay, petrifyResistDisplay and tenacityDisplay all sit at y = -190), which
        /// works only because each page activates just its own group.
        /// </summary>
        public static GameObject resistDisplay;
        public static GameObject hungerDisplay;
        public static GameObject staminaUsageDisplay;
        public static GameObject pResistDisplay;
        public static GameObject fResistDisplay;
        public static GameObject cResistDisplay;
        public static GameObject sResistDisplay;
        public static GameObject dResistDisplay;

        public static GameObject petrifyResistDisplay;
        public static GameObject healthRegenDisplay;
        public static GameObject itemUsesDisplay;
        public static GameObject adrenalineDisplay;

        public static GameObject tenacityDisplay;
        public static GameObject abilityDisplay;
        public static GameObject carryDisplay;

        /// <summary>
        /// These are derived every frame from SConfig while skillsPage is nonzero, so the starting
        /// values matter only until the first frame that sets them.
        /// </summary>
        public static int currentLevel = 0;
        public static int skillPoints = 0;
        /// <summary>
        /// XP added per SetHeroTitle call while canGainXp is set; it stays 0 until XPInitialize
        /// sets it to 1.
        /// </summary>
        public static int xpReward = 0;
        /// <summary>
        /// 0 means the HUD rows are not built yet, 1–4 select a page of skills, and 5 hides every
        /// row.
        /// </summary>
        public static int skillsPage = 0;
        public static int xpToNextLevel;
        /// <summary>
        /// Suffix for the level line. It is refreshed only while page 1 is shown, so the other
        /// pages show whatever page 1 last set.
        /// </summary>
        public static string resetText;
        /// <summary>
        /// Starts false; XPInitialize sets it after the first SetHeroTitle call, and XPGain checks
        /// it.
        /// </summary>
        public static bool canGainXp;

        public static float petrifyTimer;
        public static int petNegate;

        /// <summary>
        /// Zeroed whenever the HUD rows are built; the ability row shows it truncated to a whole
        /// number.
        /// </summary>
        public static float abilityTimer;

        /// <summary>
        /// Prefix: runs before the game's SetHeroTitle body and before XPInitialize on the same
        /// call. On the very first call canGainXp is still false, so nothing is awarded; each later
        /// call adds xpReward, which is 1 by then.
        /// </summary>
        [HarmonyPatch(typeof(GUIManager), "SetHeroTitle")]
        [HarmonyPrefix]
        private static void XPGain()
        {
            if (canGainXp)
            {
                // Writing Value updates the persisted entry that UpPatch reads, so the new level
                // and XP-needed figures show on the next frame.
                SConfig.currentXP.Value += xpReward;
            }
        }

        /// <summary>
        /// Postfix on the same method: runs after the call completes, so the first call's prefix
        /// has already skipped the award. Once canGainXp is true, this body is skipped from then on
        /// in the session.
        /// </summary>
        [HarmonyPatch(typeof(GUIManager), "SetHeroTitle")]
        [HarmonyPostfix]
        private static void XPInitialize()
        {
            if (!canGainXp)
            {
                xpReward = 1;
                canGainXp = true;
            }
        }

        /// <summary>
        /// Postfix after each MainCamera.Update call. It drives the whole menu in this order: lazy
        /// construction, F1 paging, row visibility, level and point math, F2–F5 spending, the F9
        /// refund, then the text refresh. Because paging runs before spending, pressing F1 and F2
        /// in the same frame spends on the new page. Because text is written last, a raised skill
        /// shows its new value in that same frame.
        /// </summary>
        [HarmonyPatch(typeof(MainCamera), "Update")]
        [HarmonyPostfix]
        private static void UpPatch(MainCamera __instance)
        {

            //start menu

            
            if (pageNumber == null)
            {
                // Construction block, entered when pageNumber is null. Unity's == also treats a
                // destroyed GameObject as null, so if that row has been destroyed the whole set is
                // rebuilt on the next frame.
                abilityTimer = 0;

                // Precondition: the HUD canvas must exist at this hierarchy path by the first
                // camera update. Find returns null otherwise, and canvas.transform then throws.
                GameObject canvas = GameObject.Find("GAME/GUIManager/Canvas_HUD");

                // Every row follows this recipe. Adding TextMeshProUGUI, a UI graphic that
                // requires a RectTransform, replaces the plain Transform with one, which is why
                // GetComponent<RectTransform> succeeds right after.
                pageNumber = new GameObject("Page Number");
                // worldPositionStays false keeps the object's local values, so the rect settings
                // below are measured inside the canvas.
                pageNumber.transform.SetParent(canvas.transform, false);
                pageNumber.AddComponent<TextMeshProUGUI>();
                RectTransform rp = pageNumber.GetComponent<RectTransform>();
                // With anchorMin and anchorMax both at (1,1), the row is pinned to the canvas's
                // top-right corner. So (-150, -100) places its centre 150 units left of and 100
                // below that corner; later rows step down by 30.
                rp.anchoredPosition = new Vector2(-150.0F, -100.0F);
                rp.pivot = new Vector2(0.5f, 0.5f);
                rp.anchorMax = new Vector2(1f, 1f);
                rp.anchorMin = new Vector2(1f, 1f);
                // With both anchors on one point, sizeDelta is the rect's full size: 500 wide and
                // 0 high, centred on the anchored position by the 0.5 pivot.
                rp.sizeDelta = new Vector2(500f, 0f);

                levelDisplay = new GameObject("Level Text");
                levelDisplay.transform.SetParent(canvas.transform, false);
                levelDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rl = levelDisplay.GetComponent<RectTransform>();
                rl.anchoredPosition = new Vector2(-150.0F, -130.0F);
                rl.pivot = new Vector2(0.5f, 0.5f);
                rl.anchorMax = new Vector2(1f, 1f);
                rl.anchorMin = new Vector2(1f, 1f);
                rl.sizeDelta = new Vector2(500f, 0f);

                xpDisplay = new GameObject("XP Text");
                xpDisplay.transform.SetParent(canvas.transform, false);
                xpDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rx = xpDisplay.GetComponent<RectTransform>();
                rx.anchoredPosition = new Vector2(-150.0F, -160.0F);
                rx.pivot = new Vector2(0.5f, 0.5f);
                rx.anchorMax = new Vector2(1f, 1f);
                rx.anchorMin = new Vector2(1f, 1f);
                rx.sizeDelta = new Vector2(500f, 0f);

                // Page 1 skill rows occupy y = -190, -220, -250 and -280.
                resistDisplay = new GameObject("resistance Text");
                resistDisplay.transform.SetParent(canvas.transform, false);
                resistDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform ro = resistDisplay.GetComponent<RectTransform>();
                ro.anchoredPosition = new Vector2(-150.0F, -190.0F);
                ro.pivot = new Vector2(0.5f, 0.5f);
                ro.anchorMax = new Vector2(1f, 1f);
                ro.anchorMin = new Vector2(1f, 1f);
                ro.sizeDelta = new Vector2(500f, 0f);

                hungerDisplay = new GameObject("hunger Text");
                hungerDisplay.transform.SetParent(canvas.transform, false);
                hungerDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rh = hungerDisplay.GetComponent<RectTransform>();
                rh.anchoredPosition = new Vector2(-150.0F, -220.0F);
                rh.pivot = new Vector2(0.5f, 0.5f);
                rh.anchorMax = new Vector2(1f, 1f);
                rh.anchorMin = new Vector2(1f, 1f);
                rh.sizeDelta = new Vector2(500f, 0f);

                staminaUsageDisplay = new GameObject("stamina Text");
                staminaUsageDisplay.transform.SetParent(canvas.transform, false);
                staminaUsageDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rs = staminaUsageDisplay.GetComponent<RectTransform>();
                rs.anchoredPosition = new Vector2(-150.0F, -250.0F);
                rs.pivot = new Vector2(0.5f, 0.5f);
                rs.anchorMax = new Vector2(1f, 1f);
                rs.anchorMin = new Vector2(1f, 1f);
                rs.sizeDelta = new Vector2(500f, 0f);

                pResistDisplay = new GameObject("poison Text");
                pResistDisplay.transform.SetParent(canvas.transform, false);
                pResistDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rt = pResistDisplay.GetComponent<RectTransform>();
                rt.anchoredPosition = new Vector2(-150.0F, -280.0F);
                rt.pivot = new Vector2(0.5f, 0.5f);
                rt.anchorMax = new Vector2(1f, 1f);
                rt.anchorMin = new Vector2(1f, 1f);
                rt.sizeDelta = new Vector2(500f, 0f);

                // Page 2 rows reuse exactly the page 1 positions; only the visibility switch below
                // keeps them from overlapping.
                fResistDisplay = new GameObject("fire Text");
                fResistDisplay.transform.SetParent(canvas.transform, false);
                fResistDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform ri = fResistDisplay.GetComponent<RectTransform>();
                ri.anchoredPosition = new Vector2(-150.0F, -190.0F);
                ri.pivot = new Vector2(0.5f, 0.5f);
                ri.anchorMax = new Vector2(1f, 1f);
                ri.anchorMin = new Vector2(1f, 1f);
                ri.sizeDelta = new Vector2(500f, 0f);

                cResistDisplay = new GameObject("cold Text");
                cResistDisplay.transform.SetParent(canvas.transform, false);
                cResistDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rc = cResistDisplay.GetComponent<RectTransform>();
                rc.anchoredPosition = new Vector2(-150.0F, -220.0F);
                rc.pivot = new Vector2(0.5f, 0.5f);
                rc.anchorMax = new Vector2(1f, 1f);
                rc.anchorMin = new Vector2(1f, 1f);
                rc.sizeDelta = new Vector2(500f, 0f);

                sResistDisplay = new GameObject("spore Text");
                sResistDisplay.transform.SetParent(canvas.transform, false);
                sResistDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rsp = sResistDisplay.GetComponent<RectTransform>();
                rsp.anchoredPosition = new Vector2(-150.0F, -250.0F);
                rsp.pivot = new Vector2(0.5f, 0.5f);
                rsp.anchorMax = new Vector2(1f, 1f);
                rsp.anchorMin = new Vector2(1f, 1f);
                rsp.sizeDelta = new Vector2(500f, 0f);

                dResistDisplay = new GameObject("drowsy Text");
                dResistDisplay.transform.SetParent(canvas.transform, false);
                dResistDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rd = dResistDisplay.GetComponent<RectTransform>();
                rd.anchoredPosition = new Vector2(-150.0F, -280.0F);
                rd.pivot = new Vector2(0.5f, 0.5f);
                rd.anchorMax = new Vector2(1f, 1f);
                rd.anchorMin = new Vector2(1f, 1f);
                rd.sizeDelta = new Vector2(500f, 0f);

                // Page 3 reuses the same four positions again.
                petrifyResistDisplay = new GameObject("petrify Text");
                petrifyResistDisplay.transform.SetParent(canvas.transform, false);
                petrifyResistDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rtp = petrifyResistDisplay.GetComponent<RectTransform>();
                rtp.anchoredPosition = new Vector2(-150.0F, -190.0F);
                rtp.pivot = new Vector2(0.5f, 0.5f);
                rtp.anchorMax = new Vector2(1f, 1f);
                rtp.anchorMin = new Vector2(1f, 1f);
                rtp.sizeDelta = new Vector2(500f, 0f);

                healthRegenDisplay = new GameObject("heal Text");
                healthRegenDisplay.transform.SetParent(canvas.transform, false);
                healthRegenDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rhr = healthRegenDisplay.GetComponent<RectTransform>();
                rhr.anchoredPosition = new Vector2(-150.0F, -220.0F);
                rhr.pivot = new Vector2(0.5f, 0.5f);
                rhr.anchorMax = new Vector2(1f, 1f);
                rhr.anchorMin = new Vector2(1f, 1f);
                rhr.sizeDelta = new Vector2(500f, 0f);

                itemUsesDisplay = new GameObject("item uses Text");
                itemUsesDisplay.transform.SetParent(canvas.transform, false);
                itemUsesDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform ru = itemUsesDisplay.GetComponent<RectTransform>();
                ru.anchoredPosition = new Vector2(-150.0F, -250.0F);
                ru.pivot = new Vector2(0.5f, 0.5f);
                ru.anchorMax = new Vector2(1f, 1f);
                ru.anchorMin = new Vector2(1f, 1f);
                ru.sizeDelta = new Vector2(500f, 0f);

                adrenalineDisplay = new GameObject("adrenaline Text");
                adrenalineDisplay.transform.SetParent(canvas.transform, false);
                adrenalineDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform ra = adrenalineDisplay.GetComponent<RectTransform>();
                ra.anchoredPosition = new Vector2(-150.0F, -280.0F);
                ra.pivot = new Vector2(0.5f, 0.5f);
                ra.anchorMax = new Vector2(1f, 1f);
                ra.anchorMin = new Vector2(1f, 1f);
                ra.sizeDelta = new Vector2(500f, 0f);

                // Page 4 has only two rows, at -190 and -220.
                tenacityDisplay = new GameObject("tenacity Text");
                tenacityDisplay.transform.SetParent(canvas.transform, false);
                tenacityDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rte = tenacityDisplay.GetComponent<RectTransform>();
                rte.anchoredPosition = new Vector2(-150.0F, -190.0F);
                rte.pivot = new Vector2(0.5f, 0.5f);
                rte.anchorMax = new Vector2(1f, 1f);
                rte.anchorMin = new Vector2(1f, 1f);
                rte.sizeDelta = new Vector2(500f, 0f);

                carryDisplay = new GameObject("carry Text");
                carryDisplay.transform.SetParent(canvas.transform, false);
                carryDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rca = carryDisplay.GetComponent<RectTransform>();
                rca.anchoredPosition = new Vector2(-150.0F, -220.0F);
                rca.pivot = new Vector2(0.5f, 0.5f);
                rca.anchorMax = new Vector2(1f, 1f);
                rca.anchorMin = new Vector2(1f, 1f);
                rca.sizeDelta = new Vector2(500f, 0f);

                // The ability row sits lower at -320, below every page's group, and stays visible
                // on pages 1–4.
                abilityDisplay = new GameObject("ability Text");
                abilityDisplay.transform.SetParent(canvas.transform, false);
                abilityDisplay.AddComponent<TextMeshProUGUI>();
                RectTransform rab = abilityDisplay.GetComponent<RectTransform>();
                rab.anchoredPosition = new Vector2(-150.0F, -320.0F);
                rab.pivot = new Vector2(0.5f, 0.5f);
                rab.anchorMax = new Vector2(1f, 1f);
                rab.anchorMin = new Vector2(1f, 1f);
                rab.sizeDelta = new Vector2(500f, 0f);

                // Built rows start on page 1. This block runs before the F1 check, so once it has
                // run, skillsPage stays within 1–5.
                skillsPage = 1;
            }

            if (Input.GetKeyDown(KeyCode.F1))
            {
                // % 5 + 1 cycles 1→2→3→4→5→1; the value 5 is the hidden state rather than a fifth
                // page of skills.
                skillsPage = skillsPage % 5 + 1;
            }

            // Page 5 hides all 18 rows, the page number included. The math and keys below still
            // run. F2–F5 map to indexes 16–19, which are past the array, so nothing is spent, but
            // F9 still refunds while in the airport.
            if (skillsPage == 5)
            {
                pageNumber.SetActive(false);
                levelDisplay.SetActive(false);
                xpDisplay.SetActive(false);
                resistDisplay.SetActive(false);
                hungerDisplay.SetActive(false);
                staminaUsageDisplay.SetActive(false);
                pResistDisplay.SetActive(false);
                fResistDisplay.SetActive(false);
                cResistDisplay.SetActive(false);
                sResistDisplay.SetActive(false);
                dResistDisplay.SetActive(false);
                petrifyResistDisplay.SetActive(false);
                healthRegenDisplay.SetActive(false);
                itemUsesDisplay.SetActive(false);
                adrenalineDisplay.SetActive(false);
                tenacityDisplay.SetActive(false);
                abilityDisplay.SetActive(false);
                carryDisplay.SetActive(false);
            }

            // Each page block sets all 18 rows explicitly, so switching from any page leaves no
            // row of another page visible. Page 1 shows the header rows, the first four skills
            // (array indexes 0–3) and the ability row.
            if (skillsPage == 1)
            {
                // The reset hint appears only while Character.localCharacter.inAirport is true,
                // the same condition the F9 handler checks.
                if (Character.localCharacter.inAirport)
                {
                    resetText = "(reset: f9)";
                }
                if (!Character.localCharacter.inAirport)
                {
                    resetText = "";
                }
                pageNumber.SetActive(true);
                levelDisplay.SetActive(true);
                xpDisplay.SetActive(true);
                resistDisplay.SetActive(true);
                hungerDisplay.SetActive(true);
                staminaUsageDisplay.SetActive(true);
                pResistDisplay.SetActive(true);
                fResistDisplay.SetActive(false);
                cResistDisplay.SetActive(false);
                sResistDisplay.SetActive(false);
                dResistDisplay.SetActive(false);
                petrifyResistDisplay.SetActive(false);
                healthRegenDisplay.SetActive(false);
                itemUsesDisplay.SetActive(false);
                adrenalineDisplay.SetActive(false);
                tenacityDisplay.SetActive(false);
                abilityDisplay.SetActive(true);
                carryDisplay.SetActive(false);
            }

            // Page 2 shows fire, cold, spore and drowsy, array indexes 4–7.
            if (skillsPage == 2)
            {
                pageNumber.SetActive(true);
                levelDisplay.SetActive(true);
                xpDisplay.SetActive(true);
                resistDisplay.SetActive(false);
                hungerDisplay.SetActive(false);
                staminaUsageDisplay.SetActive(false);
                pResistDisplay.SetActive(false);
                fResistDisplay.SetActive(true);
                cResistDisplay.SetActive(true);
                sResistDisplay.SetActive(true);
                dResistDisplay.SetActive(true);
                petrifyResistDisplay.SetActive(false);
                healthRegenDisplay.SetActive(false);
                itemUsesDisplay.SetActive(false);
                adrenalineDisplay.SetActive(false);
                tenacityDisplay.SetActive(false);
                abilityDisplay.SetActive(true);
                carryDisplay.SetActive(false);
            }

            // Page 3 shows petrify regen, health regen, item uses and adrenaline, indexes 8–11.
            if (skillsPage == 3)
            {
                pageNumber.SetActive(true);
                levelDisplay.SetActive(true);
                xpDisplay.SetActive(true);
                resistDisplay.SetActive(false);
                hungerDisplay.SetActive(false);
                staminaUsageDisplay.SetActive(false);
                pResistDisplay.SetActive(false);
                fResistDisplay.SetActive(false);
                cResistDisplay.SetActive(false);
                sResistDisplay.SetActive(false);
                dResistDisplay.SetActive(false);
                petrifyResistDisplay.SetActive(true);
                healthRegenDisplay.SetActive(true);
                itemUsesDisplay.SetActive(true);
                adrenalineDisplay.SetActive(true);
                tenacityDisplay.SetActive(false);
                abilityDisplay.SetActive(true);
                carryDisplay.SetActive(false);
            }

            // Page 4 shows tenacity and carry weight, indexes 12–13. F4 and F5 compute indexes 14
            // and 15, which fail the skills.Length check, so they do nothing here.
            if (skillsPage == 4)
            {
                pageNumber.SetActive(true);
                levelDisplay.SetActive(true);
                xpDisplay.SetActive(true);
                resistDisplay.SetActive(false);
                hungerDisplay.SetActive(false);
                staminaUsageDisplay.SetActive(false);
                pResistDisplay.SetActive(false);
                fResistDisplay.SetActive(false);
                cResistDisplay.SetActive(false);
                sResistDisplay.SetActive(false);
                dResistDisplay.SetActive(false);
                petrifyResistDisplay.SetActive(false);
                healthRegenDisplay.SetActive(false);
                itemUsesDisplay.SetActive(false);
                adrenalineDisplay.SetActive(false);
                tenacityDisplay.SetActive(true);
                abilityDisplay.SetActive(true);
                carryDisplay.SetActive(true);
            }


            // skillsPage is nonzero once the rows exist, so this runs every frame after
            // construction, the hidden page included.
            if (skillsPage != 0)
            {
                // Level table from total XP. Levels 1 to 5 start at 1, 3, 6, 10 and 15 XP, each
                // gap one larger than the last, and every further level costs 6 XP. xpToNextLevel
                // is the distance to the next threshold: XP 7 gives level 3, with 10 - 7 = 3
                // needed. A negative XP value matches no branch and leaves both fields as the
                // previous frame set them.
                if (SConfig.currentXP.Value == 0)
                {
                    xpToNextLevel = 1 - SConfig.currentXP.Value;
                    currentLevel = 0;
                }

                if (SConfig.currentXP.Value >= 1 && SConfig.currentXP.Value <= 2)
                {
                    xpToNextLevel = 3 - SConfig.currentXP.Value;
                    currentLevel = 1;
                }

                if (SConfig.currentXP.Value >= 3 && SConfig.currentXP.Value <= 5)
                {
                    xpToNextLevel = 6 - SConfig.currentXP.Value;
                    currentLevel = 2;
                }

                if (SConfig.currentXP.Value >= 6 && SConfig.currentXP.Value <= 9)
                {
                    xpToNextLevel = 10 - SConfig.currentXP.Value;
                    currentLevel = 3;
                }

                if (SConfig.currentXP.Value >= 10 && SConfig.currentXP.Value <= 14)
                {
                    xpToNextLevel = 15 - SConfig.currentXP.Value;
                    currentLevel = 4;
                }

                if (SConfig.currentXP.Value >= 15)
                {
                    // Past 15, r = (XP - 15) % 6 is the progress inside the current level, and 6 -
                    // r is the XP still needed.
                    xpToNextLevel = 6 - ((SConfig.currentXP.Value - 15) % 6);
                    // Subtracting r aligns XP to 15 + 6k, which integer division by 6 turns into 2
                    // + k, so the level is 5 + k. XP 20: r = 5, need 1, level 3 + 15 / 6 = 5. XP
                    // 21: r = 0, need 6, level 3 + 21 / 6 = 6. Without subtracting r, XP 18 would
                    // divide to 3 and read level 6 too early.
                    currentLevel = 3 + ((SConfig.currentXP.Value - ((SConfig.currentXP.Value - 15) % 6)) / 6);
                }

                // Available points are the level minus every point spent, recomputed from the
                // persisted entries each frame, so spending needs no separate counter in the
                // config. If the spent total exceeds the level, for example after XP is lowered in
                // the config file, the result is negative and no spend key passes the check below.
                skillPoints = currentLevel - (SConfig.damageResist.Value + SConfig.hungerDrain.Value +
                    SConfig.staminaUsage.Value + SConfig.poisonResist.Value + SConfig.fireResist.Value +
                    SConfig.coldResist.Value + SConfig.sporeResist.Value + SConfig.drowsyResist.Value +
                    SConfig.petrifyRegen.Value + SConfig.healthRegen.Value + SConfig.itemUses.Value + 
                    SConfig.adrenaline.Value + SConfig.tenacity.Value + SConfig.carryWeight.Value);

                // The order of this array is the hotkey map: index = (page - 1) * 4 + key. It must
                // agree with each page's visible rows and with the (fN) labels in the text below.
                ConfigEntry<int>[] skills = { SConfig.damageResist, SConfig.hungerDrain, SConfig.staminaUsage,
                    SConfig.poisonResist, SConfig.fireResist, SConfig.coldResist, SConfig.sporeResist,
                    SConfig.drowsyResist, SConfig.petrifyRegen, SConfig.healthRegen, SConfig.itemUses,
                    SConfig.adrenaline, SConfig.tenacity, SConfig.carryWeight };

                // key 0–3 pairs with F2–F5, since Unity's KeyCode values for F1–F15 are
                // consecutive. Example: page 3, F4 → key 2 → index (3 - 1) * 4 + 2 = 10 →
                // itemUses.
                for (int key = 0; key < 4; key++)
                {
                    int skill = (skillsPage - 1) * 4 + key;
                    if (Input.GetKeyDown(KeyCode.F2 + key) && skill < skills.Length && skillPoints > 0)
                    {
                        skills[skill].Value++;
                        // Decrementing the local count stops several keys pressed in one frame
                        // from overspending; the next frame recomputes it from the config anyway.
                        // Example: level 3 with 2 spent leaves 1 point, so pressing F2 and F3
                        // together raises only the F2 skill.
                        skillPoints--;
                    }
                }

                // Refund: zeroes all fourteen entries but leaves currentXP, so the level is kept
                // and every point becomes free again. Setting skillPoints here gives the same
                // value the next frame's recomputation would.
                if (Input.GetKeyDown(KeyCode.F9) && Character.localCharacter.inAirport)
                {
                    foreach (ConfigEntry<int> skill in skills)
                    {
                        skill.Value = 0;
                    }
                    skillPoints = currentLevel;
                }

                // Text is rewritten every frame for every row, hidden ones included, so changes to
                // XP or skills show without any extra refresh call.
                TextMeshProUGUI textPage = pageNumber.GetComponent<TextMeshProUGUI>();
                textPage.text = "Page: " + skillsPage.ToString()+"(f1)";

                TextMeshProUGUI textLevel = levelDisplay.GetComponent<TextMeshProUGUI>();
                textLevel.text = "Level: " + currentLevel.ToString() + resetText;

                TextMeshProUGUI textXP = xpDisplay.GetComponent<TextMeshProUGUI>();
                // Shows the distance to the next level threshold and the unspent points, which can
                // be negative as described above.
                textXP.text = "XP needed: " + xpToNextLevel.ToString() + " Points:" + skillPoints.ToString();

                TextMeshProUGUI textRD = resistDisplay.GetComponent<TextMeshProUGUI>();
                // Each label's (fN) hint must equal F2 plus the skill's position within its page
                // in the skills array; page 1 rows use f2–f5.
                textRD.text = "Injury Resist: " + SConfig.damageResist.Value.ToString() + "(f2)";

                TextMeshProUGUI textHD = hungerDisplay.GetComponent<TextMeshProUGUI>();
                textHD.text = "Hunger Drain: " + SConfig.hungerDrain.Value.ToString() + "(f3)";

                TextMeshProUGUI textSR = staminaUsageDisplay.GetComponent<TextMeshProUGUI>();
                textSR.text = "Stamina Usage: " + SConfig.staminaUsage.Value.ToString() + "(f4)";

                TextMeshProUGUI textPR = pResistDisplay.GetComponent<TextMeshProUGUI>();
                textPR.text = "Poison Resist: " + SConfig.poisonResist.Value.ToString() + "(f5)";

                TextMeshProUGUI textfR = fResistDisplay.GetComponent<TextMeshProUGUI>();
                // Page 2 rows restart at f2, matching indexes 4–7.
                textfR.text = "Fire Resist: " + SConfig.fireResist.Value.ToString() + "(f2)";

                TextMeshProUGUI textcR = cResistDisplay.GetComponent<TextMeshProUGUI>();
                textcR.text = "Cold Resist: " + SConfig.coldResist.Value.ToString() + "(f3)";

                TextMeshProUGUI textsR = sResistDisplay.GetComponent<TextMeshProUGUI>();
                textsR.text = "Spore Resist: " + SConfig.sporeResist.Value.ToString() + "(f4)";

                TextMeshProUGUI textdR = dResistDisplay.GetComponent<TextMeshProUGUI>();
                textdR.text = "Drowsy Resist: " + SConfig.drowsyResist.Value.ToString() + "(f5)";

                TextMeshProUGUI textphR = petrifyResistDisplay.GetComponent<TextMeshProUGUI>();
                textphR.text = "Petrify Regen: " + SConfig.petrifyRegen.Value.ToString() + "(f2)";

                TextMeshProUGUI texthR = healthRegenDisplay.GetComponent<TextMeshProUGUI>();
                texthR.text = "Health Regen: " + SConfig.healthRegen.Value.ToString() + "(f3)";

                TextMeshProUGUI textiR = itemUsesDisplay.GetComponent<TextMeshProUGUI>();
                textiR.text = "Item uses: " + SConfig.itemUses.Value.ToString() + "(f4)";

                TextMeshProUGUI textaR = adrenalineDisplay.GetComponent<TextMeshProUGUI>();
                textaR.text = "Adrenaline[Ability]: " + SConfig.adrenaline.Value.ToString() + "(f5)";

                TextMeshProUGUI texttR = tenacityDisplay.GetComponent<TextMeshProUGUI>();
                // Page 4 uses f2 for tenacity and f3 for carry weight, matching indexes 12 and 13.
                texttR.text = "Tenacity[Ability]: " + SConfig.tenacity.Value.ToString() + "(f2)";

                // The cast truncates toward zero, so a timer of 2.9 shows as 2.
                TextMeshProUGUI textabD = abilityDisplay.GetComponent<TextMeshProUGUI>();
                textabD.text = "Ability[F]: " + ((int)abilityTimer);

                TextMeshProUGUI textcaD = carryDisplay.GetComponent<TextMeshProUGUI>();
                textcaD.text = "Carry Weight: " + SConfig.carryWeight.Value.ToString() + "(f3)";
            }

            //end Menu
        }
    }
}
