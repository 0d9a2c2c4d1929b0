/*
 * Checks opponents in a landed classic match through the host's "peds" listing, where a line
 * containing " hostile" counts as an opponent. The tests check how many opponents spawn and in
 * what state, what a hit and a kill show on screen and add to the counters, and that an opponent
 * left outside a shrunk zone loses health. Each test runs in a fresh ModSession, so counts start
 * from zero.
 */
using System.Linq;
using Xunit;

public class OpponentTests
{
    /// <summary>
    /// Callers split each opponent line on spaces; field 1 is the id that shoot, kill and Health
    /// take.
    /// </summary>
    static string[] Opponents(ModSession game) => game.Do("peds").Split('\n').Where(l => l.Contains(" hostile")).ToArray();

    [Fact]
    public void OpponentsSpawnOnTheGroundArmedAndHostile()
    {
        using (var game = new ModSession())
        {
            game.Land();
            game.Do("wait 1000");
            var opponents = Opponents(game);
            Assert.InRange(opponents.Length, 1, 3);
            Assert.All(opponents, o => Assert.Contains(" 0 health", o));
            Assert.Contains(opponents, o => o.Contains(" armed "));
            game.Do("wait 20000");
            // One second after landing there are 1 to 3 opponents; twenty seconds later the bound
            // rises to 4 to 16, so more must have arrived meanwhile.
            Assert.InRange(Opponents(game).Length, 4, 16);
        }
    }

    [Fact]
    public void ShotOpponentShowsHitAndKilledOneCountsAndDropsLoot()
    {
        using (var game = new ModSession())
        {
            game.Land();
            game.Do("wait 4000");
            // An opponent whose weapon drops loot: every one but these.
            var words = Opponents(game).Select(o => o.Split(' ')).First(w => !new[] { "CombatPistol", "CompactRifle", "Grenade" }.Contains(w[10]));
            string id = words[1];
            // Fields 4 and 5 are passed to move as X and Y, putting the player 2 units along Y
            // from the opponent; invariant formatting keeps the decimal separator a point.
            game.Do("move " + words[4] + " " + (float.Parse(words[5]) + 2).ToString(System.Globalization.CultureInfo.InvariantCulture));
            Assert.Contains("text \"HIT\"", game.Do("shoot " + id, "wait 40", "screen"));

            string killed = game.Do("kill " + id, "wait 40", "screen");
            Assert.Contains("text \"KILLED\"", killed);
            Assert.Contains("text \"KILLS  1\"", killed);
            Assert.Contains("text \"98\"", killed);
            // A single kill must reach both the match counter and the lasting total.
            Assert.Equal(1, game.Run(() => FB_game.playersKilled));
            Assert.Equal(1, game.Run(() => FB.totalKills));
            Assert.InRange(game.Run(() => FB_game.expEarned), 2, 4);
            Assert.InRange(game.Run(() => FB_game.battlePointsEarned), 10, 24);
            Assert.DoesNotContain("ped " + id + " ", game.Do("peds"));
            Assert.Contains(" w_", game.Do("props"));
        }
    }

    static int Health(ModSession game, string id)
    {
        string ped = game.Do("peds").Split('\n').First(l => l.StartsWith("ped " + id + " "));
        // Takes the number between " health " and the slash, so "health 85/..." gives 85.
        return int.Parse(ped.Split(new[] { " health " }, System.StringSplitOptions.None)[1].Split('/')[0]);
    }

    [Fact]
    public void OpponentOutsideTheZoneTakesZoneDamage()
    {
        using (var game = new ModSession())
        {
            game.Land();
            game.Do("wait 1000");
            // A radius of 1 puts the first opponent outside the zone, so over the next second it
            // should lose 7 to 11 health.
            game.Run(() => FB_game.currentZoneRadius = 1);
            string id = Opponents(game)[0].Split(' ')[1];
            int before = Health(game, id);
            game.Do("wait 1000");
            Assert.InRange(before - Health(game, id), 7, 11);
        }
    }
}
