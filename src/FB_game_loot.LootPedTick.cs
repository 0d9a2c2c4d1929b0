/*
 * Runs the behaviour and end of life of one loot ped as a per-tick handler. While the ped exists,
 * each tick may issue one movement or combat action, gated by a 500 ms throttle (3000 ms after a
 * grenade pick), and may draw a hit marker when the player shoots it. When the ped dies, ends up
 * 650 units or more from a point ahead of the camera, or only one player is left alive, the
 * handler credits any kill to the player and lowers the alive count. It then kills and releases
 * the ped, drops a weapon and ammo based on what the ped was holding, and detaches itself from the
 * owning script's Tick. Data kept between ticks lives in a LootPedState reached through the
 * LootPedTick instance. Zone geometry, the alive count and the reward totals are static fields on
 * FB_game that this handler both reads and changes.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Windows.Forms;

public partial class FB_game_loot : Script
{
    private sealed partial class LootPedTick
    {
        /// <summary>
        /// Called on every Tick of the owning script while attached. Each call does up to three
        /// independent things in order: one throttled AI action from the else-if chain, the
        /// optional hit marker, and the end-of-life check. When ped is null nothing runs and the
        /// handler stays attached.
        /// </summary>
        internal void Events_Tick(object sender, EventArgs e)
        {
            // Every block below dereferences the ped, so a null ped skips the whole tick.
            if (state.lootPed.ped != null)
            {
                // The chain is else-if, so at most one action is issued per tick, and the first
                // matching branch wins. This branch handles a ped out of combat, past its throttle
                // and inside a ring 10 units short of the zone edge. For example, with
                // currentZoneRadius 200 a ped 150 units from zoneCenter passes (150 <= 190) and
                // wanders toward the player.
                if (!state.lootPed.ped.IsInCombat && state.taskInterval < Game.GameTime && state.lootPed.ped.Position.DistanceTo2D(FB_game.zoneCenter) <= FB_game.currentZoneRadius - 10f)
                {
                    // Restores the normal walk, which undoes the crouched clipset that attackStyle
                    // 1 sets during combat once the ped is out of combat again.
                    Function.Call(Hash.RESET_PED_MOVEMENT_CLIPSET, state.lootPed.ped);
                    // The target is a random point around the player's current position, with the
                    // radius drawn by the native between 30 and 150. Peds therefore close in on
                    // the player without all aiming for the same spot, and the point is picked
                    // again at each throttle expiry.
                    state.lootPed.ped.Task.RunTo(Game.Player.Character.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 30f, 150f)));
                    // GameTime counts milliseconds, so no new action is taken for half a second.
                    // This also keeps RunTo from being reissued every frame.
                    state.taskInterval = Game.GameTime + 500;
                }
                else if (!state.lootPed.ped.IsInCombat && state.taskInterval < Game.GameTime && state.lootPed.ped.Position.DistanceTo2D(FB_game.zoneCenter) > FB_game.currentZoneRadius - 10f)
                {
                    // This is the outside case of the same 10-unit margin. For example, with
                    // radius 200 a ped 195 units from the centre fails 195 <= 190 and is sent back
                    // to zoneCenter instead of toward the player.
                    Function.Call(Hash.RESET_PED_MOVEMENT_CLIPSET, state.lootPed.ped);
                    // The ped runs straight at the centre point itself, not at a random point
                    // around it.
                    state.lootPed.ped.Task.RunTo(FB_game.zoneCenter);
                    state.taskInterval = Game.GameTime + 500;
                }
                else if (state.lootPed.ped.IsInCombat && !state.lootPed.ped.IsShooting && state.taskInterval < Game.GameTime && state.attackStyle == 1)
                {
                    // For attackStyle 1, while the ped is in combat but not firing, only the
                    // movement clipset changes to a crouched walk and no task is issued. The
                    // in-combat branches need IsInCombat, so they never overlap the two wandering
                    // branches above.
                    Function.Call(Hash.SET_PED_MOVEMENT_CLIPSET, state.lootPed.ped, "move_ped_crouched", 0f);
                    state.taskInterval = Game.GameTime + 500;
                }
                else if (state.lootPed.ped.IsInCombat && !state.lootPed.ped.IsShooting && state.taskInterval < Game.GameTime && state.attackStyle == 2)
                {
                    // For attackStyle 2, the cover task is reissued at most every 500 ms while the
                    // ped is in combat and not shooting.
                    Function.Call(Hash.TASK_STAY_IN_COVER, state.lootPed.ped);
                    state.taskInterval = Game.GameTime + 500;
                }
                else if (state.lootPed.ped.IsInCombat && !state.lootPed.ped.IsShooting && state.taskInterval < Game.GameTime && state.lootPed.ped.GetMeleeTarget()?.IsInCover() == true && state.lootPed.ped.Weapons.HasWeapon(WeaponHash.Grenade))
                {
                    // This branch tests the same combat conditions as the style 1 and 2 branches,
                    // so it is only reached when attackStyle is neither 1 nor 2. It also needs a
                    // melee target that is in cover, where a null target makes the ?. test false,
                    // and the ped must own a grenade. Only the weapon selection happens here.
                    state.lootPed.ped.Weapons.Select(WeaponHash.Grenade);
                    // The throttle is longer here, so the grenade selection stays for three
                    // seconds before any branch can act again.
                    state.taskInterval = Game.GameTime + 3000;
                }

                //Display Hit 'X' message on enemy npc.
                if (Game.Player.Character.IsShooting && Game.Player.GetTargetedEntity() == state.lootPed.ped && state.lootPed.ped.Health > Function.Call<int>(Hash.GET_WEAPON_DAMAGE_TYPE, Game.Player.Character.Weapons.Current.Hash.GetHashCode()))
                {
                    // The outer test runs every tick, whatever the throttle state. It needs the
                    // player to be shooting with this ped as the targeted entity, and the ped's
                    // health to be above the int the native returns for the current weapon. The
                    // drawHitOrKillMessages flag then decides whether anything is drawn.
                    if (FB.drawHitOrKillMessages)
                    {
                        // The drawing is delegated to the owning script, with this ped passed so
                        // the marker can be tied to it.
                        state.lootPed.script.DrawHitCrosshairMessage(state.lootPed.ped);
                    }
                }

                //If loot ped is dead, over 650 meters away or the last one alive, deletes and stops event.
                if (state.lootPed.ped.IsDead || state.lootPed.ped.Position.DistanceTo2D(GameplayCamera.GetOffsetInWorldCoords(new Vector3(0f, 80f, 0f))) >= 650f || state.lootPed.ped != null && FB_game.playersAlive <= 1)
                {
                    // Rewards go only to kills the game records with the player as killer. A ped
                    // removed for distance or for being last alive gives nothing unless the player
                    // is its recorded killer.
                    if (state.lootPed.ped.GetKiller() == Game.Player.Character)
                    {
                        // The kill message is always drawn for a player kill. The crosshair
                        // version also depends on the drawHitOrKillMessages flag.
                        state.lootPed.script.DrawKillsMessage();
                        if (FB.drawHitOrKillMessages) state.lootPed.script.DrawKillCrosshairMessage();

                        //Increases player kills, exp, and battlepoints.
                        FB_game.playersKilled += 1;
                        // The experience and battle points are random ints from the native, using
                        // bounds 2 and 5 here and 10 and 25 below. They are added to running
                        // totals on FB_game that other code can read.
                        FB_game.expEarned += Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 2, 5);
                        FB_game.battlePointsEarned += Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 25);

                        //15 kills rewards Five Gold.
                        if (FB_game.playersKilled >= 15 && FB_game.fiveGoldEarned == 0)
                        {
                            // The fiveGoldEarned == 0 guard gives the award once. The kill that
                            // brings playersKilled to 15 moves it from 0 to 1, and every later
                            // kill sees 1 and skips it, for as long as the counter is not reset to
                            // 0.
                            FB_game.fiveGoldEarned += 1;
                        }
                    }

                    //Decreases the global playersAlive int by 1.
                    if (FB_game.playersAlive > 1) FB_game.playersAlive--;

                    // Cleanup runs for every exit path, not only deaths. The ped is released to
                    // the game, and setting Health to 0 kills a ped that ended by distance or
                    // last-alive too, so that ped also drops loot below.
                    state.lootPed.ped.MarkAsNoLongerNeeded();
                    // Forces death even when the ped was still alive, for example when it was 650+
                    // units from the camera point.
                    state.lootPed.ped.Health = 0;
                    // Enabling ragdoll lets the now-dead body fall instead of staying posed.
                    state.lootPed.ped.CanRagdoll = true;

                    // The drop table is a run of separate ifs on the ped's current weapon hash.
                    // Each match spawns a loot weapon with the id shown and ammo of the kind
                    // shown, with an amount drawn between 20 and 200. Both items land at separate
                    // random points 0.5 to 3 units from the ped. The last argument is the
                    // ped-to-player distance plus 5, so a ped 40 units from the player passes 45.
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.Pistol)
                    {
                        state.lootPed.script.CreateLootWeapon(1, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(1, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    // The Mk2 variants reuse their base weapon's loot id and ammo kind, as with
                    // PistolMk2 sharing id 1 here.
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.PistolMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(1, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(1, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    // Revolver variants map to loot id 2 but still use ammo kind 1, the same as
                    // the pistols.
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.Revolver)
                    {
                        state.lootPed.script.CreateLootWeapon(2, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(1, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.RevolverMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(2, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(1, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    // MicroSMG and MiniSMG both map to loot id 3. AssaultSMG and SMG get their own
                    // ids 4 and 5 below, all using ammo kind 1.
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.MicroSMG)
                    {
                        state.lootPed.script.CreateLootWeapon(3, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(1, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.MiniSMG)
                    {
                        state.lootPed.script.CreateLootWeapon(3, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(1, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.AssaultSMG)
                    {
                        state.lootPed.script.CreateLootWeapon(4, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(1, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.SMG)
                    {
                        state.lootPed.script.CreateLootWeapon(5, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(1, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    // The shotguns from here through PumpShotgunMk2 (ids 6 to 8) pass ammo kind 3
                    // instead of 1.
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.AssaultShotgun)
                    {
                        state.lootPed.script.CreateLootWeapon(6, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(3, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.HeavyShotgun)
                    {
                        state.lootPed.script.CreateLootWeapon(7, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(3, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.PumpShotgun)
                    {
                        state.lootPed.script.CreateLootWeapon(8, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(3, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.PumpShotgunMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(8, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(3, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    // The rifles, snipers, machine guns and carbines from here on pass ammo kind
                    // 2, with loot ids running from 9 up to 18.
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.AdvancedRifle)
                    {
                        state.lootPed.script.CreateLootWeapon(9, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.AssaultRifle)
                    {
                        state.lootPed.script.CreateLootWeapon(10, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.AssaultRifleMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(10, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.BullpupRifle)
                    {
                        state.lootPed.script.CreateLootWeapon(11, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.BullpupRifleMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(11, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.CarbineRifle)
                    {
                        state.lootPed.script.CreateLootWeapon(12, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.CarbineRifleMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(12, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.MarksmanRifle)
                    {
                        state.lootPed.script.CreateLootWeapon(13, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.MarksmanRifleMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(13, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    // SniperRifle gets id 14, and both HeavySniper variants below share id 15.
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.SniperRifle)
                    {
                        state.lootPed.script.CreateLootWeapon(14, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.HeavySniper)
                    {
                        state.lootPed.script.CreateLootWeapon(15, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.HeavySniperMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(15, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    // MG has loot id 16, and both CombatMG variants share id 17.
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.MG)
                    {
                        state.lootPed.script.CreateLootWeapon(16, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.CombatMG)
                    {
                        state.lootPed.script.CreateLootWeapon(17, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.CombatMGMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(17, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.SpecialCarbine)
                    {
                        state.lootPed.script.CreateLootWeapon(18, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.SpecialCarbineMk2)
                    {
                        state.lootPed.script.CreateLootWeapon(18, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    // DoubleBarrelShotgun has the last id, 19, and passes ammo kind 2 like the
                    // rifles above, not kind 3 like the other shotguns.
                    if (state.lootPed.ped.Weapons.Current.Hash == WeaponHash.DoubleBarrelShotgun)
                    {
                        state.lootPed.script.CreateLootWeapon(19, state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), false, state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                        state.lootPed.script.CreateLootAmmo(2, Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 20, 200), state.lootPed.ped.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.5f, 3f)), state.lootPed.ped.Position.DistanceTo(Game.Player.Character.Position) + 5f);
                    }
                    // After the drop, the weapon object held by the ped is hidden, which leaves
                    // the spawned loot weapon as the only visible copy. This is skipped when the
                    // ped is Unarmed.
                    if (state.lootPed.ped.Weapons.Current.Hash != WeaponHash.Unarmed) state.lootPed.ped.Weapons.CurrentWeaponObject.IsVisible = false;

                    // Detaching uses the delegate stored in handler. Because the handler stops
                    // running after this, the rewards, alive-count decrement and loot drop happen
                    // only once per ped.
                    state.lootPed.script.Tick -= handler;
                }
            }
        }
    }
}

public partial class FB_game_loot : Script
{
    /// <summary>
    /// One loot ped's Tick handler and the state it keeps between ticks.
    /// </summary>
    private sealed partial class LootPedTick
    {
        /// <summary>
        /// This is the per-ped data that persists between ticks. Events_Tick reads and writes it on
        /// every call.
        /// </summary>
        internal LootPedState state;
        /// <summary>
        /// This must be the same delegate instance that was added to the script's Tick event.
        /// Removal with -= matches by delegate equality, so if a different delegate is stored here,
        /// the handler stays attached after the ped ends.
        /// </summary>
        internal EventHandler handler;
    }

    /// <summary>
    /// Holds the mutable data for one loot ped's behaviour: the ped itself, the action throttle and
    /// the combat style.
    /// </summary>
    private sealed class LootPedState
    {
        internal LootPed lootPed;
        /// <summary>
        /// This is a GameTime deadline in milliseconds, and an action is allowed only once GameTime
        /// is past it. Left at the default 0, the first tick can act right away, since any positive
        /// game time exceeds it.
        /// </summary>
        internal long taskInterval;
        /// <summary>
        /// A value of 1 selects the crouched walk and 2 selects staying in cover while the ped is
        /// in combat and not shooting. Any other value falls through to the grenade check instead.
        /// </summary>
        internal int attackStyle;
    }

    /// <summary>
    /// Pairs a ped with the script instance whose Tick event, message drawing and loot spawning the
    /// handler uses.
    /// </summary>
    private sealed class LootPed
    {
        /// <summary>
        /// When this is null, Events_Tick does nothing for that tick.
        /// </summary>
        internal Ped ped;
        /// <summary>
        /// This is the owning script. Its Tick event is where the handler is detached, and its
        /// methods draw messages and create loot.
        /// </summary>
        internal FB_game_loot script;
    }
}
