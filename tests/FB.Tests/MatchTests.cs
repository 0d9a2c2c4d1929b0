/*
 * Tests of a match run through the host: starting from the menu, jumping from the plane, slot
 * keys, the shrinking zone, ending by death or as the last one alive, and classic title progress.
 * Each test sends keys and game-time waits, then reads the screen, player and peds lines;
 * ModSession helpers such as Land and StartMatch bring a match to a set point. Fields of FB_game
 * and FB are read through Run, or set through it to force a case such as the number alive or the
 * player's health.
 */
using System.Linq;
using GTA;
using Xunit;

public class MatchTests
{
    [Fact]
    public void StartLoadsAndSetsUpAClassicOrArcadeMatch()
    {
        using (var game = new ModSession())
        {
            game.OpenMenu();
            // The first Return opens the start page and the second starts the first gamemode,
            // classic.
            Assert.Contains("text \"LOADING ", game.Do("press Return", "wait 200", "press Return", "wait 300", "screen"));
            while (!game.Run(() => FB_game.planeCreated)) game.Do("wait 1000");
            string match = game.Do("wait 100", "screen", "player");
            // Classic shows 99 at 25,10 and a 2500 zone radius; arcade below shows 50 and 1000.
            Assert.Contains("text \"99\" at 25,10", match);
            Assert.Contains(" in vehicle Titan", match);
            Assert.True(game.Run(() => FB_game.enableZone));
            Assert.Equal(2500f, game.Run(() => FB_game.currentZoneRadius));
        }
        using (var game = new ModSession())
        {
            game.StartMatch(arcade: true);
            Assert.Contains("text \"50\" at 25,10", game.Do("wait 100", "screen"));
            Assert.Equal(1000f, game.Run(() => FB_game.currentZoneRadius));
        }
    }

    [Fact]
    public void FJumpsOutBehindThePlaneOnceTheLockHasRunOut()
    {
        using (var game = new ModSession())
        {
            game.StartMatch();
            game.Do("wait 1000");
            // One second in there is no JUMP text, and F leaves the player in the plane.
            Assert.DoesNotContain("JUMP", game.Do("screen"));
            Assert.Contains(" in vehicle Titan", game.Do("press F", "wait 100", "player"));
            // The lock has run out by 19.1 s, when JUMP is shown.
            Assert.Contains("text \"JUMP\"", game.Do("wait 18000", "screen"));
            // A 20 ms wait is one frame, which is enough for F to take the player out with a
            // parachute 10 to 20 m from the plane.
            string player = game.Do("press F", "wait 20", "player");
            Assert.DoesNotContain(" in vehicle", player);
            Assert.Contains("armed Parachute", player);
            Assert.InRange(game.Run(() => Game.Player.Character.Position.DistanceTo(FB_game.parachutePlane.Position)), 10f, 20f);
        }
    }

    [Fact]
    public void SlotKeysSelectWeaponsUseMedicalItemsAndCrouch()
    {
        using (var game = new ModSession())
        {
            game.Land();
            string hud = game.Do("wait 100", "screen");
            Assert.Contains("ALIVE", hud);
            Assert.Contains("KILLED", hud);
            // Weapons, slot names and counts are set directly so that each slot key has something
            // to act on.
            game.Run(() =>
            {
                var weapons = Game.Player.Character.Weapons;
                weapons.Give(WeaponHash.Pistol, 30, false, true);
                weapons.Give(WeaponHash.SMG, 60, false, true);
                weapons.Give(WeaponHash.Grenade, 1, false, false);
                FB_game.firstWeapon = WeaponHash.Pistol; FB_game.secondWeapon = WeaponHash.SMG;
                FB_game.medName = "SMALL FIRST AID KIT"; FB_game.medCount = 1;
                FB_game.explosionName = "GRENADE"; FB_game.explosionCount = 1;
                Game.Player.Character.Health = 940;
                return 0;
            });
            Assert.Contains("armed SMG", game.Do("press D2", "wait 200", "player"));
            string slots = game.Do("press D1", "wait 200", "player", "screen");
            Assert.Contains("armed Pistol", slots);
            Assert.Contains("text \"PISTOL\"", slots);
            Assert.Contains("text \"SMALL FIRST AID KIT\"", slots);
            // Pressing the slot key of the weapon already held puts it away.
            Assert.DoesNotContain(" armed ", game.Do("press D1", "wait 200", "player"));

            game.Do("press D3", "wait 1000");
            Assert.True(game.Run(() => FB_game.useMed));
            game.Do("wait 5000");
            // Starting from 940, a health of 985 to 990 means the kit added 45 to 50 over about 6
            // s, and the kit is used up.
            Assert.InRange(game.Run(() => Game.Player.Character.Health), 985, 990);
            Assert.Equal(0, game.Run(() => FB_game.medCount));
            game.Do("wait 600");

            Assert.Contains("armed Grenade", game.Do("press D4", "wait 200", "player"));
            Assert.True(game.Run(() => FB_game.playerIsCrouched) == false);
            // X toggles crouching on and then off again.
            game.Do("press X", "wait 200");
            Assert.True(game.Run(() => FB_game.playerIsCrouched));
            game.Do("press X", "wait 200");
            Assert.False(game.Run(() => FB_game.playerIsCrouched));
        }
    }

