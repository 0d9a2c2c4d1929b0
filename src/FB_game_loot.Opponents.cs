/*
 * Spawns hostile opponents at a distance from the player and runs each one through its own
 * per-frame handler until it dies, strays too far or the round ends. CreatePlayer picks a random
 * character model and places the ped on a street 150 to 300 units from the player. It then tunes
 * the ped's combat stats, and for type 1 it also gives a weapon from a tier chosen by how many
 * players remain. The handler closure is subscribed to the script's Tick event and keeps its own
 * timers in captured locals. It steers the ped, and on its end credits kills to the shared FB_game
 * counters, lowers playersAlive and unsubscribes itself. Type 2 peds carry no weapon and instead
 * wear down whoever stands directly in front of them.
 */
using GTA;
using System;
using System.Linq;
using System.Windows.Forms;
using GTA.Math;
using GTA.Native;

public partial class FB_game_loot : Script
{
    /// <summary>
    /// Spawns at most one ped per call and returns nothing, so the caller cannot tell whether a ped
    /// appeared. Type 1 builds an armed opponent and type 2 an unarmed close-range one. Any other
    /// type value does nothing. Both branches require FB_game.playersAlive above 1. Everything a
    /// ped needs later, including its timers, attack style and the handler itself, lives in locals
    /// captured by the lambda, so each spawned ped carries its own separate state.
    /// </summary>
    void CreatePlayer(int type)
    {
        // Armed opponent branch: model roll, street spawn, accuracy by FB.title, weapon tier by
        // players alive, then a Tick handler that moves, fights, rewards and drops loot.
        if (type == 1) //npc
        {
            // don't create any new player, if there is only 1 player left alive
            if (FB_game.playersAlive > 1)
            {
                // GTA.Model is built from the name string by implicit conversion. Every pedType
                // value the roll can produce overwrites it in one of the branches below.
                GTA.Model ped_model_name = ""; // pick character
                // One roll selects among the 22 model names below. The last test uses >= so that
                // 22 and any higher value map to s_m_y_swat_01. Example: a roll of 7 gives
                // s_m_m_fibsec_01.
                int pedType = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 23);

                if (pedType == 1)
                {
                    ped_model_name = "player_one";
                }
                if (pedType == 2)
                {
                    ped_model_name = "player_zero";
                }
                if (pedType == 3)
                {
                    ped_model_name = "player_two";
                }
                if (pedType == 4)
                {
                    ped_model_name = "s_m_m_armoured_01";
                }
                if (pedType == 5)
                {
                    ped_model_name = "s_m_m_chemsec_01";
                }
                if (pedType == 6)
                {
                    ped_model_name = "s_m_m_doctor_01";
                }
                if (pedType == 7)
                {
                    ped_model_name = "s_m_m_fibsec_01";
                }
                if (pedType == 8)
                {
                    ped_model_name = "s_m_m_highsec_01";
                }
                if (pedType == 9)
                {
                    ped_model_name = "s_m_m_movspace_01";
                }
                if (pedType == 10)
                {
                    ped_model_name = "s_m_m_marine_01";
                }
                if (pedType == 11)
                {
                    ped_model_name = "s_m_m_scientist_01";
                }
                if (pedType == 12)
                {
                    ped_model_name = "s_m_m_prisguard_01";
                }
                if (pedType == 13)
                {
                    ped_model_name = "s_m_m_paramedic_01";
                }
                if (pedType == 14)
                {
                    ped_model_name = "s_m_m_security_01";
                }
                if (pedType == 15)
                {
                    ped_model_name = "s_m_m_snowcop_01";
                }
                if (pedType == 16)
                {
                    ped_model_name = "s_m_m_strperf_01";
                }
                if (pedType == 17)
                {
                    ped_model_name = "s_m_y_airworker";
                }
                if (pedType == 18)
                {
                    ped_model_name = "s_m_y_blackops_01";
                }
                if (pedType == 19)
                {
                    ped_model_name = "s_m_y_cop_01";
                }
                if (pedType == 20)
                {
                    ped_model_name = "s_m_y_dealer_01";
                }
                if (pedType == 21)
                {
                    ped_model_name = "s_m_y_marine_03";
                }
                if (pedType >= 22)
                {
                    ped_model_name = "s_m_y_swat_01";
                }

                // get near player spawn position
                Vector3 playerSpawnPos = GTA.Game.Player.Character.Position;
                // Around takes a random direction at the given distance, so the candidate lies 150
                // to 300 units from the player. GetNextPositionOnStreet then snaps it to a street
                // position, and the ped itself is placed another 3 to 25 units away from that
                // point.
                playerSpawnPos = World.GetNextPositionOnStreet(playerSpawnPos.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 150f, 300f)));

