/*
 * Spawns one medical pickup near the player and then runs it frame by frame until it is picked up
 * or left behind. CreateLootMedical first chooses a spot: it either scans nearby world props for a
 * fixed list of model hashes or uses a position the caller passes in. lootChance then picks one of
 * four prop models, and the method creates and grounds that prop. It then attaches a self-removing
 * closure to the script's Tick event. Each spawned item shares static state on FB_game with all
 * other loot: a one-slot proximity claim, a pickup cooldown, the single medical inventory slot,
 * and a live loot counter.
 */
using GTA;
using GTA.Native;
using GTA.Math;
using System;
using System.Windows.Forms;
using System.Linq;
using System.Media;
using System.Drawing;

public partial class FB_game_loot: Script //loot section
{
    /// <summary>
    /// lootChance selects the item: 1 is a small first aid kit, 2 a big kit, 3 painkillers, and 4
    /// or more an energy drink. Zero or a negative value spawns nothing. A non-zero
    /// customPositionOrSetItToVectorZeroToDisable skips the prop-based placement.
    /// distanceAfterLootDelete is never read; despawning uses FB_game.deleteLootDistance instead.
    /// </summary>
    void CreateLootMedical(int lootChance, Vector3 customPositionOrSetItToVectorZeroToDisable, float distanceAfterLootDelete)
    {
            // Vector3.Zero here means no spot has been found. If ps is still zero after the scan
            // and no custom position is given, no prop is created.
            Vector3 ps = Vector3.Zero;

                                // Every call takes a new id, even one that ends up spawning
                                // nothing. For example, if nearLootLastId was 41, this item is 42,
                                // and the next call gets 43.
                                FB_game.nearLootLastId++;
                                // The id is copied into a local so the Tick closure keeps this
                                // item's own value after later calls advance the shared counter.
                                // The closure uses it to claim and release
                                // FB_game.currentNearLootId.
                                int currentItemNearId = FB_game.nearLootLastId;

                                // Candidate anchor props are gathered from around the player,
                                // using the same radius that later limits how far away a spot may
                                // be.
                                Prop[] nearLootScan = World.GetNearbyProps(Game.Player.Character.Position, FB_game.maxLootSpawnDistance);

                                if (nearLootScan.Count() >= 1)
                                {
                                    // The ifs are not exclusive across iterations, so each
                                    // matching prop overwrites ps. The spot comes from the last
                                    // matching prop in the order the engine returned them, not
                                    // from the nearest one.
                                    foreach (Prop p in nearLootScan)
                                    {
                                        // Only props within maxLootSpawnDistance of the player are
                                        // allowed to set the spawn spot.
                                        if (p.Position.DistanceTo(Game.Player.Character.Position) <= FB_game.maxLootSpawnDistance)
                                        {

                                            // Model is compared with a raw integer model hash.
                                            // Each matched model gets its own ring radius, taken
                                            // from the engine's GET_RANDOM_FLOAT_IN_RANGE between
                                            // the two bounds. For example, a 1 to 4 range that
                                            // returns 2.7 places the point 2.7 units away from the
                                            // prop in a random direction.
                                            if (p.Model == -1317098115)
                                            {
                                            // For this model the ring is centred 2 units along the
                                            // prop's forward (local Y) axis instead of on its
                                            // origin, so the item lands in front of the prop.
                                            ps = p.GetOffsetInWorldCoords(new Vector3(0, 2f, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -686494084)
                                            {
                                            // A 3 to 6 range keeps the item at least 3 units away
                                            // from this prop's origin.
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == -1094431857)
                                            {
                                            // This model uses a 5 to 7 ring, so the item never
                                            // spawns closer than 5 units to it.
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 7f));
                                            }

                                            if (p.Model == -1572767351)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 1765283457)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == -328261803)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == -1322183878)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 1502702711)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -1748303324)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == 1861370687)
                                            {
                                            // This model has the widest range in the list, 5 to 15
                                            // units, so items near it can land far from the prop.
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 15f));
                                            }

                                            if (p.Model == 1152297372)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == -2129526670)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == -2006939605)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == -2021659595)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -580107888)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 379532277)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 600967813)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 1085274000)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 306579620)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -380698483)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 740895081)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -206690185)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == -2073573168)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == -58485588)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == 666561306)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == -555690024)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -531344027)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 1511539537)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -1212951353)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 1120812170)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == 858993389)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == 1388308576)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 1098827230)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 1975077032)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -915224107)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == 1114264700)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == -1853453107)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -1187286639)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 146905321)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -105439435)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == 1457658556)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == -1895279849)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 962420079)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == 305924745)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == 1709954128)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == -1393761711)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == 1135153095)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == -2007495856)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            // This is a forward-offset case with a narrow 1 to 2
                                            // ring. The item lands roughly 1 to 2 units around a
                                            // point 2 units in front of the prop.
                                            if (p.Model == 682074297) //VENDING MACHINE
                                            {
                                            ps = p.GetOffsetInWorldCoords(new Vector3(0, 2f, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f));
                                            }

                                            if (p.Model == -1332492740)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == -628719744)
                                            {
                                            // This is another forward-offset case, but with the
                                            // wider 1 to 4 ring around the point 2 units ahead.
                                            ps = p.GetOffsetInWorldCoords(new Vector3(0, 2f, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == -2096124444)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 2142033519)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 1158960338)
                                            {
                                            // Forward offset of 2 units with a 1 to 2 ring, the
                                            // same placement as the vending machine cases.
                                            ps = p.GetOffsetInWorldCoords(new Vector3(0, 2f, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f));
                                            }

                                            if (p.Model == -153364983)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                                            }

                                            if (p.Model == 184706912)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                            if (p.Model == 1131941737)
                                            {
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                                            }

                                            if (p.Model == 218085040) //VENDING MACHINE 2
                                            {
                                            // Forward offset of 2 units with a 1 to 2 ring around
                                            // the point in front of the prop.
                                            ps = p.GetOffsetInWorldCoords(new Vector3(0, 2f, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f));
                                            }

                                            if (p.Model == 862871082) //CONCRETE BLOCK 3
                                            {

                                            // This is the last check in the list, so if this model
                                            // matches, its spot replaces any spot set earlier for
                                            // the same prop. Later props in the scan can still
                                            // overwrite it.
                                            ps = p.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                                            }

                                        }
                                    }
                                }

        // A caller-given position replaces whatever the scan found. The following gate still
        // applies to it: nothing spawns unless the chosen point is non-zero and closer to the
        // player than deleteLootDistance. Without that gate, an item spawned beyond that distance
        // would be deleted on its first tick.
        if(customPositionOrSetItToVectorZeroToDisable != Vector3.Zero) //IF SET NOT ZERO - CREATE IN THESE CORDS
        {
            // From here on ps and the custom position are the same value, so each branch's two
            // CreateProp calls differ only in which variable they read.
            ps = customPositionOrSetItToVectorZeroToDisable;
        }

        //====LOOT START

    if (ps.DistanceTo(Game.Player.Character.Position) < FB_game.deleteLootDistance && ps != Vector3.Zero)
    { 
        //MEDICAL1 - FIRSTAID1
        if (lootChance == 1)
        {
            // exists is captured by the closure and becomes false once the prop is deleted. Checks
            // later in the same tick then skip the item even if the handler has not yet stopped
            // being called.
            bool exists = true;

            // loot stays null if neither creation branch runs or if CreateProp returns null. The
            // return after grounding handles that case.
            Prop loot = null;
            //======== CREATE LOOT PROP

            if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero) //IF SET ZERO: LOOT CREATE IN NEAR CERTAIN PROPS
            {
            // The model is created as a non-dynamic prop with the place-on-ground flag set. Its
            // height is then overwritten on the next line anyway.
            loot = World.CreateProp("v_ret_ta_firstaid", ps, false, true);
            }
            if(customPositionOrSetItToVectorZeroToDisable != Vector3.Zero) //IF SET NOT ZERO - CREATE IN THESE CORDS
            {
            loot = World.CreateProp("v_ret_ta_firstaid", customPositionOrSetItToVectorZeroToDisable, false, true);
            }
            
            // The prop is snapped to the ground height below its X and Y, then lifted 0.18 units
            // for this model. The other branches use 0.10, 0.05 and 0.
            if (loot != null) loot.Position = new Vector3(loot.Position.X, loot.Position.Y, World.GetGroundHeight(new Vector2(loot.Position.X, loot.Position.Y)) + 0.18f);
            // EaseChangeLodDistance receives the spawn scan radius converted to an int.
            if (loot != null) EaseChangeLodDistance(loot, Convert.ToInt32(FB_game.maxLootSpawnDistance) );
            // An item whose prop was not created is not counted and gets no handler.
            if (loot == null) return;
            // debugLootCount goes up once per created prop and down once on each of the two
            // removal paths, pickup and distance. Each prop is counted exactly once while it
            // lives.
            FB_game.debugLootCount++;

            // handler is declared as null before the lambda is assigned so the lambda can refer to
            // itself and unsubscribe with Tick -= handler. It runs on every script tick for as
            // long as the item lives.
            EventHandler handler = null; handler = (sender, e) =>
            {
                //Adjust distance
                if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists) 
                {
                // An item may claim the shared slot only while the slot is free (0) and the player
                // is within 2.5 units. With two items in reach, whichever ticks first owns the
                // prompt until the player leaves it.
                FB_game.currentNearLootId = currentItemNearId;
                }else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f && exists) 
                {
                // The claim is released only by the item that holds it, when the player moves past
                // 2.5 units. Another nearby item can then claim the slot on a later tick.
                FB_game.currentNearLootId = 0; 
                }


                if (loot != null)
                if (loot.Heading == 0)
                {
                    // The heading is randomised on the first tick where it reads 0, so items do
                    // not all face the same way. After that the heading is normally non-zero and
                    // stays as set.
                    loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);
                }

                //LOOT PICK UP
                if (loot != null)
                if (Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
                {
                    // The prompt is rebuilt and drawn every tick, so it shows only while this
                    // branch runs. Relative to the screen centre, the 30 by 30 key box spans +0 to
                    // +30, with the E centred at +15. The 200-wide label background spans +30 to
                    // +230, and the left-aligned label starts at +35.
                    UIElement pickUpPlusSign = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                    pickUpPlusSign.Draw();

                    // These shared fields are set on every tick the prompt is shown and report the
                    // position of the item currently on offer. They are not cleared in this
                    // method.
                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot.Position;

                    string ttt1 = "PICK UP FIRST AID KIT";
                    // Only the exact value "russian" switches the prompt to Russian. Any other
                    // value of FB.modLanguage keeps English.
                    if (FB.modLanguage == "russian") ttt1 = "ПОДОБРАТЬ АПТЕЧКУ";

                    UIElement pickUpBack = new UIText(ttt1, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                    pickUpBack.Draw();

                    // The alpha of 200 makes both boxes partly see-through. The border is black
                    // and the label background a dark grey.
                    UIContainer pickUpBorder = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                    pickUpBorder.Draw();

                    UIContainer pickUpBackground = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                    pickUpBackground.Draw();

                    //PICK UP
                    if (Game.IsKeyPressed(Keys.E) && exists && (FB_game.pickUpLootInterval < Game.GameTime) && !FB_game.useMed)
                    {
                        // The medical inventory holds one kind at a time. Both language spellings
                        // count as the same kind, so a stack survives a language change. For
                        // example, SMALL FIRST AID KIT x2 plus this pickup becomes x3, while
                        // PAINKILLER x3 plus this pickup becomes SMALL FIRST AID KIT x1, and the
                        // painkillers are lost.
                        if (FB_game.medName == "SMALL FIRST AID KIT" || FB_game.medName == "МАЛЕНЬКАЯ АПТЕЧКА") { FB_game.medCount++; }
                        if (FB_game.medName != "SMALL FIRST AID KIT" && FB_game.medName != "МАЛЕНЬКАЯ АПТЕЧКА")
                        {
                            FB_game.medName = "SMALL FIRST AID KIT";
                            if(FB.modLanguage == "russian") FB_game.medName = "МАЛЕНЬКАЯ АПТЕЧКА";
                            FB_game.medCount = 1;
                        }

                        // The prop is deleted before the bookkeeping and the unsubscribe, and the
                        // return skips the distance check below so the counter is not decremented
                        // twice.
                        loot.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        // The claim is freed so the next nearby item can show its prompt on a
                        // following tick.
                        FB_game.currentNearLootId = 0;

                        // IsKeyPressed reports a held key on every tick. The 250 ms cooldown stops
                        // one press from collecting several items. For example, a pickup at
                        // GameTime 10000 blocks the next one until GameTime exceeds 10250.
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        // exists is cleared and the handler removed so this closure neither draws
                        // nor touches shared state again.
                        exists = false;
                        Tick -= handler;
                        return;
                    }
                }

                if (loot != null)
                if (loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
                {
                    // The item despawns once the player is at least deleteLootDistance away, the
                    // same limit that gated spawning. distanceAfterLootDelete plays no part here.
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                    exists = false;
                    Tick -= handler;
                }
            };
            // Subscribing is the last step, so the handler never runs before loot, the counter and
            // the id are set up.
            Tick += handler;
        }

        //MEDICAL2 - FIRSTAID2
        if (lootChance == 2)
        {
            // This branch is the same flow as the small kit, with the big kit model, a 0.10 lift
            // and the BIG FIRST AID KIT inventory name.
            bool exists = true;

            Prop loot = null;

            //======== CREATE LOOT PROP

            if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero) //IF SET ZERO: LOOT CREATE IN NEAR CERTAIN PROPS
            {
            // The medical crate model is created at the spot found by the scan.
            loot = World.CreateProp("xm_prop_smug_crate_s_medical", ps, false, true);
            }
            if(customPositionOrSetItToVectorZeroToDisable != Vector3.Zero) //IF SET NOT ZERO - CREATE IN THESE CORDS
            {
            loot = World.CreateProp("xm_prop_smug_crate_s_medical", customPositionOrSetItToVectorZeroToDisable, false, true);
            }

            // The crate is grounded and then raised 0.10 units above ground height.
            if (loot != null) loot.Position = new Vector3(loot.Position.X, loot.Position.Y, World.GetGroundHeight(new Vector2(loot.Position.X, loot.Position.Y)) + 0.10f);
            if (loot != null) EaseChangeLodDistance(loot, Convert.ToInt32(FB_game.maxLootSpawnDistance));
            // A failed creation leaves no counter change and no handler.
            if (loot == null) return;
            FB_game.debugLootCount++;

            // The self-removing Tick closure works the same way as in the first branch, with this
            // branch's own loot, exists and shared id.
            EventHandler handler = null; handler = (sender, e) =>
            {
                //Adjust distance
                if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists) 
                {
                // This item claims the shared prompt slot if it is free and the player is within
                // 2.5 units.
                FB_game.currentNearLootId = currentItemNearId;
                }else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f && exists) 
                {
                FB_game.currentNearLootId = 0; 
                }


                if (loot != null)
                if (loot.Heading == 0f)
                {
                    loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);
                }

                //LOOT PICK UP
                if (loot != null)
                if (Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
                {
                    UIElement pickUpPlusSign = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                    pickUpPlusSign.Draw();

                    // The looting flags point at the crate's position while its prompt is up.
                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot.Position;
                    
                    // The prompt text is the same as the small kit's, so only the picked-up name
                    // tells the two kits apart.
                    string ttt1 = "PICK UP FIRST AID KIT";
                    if (FB.modLanguage == "russian") ttt1 = "ПОДОБРАТЬ АПТЕЧКУ";

                    UIElement pickUpBack = new UIText(ttt1, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                    pickUpBack.Draw();

                    UIContainer pickUpBorder = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                    pickUpBorder.Draw();

                    UIContainer pickUpBackground = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                    pickUpBackground.Draw();

                    //PICK UP
                    if (Game.IsKeyPressed(Keys.E) && exists && (FB_game.pickUpLootInterval < Game.GameTime) && !FB_game.useMed)
                    {
                        // The big kit stacks only on a big kit. Any other kind is replaced and the
                        // count reset to 1. For example, SMALL FIRST AID KIT x4 becomes BIG FIRST
                        // AID KIT x1.
                        if (FB_game.medName == "BIG FIRST AID KIT" || FB_game.medName == "БОЛЬШАЯ АПТЕЧКА") { FB_game.medCount++; }
                        if (FB_game.medName != "BIG FIRST AID KIT" && FB_game.medName != "БОЛЬШАЯ АПТЕЧКА")
                        {
                            FB_game.medName = "BIG FIRST AID KIT";
                            if(FB.modLanguage == "russian") FB_game.medName = "БОЛЬШАЯ АПТЕЧКА";
                            FB_game.medCount = 1;
                        }

                        // After pickup the prop is removed, the counter is lowered, the claim is
                        // released and the 250 ms cooldown starts, in the same order as the first
                        // branch.
                        loot.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        FB_game.currentNearLootId = 0;

                        // The next pickup of any loot kind sharing this field must wait until
                        // GameTime passes now plus 250.
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        exists = false;
                        Tick -= handler;
                        return;
                    }
                }

                if (loot != null)
                if (loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
                {
                    // This is the distance despawn. It is reached only if the pickup above did not
                    // return on this tick.
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                    exists = false;
                    Tick -= handler;
                }
            };
            // The handler is attached last, after the prop exists and has been counted.
            Tick += handler;
        }

        //MEDICAL3 - PAINKILLER
        if (lootChance == 3)
        {
            // The painkiller branch follows the same flow, with a bottle model, a 0.05 lift and
            // the PAINKILLER inventory name.
            bool exists = true;

            Prop loot = null;
            //======== CREATE LOOT PROP

            if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero) //IF SET ZERO: LOOT CREATE IN NEAR CERTAIN PROPS
            {
            // The painkiller bottle prop is created at the scanned spot.
            loot = World.CreateProp("prop_weed_bottle", ps, false, true);
            }
            if(customPositionOrSetItToVectorZeroToDisable != Vector3.Zero) //IF SET NOT ZERO - CREATE IN THESE CORDS
            {
            loot = World.CreateProp("prop_weed_bottle", customPositionOrSetItToVectorZeroToDisable, false, true);
            }

            // The bottle sits 0.05 units above ground height.
            if (loot != null) loot.Position = new Vector3(loot.Position.X, loot.Position.Y, World.GetGroundHeight(new Vector2(loot.Position.X, loot.Position.Y)) + 0.05f);
            if (loot != null) EaseChangeLodDistance(loot, Convert.ToInt32(FB_game.maxLootSpawnDistance));
            if (loot == null) return;
            FB_game.debugLootCount++;
            // The Tick closure claims the slot, randomises the heading, shows the prompt, handles
            // pickup, and then checks distance, in that order on every tick.
            EventHandler handler = null; handler = (sender, e) =>
            {
                //Adjust distance
                if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists) 
                {
                FB_game.currentNearLootId = currentItemNearId;
                }else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f && exists) 
                {
                FB_game.currentNearLootId = 0; 
                }


                if (loot != null)
                if (loot.Heading == 0)
                {
                    loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);
                }

                //LOOT PICK UP
                if (loot != null)
                if (Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
                {
                    UIElement pickUpPlusSign = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                    pickUpPlusSign.Draw();

                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot.Position;
                    
                    // The prompt label changes to painkillers, with a Russian variant when the
                    // language is set to "russian".
                    string ttt1 = "PICK UP PAINKILLER";
                    if (FB.modLanguage == "russian") ttt1 = "ПОДОБРАТЬ ТАБЛЕТКИ";

                    UIElement pickUpBack = new UIText(ttt1, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                    pickUpBack.Draw();

                    UIContainer pickUpBorder = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                    pickUpBorder.Draw();

                    UIContainer pickUpBackground = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                    pickUpBackground.Draw();

                    //PICK UP
                    if (Game.IsKeyPressed(Keys.E) && exists && (FB_game.pickUpLootInterval < Game.GameTime) && !FB_game.useMed)
                    {
                        // Painkillers stack only on painkillers, and any other held kind is
                        // discarded. For example, ENERGY DRINK x2 becomes PAINKILLER x1, while
                        // PAINKILLER x1 becomes x2.
                        if (FB_game.medName == "PAINKILLER" || FB_game.medName == "ТАБЛЕТКИ") { FB_game.medCount++; }
                        if (FB_game.medName != "PAINKILLER" && FB_game.medName != "ТАБЛЕТКИ")
                        {
                            FB_game.medName = "PAINKILLER";
                            if(FB.modLanguage == "russian") FB_game.medName = "ТАБЛЕТКИ";
                            FB_game.medCount = 1;
                        }

                        loot.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        FB_game.currentNearLootId = 0;

                        // The pickup cooldown is restarted at 250 ms, and it is shared by every
                        // loot type that reads pickUpLootInterval.
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        exists = false;
                        Tick -= handler;
                        return;
                    }
                }

                if (loot != null)
                if (loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
                {
                    // When the player is too far away, the bottle is removed, the counter is
                    // lowered and the handler is detached.
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                    exists = false;
                    Tick -= handler;
                }
            };
            // Subscribing makes the bottle live. From now on it is driven only by its own closure.
            Tick += handler;
        }

        //MEDICAL4 - ENERGY DRINK
        if (lootChance >= 4)
        {
            // Any lootChance of 4 or more falls into this branch. For example, 4, 5 and 9 all
            // spawn the drink, so callers can weight it by rolling a wider range.
            bool exists = true;

            Prop loot = null;
            //======== CREATE LOOT PROP

            if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero) //IF SET ZERO: LOOT CREATE IN NEAR CERTAIN PROPS
            {
            // The water bottle model is used for the energy drink item.
            loot = World.CreateProp("ba_prop_club_water_bottle", ps, false, true);
            }
            if(customPositionOrSetItToVectorZeroToDisable != Vector3.Zero) //IF SET NOT ZERO - CREATE IN THESE CORDS
            {
            loot = World.CreateProp("ba_prop_club_water_bottle", customPositionOrSetItToVectorZeroToDisable, false, true);
            }

            // A 0 lift leaves the bottle exactly at the ground height that was found.
            if (loot != null) loot.Position = new Vector3(loot.Position.X, loot.Position.Y, World.GetGroundHeight(new Vector2(loot.Position.X, loot.Position.Y)) + 0.0f);
            if (loot != null) EaseChangeLodDistance(loot, Convert.ToInt32(FB_game.maxLootSpawnDistance));
            if (loot == null) return;
            FB_game.debugLootCount++;
            // The same self-removing Tick closure runs as in the other three branches.
            EventHandler handler = null; handler = (sender, e) =>
            {
                //Adjust distance
                if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists) 
                {
                FB_game.currentNearLootId = currentItemNearId;
                }else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f && exists) 
                {
                FB_game.currentNearLootId = 0; 
                }


                if (loot != null)
                if (loot.Heading == 0)
                {
                    loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);
                }

                //LOOT PICK UP
                if (loot != null)
                if (Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
                {
                    UIElement pickUpPlusSign = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                    pickUpPlusSign.Draw();

                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot.Position;
                    
                    string ttt1 = "PICK UP ENERGY DRINK";
                    if (FB.modLanguage == "russian") ttt1 = "ПОДОБРАТЬ ЭНЕРГЕТИК";

                    UIElement pickUpBack = new UIText(ttt1, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                    pickUpBack.Draw();

                    UIContainer pickUpBorder = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                    pickUpBorder.Draw();

                    UIContainer pickUpBackground = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                    pickUpBackground.Draw();

                    //PICK UP
                    if (Game.IsKeyPressed(Keys.E) && exists && (FB_game.pickUpLootInterval < Game.GameTime) && !FB_game.useMed)
                    {
                        // Energy drinks stack only on energy drinks, and a different held kind is
                        // replaced with a count of 1. For example, BIG FIRST AID KIT x2 becomes
                        // ENERGY DRINK x1.
                        if (FB_game.medName == "ENERGY DRINK" || FB_game.medName == "ЭНЕРГЕТИК") { FB_game.medCount++; }
                        if (FB_game.medName != "ENERGY DRINK" && FB_game.medName != "ЭНЕРГЕТИК")
                        {
                            FB_game.medName = "ENERGY DRINK";
                            if(FB.modLanguage == "russian") FB_game.medName = "ЭНЕРГЕТИК";
                            FB_game.medCount = 1;
                        }

                        loot.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        FB_game.currentNearLootId = 0;

                        // The shared pickup cooldown is set to now plus 250 ms.
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        exists = false;
                        Tick -= handler;
                        return;
                    }
                }

                if (loot != null)
                if (loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
                {
                    // This is the distance despawn for the drink, using the same
                    // deleteLootDistance limit that gated its creation.
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                    exists = false;
                    Tick -= handler;
                }
            };
            // The drink's handler is attached last, matching the other branches.
            Tick += handler;
        }
        }

        //====LOOT END
    }
}
