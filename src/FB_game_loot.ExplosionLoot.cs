/*
 * Spawns a frag grenade pickup near recognised loot props around the player, or at a given
 * position, and removes it later. CreateLootExplosion scans nearby props for known model hashes
 * and picks a random point near a match. It then checks distance and lootChance, creates the
 * grenade on the ground and hooks two Tick handlers. One is GrenadePickUp's handler for pickup;
 * the other is a local one that deletes the grenade once the player moves away, and both share the
 * pickUp.item.exists flag. EaseChangeLodDistance raises the new prop's LOD distance a step at a
 * time from zero. The FB_game counters nearLootLastId and debugLootCount number and count the
 * spawned loot.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Windows.Forms;
using System.Linq;

public partial class FB_game_loot : Script
{
    /// <summary>
    /// lootChance must be exactly 1 for anything to spawn; any other value still takes an id but
    /// creates nothing. A custom position of Vector3.Zero means the position found near a prop is
    /// used, and any other value overrides it even when no prop matched. distanceAfterLootDelete is
    /// the distance from the player at which a spawned grenade is removed.
    /// </summary>
    void CreateLootExplosion(int lootChance, Vector3 customPositionOrSetItToVectorZeroToDisable, float distanceAfterLootDelete)
    {
        // Stays zero when no recognised prop is found and no custom position is given; the zero
        // check further down then stops the spawn.
        Vector3 lootPos = Vector3.Zero;
        // The id is taken before it is known whether anything spawns, so ids shown in messages can
        // skip numbers.
        FB_game.nearLootLastId += 1;
        int currentItemNearId = FB_game.nearLootLastId;
        // Props come from a sphere around the player; the explicit distance check inside the loop
        // repeats the same limit per prop.
        Prop[] nearLoots = World.GetNearbyProps(Game.Player.Character.Position, FB_game.maxLootSpawnDistance);
        if (nearLoots.Count() >= 1)
        {
            // Every match overwrites lootPos, so when several recognised props are near, the one
            // that comes last in the array decides the position, not the nearest one.
            foreach (Prop nearLoot in nearLoots)
            { 
                if(nearLoot.Position.DistanceTo(Game.Player.Character.Position) <= FB_game.maxLootSpawnDistance)
                {
                    // Model hashes are matched against the names in the trailing comments. Around
                    // moves a point horizontally by the given distance in a random direction. Here
                    // the start point is first shifted 2 units along the prop's own Y axis, so the
                    // spot lies off to that side of the prop rather than around its centre.
                    if (nearLoot.Model == -1317098115)// w_pi_flaregun
                    {
                        lootPos = nearLoot.GetOffsetInWorldCoords(new Vector3(0f, 2f, 0f)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -686494084) //prop_crate_11e
                    {
                        // Example: a random distance of 4.5 puts the grenade 4.5 units from the
                        // crate's position in a random horizontal direction. The ranges differ per
                        // model, from 1 to 2 up to 5 to 15.
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == -1094431857) //p_crate_11a
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 7f)); //random area
                    }

                    if (nearLoot.Model == -1572767351) //prop_box_wood01a
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 1765283457) //ex_prop_crate_narc_bc
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == -328261803) //p_CS_Package_01
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == -1322183878) //prop_box_wood02a_pu
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }


                    if (nearLoot.Model == 1502702711) //prop_packing_drum_01
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -1748303324) //prop_fruit_basket
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == 1861370687) //prop_rub_binbag_sd_01
                    {
                        // The widest range in the list, so loot found through this bag can land up
                        // to about 15 units from it.
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 15f)); //random area
                    }

                    if (nearLoot.Model == 1152297372) //prop_ld_health_pack
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == -2129526670) //prop_gun_case_02
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == -2006939605) //prop_gun_case_01
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == -2021659595) //prop_pencil_01
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -580107888) //prop_crate_01b
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 379532277) //prop_beerdusche
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 600967813) //ex_prop_crate_narc_sc_03
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 1085274000) //prop_barrel_exp_01a
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 306579620) //ex_prop_crate_narc_sc
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -380698483) //p_toilet_roll_s
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 740895081) //ex_prop_crate_narc_sc_02
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -206690185) //prop_oiltub_05
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == -2073573168) //w_ch_jerrycan
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == -58485588) //w_me_bottle
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == 666561306) //p_amb_coffeecup_01
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == -555690024) //prop_packing_drum_02
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -531344027) //prop_packing_drum_02a
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 1511539537) //prop_barrel_exp_01b
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -1212951353) //prop_barrel_02a
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 1120812170) //prop_cs_plastic_box_01
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == 858993389) //prop_can_canoe
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == 1388308576) //prop_barrel_exp_01c
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 1098827230) //prop_barrel_02b
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 1975077032) //ex_prop_adv_case_sm_04
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -915224107) //prop_luggage_03a
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == 1114264700) //prop_luggage_07a
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == -1853453107) //prop_micro_cs_01
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -1187286639) //prop_handbag_01a
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 146905321) //prop_handbag_01b
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -105439435) //prop_mb_cargo_03a
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == 1457658556) //prop_mb_cargo_03c
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == -1895279849) //prop_raceturbotl
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 962420079) //prop_tyre_dump
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == 305924745) //p_trev_stuff_02
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == 1709954128) //p_rub_binbag_01b
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == -1393761711) //prop_rub_binbag_sd_01b
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == 1135153095) //p_CS_Duffel_01_S
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == -2007495856) //p_oddjob_case_s
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area

                    }

                    if (nearLoot.Model == 682074297) //prop_alloywheel_11_a
                    {
                        // Uses the same 2 unit offset along the prop's Y axis as the flare gun,
                        // but a tighter 1 to 2 radius around that shifted point.
                        lootPos = nearLoot.GetOffsetInWorldCoords(new Vector3(0f, 2f, 0f)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); //random area
                    }

                    if (nearLoot.Model == -1332492740) //p_mbwheel_01_s
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == -628719744) //prop_activity_tube_02
                    {
                        lootPos = nearLoot.GetOffsetInWorldCoords(new Vector3(0f, 2f, 0f)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == -2096124444) // prop_mp_spike_02_l
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 2142033519) //prop_barrel_guano_01
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 1158960338) // prop_planning_glasses
                    {
                        lootPos = nearLoot.GetOffsetInWorldCoords(new Vector3(0f, 2f, 0f)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); //random area
                    }

                    if (nearLoot.Model == -153364983) //prop_mp_cone_04
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); //random area
                    }

                    if (nearLoot.Model == 184706912) //p_cs_bag_01_s
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }

                    if (nearLoot.Model == 1131941737) //prop_anim_cash_pile_02
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); //random area
                    }

                    if (nearLoot.Model == 218085040) //prop_cs_shopping_bag
                    {
                        lootPos = nearLoot.GetOffsetInWorldCoords(new Vector3(0f, 2f, 0f)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); //random area
                    }

                    if (nearLoot.Model == 862871082) //prop_car_door_01
                    {
                        lootPos = nearLoot.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); //random area
                    }
                }
            }
        }

        
        
        if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero) 
        { 
        }
        // A non-zero custom position replaces whatever the prop scan found, so the scan's result
        // only matters when this is Vector3.Zero.
        if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
        {
            lootPos = customPositionOrSetItToVectorZeroToDisable;
        }

        // Spawning needs a point nearer to the player than FB_game.deleteLootDistance and not
        // equal to Vector3.Zero. Example: with deleteLootDistance at 100, a point 120 units away
        // is dropped silently and nothing is created.
        if (lootPos.DistanceTo(Game.Player.Character.Position) < FB_game.deleteLootDistance && lootPos != Vector3.Zero)
        {
            // Only the value 1 spawns a grenade; for every other value the method just falls
            // through to the return.
            if (lootChance == 1)
            {
                // Read by both Tick handlers, so the delete runs at most once even if another tick
                // arrives before a handler is removed.
                GrenadePickUp pickUp = new GrenadePickUp { item = new LootItem { exists = true, spawn = new LootSpawn { currentItemNearId = currentItemNearId, script = this } } };
                GTA.Prop loot = null;
                
                // The grenade is created at the scanned position when no custom position was
                // given, otherwise directly at the custom one.
                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    loot = World.CreateProp("w_ex_grenadefrag", lootPos, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    loot = World.CreateProp("w_ex_grenadefrag", customPositionOrSetItToVectorZeroToDisable, false, true);
                }
                // Drops the grenade to 0.1 above the ground height under its X and Y, so it rests
                // on the surface whatever height the chosen point had.
                if(loot != null)
                    loot.Position = new Vector3 (loot.Position.X, loot.Position.Y, World.GetGroundHeight(new Vector2(loot.Position.X, loot.Position.Y)) + 0.1f);
                // The LOD distance climbs from zero to the spawn range. Convert.ToInt32 rounds the
                // float to the nearest integer, with ties going to even, so 150.5 becomes 150.
                if (loot != null)
                    EaseChangeLodDistance(loot, System.Convert.ToInt32(FB_game.maxLootSpawnDistance));
                // If creation failed, this returns before the counter and handlers are touched, so
                // debugLootCount only counts grenades that were created.
                if (loot == null) return;
                // Balanced by the decrement made when the distance handler deletes the grenade.
                FB_game.debugLootCount += 1;
                // GrenadePickUp shows the E prompt and lets the player pick the grenade up.
                pickUp.item.loot = loot;
                // The delegate is kept in pickUp.handler so that the same instance can be
                // unsubscribed later by either handler.
                Tick += pickUp.handler = pickUp.OnTick;
                // Declared as null first so the lambda below can refer to itself when it
                // unsubscribes.
                EventHandler handler = null;
                Tick += handler = (sender, e) =>
                {
                    // While exists is true the grenade is still in the world and this handler
                    // keeps checking its distance each frame.
                    if (pickUp.item.exists == true)
                    {
                        // Measured each frame from the grenade to the player. Example: with
                        // distanceAfterLootDelete at 200, a grenade 200.0 units away is removed
                        // while one at 199.9 stays.
                        if (loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete)// delete loot if far
                        {
                            loot.Delete();
                            pickUp.item.exists = false;
                            // The message tells apart a grenade spawned from the prop scan and one
                            // spawned at a custom position, and both carry the id taken at spawn.
                            if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                            {
                                FB_game.dev_message(FB_game.language.lootDestroyed + " [" + currentItemNearId + "]");
                            }
                            if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                            {
                                FB_game.dev_message(FB_game.language.wallAutosolverLootCleaned + " [" + currentItemNearId + "]");
                            }
                            // Keeps debugLootCount matched with the increment made when the
                            // grenade was created.
                            FB_game.debugLootCount -= 1;


                            // Both handlers are removed so the Tick list does not keep growing by
                            // one closure per spawned pickup.
                            Tick -= handler;
                            Tick -= pickUp.handler;
                        }
                    }
                    else
                    {
                        // Picked up: GrenadePickUp has already deleted the grenade and removed its handler.
                        Tick -= handler;
                    }
                };
            }

            return ;
           
        }
       
    }

    /// <summary>
    /// Grows an entity's LOD distance from 0 up to endLodDistance, paced by elapsed time. timer
    /// adds up frame times in whole milliseconds, and the LOD goes up by one only while timer is
    /// ahead of it. So it never rises more than once per frame, nor faster than one unit per
    /// millisecond. Example with 16 ms frames: the first frame gives timer 16, above 0, so LOD
    /// becomes 1. Each later frame adds 16 and one step, so an end value of 150 is reached after
    /// 150 frames, about 2.4 seconds.
    /// </summary>
    void EaseChangeLodDistance(GTA.Entity entity, int endLodDistance)
    {
        if(entity != null)
        { 
            // Starts at zero so the entity begins with no draw range before the per-frame increase
            // takes over.
            entity.LodDistance = 0;
            int currentLodDistance = 0;
            long timer = 0;
            EventHandler handler = null;
            Tick += handler = (sender, e) =>
            {
                if (entity != null)
                {
                    // The cast drops fractional milliseconds, so a 16.7 ms frame adds 16.
                    timer += (long)(Game.LastFrameTime * 1000f);

                    // At most one step per frame, and only once the accumulated time has passed
                    // the current LOD value.
                    if (timer > currentLodDistance)
                    {
                        ++currentLodDistance;
                        entity.LodDistance = currentLodDistance;

                        // Unsubscribes once the target is reached. An endLodDistance of 0 or less
                        // still takes one step, to 1, before this check removes the handler.
                        if (currentLodDistance >= endLodDistance)
                        {
                            Tick -= handler;
                        }
                    }
                }
                else
                {
                    Tick -= handler;
                }
            };
        }
    }

}