                // set ped near player spawn position
                GTA.Ped ped = World.CreatePed(ped_model_name, playerSpawnPos.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 25f)));

                // setup player like ped
                if (ped != null)
                {
                    // ease in LOD distance for ped
                    EaseChangeLodDistance(ped, ped.LodDistance);

                    // Runs before the ground-height correction and the relationship setup below,
                    // on the freshly created ped.
                    EntityAI(ped, 1, true);

                    // apply some map Z height fix on player spawn
                    ped.Position = new Vector3(ped.Position.X, ped.Position.Y, World.GetGroundHeight(new Vector2(ped.Position.X, ped.Position.Y)));

                    // setup relationship groups for ped and player
                    ped.RelationshipGroup = FB_game.playersGroup;
                    // The player is put in the same group as every spawned ped. Combined with the
                    // group being set to hate itself a few lines down, this makes the player and
                    // all opponents mutual enemies through one shared group.
                    GTA.Game.Player.Character.RelationshipGroup = FB_game.playersGroup;

                    // don't drop weapons
                    ped.DropsWeaponsOnDeath = false;

                    // change accuracy on ped based on battle type (for NPC)
                    if (FB.title <= 0) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 30, 50);
                    // FB.title picks an accuracy band that rises with the title. Titles 3 to 5
                    // share 60–65, titles 6 to 11 share 65–70, and so on. Example: a title of 14
                    // draws a random accuracy between 70 and 75.
                    if (FB.title == 1) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 50, 55);
                    if (FB.title == 2) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 55, 60);
                    if (FB.title == 3) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 60, 65);
                    if (FB.title == 4) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 60, 65);
                    if (FB.title == 5) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 60, 65);
                    if (FB.title == 6) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 7) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 8) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 9) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 10) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 11) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 12) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 13) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 14) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 15) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 16) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 17) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 80);
                    if (FB.title == 18) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 80);
                    if (FB.title == 19) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 80);
                    if (FB.title == 20) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 80, 85);
                    if (FB.title == 21) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 80, 85);
                    if (FB.title == 22) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 85, 90);
                    if (FB.title == 23) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 90, 95);
                    // Any title of 24 or more shares the top band, drawn between 95 and 105.
                    if (FB.title >= 24) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 95, 105);

                    // setup player parameters

                    ped.CanBeTargetted = false;
                    // Money 0 leaves nothing extra behind on death; loot is produced by the
                    // handler's own drop code instead.
                    ped.Money = 0;
                    // Armor is rolled anywhere from 0 to 400, so two opponents of the same title
                    // can need very different damage to kill.
                    ped.Armor = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 400);
                    ped.CanRagdoll = false;
                    ped.CanWrithe = false;
                    ped.CanSwitchWeapons = true;
                    // Every opponent uses the same firing pattern stored in
                    // FB_game.playerFiringPattern.
                    ped.FiringPattern = FB_game.playerFiringPattern;
                    // Hearing and seeing ranges of 400 units let the ped react to the player from
                    // well beyond its 150 to 300 unit spawn ring.
                    GTA.Native.Function.Call(Hash.SET_PED_HEARING_RANGE, ped, 400f);
                    GTA.Native.Function.Call(Hash.SET_PED_SEEING_RANGE, ped, 400f);
                    // A roll of 0 to 100 where 70 or more gives the grenade, about three in ten
                    // opponents.
                    var weaponLootRandomRock = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 101);

                    if (weaponLootRandomRock >= 70)
                    {
                        // The grenade is given with equipNow true before any tier weapon. A tier
                        // weapon given afterwards also equips itself, so it replaces the grenade
                        // as the held weapon. Moving this below the tier code would change what
                        // the ped holds.
                        ped.Weapons.Give(WeaponHash.Grenade, 1, true, true);
                    }

                    // Stored for the handler: in combat, style 1 switches to a crouched movement
                    // clipset and style 2 issues a stay-in-cover task.
                    var attack_style = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 3);

                    // A group that hates itself makes every member hostile to every other member,
                    // so opponents also fight each other as well as the player.
                    World.SetRelationshipBetweenGroups(Relationship.Hate, FB_game.playersGroup, FB_game.playersGroup);

                    // Game-time deadline shared by all task branches in the handler. Starting at 0
                    // lets the first tick issue a task at once; each task then pushes it 500 ms
                    // (grenade: 3000 ms) ahead.
                    long taskInterval = 0;

                    // Nine independent rolls are made, but only the one for the current
                    // players-alive band is read, plus weaponLootRandomAR for the Unarmed check. A
                    // roll larger than the highest value a band tests for gives no weapon from
                    // that band.
                    int weaponLootRandomMicroSMG = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 7);
                    int weaponLootRandomSMG = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 7);
                    int weaponLootRandomPistol = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 7);
                    int weaponLootRandomShotgun = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 7);
                    int weaponLootRandomAR = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 7);
                    int weaponLootRandomMG = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 6);
                    int weaponLootRandomSR = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 6);
                    int weaponLootRandomLMG = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 6);
                    int weaponLootRandomHMG = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 7);

                    // Bands by FB_game.playersAlive do not overlap, so at most one band gives a
                    // weapon. A count of 100 or more matches none. This first band, 90–99, gives
                    // pistols and revolvers.
                    if (FB_game.playersAlive >= 90 && FB_game.playersAlive <= 99) // 90-99
                    {
                        // Each Give grants 200 to 800 rounds, equips the weapon immediately and
                        // loads it.
                        if (weaponLootRandomMicroSMG == 1)
                            ped.Weapons.Give(WeaponHash.Pistol, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomMicroSMG == 2)
                            ped.Weapons.Give(WeaponHash.PistolMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomMicroSMG == 3)
                            ped.Weapons.Give(WeaponHash.CombatPistol, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomMicroSMG == 4)
                            ped.Weapons.Give(WeaponHash.Revolver, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomMicroSMG == 5)
                            ped.Weapons.Give(WeaponHash.RevolverMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                    }

                    // Only in the 50–59 band: a weaponLootRandomAR roll of 6 or more matches none
                    // of that band's five rifles. Selecting Unarmed leaves the ped empty-handed,
                    // which also means the death code below drops no loot for it.
                    if (FB_game.playersAlive >= 50 && FB_game.playersAlive <= 59 && weaponLootRandomAR >= 6)
                    {
                        ped.Weapons.Select(WeaponHash.Unarmed);
                    }

                    // Band 80–89: SMG, MiniSMG, MicroSMG or one of two shotguns.
                    if (FB_game.playersAlive >= 80 && FB_game.playersAlive <= 89) // 80-89
                    {
                        if (weaponLootRandomSMG == 1)
                            ped.Weapons.Give(WeaponHash.SMG, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomSMG == 2)
                            ped.Weapons.Give(WeaponHash.MiniSMG, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomSMG == 3)
                            ped.Weapons.Give(WeaponHash.MicroSMG, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomSMG == 4)
                            ped.Weapons.Give(WeaponHash.DoubleBarrelShotgun, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomSMG == 5)
                            ped.Weapons.Give(WeaponHash.PumpShotgun, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                    }

                    // Same test as the 50–59 Unarmed check above. It has no effect outside that
                    // band or on lower AR rolls.
                    if (FB_game.playersAlive >= 50 && FB_game.playersAlive <= 59 && weaponLootRandomAR >= 6)
                    {
                        ped.Weapons.Select(WeaponHash.Unarmed);
                    }

                    // Band 70–79: Mk2 pump shotgun, assault SMG, compact rifle, MiniSMG or SMG
                    // Mk2.
                    if (FB_game.playersAlive >= 70 && FB_game.playersAlive <= 79) // 70-79
                    {
                        if (weaponLootRandomPistol == 1)
                            ped.Weapons.Give(WeaponHash.PumpShotgunMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomPistol == 2)
                            ped.Weapons.Give(WeaponHash.AssaultSMG, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomPistol == 3)
                            ped.Weapons.Give(WeaponHash.CompactRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomPistol == 4)
                            ped.Weapons.Give(WeaponHash.MiniSMG, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomPistol == 5)
                            ped.Weapons.Give(WeaponHash.SMGMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                    }

                    if (FB_game.playersAlive >= 50 && FB_game.playersAlive <= 59 && weaponLootRandomAR >= 6)
                    {
                        ped.Weapons.Select(WeaponHash.Unarmed);
                    }

                    // Band 60–69: assault, bullpup, carbine or compact rifle, or the sniper rifle.
                    if (FB_game.playersAlive >= 60 && FB_game.playersAlive <= 69) // 60-69
                    {
                        if (weaponLootRandomShotgun == 1)
                            ped.Weapons.Give(WeaponHash.AssaultRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomShotgun == 2)
                            ped.Weapons.Give(WeaponHash.BullpupRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomShotgun == 3)
                            ped.Weapons.Give(WeaponHash.CarbineRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomShotgun == 4)
                            ped.Weapons.Give(WeaponHash.CompactRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomShotgun == 5)
                            ped.Weapons.Give(WeaponHash.SniperRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                    }

                    if (FB_game.playersAlive >= 50 && FB_game.playersAlive <= 59 && weaponLootRandomAR >= 6)
                    {
                        ped.Weapons.Select(WeaponHash.Unarmed);
                    }

                    // Band 50–59: assault, carbine or special carbine, sniper or marksman rifle.
                    if (FB_game.playersAlive >= 50 && FB_game.playersAlive <= 59) // 50-59
                    {
                        if (weaponLootRandomAR == 1)
                            ped.Weapons.Give(WeaponHash.AssaultRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomAR == 2)
                            ped.Weapons.Give(WeaponHash.CarbineRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomAR == 3)
                            ped.Weapons.Give(WeaponHash.SpecialCarbine, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomAR == 4)
                            ped.Weapons.Give(WeaponHash.SniperRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomAR == 5)
                            ped.Weapons.Give(WeaponHash.MarksmanRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                    }

                    if (FB_game.playersAlive >= 50 && FB_game.playersAlive <= 59 && weaponLootRandomAR >= 6)
                    {
                        ped.Weapons.Select(WeaponHash.Unarmed);
                    }

                    // Band 40–49 moves to rifles and their Mk2 versions. The last test uses >= so
                    // any roll of 5 or more gives the Mk2 marksman rifle.
                    if (FB_game.playersAlive >= 40 && FB_game.playersAlive <= 49) // 40-49
                    {
                        if (weaponLootRandomMG == 1)
                            ped.Weapons.Give(WeaponHash.AssaultRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomMG == 2)
                            ped.Weapons.Give(WeaponHash.AssaultRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomMG == 3)
                            ped.Weapons.Give(WeaponHash.CarbineRifle, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomMG == 4)
                            ped.Weapons.Give(WeaponHash.CarbineRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomMG >= 5)
                            ped.Weapons.Give(WeaponHash.MarksmanRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                    }

                    // Band 30–39 adds the heavy sniper. Rolls of 5 or more again fall to the Mk2
                    // marksman rifle.
                    if (FB_game.playersAlive >= 30 && FB_game.playersAlive <= 39) // 30-39
                    {
                        if (weaponLootRandomSR == 1)
                            ped.Weapons.Give(WeaponHash.AssaultRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomSR == 2)
                            ped.Weapons.Give(WeaponHash.CarbineRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomSR == 3)
                            ped.Weapons.Give(WeaponHash.SpecialCarbineMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomSR == 4)
                            ped.Weapons.Give(WeaponHash.HeavySniper, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomSR >= 5)
                            ped.Weapons.Give(WeaponHash.MarksmanRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                    }

                    // Band 20–29 tops out with the Mk2 heavy sniper and the MG for rolls of 5 or
                    // more.
                    if (FB_game.playersAlive >= 20 && FB_game.playersAlive <= 29) // 20-29
                    {
                        if (weaponLootRandomLMG == 1)
                            ped.Weapons.Give(WeaponHash.AssaultRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomLMG == 2)
                            ped.Weapons.Give(WeaponHash.CarbineRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomLMG == 3)
                            ped.Weapons.Give(WeaponHash.SpecialCarbineMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomLMG == 4)
                            ped.Weapons.Give(WeaponHash.HeavySniperMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomLMG >= 5)
                            ped.Weapons.Give(WeaponHash.MG, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                    }

                    // Band 0–19 has six branches. Rolls 3 and 5 both give the Mk2 carbine rifle,
                    // so that weapon is twice as likely as any other. Rolls of 6 or more give the
                    // Mk2 heavy sniper.
                    if (FB_game.playersAlive >= 0 && FB_game.playersAlive <= 19) // 0-19
                    {
                        if (weaponLootRandomHMG == 1)
                            ped.Weapons.Give(WeaponHash.CombatMG, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomHMG == 2)
                            ped.Weapons.Give(WeaponHash.CombatMGMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomHMG == 3)
                            ped.Weapons.Give(WeaponHash.CarbineRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomHMG == 4)
                            ped.Weapons.Give(WeaponHash.AssaultRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomHMG == 5)
                            ped.Weapons.Give(WeaponHash.CarbineRifleMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                        if (weaponLootRandomHMG >= 6)
                            ped.Weapons.Give(WeaponHash.HeavySniperMk2, (GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 800)), true, true);
                    }

                    // Measures from a point 30 units ahead of the gameplay camera. A ped that
                    // lands within 125 units of that point is deleted in the else branch instead
                    // of getting a handler, even though it was already fully configured above.
                    if (ped.Position.DistanceTo(GameplayCamera.GetOffsetInWorldCoords(new Vector3(0, 30, 0))) >= 125)
                    {
                        // tick
                        EventHandler handler = null;
                        // The handler variable is declared null first so the lambda can capture
                        // and later remove itself from Tick. Each spawned ped gets its own lambda
                        // with its own taskInterval and attack_style.
                        handler = (sender, e) =>
                        {
                            // ped is a captured local that is never reassigned, so this test
                            // guards only the reference, not whether the game entity still exists.
                            if (ped != null)
                            {
                                // locate near players to ped area on street (only for new created players)
                                if (!ped.IsInCombat && taskInterval < Game.GameTime && ped.Position.DistanceTo2D(FB_game.zoneCenter) <= FB_game.currentZoneRadius - 10f) // NPC bliżej środka InZone
                                {
                                    // Not in combat, timer expired, and at least 10 units inside
                                    // the zone edge: tasks are cleared and the ped runs to a
                                    // random point 30 to 150 units from the player. Example: with
                                    // a zone radius of 200, a ped 185 units from the center is
                                    // inside the 190 margin and heads toward the player.
                                    GTA.Native.Function.Call(Hash.CLEAR_PED_TASKS_IMMEDIATELY, ped);
                                    ped.Task.RunTo(GTA.Game.Player.Character.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 30f, 150f)));
                                    taskInterval = Game.GameTime + 500;
                                }
                                else if (!ped.IsInCombat && taskInterval < Game.GameTime && ped.Position.DistanceTo2D(FB_game.zoneCenter) > FB_game.currentZoneRadius - 10f) // NPC dalej od środka InZone
                                {
                                    // Within 10 units of the zone edge or outside it, the ped is
                                    // sent straight to FB_game.zoneCenter. This check takes
                                    // priority over chasing the player on every tick it holds.
                                    GTA.Native.Function.Call(Hash.CLEAR_PED_TASKS_IMMEDIATELY, ped);
                                    ped.Task.RunTo(FB_game.zoneCenter);
                                    taskInterval = Game.GameTime + 500;
                                }
                                else if (ped.IsInCombat && !ped.IsShooting && taskInterval < Game.GameTime && attack_style == 1) // styl walki 1 skulony
                                {
                                    // Combat style 1: while fighting but not firing, the ped's
                                    // movement clipset switches to crouched. The 500 ms timer
                                    // keeps it from being reapplied every frame.
                                    GTA.Native.Function.Call(Hash.SET_PED_MOVEMENT_CLIPSET, ped, "move_ped_crouched", 0.0f);
                                    taskInterval = Game.GameTime + 500;
                                }
                                else if (ped.IsInCombat && !ped.IsShooting && taskInterval < Game.GameTime && attack_style == 2) // styl walki 2 pozostaje w osłonie
                                {
                                    // Combat style 2: while fighting but not firing, the ped is
                                    // told to stay in cover, reissued at most every 500 ms.
                                    GTA.Native.Function.Call(Hash.TASK_STAY_IN_COVER, ped);
                                    taskInterval = Game.GameTime + 500;
                                }
                                else if (ped.IsInCombat && !ped.IsShooting && taskInterval < Game.GameTime && ped.GetMeleeTarget()?.IsInCover() == true && ped.Weapons.HasWeapon(WeaponHash.Grenade)) // rzuć granat we wrogów (np. skrytych)
                                {
                                    // Equipping the grenade relies on the game's combat AI to
                                    // throw it. The 3000 ms wait holds off the next task longer
                                    // than the usual 500 ms.
                                    ped.Weapons.Select(WeaponHash.Grenade);
                                    taskInterval = Game.GameTime + 3000;
                                }

                                // add hit/kill markers and messages
                                if (Game.Player.Character.IsShooting && Game.Player.GetTargetedEntity() == ped && ped.Health > GTA.Native.Function.Call<int>(Hash.GET_WEAPON_DAMAGE_TYPE, Game.Player.Character.Weapons.Current.Hash.GetHashCode()))
                                {
                                    // Shows a hit marker while the player is firing at this ped
                                    // and the ped's health exceeds the value the native returns
                                    // for the player's current weapon hash. The marker is drawn
                                    // only when FB.drawHitOrKillMessages is on.
                                    if (FB.drawHitOrKillMessages)
                                    {
                                        DrawHitCrosshairMessage(ped);
                                    }
                                }

                                // player destroys
                                if (ped.IsDead || ped.Position.DistanceTo2D(GameplayCamera.GetOffsetInWorldCoords(new Vector3(0, 80, 0))) >= 650f || ped != null && FB_game.playersAlive <= 1)
                                {
                                    // Reached when the ped is dead, is 650 or more units (2D) from
                                    // a point 80 units ahead of the camera, or only one player
                                    // remains. Once playersAlive reaches 1, every remaining
                                    // handler takes this path on its next tick. Kill credit still
                                    // depends on GetKiller, so a ped removed by distance gives no
                                    // reward.
                                    if (ped.GetKiller() == GTA.Game.Player.Character)
                                    {
                                        // display "killed" hud
                                        DrawKillsMessage();
                                        // The kill message always shows; the crosshair kill marker
                                        // follows the same FB.drawHitOrKillMessages setting as the
                                        // hit marker.
                                        if (FB.drawHitOrKillMessages) DrawKillCrosshairMessage();

                                        // update player stats
                                        FB_game.playersKilled += 1;
                                        // Each player kill adds a random 2 to 5 experience and 10
                                        // to 25 battle points to the running totals.
                                        FB_game.expEarned = FB_game.expEarned + GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 2, 5);
                                        FB_game.battlePointsEarned = FB_game.battlePointsEarned + GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 25);
                                        // fiveGoldEarned is raised only while it is still 0, so it
                                        // becomes 1 once at the fifteenth kill and never again,
                                        // however many kills follow.
                                        if (FB_game.playersKilled >= 15 && FB_game.fiveGoldEarned == 0)
                                        {
                                            FB_game.fiveGoldEarned += 1;
                                        }
                                    }

                                    // update players alive HUD
                                    if (FB_game.playersAlive > 1) FB_game.playersAlive = FB_game.playersAlive - 1;

                                    // destroy ped
                                    ped.MarkAsNoLongerNeeded();
                                    // The counter decrement above stops at 1, so the last player
                                    // is never counted away. Health 0 kills a ped that left by
                                    // distance or by round end, and MarkAsNoLongerNeeded hands the
                                    // body to the game's own cleanup.
                                    ped.Health = 0;
                                    // Ragdoll is re-enabled after spawn had turned it off.
                                    ped.CanRagdoll = true;

                                    // drop loot based on the weapon in hand
                                    WeaponHash currentWeapon = ped.Weapons.Current.Hash;
                                    // Maps the held weapon to a loot weapon id 1–19 and an ammo
                                    // id: 1 for pistols and SMGs, 2 for rifles, snipers, MGs and
                                    // the double-barrel shotgun, 3 for the other shotguns. Any
                                    // weapon not listed, such as Unarmed or a grenade, leaves both
                                    // at 0 and nothing drops.
                                    int lootWeaponType = 0;
                                    int lootAmmoType = 0;

                                    if (currentWeapon == WeaponHash.Pistol || currentWeapon == WeaponHash.PistolMk2) { lootWeaponType = 1; lootAmmoType = 1; }
                                    if (currentWeapon == WeaponHash.Revolver || currentWeapon == WeaponHash.RevolverMk2) { lootWeaponType = 2; lootAmmoType = 1; }
                                    if (currentWeapon == WeaponHash.MicroSMG || currentWeapon == WeaponHash.MiniSMG) { lootWeaponType = 3; lootAmmoType = 1; }
                                    if (currentWeapon == WeaponHash.AssaultSMG) { lootWeaponType = 4; lootAmmoType = 1; }
                                    if (currentWeapon == WeaponHash.SMG) { lootWeaponType = 5; lootAmmoType = 1; }
                                    if (currentWeapon == WeaponHash.AssaultShotgun) { lootWeaponType = 6; lootAmmoType = 3; }
                                    if (currentWeapon == WeaponHash.HeavyShotgun) { lootWeaponType = 7; lootAmmoType = 3; }
                                    if (currentWeapon == WeaponHash.PumpShotgun || currentWeapon == WeaponHash.PumpShotgunMk2) { lootWeaponType = 8; lootAmmoType = 3; }
                                    if (currentWeapon == WeaponHash.AdvancedRifle) { lootWeaponType = 9; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.AssaultRifle || currentWeapon == WeaponHash.AssaultRifleMk2) { lootWeaponType = 10; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.BullpupRifle || currentWeapon == WeaponHash.BullpupRifleMk2) { lootWeaponType = 11; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.CarbineRifle || currentWeapon == WeaponHash.CarbineRifleMk2) { lootWeaponType = 12; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.MarksmanRifle || currentWeapon == WeaponHash.MarksmanRifleMk2) { lootWeaponType = 13; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.SniperRifle) { lootWeaponType = 14; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.HeavySniper || currentWeapon == WeaponHash.HeavySniperMk2) { lootWeaponType = 15; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.MG) { lootWeaponType = 16; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.CombatMG || currentWeapon == WeaponHash.CombatMGMk2) { lootWeaponType = 17; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.SpecialCarbine || currentWeapon == WeaponHash.SpecialCarbineMk2) { lootWeaponType = 18; lootAmmoType = 2; }
                                    if (currentWeapon == WeaponHash.DoubleBarrelShotgun) { lootWeaponType = 19; lootAmmoType = 2; }

                                    if (lootWeaponType > 0)
                                    {
                                        // Both drops are placed 0.5 to 3 units from the body and
                                        // receive the ped's distance to the player plus 5. The
                                        // ammo drop holds a random 20 to 200 rounds of the mapped
                                        // ammo id.
                                        float lootDistance = ped.Position.DistanceTo(GTA.Game.Player.Character.Position) + 5f;
                                        CreateLootWeapon(lootWeaponType, ped.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, lootDistance);
                                        CreateLootAmmo(lootAmmoType, GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), ped.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), lootDistance);
                                    }

                                    // hide the weapon in hand
                                    if (currentWeapon != WeaponHash.Unarmed) ped.Weapons.CurrentWeaponObject.IsVisible = false;

                                    // Unsubscribing ends this ped's handler, so the death, reward
                                    // and loot code runs at most once per ped even though the body
                                    // stays in the world.
                                    Tick -= handler;
                                }
                            }
                        };

                        // Subscribing to Tick makes the lambda run every script tick from now
                        // until it removes itself.
                        this.Tick += handler;
                    }
                    else
                    {
                        // Deletes the ped immediately; no handler is attached and playersAlive is
                        // not changed.
                        ped.Delete();
                    }
                }
            }
        }

        // Unarmed close-range branch. It shares the model pick, spawn and accuracy table with type
        // 1, but adds heavy health and armour, a staggering gait and proximity damage. It gives no
        // weapons and drops no loot.
        if (type == 2) //player
        {
            // don't create any new player, if there is only 1 player left alive
            if (FB_game.playersAlive > 1)
            {
                GTA.Model ped_model_name = ""; // pick character
                // Same 22-name model roll as the type 1 branch.
                int pedType = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 23);

                if (pedType == 1)
                {
                    ped_model_name = "player_one";
                }
                if (pedType == 2)
                {
                    ped_model_name = "player_zero";
                }
                if (pedType == 3)
                {
                    ped_model_name = "player_two";
                }
                if (pedType == 4)
                {
                    ped_model_name = "s_m_m_armoured_01";
                }
                if (pedType == 5)
                {
                    ped_model_name = "s_m_m_chemsec_01";
                }
                if (pedType == 6)
                {
                    ped_model_name = "s_m_m_doctor_01";
                }
                if (pedType == 7)
                {
                    ped_model_name = "s_m_m_fibsec_01";
                }
                if (pedType == 8)
                {
                    ped_model_name = "s_m_m_highsec_01";
                }
                if (pedType == 9)
                {
                    ped_model_name = "s_m_m_movspace_01";
                }
                if (pedType == 10)
                {
                    ped_model_name = "s_m_m_marine_01";
                }
                if (pedType == 11)
                {
                    ped_model_name = "s_m_m_scientist_01";
                }
                if (pedType == 12)
                {
                    ped_model_name = "s_m_m_prisguard_01";
                }
                if (pedType == 13)
                {
                    ped_model_name = "s_m_m_paramedic_01";
                }
                if (pedType == 14)
                {
                    ped_model_name = "s_m_m_security_01";
                }
                if (pedType == 15)
                {
                    ped_model_name = "s_m_m_snowcop_01";
                }
                if (pedType == 16)
                {
                    ped_model_name = "s_m_m_strperf_01";
                }
                if (pedType == 17)
                {
                    ped_model_name = "s_m_y_airworker";
                }
                if (pedType == 18)
                {
                    ped_model_name = "s_m_y_blackops_01";
                }
                if (pedType == 19)
                {
                    ped_model_name = "s_m_y_cop_01";
                }
                if (pedType == 20)
                {
                    ped_model_name = "s_m_y_dealer_01";
                }
                if (pedType == 21)
                {
                    ped_model_name = "s_m_y_marine_03";
                }
                if (pedType >= 22)
                {
                    ped_model_name = "s_m_y_swat_01";
                }

                // get near player spawn position
                Vector3 playerSpawnPos = GTA.Game.Player.Character.Position;
                // Same spawn placement as type 1: a street position 150 to 300 units from the
                // player, then 3 to 25 units around it.
                playerSpawnPos = World.GetNextPositionOnStreet(playerSpawnPos.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 150f, 300f)));

                // set ped near player spawn position
                GTA.Ped ped = World.CreatePed(ped_model_name, playerSpawnPos.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 25f)));

                // setup player like ped
                if (ped != null)
                {
                    // ease in LOD distance for ped
                    EaseChangeLodDistance(ped, ped.LodDistance);

                    // Called with the same arguments as in the type 1 branch.
                    EntityAI(ped, 1, true);

                    // apply some map Z height fix on player spawn
                    ped.Position = new Vector3(ped.Position.X, ped.Position.Y, World.GetGroundHeight(new Vector2(ped.Position.X, ped.Position.Y)));

                    // setup relationship groups for ped and player
                    ped.RelationshipGroup = FB_game.playersGroup;
                    // Joins the same shared group as type 1 opponents. This branch does not itself
                    // set the group's self-relationship.
                    GTA.Game.Player.Character.RelationshipGroup = FB_game.playersGroup;

                    // don't drop weapons
                    ped.DropsWeaponsOnDeath = false;

                    // change accuracy on ped based on battle type (for NPC)
                    if (FB.title == 0) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 30, 50);
                    // Same bands as type 1, but only titles 0 through 24 match here; any other
                    // title leaves the ped's default accuracy.
                    if (FB.title == 1) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 50, 55);
                    if (FB.title == 2) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 55, 60);
                    if (FB.title == 3) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 60, 65);
                    if (FB.title == 4) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 60, 65);
                    if (FB.title == 5) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 60, 65);
                    if (FB.title == 6) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 7) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 8) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 9) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 10) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 11) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 65, 70);
                    if (FB.title == 12) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 13) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 14) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 15) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 16) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 70, 75);
                    if (FB.title == 17) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 80);
                    if (FB.title == 18) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 80);
                    if (FB.title == 19) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 80);
                    if (FB.title == 20) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 80, 85);
                    if (FB.title == 21) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 80, 85);
                    if (FB.title == 22) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 85, 90);
                    if (FB.title == 23) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 90, 95);
                    if (FB.title == 24) ped.Accuracy = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 95, 105);

                    // setup player parameters
                    ped.CanBeTargetted = false;
                    // Blocking permanent events keeps ambient reactions from overriding the run-to
                    // tasks the handler gives.
                    ped.BlockPermanentEvents = true;
                    ped.Money = 0;
                    // Armour of 200 to 600 on top of 1000 health makes these peds much harder to
                    // put down than type 1 opponents.
                    ped.Armor = GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 200, 600);
                    ped.MaxHealth = 1000;
                    // MaxHealth is raised first, so setting Health to 1000 is not limited by the
                    // default maximum.
                    ped.Health = 1000;
                    ped.CanRagdoll = false;
                    ped.CanWrithe = false;
                    // LodDistance 999 also tags the ped for the handler's victim check, which
                    // skips any ped with this value so these attackers never damage each other.
                    ped.LodDistance = 999;
                    ped.CanSwitchWeapons = true;
                    ped.FiringPattern = FB_game.playerFiringPattern;
                    // Applies a very-drunk walk animation set and a damage pack for a wounded
                    // look.
                    ped.MovementAnimationSet = "MOVE_M@DRUNK@VERYDRUNK";
                    GTA.Native.Function.Call(Hash.APPLY_PED_DAMAGE_PACK, ped, "Explosion_Large", 0.0f, 0.0f);
                    GTA.Native.Function.Call(Hash.SET_PED_HEARING_RANGE, ped, 300f);
                    // Shorter senses than type 1 (hearing 300, seeing 175), but the handler still
                    // sends the ped toward the player whatever it perceives.
                    GTA.Native.Function.Call(Hash.SET_PED_SEEING_RANGE, ped, 175f);

                    // Two captured deadlines: taskInterval throttles run-to orders to one per 500
                    // ms, attackInterval throttles the contact damage to one hit per 300 ms.
                    long taskInterval = 0;
                    long attackInterval = 0;

                    // Same camera-distance test as type 1: near spawns are deleted instead of
                    // getting a handler.
                    if (ped.Position.DistanceTo(GameplayCamera.GetOffsetInWorldCoords(new Vector3(0, 30, 0))) >= 125)
                    {
                        // tick
                        EventHandler handler = null;
                        handler = (sender, e) =>
                        {
                            if (ped != null)
                            {
                                // locate near players to ped area (for new created players)
                                if (!ped.IsInCombat && taskInterval < Game.GameTime)
                                {
                                    // Runs to the player's exact current position. Unlike type 1
                                    // there is no zone check and tasks are not cleared first.
                                    ped.Task.RunTo(GTA.Game.Player.Character.Position);
                                    taskInterval = Game.GameTime + 500;
                                }

                                // damage other peds right in front of ped
                                Ped victim = World.GetClosestPed(ped.GetOffsetInWorldCoords(new Vector3(0, 1, 0)), 0.5f);
                                // The victim must be within 1.5 units of the attacker, the reach of
                                // the search above, and must not be another attacker (LodDistance
                                // 999). Damage is applied at most every 300 ms.
                                if (victim != null && victim.LodDistance != 999 && victim.Position.DistanceTo(ped.Position) < 1.5f && attackInterval < Game.GameTime)
                                {
                                    // Each hit removes 15 health. Example: a victim standing at
                                    // 200 health dies after 14 hits, about 4.2 seconds of contact
                                    // at one hit per 300 ms.
                                    attackInterval = Game.GameTime + 300;
                                    victim.Health -= 15;
                                }

                                // add hit/kill markers and messages
                                if (Game.Player.Character.IsShooting && Game.Player.GetTargetedEntity() == ped && ped.Health > GTA.Native.Function.Call<int>(Hash.GET_WEAPON_DAMAGE_TYPE, Game.Player.Character.Weapons.Current.Hash.GetHashCode()))
                                {
                                    if (FB.drawHitOrKillMessages)
                                    {
                                        DrawHitCrosshairMessage(ped);
                                    }
                                }

                                // player destroys
                                if (ped.IsDead || ped.Position.DistanceTo2D(GameplayCamera.GetOffsetInWorldCoords(new Vector3(0, 80, 0))) >= 650f || ped != null && FB_game.playersAlive <= 1)
                                {
                                    // Same end condition and kill reward as type 1: only a kill
                                    // credited to the player adds to kills, experience and battle
                                    // points.
                                    if (ped.GetKiller() == GTA.Game.Player.Character)
                                    {
                                        // display "killed" hud
                                        DrawKillsMessage();
                                        if (FB.drawHitOrKillMessages) DrawKillCrosshairMessage();

                                        // update player stats
                                        FB_game.playersKilled += 1;
                                        FB_game.expEarned = FB_game.expEarned + GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 2, 5);
                                        FB_game.battlePointsEarned = FB_game.battlePointsEarned + GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 25);
                                        if (FB_game.playersKilled >= 15 && FB_game.fiveGoldEarned == 0)
                                        {
                                            FB_game.fiveGoldEarned += 1;
                                        }
                                    }

                                    // update players alive HUD
                                    if (FB_game.playersAlive > 1) FB_game.playersAlive = FB_game.playersAlive - 1;

                                    // destroy ped
                                    ped.MarkAsNoLongerNeeded();
                                    // Kills and releases the ped as in type 1. No weapon check or
                                    // loot drop follows, since this ped carries no weapon.
                                    ped.Health = 0;
                                    ped.CanRagdoll = true;
                                    // Removes the handler so the end-of-life code runs only once
                                    // for this ped.
                                    Tick -= handler;
                                }
                            }
                        };

                        this.Tick += handler;
                    }
                    else
                    {
                        // Deletes a ped that landed too close to the camera point, without
                        // touching playersAlive.
                        ped.Delete();
                    }
                }
            }
        }
    }
}