    [Fact]
    public void TheZoneShrinksWithANoticeAndHurtsThePlayerOutside()
    {
        using (var game = new ModSession())
        {
            game.Land();
            string notice = game.Do("wait 52000", "screen");
            Assert.Contains("THE GAME ZONE BEGIN DECREASE", notice);
            float radius = game.Run(() => FB_game.currentZoneRadius);
            // After 52 s the radius has begun to drop below its starting 2500 but not yet under
            // 2000.
            Assert.InRange(radius, 2000f, 2499f);
            game.Do("move " + game.At(3000, 0), "wait 100");
            int health = game.Run(() => Game.Player.Character.Health);
            game.Do("wait 1000");
            // Outside the zone the player loses 7 to 11 health a second, on foot and in a vehicle
            // alike.
            Assert.InRange(health - game.Run(() => Game.Player.Character.Health), 7, 11);
            game.Run(() => { Game.Player.Character.SetIntoVehicle(World.CreateVehicle(VehicleHash.Barracks, Game.Player.Character.Position), VehicleSeat.Driver); return 0; });
            health = game.Run(() => Game.Player.Character.Health);
            game.Do("wait 1000");
            Assert.InRange(health - game.Run(() => Game.Player.Character.Health), 7, 11);
        }
    }

    static string KillAnOpponent(ModSession game)
    {
        game.Do("wait 1000");
        // A peds line reads "ped {handle} ...", so the second word of the first hostile line is
        // the handle to kill.
        string id = game.Do("peds").Split('\n').First(l => l.Contains(" hostile")).Split(' ')[1];
        return game.Do("kill " + id, "wait 100");
    }

    [Fact]
    public void DyingEndsTheMatchAsLostAndAddsTheRewards()
    {
        using (var game = new ModSession())
        {
            game.Land();
            game.Run(() => FB_game.playersKilled = 14);
            KillAnOpponent(game);
            int exp = game.Run(() => FB_game.expEarned), bp = game.Run(() => FB_game.battlePointsEarned);
            // Health is set to 900 after reading the earned amounts, and 4.5 s later the end
            // screen shows TOP 98 once.
            game.Run(() => Game.Player.Character.Health = 900);
            string end = game.Do("wait 4500", "screen");
            Assert.Single(end.Split('\n'), l => l.StartsWith("text \"TOP 98\""));
            Assert.Contains("YOU GOT ITEM", end);
            string menu = game.Do("wait 9000", "screen");
            // Nine seconds later the menu shows the earned exp and points, one FG and the one item
            // won.
            Assert.Contains("EXP " + exp + "/50", menu);
            Assert.Contains(bp + " BP", menu);
            Assert.Contains("1 FG", menu);
            Assert.Equal(1, game.Run(() => FB.itemsInInventory));
            Assert.Equal(1, game.Run(() => FB.totalDeaths));
        }
    }

    [Fact]
    public void TheLastPlayerAliveWins()
    {
        using (var game = new ModSession())
        {
            game.Land();
            // With two alive, killing the one opponent leaves the player last, so TOP 1 shows and
            // no item is given.
            game.Run(() => FB_game.playersAlive = 2);
            KillAnOpponent(game);
            string end = game.Do("wait 4500", "screen");
            Assert.Single(end.Split('\n'), l => l.StartsWith("text \"TOP 1\""));
            Assert.DoesNotContain("YOU GOT ITEM", end);
            int bp = game.Run(() => FB_game.battlePointsEarned);
            Assert.Contains(bp + " BP", game.Do("wait 9000", "screen"));
            Assert.Equal(0, game.Run(() => FB.totalDeaths));
        }
    }

    [Fact]
    public void ClassicTitlesLoseProgressForFewKillsAndLowAmmo()
    {
        using (var game = new ModSession())
        {
            game.Land();
            game.Run(() => FB_game.playersAlive = 20);
            // Elapsed game time is 0.1, 119.1, 121.1 and 242.1 s at the four checks, so progress
            // drops by 2 between 119.1 and 121.1 s and again by 242.1 s.
            game.Do("wait 100");
            Assert.Equal(-3, game.Run(() => FB.titleProgress));
            game.Do("wait 119000");
            Assert.Equal(-3, game.Run(() => FB.titleProgress));
            game.Do("wait 2000");
            Assert.Equal(-5, game.Run(() => FB.titleProgress));
            game.Do("wait 121000");
            Assert.Equal(-7, game.Run(() => FB.titleProgress));
        }
    }
}
