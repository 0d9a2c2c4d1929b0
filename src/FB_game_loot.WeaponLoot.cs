/*
 * Spawns one weapon pickup prop near the player and keeps it alive through its own Tick handler
 * until the player takes it or walks far enough away. CreateLootWeapon first picks a spawn point:
 * either a point scattered around a recognised nearby world prop, or a position the caller
 * supplies. It then maps lootChance to a prop model and a WeaponHash. Every spawned item shares
 * FB_game state: an id counter, a single current-item slot that decides whose prompt is drawn, a
 * pickup cooldown, a live-item count and a delete reason. Each handler claims the slot within 2.5
 * units, draws the prompt, gives the weapon on E, then unsubscribes itself.
 */
using GTA;
using GTA.Native;
using GTA.Math;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FiveBattlegrounds;

public partial class FB_game_loot : Script
{
    /// <summary>
    /// lootChance 1 to 18 selects one specific weapon, and any value of 19 or more selects the
    /// double-barrel shotgun. A value of 0 or below spawns nothing. A non-zero
    /// customPositionOrSetItToVectorZeroToDisable replaces the scanned spawn point, and
    /// Vector3.Zero means the scan result is used. distanceAfterLootDelete is the player-to-prop
    /// distance at which an untaken item is removed. The method returns at once, and all later
    /// behaviour lives in the Tick handler it registers.
    /// </summary>
    private void CreateLootWeapon(int lootChance, Vector3 customPositionOrSetItToVectorZeroToDisable, bool andWithChanceToCreateLootAmmo, float distanceAfterLootDelete)
    {
        // This stays Vector3.Zero unless a recognised prop is found or a custom position is given.
        // That zero value is what later prevents any spawn.
        Vector3 positionDiedBoxLoot = Vector3.Zero;
		
		// Bumping the shared counter before reading it gives this call its own id, which the Tick
		// handler captures to tell its prompt apart from other items'. Example: a counter at 41
		// makes this item 42. The id is used up even when nothing ends up spawning.
		FB_game.nearLootLastId++;
		int currentItemNearId = FB_game.nearLootLastId;

        // Props are gathered around the player's position at call time, within
        // maxLootSpawnDistance. The spawn point is derived only from props in this array.
        Prop[] nearbyLootProps = World.GetNearbyProps(Game.Player.Character.Position, FB_game.maxLootSpawnDistance);

        // When the array is empty the scan is skipped, so positionDiedBoxLoot stays zero unless a
        // custom position follows.
        if (nearbyLootProps.Count() >= 1)
        {
            // Every prop is tested against the whole model table, and no break leaves the loop
            // early.
            foreach (var item in nearbyLootProps)
            {
                // The <= re-check keeps only props inside the same radius that was used for the
                // query.
                if (item.Position.DistanceTo(Game.Player.Character.Position) <= FB_game.maxLootSpawnDistance)
                {
                    // Each known model places the spawn point relative to that prop. One pattern
                    // takes a point 2 units along the prop's local Y axis via
                    // GetOffsetInWorldCoords and scatters it by a random radius of 1 to 2. The
                    // other scatters the prop's own origin by a wider radius. The checks are
                    // independent ifs, so when several matching props are nearby, the last match
                    // in array order wins. The radius comes from the native random-float range;
                    // for example, 1.37 gives a point 1.37 units away in a random direction.
                    if (item.Model == -1317098115) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    // This entry uses the origin-based pattern with a 3 to 6 unit scatter, so the
                    // item lands 3 to 6 units from the prop's origin rather than on it.
                    if (item.Model == -686494084) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); }
                    // This entry uses a 5 to 7 unit scatter around the prop origin.
                    if (item.Model == -1094431857) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 7f)); }
                    if (item.Model == -1572767351) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 1765283457) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == -328261803) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    // This entry uses a 1 to 4 unit scatter around the prop origin, the tightest
                    // origin-based range besides the 1 to 2 entries further down.
                    if (item.Model == -1322183878) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 1502702711) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == -1748303324) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    // This is the widest scatter in the table: anywhere 5 to 15 units from the
                    // prop's origin.
                    if (item.Model == 1861370687) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 15f)); }
                    if (item.Model == 1152297372) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == -2129526670) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == -2006939605) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == -2021659595) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == -580107888) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 379532277) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 600967813) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 1085274000) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 306579620) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == -380698483) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 740895081) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == -206690185) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == -2073573168) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); }
                    if (item.Model == -58485588) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 666561306) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == -555690024) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == -531344027) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 1511539537) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == -1212951353) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 1120812170) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    // This is the only entry that offsets 5 units along local Y before the 1 to 2
                    // unit scatter. The other offset entries use 2.
                    if (item.Model == 858993389) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 5, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    // This entry applies a 1 to 2 unit scatter straight around the prop origin,
                    // without any forward offset.
                    if (item.Model == 1388308576) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 1098827230) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 1975077032) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == -915224107) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == 1114264700) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == -1853453107) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == -1187286639) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 146905321) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == -105439435) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == 1457658556) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == -1895279849) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 962420079) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 305924745) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 1709954128) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == -1393761711) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == 1135153095) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == -2007495856) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f)); }
                    if (item.Model == 682074297) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    // This entry uses a radius of 2 to 4 around the prop origin.
                    if (item.Model == -1332492740) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 2f, 4f)); }
                    // This entry combines the 2-unit forward offset with the wider 1 to 4 scatter,
                    // unlike the other offset entries, which use 1 to 2.
                    if (item.Model == -628719744) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == -2096124444) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 2142033519) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                    if (item.Model == 1158960338) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == -153364983) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 184706912) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    if (item.Model == 1131941737) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f)); }
                    if (item.Model == 218085040) { positionDiedBoxLoot = item.GetOffsetInWorldCoords(new Vector3(0, 2, 0)).Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f)); }
                    // This is the last entry in the table. Any model not listed leaves
                    // positionDiedBoxLoot unchanged by that prop.
                    if (item.Model == 862871082) { positionDiedBoxLoot = item.Position.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f)); }
                }


            }
        }


        // A caller-supplied position overrides whatever the scan found; the scan has still run,
        // and its result is discarded. Because Vector3.Zero is the "no custom position" value, the
        // exact world origin cannot be passed as a custom point.
        if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero) { positionDiedBoxLoot = customPositionOrSetItToVectorZeroToDisable; }


        // The point must pass two gates: it must be closer to the player than deleteLootDistance,
        // and it must not be zero (zero means no recognised prop and no custom position). Example:
        // with deleteLootDistance 100 and a point 120 away, nothing spawns and no handler is
        // registered.
        if (positionDiedBoxLoot.DistanceTo(Game.Player.Character.Position) < FB_game.deleteLootDistance && positionDiedBoxLoot != Vector3.Zero)
        {

            // The branches test exact values 1 to 18 and then >= 19, so the ranges never overlap
            // and at most one branch runs per call.
            if (lootChance == 1)
            {
                // This flag is captured by the handler and set to false on both removal paths, so
                // nothing in the same tick acts on a deleted prop.
                bool lootExists = true;
                // The prop stays null until CreateProp runs; the handler's null checks read this
                // captured variable.
                Prop lootPistol = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    lootPistol = World.CreateProp("w_pi_pistol", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootPistol = World.CreateProp("w_pi_pistol", positionDiedBoxLoot, false, true);
                }

                // The 90-degree X rotation tips the model over. The Z component is a random
                // heading from 0 to 360, so items do not all point the same way.
                lootPistol.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                // Only Z is replaced. X and Y stay where CreateProp put the prop, and Z becomes
                // the ground height at that X/Y plus 0.05; for example, ground at 31.20 gives Z
                // 31.25. This also discards any height the scan point carried over from the source
                // prop.
                lootPistol.Position = new Vector3(lootPistol.Position.X, lootPistol.Position.Y, World.GetGroundHeight(new Vector2(lootPistol.Position.X, lootPistol.Position.Y)) + 0.05f);

                // maxLootSpawnDistance goes through Convert.ToInt32, which rounds to the nearest
                // integer with ties to even: 50.5 becomes 50 and 51.5 becomes 52. The value passed
                // equals the scan radius used above.
                EaseChangeLodDistance(lootPistol, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                // This counts live props created by this method. Each removal path below
                // decrements it exactly once.
                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The handler runs every script tick. It is declared null first so the
                        // lambda can refer to itself in Tick -= handler. This first step
                        // arbitrates the shared currentNearLootId slot. A free slot (0) is claimed
                        // when the player is within 2.5 units, and only the owner releases it,
                        // once the player is farther than 2.5. DistanceTo is 3D, so height counts:
                        // 2 units up and 2 across is about 2.83, which is out of range.
                        if ((FB_game.currentNearLootId == 0 && lootPistol != null && Game.Player.Character.Position.DistanceTo(lootPistol.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootPistol != null && Game.Player.Character.Position.DistanceTo(lootPistol.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        // The prompt and pickup run only for the current owner within 2.5 units.
                        // Because the claim happens just above, ownership and the first prompt can
                        // start in the same tick the player arrives.
                        if (lootPistol != null && Game.Player.Character.Position.DistanceTo(lootPistol.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            // The "E" glyph is drawn 15 pixels right of the screen centre. With
                            // UI.WIDTH 1280 and UI.HEIGHT 720, the centre is (640, 360), so the
                            // glyph sits at x 655. Every UI object here is rebuilt and drawn each
                            // tick, because a draw call shows for one frame only.
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            // While this item owns the slot, the handler publishes that looting is
                            // in progress and where. The position is refreshed every tick the
                            // prompt is shown.
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootPistol.Position;

                            // The English label is the default. Only the exact string "russian" in
                            // FB.modLanguage switches to the Russian label; any other value,
                            // including other casing, keeps English.
                            var itemTextHint = "PICK UP PISTOL";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ПИСТОЛЕТ";

                            // The label starts 35 pixels right of the centre, to the right of the
                            // glyph; at 1280 wide that is x 675.
                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            // A 30 by 30 box with alpha 200 of 255 is drawn from the centre point,
                            // under the key glyph; at 1280 wide it spans x 640 to 670.
                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            // A 200 by 30 bar starts 30 pixels right of the centre, where the dark
                            // box ends, so the two boxes sit edge to edge; at 1280 wide it spans x
                            // 670 to 870.
                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // Game.IsKeyPressed reports that E is held, not a fresh press, so
                                // the pickUpLootInterval cooldown is what stops one long press
                                // from taking several items. The weapon is given with an ammo
                                // count of 0.
                                Game.Player.Character.Weapons.Give(WeaponHash.Pistol, 0, true, true);
                                // The prop is removed before the bookkeeping. The counter then
                                // drops and the delete reason records a pickup.
                                lootPistol.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                // The slot is freed straight away, so another item in range can
                                // claim it on its next tick.
                                FB_game.currentNearLootId = 0;
                                // Further pickups are blocked for 250 ms of game time. At GameTime
                                // 10000, the next pickup needs GameTime above 10250, because the
                                // check is strictly less-than.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                // Clearing lootExists and unsubscribing together end this item's
                                // life.
                                lootExists = false;

                                Tick -= handler;
                                // The return skips the distance check below, which would otherwise
                                // read Position from the just-deleted prop in this same tick.
                                return;
                            }
                        }



                        // This check runs every tick the item exists, whether or not it owns the
                        // prompt. Example: with distanceAfterLootDelete 200, the prop goes on the
                        // first tick the player is 200 or more units away. While
                        // distanceAfterLootDelete exceeds 2.5, the release branch has already
                        // cleared the slot earlier in that tick.
                        if ((lootPistol != null && lootPistol.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            // This is the second and only other removal path. It deletes the prop,
                            // records the distance reason, and leaves the cooldown untouched.
                            lootPistol.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            // Clearing lootExists before unsubscribing means any remaining code in
                            // this invocation sees the item as gone.
                            lootExists = false;
                            // Unsubscribing from inside the handler drops the event's reference to
                            // this closure and the prop it captured, so it never runs again.
                            Tick -= handler;
                        }
                    };
                }


            }
           
            // lootChance 2 spawns the revolver model and gives WeaponHash.Revolver. Every step
            // mirrors the pistol branch, with its own lootExists flag and handler; only one of
            // them exists per call.
            if (lootChance == 2)
            {

                // A fresh flag is declared per branch, and each closure captures its own copy.
                bool lootExists = true;
                Prop lootPistol = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // Both position tests create the same model at positionDiedBoxLoot, which
                    // already holds the custom point when one was given.
                    lootPistol = World.CreateProp("w_pi_revolver", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootPistol = World.CreateProp("w_pi_revolver", positionDiedBoxLoot, false, true);
                }

                // Each item draws its own random heading from 0 to 360 on the Z axis.
                lootPistol.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                // The 0.05 lift keeps the model resting just above the surface at its X/Y. The
                // ground height is read from the position CreateProp actually assigned.
                lootPistol.Position = new Vector3(lootPistol.Position.X, lootPistol.Position.Y, World.GetGroundHeight(new Vector2(lootPistol.Position.X, lootPistol.Position.Y)) + 0.05f);

                // The same rounded scan radius is passed as in every branch.
                EaseChangeLodDistance(lootPistol, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                // Every spawned item adds exactly one to the live count.
                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // This branch's claim test uses the id captured at the start of the call.
                        // Two revolvers from two calls therefore never share an id.
                        if ((FB_game.currentNearLootId == 0 && lootPistol != null && Game.Player.Character.Position.DistanceTo(lootPistol.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootPistol != null && Game.Player.Character.Position.DistanceTo(lootPistol.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        // While another item holds currentNearLootId, this revolver draws nothing
                        // even when the player stands on it.
                        if (lootPistol != null && Game.Player.Character.Position.DistanceTo(lootPistol.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            // The glyph, label and boxes use the same screen layout for every
                            // weapon, so prompts replace each other in place.
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootPistol.Position;

                            // This is the revolver label, with a Russian alternative selected by
                            // FB.modLanguage.
                            var itemTextHint = "PICK UP REVOLVER";
                            // The comparison is an exact, case-sensitive string equality.
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ РЕВОЛЬВЕР";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // The revolver is given with 0 ammo and the same two true flags as
                                // every other branch.
                                Game.Player.Character.Weapons.Give(WeaponHash.Revolver, 0, true, true);
                                lootPistol.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                // Resetting the slot to 0 lets the next handler that finds the
                                // player within 2.5 units claim it.
                                FB_game.currentNearLootId = 0;
                                // The cooldown is a single shared field, so taking the revolver
                                // also delays picking up any other item for 250 ms.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                // Unsubscribing while the event is being raised is allowed; the
                                // removal takes effect from the next tick.
                                Tick -= handler;
                                return;
                            }
                        }


                        // The revolver is removed on the first tick its distance is greater than
                        // or equal to distanceAfterLootDelete; exactly equal also counts.
                        if ((lootPistol != null && lootPistol.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootPistol.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            // Clearing the flag here ends the revolver's life on the distance
                            // path.
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 3 spawns the micro SMG model and gives WeaponHash.MicroSMG.
            if (lootChance == 3)
            {


                // This flag and the prop reference are captured by the handler below.
                bool lootExists = true;
                Prop lootMicroSmg = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_sb_microsmg model is placed at the chosen point.
                    lootMicroSmg = World.CreateProp("w_sb_microsmg", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootMicroSmg = World.CreateProp("w_sb_microsmg", positionDiedBoxLoot, false, true);
                }

                // Like every branch, the prop is tipped 90 degrees on X with a random heading.
                lootMicroSmg.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                // Example: a ground height of 12.4 at the prop's X/Y puts its Z at 12.45.
                lootMicroSmg.Position = new Vector3(lootMicroSmg.Position.X, lootMicroSmg.Position.Y, World.GetGroundHeight(new Vector2(lootMicroSmg.Position.X, lootMicroSmg.Position.Y)) + 0.05f);

                // The rounded maxLootSpawnDistance is passed, e.g. 75.0 becomes 75.
                EaseChangeLodDistance(lootMicroSmg, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // If the player leaves the 2.5 radius and a second item is nearer, the
                        // micro SMG releases the slot this tick, and the other item may claim it
                        // on its own run.
                        if ((FB_game.currentNearLootId == 0 && lootMicroSmg != null && Game.Player.Character.Position.DistanceTo(lootMicroSmg.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootMicroSmg != null && Game.Player.Character.Position.DistanceTo(lootMicroSmg.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        // The pickup needs the slot to hold this call's id, not merely proximity.
                        if (lootMicroSmg != null && Game.Player.Character.Position.DistanceTo(lootMicroSmg.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            // The stored looting position tracks the prop; the prop is not moved
                            // after spawning.
                            FB_game.isPlayerInLootingPosition = lootMicroSmg.Position;

                            // The micro SMG labels differ between the two languages.
                            var itemTextHint = "PICK UP MICRO SMG";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ МИКРО SMG";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // The micro SMG is granted with an ammo count of 0.
                                Game.Player.Character.Weapons.Give(WeaponHash.MicroSMG, 0, true, true);
                                lootMicroSmg.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // The earliest next pickup is 250 ms of game time after this one.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                // Returning here avoids the distance test on the deleted micro
                                // SMG.
                                return;
                            }
                        }


                        // The distance-based removal is reached only if no pickup happened this
                        // tick.
                        if ((lootMicroSmg != null && lootMicroSmg.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootMicroSmg.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 4 uses the w_sb_assaultsmg model and gives WeaponHash.AssaultSMG, but its
            // label reads just SMG, the same text as lootChance 5.
            if (lootChance == 4)
            {
                bool lootExists = true;
                Prop lootSmg = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The assault SMG model is created at positionDiedBoxLoot.
                    lootSmg = World.CreateProp("w_sb_assaultsmg", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootSmg = World.CreateProp("w_sb_assaultsmg", positionDiedBoxLoot, false, true);
                }

                // A fresh random heading is drawn for this prop.
                lootSmg.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                // The Z snap to ground plus 0.05 is the same for every weapon.
                lootSmg.Position = new Vector3(lootSmg.Position.X, lootSmg.Position.Y, World.GetGroundHeight(new Vector2(lootSmg.Position.X, lootSmg.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootSmg, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The claim uses 2.5 units and the release needs more than 2.5, so at
                        // exactly 2.5 the item claims the slot and keeps it.
                        if ((FB_game.currentNearLootId == 0 && lootSmg != null && Game.Player.Character.Position.DistanceTo(lootSmg.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootSmg != null && Game.Player.Character.Position.DistanceTo(lootSmg.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        // This prompt condition repeats the claim's distance test, so the prompt
                        // appears only inside the same 2.5 radius.
                        if (lootSmg != null && Game.Player.Character.Position.DistanceTo(lootSmg.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootSmg.Position;

                            // The label "PICK UP SMG" is shared with lootChance 5, so players
                            // cannot tell the two apart from the prompt.
                            var itemTextHint = "PICK UP SMG";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ SMG";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // The weapon given is WeaponHash.AssaultSMG, with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.AssaultSMG, 0, true, true);
                                lootSmg.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // The cooldown is set from the current GameTime plus 250.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // Distance removal uses prop-to-player distance; the argument order of
                        // DistanceTo does not change the result.
                        if ((lootSmg != null && lootSmg.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootSmg.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 5 uses the w_sb_smg model and gives WeaponHash.SMG.
            if (lootChance == 5)
            {
                bool lootExists = true;
                Prop lootSmg = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The SMG model is placed at the chosen point.
                    lootSmg = World.CreateProp("w_sb_smg", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootSmg = World.CreateProp("w_sb_smg", positionDiedBoxLoot, false, true);
                }

                // The prop is laid flat with a random heading, as in the other branches.
                lootSmg.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootSmg.Position = new Vector3(lootSmg.Position.X, lootSmg.Position.Y, World.GetGroundHeight(new Vector2(lootSmg.Position.X, lootSmg.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootSmg, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                // Each SMG spawn raises debugLootCount by one.
                FB_game.debugLootCount = FB_game.debugLootCount + 1;


                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The claim happens only while the slot is 0, so an SMG cannot take the
                        // slot from an item that already owns it.
                        if ((FB_game.currentNearLootId == 0 && lootSmg != null && Game.Player.Character.Position.DistanceTo(lootSmg.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootSmg != null && Game.Player.Character.Position.DistanceTo(lootSmg.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        // Ownership, proximity and existence must all hold for the SMG prompt to
                        // draw.
                        if (lootSmg != null && Game.Player.Character.Position.DistanceTo(lootSmg.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootSmg.Position;

                            // This label is identical to lootChance 4's.
                            var itemTextHint = "PICK UP SMG";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ SMG";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // The SMG is given with 0 ammo and the two true flags.
                                Game.Player.Character.Weapons.Give(WeaponHash.SMG, 0, true, true);
                                lootSmg.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // For example, a pickup at GameTime 5000 blocks further pickups
                                // until GameTime exceeds 5250.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The SMG is removed by distance once the player is at least
                        // distanceAfterLootDelete away.
                        if ((lootSmg != null && lootSmg.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootSmg.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 6 uses the assault shotgun model and gives WeaponHash.AssaultShotgun,
            // labelled simply as a shotgun.
            if (lootChance == 6)
            {



                bool lootExists = true;
                Prop lootShotgun = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_sg_assaultshotgun prop is created at the chosen point.
                    lootShotgun = World.CreateProp("w_sg_assaultshotgun", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootShotgun = World.CreateProp("w_sg_assaultshotgun", positionDiedBoxLoot, false, true);
                }

                // A 90-degree X tilt and a 0 to 360 heading are applied.
                lootShotgun.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootShotgun.Position = new Vector3(lootShotgun.Position.X, lootShotgun.Position.Y, World.GetGroundHeight(new Vector2(lootShotgun.Position.X, lootShotgun.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootShotgun, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The shotgun's handler competes for the same slot as every other live
                        // item, across all weapon types.
                        if ((FB_game.currentNearLootId == 0 && lootShotgun != null && Game.Player.Character.Position.DistanceTo(lootShotgun.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootShotgun != null && Game.Player.Character.Position.DistanceTo(lootShotgun.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        // The prompt and pickup logic only run for the slot owner.
                        if (lootShotgun != null && Game.Player.Character.Position.DistanceTo(lootShotgun.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootShotgun.Position;

                            // "PICK UP SHOTGUN" is shared by lootChance 6, 7, 8 and the 19-or-more
                            // branch.
                            var itemTextHint = "PICK UP SHOTGUN";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ДРОБОВИК";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.AssaultShotgun is given with an ammo count of 0.
                                Game.Player.Character.Weapons.Give(WeaponHash.AssaultShotgun, 0, true, true);
                                lootShotgun.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // This shared cooldown also delays pickups of every other item
                                // type.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // When the player is far enough away, the assault shotgun is deleted and
                        // its handler unsubscribes.
                        if ((lootShotgun != null && lootShotgun.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootShotgun.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }
            }
            // lootChance 7 uses the heavy shotgun model and gives WeaponHash.HeavyShotgun.
            if (lootChance == 7)
            {
                bool lootExists = true;
                Prop lootShotgun = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_sg_heavyshotgun prop is placed at positionDiedBoxLoot.
                    lootShotgun = World.CreateProp("w_sg_heavyshotgun", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootShotgun = World.CreateProp("w_sg_heavyshotgun", positionDiedBoxLoot, false, true);
                }

                // The heavy shotgun gets its own random heading.
                lootShotgun.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootShotgun.Position = new Vector3(lootShotgun.Position.X, lootShotgun.Position.Y, World.GetGroundHeight(new Vector2(lootShotgun.Position.X, lootShotgun.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootShotgun, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // This handler's claim and release are tied to the id captured at the
                        // start of the call.
                        if ((FB_game.currentNearLootId == 0 && lootShotgun != null && Game.Player.Character.Position.DistanceTo(lootShotgun.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootShotgun != null && Game.Player.Character.Position.DistanceTo(lootShotgun.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        // Outside the 2.5 radius nothing is drawn for the heavy shotgun, even if
                        // it still owns the slot for the rest of this tick.
                        if (lootShotgun != null && Game.Player.Character.Position.DistanceTo(lootShotgun.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootShotgun.Position;

                            // The label is the generic shotgun text.
                            var itemTextHint = "PICK UP SHOTGUN";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ДРОБОВИК";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.HeavyShotgun is given with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.HeavyShotgun, 0, true, true);
                                lootShotgun.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // The next pickup is allowed after 250 ms of game time.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The heavy shotgun is removed once the player reaches
                        // distanceAfterLootDelete.
                        if ((lootShotgun != null && lootShotgun.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootShotgun.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 8 uses the pump shotgun model and gives WeaponHash.PumpShotgun.
            if (lootChance == 8)
            {



                bool lootExists = true;
                Prop lootShotgun = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_sg_pumpshotgun prop is created at the chosen point.
                    lootShotgun = World.CreateProp("w_sg_pumpshotgun", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootShotgun = World.CreateProp("w_sg_pumpshotgun", positionDiedBoxLoot, false, true);
                }

                // The pump shotgun is tipped over with a random heading.
                lootShotgun.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootShotgun.Position = new Vector3(lootShotgun.Position.X, lootShotgun.Position.Y, World.GetGroundHeight(new Vector2(lootShotgun.Position.X, lootShotgun.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootShotgun, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // For the pump shotgun, ownership is released as soon as the distance goes
                        // past 2.5, e.g. at 2.6.
                        if ((FB_game.currentNearLootId == 0 && lootShotgun != null && Game.Player.Character.Position.DistanceTo(lootShotgun.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootShotgun != null && Game.Player.Character.Position.DistanceTo(lootShotgun.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootShotgun != null && Game.Player.Character.Position.DistanceTo(lootShotgun.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootShotgun.Position;

                            // The generic shotgun label is used, with the Russian alternative.
                            var itemTextHint = "PICK UP SHOTGUN";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ДРОБОВИК";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.PumpShotgun is given with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.PumpShotgun, 0, true, true);
                                lootShotgun.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // A 250 ms pickup cooldown follows.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The pump shotgun is deleted at or beyond distanceAfterLootDelete.
                        if ((lootShotgun != null && lootShotgun.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootShotgun.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 9 uses the advanced rifle model and gives WeaponHash.AdvancedRifle,
            // labelled as a rifle.
            if (lootChance == 9)
            {
                bool lootExists = true;
                Prop lootAr = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_ar_advancedrifle prop is placed at the chosen point.
                    lootAr = World.CreateProp("w_ar_advancedrifle", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootAr = World.CreateProp("w_ar_advancedrifle", positionDiedBoxLoot, false, true);
                }

                // The advanced rifle gets a random heading and lies tipped on its X axis.
                lootAr.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootAr.Position = new Vector3(lootAr.Position.X, lootAr.Position.Y, World.GetGroundHeight(new Vector2(lootAr.Position.X, lootAr.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootAr, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The advanced rifle's claim is evaluated before its prompt check, in the
                        // same tick.
                        if ((FB_game.currentNearLootId == 0 && lootAr != null && Game.Player.Character.Position.DistanceTo(lootAr.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootAr != null && Game.Player.Character.Position.DistanceTo(lootAr.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        // The advanced rifle's prompt and pickup are gated on ownership.
                        if (lootAr != null && Game.Player.Character.Position.DistanceTo(lootAr.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootAr.Position;

                            // "PICK UP RIFLE" is shared by lootChance 9 to 15 and 18.
                            var itemTextHint = "PICK UP RIFLE";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ВИНТОВКУ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.AdvancedRifle is given with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.AdvancedRifle, 0, true, true);
                                lootAr.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // The shared cooldown is restarted at GameTime plus 250.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // Distance removal applies to the advanced rifle like every item.
                        if ((lootAr != null && lootAr.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootAr.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 10 uses the assault rifle model and gives WeaponHash.AssaultRifle.
            if (lootChance == 10)
            {


                bool lootExists = true;
                Prop lootAr = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_ar_assaultrifle prop is created at the chosen point.
                    lootAr = World.CreateProp("w_ar_assaultrifle", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootAr = World.CreateProp("w_ar_assaultrifle", positionDiedBoxLoot, false, true);
                }

                // The assault rifle lies tipped with a random heading.
                lootAr.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootAr.Position = new Vector3(lootAr.Position.X, lootAr.Position.Y, World.GetGroundHeight(new Vector2(lootAr.Position.X, lootAr.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootAr, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The slot is claimed within 2.5 units only if no other item holds it.
                        if ((FB_game.currentNearLootId == 0 && lootAr != null && Game.Player.Character.Position.DistanceTo(lootAr.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootAr != null && Game.Player.Character.Position.DistanceTo(lootAr.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootAr != null && Game.Player.Character.Position.DistanceTo(lootAr.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootAr.Position;

                            // The generic rifle label is used.
                            var itemTextHint = "PICK UP RIFLE";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ВИНТОВКУ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.AssaultRifle is given with an ammo count of 0.
                                Game.Player.Character.Weapons.Give(WeaponHash.AssaultRifle, 0, true, true);
                                lootAr.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // Pickups stay blocked for the next 250 ms.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The assault rifle is removed at distanceAfterLootDelete or beyond.
                        if ((lootAr != null && lootAr.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootAr.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 11 uses the bullpup rifle model and gives WeaponHash.BullpupRifle.
            if (lootChance == 11)
            {



                bool lootExists = true;
                Prop lootAr = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_ar_bullpuprifle prop is placed at the chosen point.
                    lootAr = World.CreateProp("w_ar_bullpuprifle", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootAr = World.CreateProp("w_ar_bullpuprifle", positionDiedBoxLoot, false, true);
                }

                // The bullpup rifle is tipped over with a random heading.
                lootAr.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootAr.Position = new Vector3(lootAr.Position.X, lootAr.Position.Y, World.GetGroundHeight(new Vector2(lootAr.Position.X, lootAr.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootAr, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // Arbitration for the bullpup rifle uses the same shared slot.
                        if ((FB_game.currentNearLootId == 0 && lootAr != null && Game.Player.Character.Position.DistanceTo(lootAr.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootAr != null && Game.Player.Character.Position.DistanceTo(lootAr.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootAr != null && Game.Player.Character.Position.DistanceTo(lootAr.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootAr.Position;

                            // The generic rifle label is used.
                            var itemTextHint = "PICK UP RIFLE";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ВИНТОВКУ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {

                                // WeaponHash.BullpupRifle is given with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.BullpupRifle, 0, true, true);
                                lootAr.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // Pickups are blocked for 250 ms afterwards.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The bullpup rifle is deleted by distance if it was never picked up.
                        if ((lootAr != null && lootAr.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootAr.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 12 uses the carbine rifle model and gives WeaponHash.CarbineRifle.
            if (lootChance == 12)
            {
                bool lootExists = true;
                Prop lootCarbine = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_ar_carbinerifle prop is created at the chosen point.
                    lootCarbine = World.CreateProp("w_ar_carbinerifle", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootCarbine = World.CreateProp("w_ar_carbinerifle", positionDiedBoxLoot, false, true);
                }

                // The carbine lies tipped with a random heading.
                lootCarbine.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootCarbine.Position = new Vector3(lootCarbine.Position.X, lootCarbine.Position.Y, World.GetGroundHeight(new Vector2(lootCarbine.Position.X, lootCarbine.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootCarbine, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The carbine claims the slot within 2.5 units when the slot is free.
                        if ((FB_game.currentNearLootId == 0 && lootCarbine != null && Game.Player.Character.Position.DistanceTo(lootCarbine.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootCarbine != null && Game.Player.Character.Position.DistanceTo(lootCarbine.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootCarbine != null && Game.Player.Character.Position.DistanceTo(lootCarbine.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootCarbine.Position;

                            // The generic rifle label is used.
                            var itemTextHint = "PICK UP RIFLE";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ВИНТОВКУ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.CarbineRifle is given with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.CarbineRifle, 0, true, true);
                                lootCarbine.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // The 250 ms cooldown starts from this pickup.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The carbine is deleted at distanceAfterLootDelete.
                        if ((lootCarbine != null && lootCarbine.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootCarbine.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 13 uses the marksman rifle model and gives WeaponHash.MarksmanRifle,
            // still labelled as a rifle.
            if (lootChance == 13)
            {
                bool lootExists = true;
                Prop lootSniper = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_sr_marksmanrifle prop is placed at the chosen point.
                    lootSniper = World.CreateProp("w_sr_marksmanrifle", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootSniper = World.CreateProp("w_sr_marksmanrifle", positionDiedBoxLoot, false, true);
                }

                // The marksman rifle is tipped with a random heading.
                lootSniper.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootSniper.Position = new Vector3(lootSniper.Position.X, lootSniper.Position.Y, World.GetGroundHeight(new Vector2(lootSniper.Position.X, lootSniper.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootSniper, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The marksman rifle claims and releases the slot at the 2.5 threshold.
                        if ((FB_game.currentNearLootId == 0 && lootSniper != null && Game.Player.Character.Position.DistanceTo(lootSniper.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootSniper != null && Game.Player.Character.Position.DistanceTo(lootSniper.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootSniper != null && Game.Player.Character.Position.DistanceTo(lootSniper.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootSniper.Position;

                            // The generic rifle label is used even for the sniper-class models.
                            var itemTextHint = "PICK UP RIFLE";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ВИНТОВКУ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.MarksmanRifle is given with an ammo count of 0.
                                Game.Player.Character.Weapons.Give(WeaponHash.MarksmanRifle, 0, true, true);
                                lootSniper.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // Pickups are blocked for 250 ms.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The marksman rifle is removed when the player is too far from it.
                        if ((lootSniper != null && lootSniper.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootSniper.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }

            }
            // lootChance 14 uses the sniper rifle model and gives WeaponHash.SniperRifle.
            if (lootChance == 14)
            {



                bool lootExists = true;
                Prop lootSniper = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_sr_sniperrifle prop is created at the chosen point.
                    lootSniper = World.CreateProp("w_sr_sniperrifle", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootSniper = World.CreateProp("w_sr_sniperrifle", positionDiedBoxLoot, false, true);
                }

                // The sniper rifle lies flat with a random heading.
                lootSniper.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootSniper.Position = new Vector3(lootSniper.Position.X, lootSniper.Position.Y, World.GetGroundHeight(new Vector2(lootSniper.Position.X, lootSniper.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootSniper, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // Slot arbitration for the sniper rifle follows the same rules.
                        if ((FB_game.currentNearLootId == 0 && lootSniper != null && Game.Player.Character.Position.DistanceTo(lootSniper.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootSniper != null && Game.Player.Character.Position.DistanceTo(lootSniper.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootSniper != null && Game.Player.Character.Position.DistanceTo(lootSniper.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootSniper.Position;

                            // The generic rifle label is used.
                            var itemTextHint = "PICK UP RIFLE";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ВИНТОВКУ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.SniperRifle is given with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.SniperRifle, 0, true, true);
                                lootSniper.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // The shared 250 ms cooldown follows.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The sniper rifle is deleted by distance.
                        if ((lootSniper != null && lootSniper.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootSniper.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }

            }
            // lootChance 15 uses the heavy sniper model and gives WeaponHash.HeavySniper.
            if (lootChance == 15)
            {
                bool lootExists = true;
                Prop lootSniper = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_sr_heavysniper prop is placed at the chosen point.
                    lootSniper = World.CreateProp("w_sr_heavysniper", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootSniper = World.CreateProp("w_sr_heavysniper", positionDiedBoxLoot, false, true);
                }

                // The heavy sniper is tipped with a random heading.
                lootSniper.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootSniper.Position = new Vector3(lootSniper.Position.X, lootSniper.Position.Y, World.GetGroundHeight(new Vector2(lootSniper.Position.X, lootSniper.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootSniper, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The heavy sniper claims the slot only while the slot is 0.
                        if ((FB_game.currentNearLootId == 0 && lootSniper != null && Game.Player.Character.Position.DistanceTo(lootSniper.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootSniper != null && Game.Player.Character.Position.DistanceTo(lootSniper.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootSniper != null && Game.Player.Character.Position.DistanceTo(lootSniper.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootSniper.Position;

                            // The generic rifle label is used.
                            var itemTextHint = "PICK UP RIFLE";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ВИНТОВКУ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.HeavySniper is given with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.HeavySniper, 0, true, true);
                                lootSniper.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // Pickups pause for 250 ms.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The heavy sniper is removed at distanceAfterLootDelete.
                        if ((lootSniper != null && lootSniper.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootSniper.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 16 uses the w_mg_mg model and gives WeaponHash.MG, labelled as a machine
            // gun.
            if (lootChance == 16)
            {
                bool lootExists = true;
                Prop lootMg = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_mg_mg prop is created at the chosen point.
                    lootMg = World.CreateProp("w_mg_mg", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootMg = World.CreateProp("w_mg_mg", positionDiedBoxLoot, false, true);
                }

                // The machine gun is tipped with a random heading.
                lootMg.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootMg.Position = new Vector3(lootMg.Position.X, lootMg.Position.Y, World.GetGroundHeight(new Vector2(lootMg.Position.X, lootMg.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootMg, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The machine gun's claim and release use the captured id.
                        if ((FB_game.currentNearLootId == 0 && lootMg != null && Game.Player.Character.Position.DistanceTo(lootMg.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootMg != null && Game.Player.Character.Position.DistanceTo(lootMg.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootMg != null && Game.Player.Character.Position.DistanceTo(lootMg.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootMg.Position;

                            // "PICK UP MACHINE GUN" is shared with lootChance 17.
                            var itemTextHint = "PICK UP MACHINE GUN";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ПУЛЕМЕТ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.MG is given with an ammo count of 0.
                                Game.Player.Character.Weapons.Give(WeaponHash.MG, 0, true, true);
                                lootMg.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // A 250 ms cooldown follows.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The machine gun is deleted by distance.
                        if ((lootMg != null && lootMg.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootMg.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 17 uses the combat MG model and gives WeaponHash.CombatMG.
            if (lootChance == 17)
            {
                bool lootExists = true;
                Prop lootMg = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_mg_combatmg prop is placed at the chosen point.
                    lootMg = World.CreateProp("w_mg_combatmg", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootMg = World.CreateProp("w_mg_combatmg", positionDiedBoxLoot, false, true);
                }

                // The combat MG is tipped with a random heading.
                lootMg.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootMg.Position = new Vector3(lootMg.Position.X, lootMg.Position.Y, World.GetGroundHeight(new Vector2(lootMg.Position.X, lootMg.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootMg, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // Arbitration for the combat MG uses the shared slot.
                        if ((FB_game.currentNearLootId == 0 && lootMg != null && Game.Player.Character.Position.DistanceTo(lootMg.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootMg != null && Game.Player.Character.Position.DistanceTo(lootMg.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootMg != null && Game.Player.Character.Position.DistanceTo(lootMg.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootMg.Position;

                            // The machine gun label is used.
                            var itemTextHint = "PICK UP MACHINE GUN";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ПУЛЕМЕТ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.CombatMG is given with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.CombatMG, 0, true, true);
                                lootMg.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // Pickups are blocked for 250 ms.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The combat MG is removed when out of range.
                        if ((lootMg != null && lootMg.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootMg.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }


            }
            // lootChance 18 uses the special carbine model and gives WeaponHash.SpecialCarbine,
            // labelled as a rifle. This is the last exact-value branch.
            if (lootChance == 18)
            {


                bool lootExists = true;
                Prop lootSpeshAr = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_ar_specialcarbine prop is created at the chosen point.
                    lootSpeshAr = World.CreateProp("w_ar_specialcarbine", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootSpeshAr = World.CreateProp("w_ar_specialcarbine", positionDiedBoxLoot, false, true);
                }

                // The special carbine is tipped with a random heading.
                lootSpeshAr.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootSpeshAr.Position = new Vector3(lootSpeshAr.Position.X, lootSpeshAr.Position.Y, World.GetGroundHeight(new Vector2(lootSpeshAr.Position.X, lootSpeshAr.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootSpeshAr, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The special carbine claims the slot within 2.5 units when the slot is
                        // free.
                        if ((FB_game.currentNearLootId == 0 && lootSpeshAr != null && Game.Player.Character.Position.DistanceTo(lootSpeshAr.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootSpeshAr != null && Game.Player.Character.Position.DistanceTo(lootSpeshAr.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootSpeshAr != null && Game.Player.Character.Position.DistanceTo(lootSpeshAr.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootSpeshAr.Position;

                            // The generic rifle label is used.
                            var itemTextHint = "PICK UP RIFLE";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ВИНТОВКУ";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.SpecialCarbine is given with 0 ammo.
                                Game.Player.Character.Weapons.Give(WeaponHash.SpecialCarbine, 0, true, true);
                                lootSpeshAr.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // The 250 ms cooldown follows.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // The special carbine is deleted by distance.
                        if ((lootSpeshAr != null && lootSpeshAr.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            lootSpeshAr.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            Tick -= handler;
                        }
                    };
                }

            }
            // This is the catch-all branch. Any lootChance of 19 or more, for example 19 or 40,
            // spawns the double-barrel shotgun and gives WeaponHash.DoubleBarrelShotgun.
            if (lootChance >= 19)
            {


                bool lootExists = true;
                Prop lootAssaultShotgun = null;

                if (customPositionOrSetItToVectorZeroToDisable == Vector3.Zero)
                {
                    // The w_sg_doublebarrel model is used, although the local variable is named
                    // after the assault shotgun.
                    lootAssaultShotgun = World.CreateProp("w_sg_doublebarrel", positionDiedBoxLoot, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != Vector3.Zero)
                {
                    lootAssaultShotgun = World.CreateProp("w_sg_doublebarrel", positionDiedBoxLoot, false, true);
                }

                // The double-barrel shotgun is tipped 90 degrees on X with a random heading.
                lootAssaultShotgun.Rotation = new Vector3(90, 0, Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f));
                lootAssaultShotgun.Position = new Vector3(lootAssaultShotgun.Position.X, lootAssaultShotgun.Position.Y, World.GetGroundHeight(new Vector2(lootAssaultShotgun.Position.X, lootAssaultShotgun.Position.Y)) + 0.05f);

                EaseChangeLodDistance(lootAssaultShotgun, Convert.ToInt32(FB_game.maxLootSpawnDistance));

                FB_game.debugLootCount = FB_game.debugLootCount + 1;

                { EventHandler handler = null; Tick += handler = (sender, e) =>
                    {
                        // The double-barrel shotgun competes for the same currentNearLootId slot
                        // as every other item.
                        if ((FB_game.currentNearLootId == 0 && lootAssaultShotgun != null && Game.Player.Character.Position.DistanceTo(lootAssaultShotgun.Position) <= 2.5f) && lootExists) { FB_game.currentNearLootId = currentItemNearId; }
                        else if ((FB_game.currentNearLootId == currentItemNearId && lootAssaultShotgun != null && Game.Player.Character.Position.DistanceTo(lootAssaultShotgun.Position) > 2.5f) && lootExists) { FB_game.currentNearLootId = 0; }



                        if (lootAssaultShotgun != null && Game.Player.Character.Position.DistanceTo(lootAssaultShotgun.Position) <= 2.5f && lootExists && FB_game.currentNearLootId == currentItemNearId)
                        {
                            var itemToPickme = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                            itemToPickme.Draw();
                            FB_game.isPlayerInLooting = true;
                            FB_game.isPlayerInLootingPosition = lootAssaultShotgun.Position;

                            // The double-barrel shotgun shows the generic shotgun label, like
                            // lootChance 6 to 8.
                            var itemTextHint = "PICK UP SHOTGUN";
                            if (FB.modLanguage == "russian") itemTextHint = "ПОДОБРАТЬ ДРОБОВИК";

                            var itemTextHintToPick = new UIText(itemTextHint, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                            itemTextHintToPick.Draw();

                            var itemTextBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                            itemTextBackHintToPick.Draw();

                            var itemBackHintToPick = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25,25,25));
                            itemBackHintToPick.Draw();

                            //pick up loot
                            if (Game.IsKeyPressed(Keys.E) && lootExists && FB_game.pickUpLootInterval < Game.GameTime)
                            {
                                // WeaponHash.DoubleBarrelShotgun is given with an ammo count of 0.
                                Game.Player.Character.Weapons.Give(WeaponHash.DoubleBarrelShotgun, 0, true, true);
                                lootAssaultShotgun.Delete();
                                FB_game.debugLootCount = FB_game.debugLootCount - 1;
                                FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                                FB_game.currentNearLootId = 0;
                                // The shared cooldown delays the next pickup by 250 ms.
                                FB_game.pickUpLootInterval = Game.GameTime + 250;

                                lootExists = false;

                                Tick -= handler;
                                return;
                            }
                        }


                        // This is the last removal check, identical in rule to the other branches:
                        // greater than or equal to distanceAfterLootDelete.
                        if ((lootAssaultShotgun != null && lootAssaultShotgun.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete) && lootExists)
                        {
                            // The double-barrel prop is deleted, and the counter and reason are
                            // updated.
                            lootAssaultShotgun.Delete();
                            FB_game.debugLootCount = FB_game.debugLootCount - 1;
                            FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                            lootExists = false;
                            // Unsubscribing ends the double-barrel shotgun's handler for good.
                            Tick -= handler;
                        }
                    };
                }


            }
        }

    }
}
