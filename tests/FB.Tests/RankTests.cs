/*
 * Drives the menu by keys and reads its screen text. The tests check that rank rises and carries
 * the remaining exp, that play time counts menu seconds, and that the B+P and F+G chords only work
 * once H, A, C and K have been held together.
 */
using Xunit;

public class RankTests
{
    [Fact]
    public void ExpPastTheThresholdRaisesTheRankAndCarriesTheRest()
    {
        using (var game = new ModSession())
        {
            game.OpenMenu();
            // By these numbers rank 1's threshold is 50: 60 − 50 leaves 10 toward rank 2's 75.
            game.Run(() => FB.exp = 60);
            string menu = game.Do("wait 100", "screen");
            Assert.Contains("RANK 2", menu);
            Assert.Contains("EXP 10/75", menu);
            // 75 meets rank 2's threshold exactly, so nothing carries over and rank 3 needs 100.
            game.Run(() => FB.exp = 75);
            menu = game.Do("wait 100", "screen");
            Assert.Contains("RANK 3", menu);
            Assert.Contains("EXP 0/100", menu);
        }
    }

    [Fact]
    public void PlayTimeCountsAMinuteForEachSixtySecondsOfMenu()
    {
        using (var game = new ModSession())
        {
            game.OpenMenu();
            // OpenMenu's 16000 ms plus this 50000 ms give 66 s in the menu, enough for one minute
            // but not two.
            string profile = game.Do("wait 50000", "press Right", "press Return", "wait 200", "screen");
            Assert.Contains("0 HOURS 1 MINUTES", profile);
        }
    }

    [Fact]
    public void CheatChordsWorkOnlyAfterHack()
    {
        using (var game = new ModSession())
        {
            game.OpenMenu();
            // Before the hack chord, holding B and P leaves battle points at 0.
            Assert.Contains("0 BP", game.Do("hold B", "hold P", "wait 400", "release B", "release P", "screen"));
            game.Do("hold H", "hold A", "hold C", "hold K", "wait 40", "release H", "release A", "release C", "release K", "wait 400");
            // After the hack, B+P should give 500 battle points and F+G 5 gold.
            string menu = game.Do("hold B", "hold P", "wait 100", "release B", "release P", "wait 400", "hold F", "hold G", "wait 100", "release F", "release G", "wait 400", "screen");
            Assert.Contains("500 BP", menu);
            Assert.Contains("5 FG", menu);
        }
    }
}
