/*
 * Tests of loot: props given by model hash are placed near the zone's centre, the player is moved
 * with host commands, and the host's prop list shows loot items appearing beside them and going
 * once the player is far. PickUp finds an item in that list by model prefix, walks onto it and
 * presses E until it is gone, after which the mod's weapon, ammo, medical and grenade fields are
 * checked. Ammo pick-ups are measured by giving every weapon with no ammo and summing what each
 * then holds.
 */
using System.Linq;
using GTA;
using Xunit;

public class LootTests
{
    // Loot props of the loot tables, placed around the zone's centre and 35 m east of it, where the player walks.
    static string[] LootProps(ModSession game) => new[]
    {
        "prop -686494084 " + game.At(10, 0), "prop -1094431857 " + game.At(-10, 0), "prop -1317098115 " + game.At(0, 10), "prop 1502702711 " + game.At(0, -10),
        "prop -686494084 " + game.At(40, 0), "prop -1094431857 " + game.At(30, 0), "prop -1317098115 " + game.At(40, 10), "prop 1502702711 " + game.At(40, -10),
    };

    static void WalkAmongLootProps(ModSession game)
    {
        game.Do(LootProps(game));
        // Moving between 35 m and 65 m east three times before stopping at 35 m gives several
        // passes near the props, each followed by 100 ms of frames.
        for (int i = 0; i < 3; i++) game.Do("wait 100", "move " + game.At(35, 0), "wait 100", "move " + game.At(65, 0));
        game.Do("wait 100", "move " + game.At(35, 0), "wait 100");
    }

    [Fact]
    public void LootSpawnsBesideLootPropsAndGoesWhenThePlayerIsFar()
    {
        using (var game = new ModSession())
        {
            game.Land();
            game.Do(LootProps(game));
            // No w_ model is found before the player comes near.
            Assert.Null(game.Where("w_"));
            game.Do("wait 100", "move " + game.At(35, 0), "wait 100");
            int near = game.Do("props").Split('\n').Length;
            // More lines than the 8 placed props means loot spawned; the list is the message if it
            // did not.
            Assert.True(near > 8, game.Do("props"));
            game.Do("move " + game.At(200, 0), "wait 100");
            // At 200 m east only the 8 placed props are left.
            Assert.Equal(8, game.Do("props").Split('\n').Length);
            Assert.Equal(0, game.Run(() => FB_game.debugLootCount));
        }
    }

    /// <summary>
    /// Walks onto an item of those models that lies alone, so that E takes that one, and presses E
    /// until it is gone; an item of those models that was taken before leaves nothing to do.
    /// </summary>
    static void PickUp(ModSession game, params string[] models)
    {
        // A line such as "prop 12 w_pi_pistol at 10.5 3 0" gives model w_pi_pistol, x 10.5, y 3
        // and at "10.5 3".
        var items = game.Do("props").Split('\n').Select(l => l.Split(' '))
            .Select(w => new { model = w[2], x = float.Parse(w[4], inv), y = float.Parse(w[5], inv), at = w[4] + " " + w[5] }).ToArray();
        // Items are ordered by how many other props with a non-empty model not ending in a digit
        // lie within 5.2 of them in x plus y distance, so the most isolated match comes first.
        var item = items.Where(i => models.Any(i.model.StartsWith))
            .OrderBy(i => items.Count(o => o != i && o.model.Length > 0 && !char.IsDigit(o.model.Last()) && System.Math.Abs(o.x - i.x) + System.Math.Abs(o.y - i.y) < 5.2))
            .FirstOrDefault();
        if (item == null) return;
        game.Do("move " + item.at, "wait 100");
        Assert.Contains("text \"E\"", game.Do("screen"));
        // Up to 20 presses 300 ms apart; the trailing space keeps " at 10.5 3 " from matching a
        // prop at "10.5 30".
        for (int i = 0; i < 20 && game.Do("props").Contains(" at " + item.at + " "); i++) game.Do("press E", "wait 300");
        Assert.DoesNotContain(" at " + item.at + " ", game.Do("props"));
    }

    static readonly System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;

    [Fact]
    public void EPicksUpWeaponsAmmoMedicalItemsAndGrenades()
    {
        using (var game = new ModSession())
        {
            game.Land();
            WalkAmongLootProps(game);

            PickUp(game, "w_ar_", "w_sg_", "w_pi_", "w_sb_");
            Assert.NotEqual(WeaponHash.Unarmed, game.Run(() => FB_game.firstWeapon));
            Assert.NotEqual(WeaponHash.Parachute, game.Run(() => FB_game.firstWeapon));
            Assert.NotEqual("", game.Run(() => FB_game.firstWeaponAmmoType));

            // Ammo gained is seen as a rise in the total over all weapons.
            int ammo = game.Run(() => GiveEveryWeaponAndCountAmmo());
            PickUp(game, "prop_ld_ammo", "v_ret_gc_ammo");
            Assert.True(game.Run(() => GiveEveryWeaponAndCountAmmo()) > ammo);

            PickUp(game, "v_ret_ta_firstaid", "prop_weed_bottle", "ba_prop_club_water_bottle");
            Assert.True(game.Run(() => FB_game.medCount) >= 1);
            Assert.NotEqual("NONE", game.Run(() => FB_game.medName));

            PickUp(game, "w_ex_grenadefrag");
            Assert.Equal("GRENADE", game.Run(() => FB_game.explosionName));
            Assert.True(game.Run(() => FB_game.explosionCount) >= 1);
            // Picking up a grenade selects weapon slot 4, the one D4 selects in MatchTests.
            Assert.Equal(4, game.Run(() => FB_game.selectedWeapon));
        }
    }

    /// <summary>Gives the player every weapon (with no ammo of its own) and counts the ammo of all.</summary>
    static int GiveEveryWeaponAndCountAmmo()
    {
        var weapons = Game.Player.Character.Weapons;
        var current = weapons.Current.Hash;
        int total = 0;
        foreach (WeaponHash hash in System.Enum.GetValues(typeof(WeaponHash)))
            if (hash != WeaponHash.Unarmed && hash != WeaponHash.Grenade && hash != WeaponHash.Parachute) total += weapons.Give(hash, 0, false, false).Ammo;
        // The weapon held before is selected again, so counting does not change what the player
        // holds.
        weapons.Select(current);
        return total;
    }
}
