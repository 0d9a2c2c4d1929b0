using System.Linq;
using GTA;
using Xunit;

public class LootTests
{
    // Loot props of the loot tables, placed around 0 0 and 35 0, where the player walks.
    static readonly string[] lootProps =
    {
        "prop -686494084 10 0", "prop -1094431857 -10 0", "prop -1317098115 0 10", "prop 1502702711 0 -10",
        "prop -686494084 40 0", "prop -1094431857 30 0", "prop -1317098115 40 10", "prop 1502702711 40 -10",
    };

    static void WalkAmongLootProps(ModSession game)
    {
        game.Do(lootProps);
        for (int i = 0; i < 3; i++) game.Do("wait 100", "move 35 0", "wait 100", "move 65 0");
        game.Do("wait 100", "move 35 0", "wait 100");
    }

    [Fact]
    public void LootSpawnsBesideLootPropsAndGoesWhenThePlayerIsFar()
    {
        using (var game = new ModSession())
        {
            game.Land();
            game.Do(lootProps);
            Assert.Null(game.Where("w_"));
            game.Do("wait 100", "move 35 0", "wait 100");
            int near = game.Do("props").Split('\n').Length;
            Assert.True(near > lootProps.Length, game.Do("props"));
            game.Do("move 200 0", "wait 100");
            Assert.Equal(lootProps.Length, game.Do("props").Split('\n').Length);
            Assert.Equal(0, game.Run(() => FB_game.debugLootCount));
        }
    }

    /// <summary>
    /// Walks onto the first item of those models, if one is left, and presses E until it is gone:
    /// one press takes the item that holds the prompt, which may be another one lying there.
    /// </summary>
    static void PickUp(ModSession game, params string[] models)
    {
        string at = models.Select(game.Where).FirstOrDefault(w => w != null);
        if (at == null) return;
        game.Do("move " + at, "wait 100");
        Assert.Contains("text \"E\"", game.Do("screen"));
        for (int i = 0; i < 20 && game.Do("props").Contains(" at " + at + " "); i++) game.Do("press E", "wait 300");
        Assert.DoesNotContain(" at " + at + " ", game.Do("props"));
    }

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

            int ammo = game.Run(() => GiveEveryWeaponAndCountAmmo());
            PickUp(game, "prop_ld_ammo", "v_ret_gc_ammo");
            Assert.True(game.Run(() => GiveEveryWeaponAndCountAmmo()) > ammo);

            PickUp(game, "v_ret_ta_firstaid", "prop_weed_bottle", "ba_prop_club_water_bottle");
            Assert.True(game.Run(() => FB_game.medCount) >= 1);
            Assert.NotEqual("NONE", game.Run(() => FB_game.medName));

            PickUp(game, "w_ex_grenadefrag");
            Assert.Equal("GRENADE", game.Run(() => FB_game.explosionName));
            Assert.True(game.Run(() => FB_game.explosionCount) >= 1);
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
        weapons.Select(current);
        return total;
    }
}
