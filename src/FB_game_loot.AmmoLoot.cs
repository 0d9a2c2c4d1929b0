/*
 * Spawns an ammo crate near the player and runs its pickup interaction every frame until the crate
 * is taken or left behind. CreateLootAmmo scans nearby props for a fixed set of model hashes and
 * picks a random point around the last one that matches, or uses the caller's explicit position
 * instead. It then creates one of four crate kinds chosen by lootChance and attaches a Tick
 * handler to it. Each crate gets an id from FB_game.nearLootLastId and shows its prompt only while
 * FB_game.currentNearLootId holds that id, so crates claim the prompt one at a time. The shared
 * FB_game counters and flags change as crates appear and disappear, and each handler removes
 * itself from Tick once its crate is deleted.
 */
using System;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;
using System.Drawing;
using System.Windows.Forms;

public partial class FB_game_loot : Script
{
    /// <summary>
    /// Each call creates at most one crate. lootChance selects the kind: 1 gives pistol and
    /// MicroSMG ammo, 2 gives carbine and sniper rifle ammo, 3 gives pump shotgun ammo, and any
    /// value of 4 or more gives MG ammo; zero or negative values create nothing. ammoCount is added
    /// to each weapon the crate grants. A non-zero customPositionOrSetItToVectorZeroToDisable
    /// replaces the position found from nearby props.
    /// </summary>
    void CreateLootAmmo(int lootChance, int ammoCount, GTA.Math.Vector3 customPositionOrSetItToVectorZeroToDisable, float distanceAfterLootDelete) 
    {
        // This stays at Vector3.Zero when no listed model is in range. Zero is then the signal
        // that blocks spawning below, unless a custom position replaces it.
        GTA.Math.Vector3 resultantPickupPosition = GTA.Math.Vector3.Zero;
        // The id is taken before anything else is checked, so a call that ends up spawning nothing
        // still uses one up. For example, if nearLootLastId was 7, this call takes 8; if no crate
        // is created, 8 is never used and the next call gets 9.
        FB_game.nearLootLastId++;
        // The lambda captures this local, so every handler keeps its own id after later calls
        // raise nearLootLastId.
        int currentItemNearId = FB_game.nearLootLastId;

        // The search is centred on the player's position as it is read now. The same radius
        // decides which props can host a crate.
        GTA.Prop[] nearbyProps = GTA.World.GetNearbyProps(GTA.Game.Player.Character.Position, FB_game.maxLootSpawnDistance);
        // With no props nearby, the scan is skipped and the position stays zero, unless a custom
        // position is supplied.
        if (nearbyProps.Count() > 0)
        {
            foreach (GTA.Prop i in nearbyProps)
            {
                // The distance is checked again against the same radius, so only props whose own
                // position is within maxLootSpawnDistance of the player are used.
                if (i.Position.DistanceTo(GTA.Game.Player.Character.Position) <= FB_game.maxLootSpawnDistance)
                {
                    // The model is compared as a signed 32-bit hash. These tests are separate ifs
                    // and none of them ends the loop, so every matching prop overwrites the result
                    // and the last match in array order decides the spawn point.
                    if ((System.Int32)i.Model == -1317098115)
                    {
                        // For this model, the base point is 2 units along the prop's local Y axis
                        // rather than the prop's own position. Around then moves it by a random
                        // distance of 1 to 4. For example, a roll of 2.5 puts the crate 2.5 units
                        // from that forward point in a random direction.
                        resultantPickupPosition = i.GetOffsetInWorldCoords(new GTA.Math.Vector3(0, 2f, 0)).Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -686494084)
                    {
                        // For most models the crate is placed around the prop's own position. This
                        // band rolls a distance from 3 to 6.
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == -1094431857)
                    {
                        // This model uses a 5 to 7 band, so the crate never lands closer than 5
                        // units to the prop's position.
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 7f));
                    }
                    if ((System.Int32)i.Model == -1572767351)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 1765283457)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == -328261803)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == -1322183878)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 1502702711)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -1748303324)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == 1861370687)
                    {
                        // This is the widest band, 5 to 15. A roll of 12, for example, puts the
                        // crate 12 units from the prop.
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 15f));
                    }
                    if ((System.Int32)i.Model == 1152297372)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == -2129526670)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == -2006939605)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == -2021659595)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -580107888)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 379532277)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 600967813)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 1085274000)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 306579620)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -380698483)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 740895081)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -206690185)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == -2073573168)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == -58485588)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == 666561306)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == -555690024)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -531344027)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 1511539537)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -1212951353)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 1120812170)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == 858993389)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == 1388308576)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 1098827230)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 1975077032)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -915224107)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == 1114264700)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == -1853453107)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -1187286639)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 146905321)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -105439435)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == 1457658556)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == -1895279849)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 962420079)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == 305924745)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == 1709954128)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == -1393761711)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == 1135153095)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == -2007495856)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == 682074297)
                    {
                        // This model uses the forward offset with a tight 1 to 2 band. The crate
                        // lands close to the point 2 units ahead of the prop.
                        resultantPickupPosition = i.GetOffsetInWorldCoords(new GTA.Math.Vector3(0, 2f, 0)).Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f));
                    }
                    if ((System.Int32)i.Model == -1332492740)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == -628719744)
                    {
                        // This is another forward-offset model. It uses the 1 to 4 band instead of
                        // the tighter one.
                        resultantPickupPosition = i.GetOffsetInWorldCoords(new GTA.Math.Vector3(0, 2f, 0)).Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == -2096124444)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 2142033519)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 1158960338)
                    {
                        // The forward offset with a 1 to 2 radius is used here as well.
                        resultantPickupPosition = i.GetOffsetInWorldCoords(new GTA.Math.Vector3(0, 2f, 0)).Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f));
                    }
                    if ((System.Int32)i.Model == -153364983)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 3f, 6f));
                    }
                    if ((System.Int32)i.Model == 184706912)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                    if ((System.Int32)i.Model == 1131941737)
                    {
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 5f, 6f));
                    }
                    if ((System.Int32)i.Model == 218085040)
                    {
                        // The forward offset with the narrow 1 to 2 band is used for this model
                        // too.
                        resultantPickupPosition = i.GetOffsetInWorldCoords(new GTA.Math.Vector3(0, 2f, 0)).Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 2f));
                    }
                    if ((System.Int32)i.Model == 862871082)
                    {
                        // This is the final model test. Whatever value the scan leaves in
                        // resultantPickupPosition is what the checks below use.
                        resultantPickupPosition = i.Position.Around(GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 1f, 4f));
                    }
                }
            }
        }

        // An explicit position wins over any prop-derived point. Because zero means "disabled", a
        // crate can't be placed at the world origin through this parameter.
        if(customPositionOrSetItToVectorZeroToDisable != GTA.Math.Vector3.Zero)
        {
            resultantPickupPosition = customPositionOrSetItToVectorZeroToDisable;
        }

        // The crate is spawned only if its point is closer than deleteLootDistance. At or beyond
        // that distance, the handler's removal check (>=) would delete it on its first tick. A
        // zero position means nothing matched and no custom point was given.
        if (resultantPickupPosition.DistanceTo(GTA.Game.Player.Character.Position) < FB_game.deleteLootDistance && resultantPickupPosition != GTA.Math.Vector3.Zero)
        {
            // The four lootChance tests are separate ifs, but their conditions don't overlap, so
            // at most one of them runs.
            if (lootChance == 1)
            {
                var exists = true;
                GTA.Prop loot = null;
                // Both creation branches end up at the same point, because the custom position was
                // already copied into resultantPickupPosition above. The split only decides which
                // variable is passed.
                if (customPositionOrSetItToVectorZeroToDisable == GTA.Math.Vector3.Zero)
                {
                    loot = GTA.World.CreateProp("prop_ld_ammo_pack_01", resultantPickupPosition, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != GTA.Math.Vector3.Zero)
                {
                    loot = GTA.World.CreateProp("prop_ld_ammo_pack_01", customPositionOrSetItToVectorZeroToDisable, false, true);
                }
                // Only the height is replaced: it becomes the ground height at the crate's X/Y
                // plus 0.05. For example, ground at 31.2 puts the crate at 31.25 so that it rests
                // just above the surface.
                if (loot != null)
                    loot.Position = new Vector3(loot.Position.X, loot.Position.Y, GTA.World.GetGroundHeight(new Vector2(loot.Position.X, loot.Position.Y)) + 0.05f);
                // The crate's LOD distance is set to the spawn radius. If maxLootSpawnDistance is
                // a floating value, Convert.ToInt32 rounds it to the nearest integer instead of
                // truncating, so 149.6 becomes 150.
                if (loot != null)
                    EaseChangeLodDistance(loot, Convert.ToInt32(FB_game.maxLootSpawnDistance));
                // A box whose prop was not created is not counted and gets no handler.
                if (loot == null) return;
                // The count goes up only after a prop was actually created. Each of the handler's
                // two deletion paths lowers it again exactly once.
                FB_game.debugLootCount += 1;
                // The handler is declared null first so the lambda can refer to itself and
                // unsubscribe from Tick.
                EventHandler handler = null;
                handler = (object sender, EventArgs e) =>
                {
                    // The crate claims the shared prompt slot only when no crate holds it and the
                    // player is within 2.5 units. If two crates are in range, the handler that
                    // runs first this tick takes the slot and the other waits until it is
                    // released.
                    if (FB_game.currentNearLootId == 0 & loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists)
                    {
                        FB_game.currentNearLootId = currentItemNearId;
                    }
                    else if (FB_game.currentNearLootId == currentItemNearId & loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f && exists)
                    {
                        // The owning crate gives up the slot as soon as the player is more than
                        // 2.5 units away, so another nearby crate can claim it on a later tick.
                        FB_game.currentNearLootId = 0;
                    }
                    // Whenever the heading reads exactly 0, it is set to a random angle from 0 to
                    // 360. After that it is normally non-zero, so in practice this runs once.
                    if (loot != null && loot.Heading == 0)
                    {
                        loot.Heading = GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);
                    }
                    // The prompt requires all of these: in range, not yet taken, and owner of the
                    // slot. Screen UI drawn through Draw lasts only for the current frame, so it
                    // is rebuilt and redrawn on every tick while these conditions hold.
                    if (loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
                    {
                        // The key letter is centred at x = WIDTH/2 + 15. That is the middle of the
                        // 30-pixel-wide box drawn from WIDTH/2 below.
                        UIElement item0 = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                        item0.Draw();
                        // The looting flag and the crate's position are written on every frame the
                        // prompt shows, for code elsewhere that reads FB_game.
                        FB_game.isPlayerInLooting = true;
                        FB_game.isPlayerInLootingPosition = loot.Position;
                        UIElement item1;
                        string lootAmmoText2Local = "PICK UP 9MM";
                        // The Russian text is used only when modLanguage is exactly "russian"; any
                        // other value keeps the English label.
                        if (FB.modLanguage == "russian") lootAmmoText2Local = "ПОДОБРАТЬ 9MM";
                        // The label starts at WIDTH/2 + 35, which leaves 5 pixels of padding
                        // inside the panel that begins at WIDTH/2 + 30.
                        item1 = new UIText(lootAmmoText2Local, new Point((UI.WIDTH / 2) + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                        item1.Draw();
                        // A 30 by 30 near-black box with alpha 200 sits behind the key letter,
                        // starting at screen centre.
                        UIContainer container0 = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                        container0.Draw();
                        // A 200 by 30 dark grey panel with alpha 200 sits right next to the key
                        // box and holds the label text.
                        UIContainer container1 = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                        container1.Draw();
                        // Holding E is enough because the key state is polled. The shared interval
                        // blocks further pickups until the game time is strictly past it. For
                        // example, a pickup at 10000 sets 10250, so another crate can't be taken
                        // until the game time reaches 10251 or more.
                        if (GTA.Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < GTA.Game.GameTime)
                        {
                            // ADD_AMMO_TO_PED receives the player ped, a weapon hash and the
                            // amount. Each of the two weapons gets the full ammoCount.
                            GTA.Native.Function.Call(Hash.ADD_AMMO_TO_PED, GTA.Game.Player.Character, (int)WeaponHash.Pistol, ammoCount);
                            GTA.Native.Function.Call(Hash.ADD_AMMO_TO_PED, GTA.Game.Player.Character, (int)WeaponHash.MicroSMG, ammoCount);
                            // Pickup deletes the crate, lowers the count, records the reason and
                            // frees the prompt slot. It also sets the 250 ms cooldown, marks the
                            // crate gone and unsubscribes this handler.
                            loot.Delete();
                            FB_game.debugLootCount -= 1;
                            FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                            FB_game.currentNearLootId = 0;
                            FB_game.pickUpLootInterval = GTA.Game.GameTime + 250;
                            exists = false;
                            Tick -= handler;
                            // Returning here keeps the distance check below from touching the
                            // deleted prop and lowering the count a second time.
                            return;
                        }
                    }
                    // The crate is removed once the player is deleteLootDistance or farther away.
                    // If this crate held the prompt slot, the release test at the top of the same
                    // tick has already cleared it, as long as deleteLootDistance is greater than
                    // 2.5.
                    if (loot != null && loot.Position.DistanceTo(GTA.Game.Player.Character.Position) >= FB_game.deleteLootDistance & exists)
                    {
                        loot.Delete();
                        FB_game.debugLootCount -= 1;
                        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                        // Setting exists to false and removing the handler ends all further work
                        // for this crate. After this, no tick touches the deleted prop.
                        exists = false;
                        Tick -= handler;
                    }
                };
                // From here on, the handler runs on every script tick until one of the two
                // deletion paths removes it.
                Tick += handler;
            }
            // This kind follows the same flow with a different prop and label. Pickup grants
            // carbine rifle and sniper rifle ammo.
            if (lootChance == 2)
            {
                var exists = true;
                GTA.Prop loot = null;
                if (customPositionOrSetItToVectorZeroToDisable == GTA.Math.Vector3.Zero)
                {
                    // With no custom position, the crate is placed at the point derived from the
                    // prop scan.
                    loot = GTA.World.CreateProp("prop_ld_ammo_pack_03", resultantPickupPosition, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != GTA.Math.Vector3.Zero)
                {
                    loot = GTA.World.CreateProp("prop_ld_ammo_pack_03", customPositionOrSetItToVectorZeroToDisable, false, true);
                }
                // The crate is snapped to the ground plus 0.05, the same as the first kind.
                if (loot != null)
                    loot.Position = new Vector3(loot.Position.X, loot.Position.Y, GTA.World.GetGroundHeight(new Vector2(loot.Position.X, loot.Position.Y)) + 0.05f);
                if (loot != null)
                    EaseChangeLodDistance(loot, Convert.ToInt32(FB_game.maxLootSpawnDistance));
                // If creation failed, the method ends here. The crate is not counted and no
                // handler is attached.
                if (loot == null) return;
                FB_game.debugLootCount += 1;
                EventHandler handler = null;
                handler = (object sender, EventArgs e) =>
                {
                    // This crate claims or releases the prompt slot using the same 2.5-unit
                    // radius.
                    if (FB_game.currentNearLootId == 0 & loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists)
                    {
                        FB_game.currentNearLootId = currentItemNearId;
                    }
                    else if (FB_game.currentNearLootId == currentItemNearId & loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f && exists)
                    {
                        FB_game.currentNearLootId = 0;
                    }
                    if (loot != null && loot.Heading == 0)
                    {
                        loot.Heading = GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);
                    }
                    // The prompt shows only while this crate owns the slot and the player is
                    // within 2.5 units.
                    if (loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
                    {
                        UIElement item0 = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                        item0.Draw();
                        FB_game.isPlayerInLooting = true;
                        FB_game.isPlayerInLootingPosition = loot.Position;
                        UIElement item1;
                        // The label is chosen fresh on every frame, so a change to modLanguage
                        // shows up right away.
                        string lootAmmoText2Local = "PICK UP 5.56MM";
                        if (FB.modLanguage == "russian") lootAmmoText2Local = "ПОДОБРАТЬ 5.56MM";
                        item1 = new UIText(lootAmmoText2Local, new Point((UI.WIDTH / 2) + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                        item1.Draw();
                        UIContainer container0 = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                        container0.Draw();
                        UIContainer container1 = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                        container1.Draw();
                        // The same E key press and shared 250 ms cooldown control the pickup.
                        if (GTA.Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < GTA.Game.GameTime)
                        {
                            // Both weapons receive the full ammoCount.
                            GTA.Native.Function.Call(Hash.ADD_AMMO_TO_PED, GTA.Game.Player.Character, (uint)WeaponHash.CarbineRifle, ammoCount);
                            GTA.Native.Function.Call(Hash.ADD_AMMO_TO_PED, GTA.Game.Player.Character, (int)WeaponHash.SniperRifle, ammoCount);
                            loot.Delete();
                            FB_game.debugLootCount -= 1;
                            FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                            FB_game.currentNearLootId = 0;
                            FB_game.pickUpLootInterval = GTA.Game.GameTime + 250;
                            exists = false;
                            // The handler removes itself and returns, so the distance check never
                            // sees the deleted prop.
                            Tick -= handler;
                            return;
                        }
                    }
                    // Once the player moves away, removal works as it does for the first kind. The
                    // reason string is recorded for this case.
                    if (loot != null && loot.Position.DistanceTo(GTA.Game.Player.Character.Position) >= FB_game.deleteLootDistance & exists)
                    {
                        loot.Delete();
                        FB_game.debugLootCount -= 1;
                        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                        exists = false;
                        Tick -= handler;
                    }
                };
                Tick += handler;
            }
            // The shotgun kind creates its own prop model. Pickup grants ammo to a single weapon
            // only.
            if (lootChance == 3)
            {
                var exists = true;
                GTA.Prop loot = null;
                if (customPositionOrSetItToVectorZeroToDisable == GTA.Math.Vector3.Zero)
                {
                    loot = GTA.World.CreateProp("prop_ld_ammo_pack_02", resultantPickupPosition, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != GTA.Math.Vector3.Zero)
                {
                    loot = GTA.World.CreateProp("prop_ld_ammo_pack_02", customPositionOrSetItToVectorZeroToDisable, false, true);
                }
                // The crate's height is set to the ground plus 0.05 before the LOD distance is
                // changed.
                if (loot != null)
                    loot.Position = new Vector3(loot.Position.X, loot.Position.Y, GTA.World.GetGroundHeight(new Vector2(loot.Position.X, loot.Position.Y)) + 0.05f);
                if (loot != null)
                    EaseChangeLodDistance(loot, Convert.ToInt32(FB_game.maxLootSpawnDistance));
                // If no prop was created, the method exits without counting the crate.
                if (loot == null) return;
                FB_game.debugLootCount += 1;
                EventHandler handler = null;
                handler = (object sender, EventArgs e) =>
                {
                    // The claim-and-release logic for the shared prompt slot is the same as for
                    // the other kinds.
                    if (FB_game.currentNearLootId == 0 & loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists)
                    {
                        FB_game.currentNearLootId = currentItemNearId;
                    }
                    else if (FB_game.currentNearLootId == currentItemNearId & loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f && exists)
                    {
                        FB_game.currentNearLootId = 0;
                    }
                    if (loot != null && loot.Heading == 0)
                    {
                        loot.Heading = GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);
                    }
                    // The prompt draws only for the owning crate while the player is in range.
                    if (loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
                    {
                        UIElement item0 = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                        item0.Draw();
                        FB_game.isPlayerInLooting = true;
                        FB_game.isPlayerInLootingPosition = loot.Position;
                        UIElement item1;
                        // The label names the shotgun calibre, in Russian when modLanguage is
                        // exactly "russian".
                        string lootAmmoText2Local = "PICK UP 12 GAUGE";
                        if (FB.modLanguage == "russian") lootAmmoText2Local = "ПОДОБРАТЬ 12 GAUGE";
                        item1 = new UIText(lootAmmoText2Local, new Point((UI.WIDTH / 2) + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                        item1.Draw();
                        UIContainer container0 = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                        container0.Draw();
                        UIContainer container1 = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                        container1.Draw();
                        // The pickup is gated by the E key and by game time being past the shared
                        // interval.
                        if (GTA.Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < GTA.Game.GameTime)
                        {
                            // Only the pump shotgun gets ammoCount rounds.
                            GTA.Native.Function.Call(Hash.ADD_AMMO_TO_PED, GTA.Game.Player.Character, (int)WeaponHash.PumpShotgun, ammoCount);
                            loot.Delete();
                            FB_game.debugLootCount -= 1;
                            FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                            FB_game.currentNearLootId = 0;
                            FB_game.pickUpLootInterval = GTA.Game.GameTime + 250;
                            exists = false;
                            // After pickup the handler unsubscribes and returns. This also frees
                            // the prompt slot for other crates.
                            Tick -= handler;
                            return;
                        }
                    }
                    // If the player leaves before picking the crate up, it is deleted at
                    // deleteLootDistance.
                    if (loot != null && loot.Position.DistanceTo(GTA.Game.Player.Character.Position) >= FB_game.deleteLootDistance & exists)
                    {
                        loot.Delete();
                        FB_game.debugLootCount -= 1;
                        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                        exists = false;
                        Tick -= handler;
                    }
                };
                Tick += handler;
            }
            // Every lootChance of 4 or more ends up here, so large values all produce the MG
            // crate.
            if (lootChance >= 4)
            {
                var exists = true;
                GTA.Prop loot = null;
                if (customPositionOrSetItToVectorZeroToDisable == GTA.Math.Vector3.Zero)
                {
                    // This kind uses a different prop model from the three ammo packs above,
                    // placed at the derived point.
                    loot = GTA.World.CreateProp("v_ret_gc_ammo1", resultantPickupPosition, false, true);
                }
                if (customPositionOrSetItToVectorZeroToDisable != GTA.Math.Vector3.Zero)
                {
                    loot = GTA.World.CreateProp("v_ret_gc_ammo1", customPositionOrSetItToVectorZeroToDisable, false, true);
                }
                // The crate is placed on the ground surface plus 0.05 at its X/Y.
                if (loot != null)
                    loot.Position = new Vector3(loot.Position.X, loot.Position.Y, GTA.World.GetGroundHeight(new Vector2(loot.Position.X, loot.Position.Y)) + 0.05f);
                if (loot != null)
                    EaseChangeLodDistance(loot, Convert.ToInt32(FB_game.maxLootSpawnDistance));
                // A failed creation returns before the crate is counted or a handler is attached.
                if (loot == null) return;
                FB_game.debugLootCount += 1;
                EventHandler handler = null;
                handler = (object sender, EventArgs e) =>
                {
                    // The same shared-slot claim applies: the first crate in range whose handler
                    // runs takes the prompt.
                    if (FB_game.currentNearLootId == 0 & loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists)
                    {
                        FB_game.currentNearLootId = currentItemNearId;
                    }
                    else if (FB_game.currentNearLootId == currentItemNearId & loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f && exists)
                    {
                        FB_game.currentNearLootId = 0;
                    }
                    if (loot != null && loot.Heading == 0)
                    {
                        loot.Heading = GTA.Native.Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);
                    }
                    // While this crate owns the slot and the player is within 2.5 units, the
                    // prompt is redrawn every frame.
                    if (loot != null && GTA.Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
                    {
                        UIElement item0 = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                        item0.Draw();
                        FB_game.isPlayerInLooting = true;
                        FB_game.isPlayerInLootingPosition = loot.Position;
                        UIElement item1;
                        // The label names the 7.62 calibre, with the Russian text used for
                        // "russian".
                        string lootAmmoText2Local = "PICK UP 7.62MM";
                        if (FB.modLanguage == "russian") lootAmmoText2Local = "ПОДОБРАТЬ 7.62MM";
                        item1 = new UIText(lootAmmoText2Local, new Point((UI.WIDTH / 2) + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                        item1.Draw();
                        UIContainer container0 = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                        container0.Draw();
                        UIContainer container1 = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                        container1.Draw();
                        // The pickup requires E to be held and the cooldown to have passed, the
                        // same as the other kinds.
                        if (GTA.Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < GTA.Game.GameTime)
                        {
                            // Only the MG weapon gets ammoCount added.
                            GTA.Native.Function.Call(Hash.ADD_AMMO_TO_PED, GTA.Game.Player.Character, (uint)WeaponHash.MG, ammoCount);
                            loot.Delete();
                            FB_game.debugLootCount -= 1;
                            FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                            FB_game.currentNearLootId = 0;
                            FB_game.pickUpLootInterval = GTA.Game.GameTime + 250;
                            exists = false;
                            // The handler removes itself and returns immediately after the pickup.
                            Tick -= handler;
                            return;
                        }
                    }
                    // This is the last exit path: the crate is deleted and uncounted once the
                    // player is at least deleteLootDistance away.
                    if (loot != null && loot.Position.DistanceTo(GTA.Game.Player.Character.Position) >= FB_game.deleteLootDistance & exists)
                    {
                        loot.Delete();
                        FB_game.debugLootCount -= 1;
                        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                        exists = false;
                        Tick -= handler;
                    }
                };
                // Subscribing starts this crate's per-frame handling. It ends only when the crate
                // is picked up or left behind.
                Tick += handler;
            }
        }
    }
}
