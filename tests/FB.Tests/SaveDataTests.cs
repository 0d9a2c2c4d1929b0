/*
 * Checks the mod's data file. SavedData has a session write a file with a distinct value in every
 * field. The tests check that file's line layout and load it into a new session, reading the
 * values back from menu screens and statics. They also check when autosave writes for each
 * autoSaveType, and that one line which fails to parse leaves the other lines loading.
 */
using System.IO;
using System.Linq;
using Xunit;

public class SaveDataTests
{
    /// <summary>A data file written by the mod itself, with a value of its own in every field.</summary>
    static string[] SavedData()
    {
        using (var game = new ModSession())
        {
            game.Do("wait 100");
            game.Run(() =>
            {
                // Every value differs from a fresh start, so each saved line can be matched to its
                // field.
                FB.exp = 31; FB.expMax = 125; FB.rank = 4; FB.battlePoints = 1234; FB.fiveGold = 17;
                FB.gamesWin = 3; FB.gamesLost = 5; FB.inGameTimeHours = 2; FB.inGameTimeMinutes = 42;
                FB.inventorySlot1 = 5; FB.inventorySlot2 = 12;
                FB.drawHitOrKillMessages = false; FB.modLanguage = "english"; FB.keyStartText = "F7";
                FB.aimPercent = 12.5; FB.totalDeaths = 9; FB.totalKills = 77; FB.title = 3; FB.titleProgress = 6;
                FB_game.drawPlayerCrosshair = false; FB.skin = "s_m_m_doctor_01";
                // Run needs a result type, so the lambda returns 0.
                return 0;
            });
            // 5.1 s is long enough for the default autosave to write these values.
            game.Do("wait 5100");
            return File.ReadAllLines(game.DataFile);
        }
    }

    [Fact]
    public void AlwaysSavesEveryValueInOrderEvenBesideAnOlderFile()
    {
        // A file under the other name, FiveBattlegrounds.fb, sits in scripts; the mod must still
        // write its own data file within 100 ms.
        using (var game = new ModSession(folder => File.WriteAllText(Path.Combine(folder, "scripts\\FiveBattlegrounds.fb"), "")))
        {
            game.Do("wait 100");
            Assert.True(File.Exists(game.DataFile));
        }
        var lines = SavedData();
        Assert.Equal(31, lines.Length);
        string[] values = { "31", "125", "4", "1234", "17", "3", "5", "2", "42", "5", "12", "-1", "-1", "-1", "-1", "-1", "-1" };
        for (int i = 0; i < values.Length; i++) Assert.StartsWith(values[i], lines[i + 1]);
        string[] inside = { "False", "english", "F7", "12.5", "9", "77", "3", "6", "False" };
        for (int i = 0; i < inside.Length; i++) Assert.Contains(inside[i], lines[i + 18]);
        Assert.Contains("s_m_m_doctor_01", lines[30]);
    }

    [Fact]
    public void ASavedFileLoadsBackEveryValue()
    {
        var saved = SavedData();
        using (var game = ModSession.StartingFrom(saved))
        {
            // With the start key loaded as F7, F6 no longer opens the menu.
            Assert.DoesNotContain("RANK", game.Do("wait 100", "press F6", "wait 16000", "screen"));
            string menu = game.Do("press F7", "wait 16000", "screen", "player");
            Assert.Contains("RANK 4", menu);
            Assert.Contains("EXP 31/125", menu);
            Assert.Contains("1234 BP", menu);
            Assert.Contains("17 FG", menu);
            Assert.Contains(" s_m_m_doctor_01 at ", menu);
            string profile = game.Do("press Right", "press Return", "wait 200", "screen");
            Assert.Contains("2 HOURS 42 MINUTES", profile);
            Assert.Contains("text \"77\"", profile);
            Assert.Contains("text \"9\"", profile);
            Assert.Contains("BRONZE III", profile);
            string settings = game.Do("press Back", "wait 200", "press Right", "press Right", "press Return", "wait 200", "screen");
            Assert.Contains("SHOW HITS: NOT", settings);
            Assert.Contains("START KEY: F7", settings);
            Assert.Contains("SHOW CROSSHAIR: NOT", settings);
            // Slots 5 and 12 are filled and the six -1 slots are empty, giving 6 of 8.
            Assert.Contains("EMPTY SLOTS 6/8", game.Do("press Back", "wait 200", "press Right", "press Return", "wait 200", "screen"));
            Assert.Equal(12.5, game.Run(() => FB.aimPercent));
            Assert.Equal(6, game.Run(() => FB.titleProgress));
        }
    }

    [Fact]
    public void OnlyInMenuSavesWhileTheMenuIsUpAndNeverSavesNothing()
    {
        using (var game = new ModSession())
        {
            game.Do("wait 100");
            File.Delete(game.DataFile);
            game.Run(() => FB.autoSaveType = "only in menu");
            // The concatenation runs the 5100 ms wait before the existence check; the path stays
            // DataFile only while the wait prints nothing.
            Assert.False(File.Exists(game.Do("wait 5100") + game.DataFile));
            // Under "only in menu", opening the menu writes the file within 100 ms.
            game.Do("press F6", "wait 100");
            Assert.True(File.Exists(game.DataFile));

            File.Delete(game.DataFile);
            game.Run(() => FB.autoSaveType = "never");
            Assert.False(File.Exists(game.Do("wait 6000") + game.DataFile));
        }
    }

    [Fact]
    public void ALineThatDoesNotParseWarnsAndTheOthersStillLoad()
    {
        var saved = SavedData();
        // Index 4 is the battle points line (1234); the prefixed text makes it fail to parse.
        saved[4] = "lots of" + saved[4];
        using (var game = ModSession.StartingFrom(saved))
        {
            string screen = game.Do("wait 100", "screen");
            Assert.Contains("YOUR SAVED DATA IS NOT FULLY LOADED", screen);
            Assert.Equal(0, game.Run(() => FB.battlePoints));
            Assert.Equal(4, game.Run(() => FB.rank));
            Assert.Equal(17, game.Run(() => FB.fiveGold));
            Assert.Equal("s_m_m_doctor_01", game.Run(() => FB.skin));
        }
    }
}
