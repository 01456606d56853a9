/*
 * xUnit tests that drive the plug-in only through Game, each with a fresh folder and optionally a
 * prepared config file. They compare the HUD lines printed for chosen frames and the saved config
 * with the expected text. Frames are indexed from 0, so frames[1] is the second input line, and
 * the character starts in the airport unless a frame says "airport no".
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace TKSrpgskills.Tests
{
    public class PluginTests
    {
        private static readonly string[] Entries =
        {
            "currentXP", "damageResist", "hungerDrain", "staminaUsage", "poisonResist", "fireResist", "coldResist",
            "sporeResist", "drowsyResist", "petrifyRegen", "healthRegen", "itemUses", "adrenaline", "tenacity", "carryWeight",
        };

        private static readonly string[] PageOne =
        {
            "Page: 1(f1)", "Level: 0(reset: f9)", "XP needed: 1 Points:0", "Injury Resist: 0(f2)", "Hunger Drain: 0(f3)",
            "Stamina Usage: 0(f4)", "Poison Resist: 0(f5)", "Ability[F]: 0",
        };

        [Fact]
        public void LoadLogsAndSavesEveryEntryWithItsDefault()
        {
            Game game = new Game();
            game.Run();
            Assert.Equal("[Info   :TKSrpgskills] Plugin TKSrpgskills is loaded!", game.Log.Trim());
            string[] saved = game.Config.Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
            // Every entry is saved as 0 under one [Title] section, and the expected list also
            // fixes the order in which the entries appear in the file.
            Assert.Equal(new[] { "[Title]" }.Concat(Entries.Select(e => e + " = 0")), saved);
        }

        [Fact]
        public void HudShowsPageOneEachFrameWithResetOnlyInTheAirport()
        {
            // The first frame is in the airport and shows the reset hint; "airport no" drops it
            // from the level line, and "airport yes" brings back all of page one.
            List<string[]> frames = new Game().Run("", "airport no", "airport yes");
            Assert.Equal(PageOne, frames[0]);
            Assert.Equal("Level: 0", frames[1][1]);
            Assert.Equal(PageOne, frames[2]);
        }

        /// <summary>
        /// Each row gives the XP, the level it should yield and the XP still needed, for example 6
        /// XP gives level 3 with 4 XP needed.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 1)]
        [InlineData(2, 1, 1)]
        [InlineData(3, 2, 3)]
        [InlineData(6, 3, 4)]
        [InlineData(14, 4, 1)]
        [InlineData(15, 5, 6)]
        [InlineData(21, 6, 6)]
        public void LevelNeededXpAndFreePointsFollowCurrentXp(int xp, int level, int needed)
        {
            // Two skills are preset to 1, so the free points are the level minus 2; for 0 XP that
            // gives Points:-2.
            string[] hud = new Game($"[Title]\ncurrentXP = {xp}\nhungerDrain = 1\ncarryWeight = 1\n").Run("airport no")[0];
            Assert.Equal($"Level: {level}", hud[1]);
            Assert.Equal($"XP needed: {needed} Points:{level - 2}", hud[2]);
        }

        [Fact]
        public void SavedValuesAreReadBackAndStaySaved()
        {
            // The "#" comment lines and blank lines must be skipped. Level 3 gives 3 points, and
            // one of them is spent on damageResist, which leaves 2.
            Game game = new Game("## Settings file\n[Title]\n\n# Setting type: Int32\ncurrentXP = 6\n\ndamageResist = 1\n");
            string[] first = game.Run("")[0];
            Assert.Equal(new[] { "Level: 3(reset: f9)", "XP needed: 4 Points:2", "Injury Resist: 1(f2)" }, first[1..4]);
            // The second run reuses the folder, so it reads the file that the first run saved and
            // must show the same lines.
            Assert.Equal(first, game.Run("")[0]);
        }

        [Fact]
        public void F1ShowsEachPageThenHidesTheHudThenPageOneAgain()
        {
            // The first frame leaves the airport, so every page lacks the reset hint. The fifth F1
            // hides the HUD and the sixth shows page one again.
            List<string[]> frames = new Game().Run("airport no", "F1", "F1", "F1", "F1", "F1");
            static string[] Page(int page, params string[] skills) => new[] { $"Page: {page}(f1)", "Level: 0",
                "XP needed: 1 Points:0" }.Concat(skills).Append("Ability[F]: 0").ToArray();
            Assert.Equal(Page(1, PageOne[3..7]), frames[0]);
            Assert.Equal(Page(2, "Fire Resist: 0(f2)", "Cold Resist: 0(f3)", "Spore Resist: 0(f4)", "Drowsy Resist: 0(f5)"), frames[1]);
            Assert.Equal(Page(3, "Petrify Regen: 0(f2)", "Health Regen: 0(f3)", "Item uses: 0(f4)",
                "Adrenaline[Ability]: 0(f5)"), frames[2]);
            Assert.Equal(Page(4, "Tenacity[Ability]: 0(f2)", "Carry Weight: 0(f3)"), frames[3]);
            Assert.Empty(frames[4]);
            Assert.Equal(frames[0], frames[5]);
        }

        [Fact]
        public void F2ToF5SpendAFreePointOnTheSkillThatTheShownPageLabels()
        {
            Game game = new Game("[Title]\ncurrentXP = 6\n");
            // Trace: F2 on page 1 raises Injury Resist (3 points to 2), and F3 on page 2 raises
            // Cold Resist (to 1). F4 on page 4, which has no f4 skill, does nothing. F2 while the
            // HUD is hidden does nothing either. F3 on page 1 raises Hunger Drain (to 0), and then
            // F4 has no point to spend.
            List<string[]> frames = game.Run("F2", "F1", "F3", "F1", "F1", "F4", "F1", "F2", "F1", "F3", "F4");
            Assert.Equal(new[] { "XP needed: 4 Points:2", "Injury Resist: 1(f2)" }, frames[0][2..4]);
            Assert.Equal(new[] { "XP needed: 4 Points:1", "Fire Resist: 0(f2)", "Cold Resist: 1(f3)" }, frames[2][2..5]);
            Assert.Equal(new[] { "XP needed: 4 Points:1", "Tenacity[Ability]: 0(f2)", "Carry Weight: 0(f3)" }, frames[5][2..5]);
            Assert.Equal(new[] { "XP needed: 4 Points:1", "Injury Resist: 1(f2)" }, frames[8][2..4]);
            Assert.Equal(new[] { "XP needed: 4 Points:0", "Injury Resist: 1(f2)", "Hunger Drain: 1(f3)", "Stamina Usage: 0(f4)" },
                frames[10][2..6]);
            Assert.Equal(new[] { "damageResist = 1", "hungerDrain = 1", "coldResist = 1" },
                game.Config.Split('\n').Where(l => l.EndsWith(" = 1")));
        }

        [Fact]
        public void F9PutsEverySkillBackToZeroInTheAirportOnly()
        {
            // Level 3 gives 3 points and all 3 are already spent. F9 outside the airport changes
            // nothing; inside it, the skills return to 0 and the points return to 3.
            Game game = new Game("[Title]\ncurrentXP = 6\ndamageResist = 2\ntenacity = 1\n");
            List<string[]> frames = game.Run("airport no", "F9", "airport yes", "F9");
            Assert.Equal(new[] { "XP needed: 4 Points:0", "Injury Resist: 2(f2)" }, frames[1][2..4]);
            Assert.Equal(new[] { "Level: 3(reset: f9)", "XP needed: 4 Points:3", "Injury Resist: 0(f2)" }, frames[3][1..4]);
            Assert.Equal(new[] { "currentXP = 6" }, game.Config.Split('\n').Where(l => l.Contains('=') && !l.EndsWith(" = 0")));
        }

        [Fact]
        public void EachHeroTitleAfterTheFirstAddsTheXpReward()
        {
            Game game = new Game();
            // The first title gives no XP. The config ends with currentXP = 2, so each of the two
            // later titles adds 1 XP here.
            List<string[]> frames = game.Run("airport no", "title SHORE", "title TROPICS", "title ALPINE");
            Assert.Equal(new[] { "Level: 0", "XP needed: 1 Points:0" }, frames[1][1..3]);
            Assert.Equal(new[] { "Level: 1", "XP needed: 2 Points:1" }, frames[2][1..3]);
            Assert.Equal(new[] { "Level: 1", "XP needed: 1 Points:1" }, frames[3][1..3]);
            Assert.Contains("currentXP = 2", game.Config);
        }
    }
}
