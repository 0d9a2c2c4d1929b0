/*
 * Each script tick, spawns random loot near the player and brings in new opponents. Loot is rolled
 * only when FB_game.enableLoot is set, the player is within 15 units of the ground, is not
 * shooting, is not flagged as looting, and has moved at least 30 units since the last roll. Each
 * roll draws separate percentages and counts for ammo, weapon, medical and explosive loot. The
 * looting flag is cleared once the player moves away from its recorded position, which lets rolls
 * resume. Depending on FB_game.selectedGamemode, opponents are then created through CreatePlayer,
 * at most one per 500 ms, and only while the world holds few enough peds.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

public partial class FB_game_loot : Script
{
    Ped playerPed = Game.Player.Character;
    Player player = Game.Player;

    public FB_game_loot()
    {
        // Subscribing Events to Tick makes the handler run repeatedly for as long as the script is
        // loaded, so every check below is re-evaluated on each tick.
        Tick += new EventHandler(Events);
    }
    private void Events(Object sender, EventArgs e)
    {
        // Because isPlayerInLooting blocks this branch, no loot is rolled while that flag is set.
        // Rolling resumes only after the clearing step further down runs.
        if (FB_game.enableLoot && Game.Player.Character.HeightAboveGround <= 15.0f && !Game.Player.Character.IsShooting && !FB_game.isPlayerInLooting)
        {
            var distance = Game.Player.Character.Position.DistanceTo(FB_game.lastPlayerPositionForLoot);
            if (distance >= 30.0f)
            {
                // The anchor moves to the current position before anything spawns. Walking 45
                // units therefore gives one roll, and the next roll needs a further 30 units
                // measured from here; the surplus 15 is not carried over.
                FB_game.lastPlayerPositionForLoot = Game.Player.Character.Position;
                // GET_RANDOM_INT_IN_RANGE excludes its upper bound. Each percentage roll here is 1
                // to 99, and the counts below are 0 to 5, 0 to 3, 0 to 3 and 0 to 2.
                int amount_weapons = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 100);
                int amount_medical = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 100);
                int amount_ammo = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 100);
                int amount_explosion = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 100);
                int amount_ammoCount = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 6);
                int amount_weaponsCount = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 4);
                int amount_medicalCount = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 4);
                int amount_explosionCount = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 3);

                // 70 of the 99 possible rolls pass, so an ammo batch happens about 71% of the
                // time, then gives 0 to 5 drops from amount_ammoCount.
                if (amount_ammo >= 30)
                {
                    // The cumulative >= checks turn amount_ammoCount into a drop count, so a roll of 3
                    // passes the first three checks and spawns three ammo drops.
                    if (amount_ammoCount >= 1)
                    {
                        // Every drop draws fresh random arguments, 1 to 4 and 10 to 99, so drops
                        // in one batch can differ. All drops pass Vector3.Zero and the same
                        // distance of maxLootSpawnDistance plus one.
                        CreateLootAmmo(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 100), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                    if (amount_ammoCount >= 2)
                    {
                        CreateLootAmmo(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 100), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                    if (amount_ammoCount >= 3)
                    {
                        CreateLootAmmo(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 100), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                    if (amount_ammoCount >= 4)
                    {
                        CreateLootAmmo(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 100), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                    if (amount_ammoCount >= 5)
                    {
                        CreateLootAmmo(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 100), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                }
                // 60 of 99 rolls pass, and amount_weaponsCount then gives 0 to 3 weapons.
                if (amount_weapons >= 40)
                {
                    if (amount_weaponsCount >= 1)
                    {
                        // The first argument is drawn from 1 to 19. Unlike the other loot calls,
                        // this one passes false and a fixed 35.0f rather than the
                        // maxLootSpawnDistance value.
                        CreateLootWeapon(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 20), Vector3.Zero, false, 35.0f);
                        // A draw of 1 to 4 passes at 3 or 4, so each weapon has an even chance of
                        // an extra ammo drop. A weapon count of 3 therefore yields three weapons
                        // and 0 to 3 extra ammo drops.
                        int chance = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5);
                        if (chance >= 3)
                        {
                            CreateLootAmmo(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 100), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                        }
                    }
                    if (amount_weaponsCount >= 2)
                    {
                        CreateLootWeapon(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 20), Vector3.Zero, false, 35.0f);
                        int chance = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5);
                        if (chance >= 3)
                        {
                            CreateLootAmmo(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 100), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                        }
                    }
                    if (amount_weaponsCount >= 3)
                    {
                        CreateLootWeapon(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 20), Vector3.Zero, false, 35.0f);
                        int chance = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5);
                        if (chance >= 3)
                        {
                            CreateLootAmmo(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 100), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                        }
                    }
                }
                // 40 of 99 rolls pass, with 0 to 3 medical drops from amount_medicalCount.
                if (amount_medical >= 60)
                {
                    if (amount_medicalCount >= 1)
                    {
                        // Each medical drop draws its own first argument from 1 to 4.
                        CreateLootMedical(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                    if (amount_medicalCount >= 2)
                    {
                        CreateLootMedical(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                    if (amount_medicalCount >= 3)
                    {
                        CreateLootMedical(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 5), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                }

                // As with medical loot, 40 of the 99 possible rolls pass. amount_explosionCount
                // then gives 0 to 2 drops.
                if (amount_explosion >= 60)
                {
                    if (amount_explosionCount >= 1)
                    {
                        // The range 1 to 2 excludes 2, so every explosive drop receives 1 as its
                        // first argument.
                        CreateLootExplosion(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 2), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                    if (amount_explosionCount >= 2)
                    {
                        CreateLootExplosion(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 2), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                    if (amount_explosionCount >= 3)
                    {
                        CreateLootExplosion(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 2), Vector3.Zero, FB_game.maxLootSpawnDistance + 1.0f);
                    }
                }
            }
        }
        if (FB_game.isPlayerInLooting)
        {
            // Moving more than 2.55 units from the recorded spot ends looting. Resetting the
            // position to Vector3.Zero with the flag keeps the two consistent. The loot branch
            // above has already run this tick, so rolling restarts on a later tick at the
            // earliest.
            if (Game.Player.Character.Position.DistanceTo(FB_game.isPlayerInLootingPosition) > 2.55f)
            {
                FB_game.isPlayerInLooting = false;
                FB_game.isPlayerInLootingPosition = Vector3.Zero;
            }
        }
        if (FB_game.selectedGamemode == "classic")
        {
            // Counts every ped the world returns. The test below subtracts one for the player's
            // ped, so with 16 peds the check still passes (15 <= 15), but with 17 it fails.
            var allLivingPeds = World.GetAllPeds().Count();

            // GameTime is in milliseconds, so spawning waits until the stored interval has passed.
            // playersAlive above 1 stops spawning once only one player remains. The 20-unit height
            // limit blocks spawns while the player is high above the ground.
            if (FB_game.playerSpawnInterval < Game.GameTime && FB_game.enablePlayers && allLivingPeds - 1 <= 15 && Game.Player.Character.HeightAboveGround <= 20.0f && FB_game.playersAlive > 1)
            {
                if (!Game.Player.Character.IsInVehicle())
                {
                    // Pushing the interval 500 ms ahead before spawning limits this path to one
                    // opponent per half second.
                    FB_game.playerSpawnInterval = Game.GameTime + 500;
                    CreatePlayer(1);
                }
                else
                {
                    // In a plane nothing spawns, and the interval is not advanced, so the same
                    // test runs again on the next tick.
                    if (Game.Player.Character.CurrentVehicle.ClassType != VehicleClass.Planes)
                    {
                        FB_game.playerSpawnInterval = Game.GameTime + 500;
                        CreatePlayer(1);
                    }
                }
            }
        }
        else if (FB_game.selectedGamemode == "arcade")
        {
            // Arcade uses exactly the same conditions and timing as classic, and it also calls
            // CreatePlayer(1).
            var allLivingPeds = World.GetAllPeds().Count();

            if (FB_game.playerSpawnInterval < Game.GameTime && FB_game.enablePlayers && allLivingPeds - 1 <= 15 && Game.Player.Character.HeightAboveGround <= 20.0f && FB_game.playersAlive > 1)
            {
                if (!Game.Player.Character.IsInVehicle())
                {
                    FB_game.playerSpawnInterval = Game.GameTime + 500;
                    CreatePlayer(1);
                }
                else
                {
                    if (Game.Player.Character.CurrentVehicle.ClassType != VehicleClass.Planes)
                    {
                        FB_game.playerSpawnInterval = Game.GameTime + 500;
                        CreatePlayer(1);
                    }
                }
            }
        }
        else if (FB_game.selectedGamemode == "zombie")
        {
            // Zombie mode keeps the same ped cap, height limit and throttle as the other modes.
            // Only the argument to CreatePlayer changes, to 2.
            var allLivingPeds = World.GetAllPeds().Count();

            if (FB_game.playerSpawnInterval < Game.GameTime && FB_game.enablePlayers && allLivingPeds - 1 <= 15 && Game.Player.Character.HeightAboveGround <= 20.0f && FB_game.playersAlive > 1)
            {
                if (!Game.Player.Character.IsInVehicle())
                {
                    FB_game.playerSpawnInterval = Game.GameTime + 500;
                    CreatePlayer(2);
                }
                else
                {
                    // As in the other modes, a plane suppresses spawning without advancing the
                    // timer.
                    if (Game.Player.Character.CurrentVehicle.ClassType != VehicleClass.Planes)
                    {
                        FB_game.playerSpawnInterval = Game.GameTime + 500;
                        CreatePlayer(2);
                    }
                }
            }
        }
    }
}
