/*
 * Spawns weapon pickups as world props and gives the weapon to the player when they press E beside
 * one. Each public method creates one prop at the given position, then subscribes a closure to the
 * script's Tick event. On every tick that closure claims or releases the shared slot
 * FB_game.currentNearLootId, draws a pickup prompt while its item holds the slot, and removes
 * itself after deleting the prop, either on pickup or once the player is far enough away. The
 * seven methods run the same steps and differ in the prop model, the weapon given and, in some,
 * the prompt text; they share FB_game's live-prop counter, pickup cooldown and looting flags.
 */
using GTA;
using GTA.Math;
using System;
using System.Windows.Forms;
using Font = GTA.Font;
using System.Drawing;
using GTA.Native;
using System.Dynamic;


public partial class FB_game_loot : Script
{
    /// <summary>
    /// Spawns a shotgun pickup at loot1spawnPositionForCheck and keeps it alive through a Tick
    /// handler. currentItemNearId is this item's key in FB_game.currentNearLootId and must differ
    /// from 0, because 0 means no item is claimed. distanceAfterLootDelete must be larger than the
    /// player's distance from the spawn point at call time, or the prop is removed on the very
    /// first tick.
    /// </summary>
    public void LootShotgun(int currentItemNearId, Vector3 loot1spawnPositionForCheck, float distanceAfterLootDelete)
    {
        // Cleared on every call, before the spawn check. The Tick handler below only ever sets it
        // to true, so these methods return it to false only here.
        FB_game.isPlayerInLooting = false;

        // Both locals are captured by the anonymous method, so each call gets its own prop and
        // flag, and several pickups can be tracked at once by separate handlers.
        Prop loot1 = null;
        var loot1Exists = false;

        // Spawns only while fewer than 500 props from these methods are live and no item is
        // claimed. For example, with the player standing at a claimed item (currentNearLootId 3),
        // a call attaches no handler and only clears isPlayerInLooting.
        if (FB_game.debugLootCount < 500 && loot1Exists == false && FB_game.currentNearLootId == 0)
        {
            // Zero rotation. The two false arguments create the prop as not dynamic and not
            // snapped to the ground, so it stays exactly at the given position.
            loot1 = World.CreateProp(new Model("prop_w_pickup_shotgun"), loot1spawnPositionForCheck, new Vector3(0f, 0f, 0f), false, false);
            // Each increment here is matched by one decrement in the handler, on pickup or on
            // despawn. Both paths clear loot1Exists and unsubscribe, so neither can run twice for
            // the same prop.
            FB_game.debugLootCount++;
            FB_game.debugLootDeleteReason = "IN SPAWN ZONE";

            loot1Exists = true;
            // Set to null first so the anonymous method can refer to itself when it unsubscribes
            // from Tick.
            EventHandler handler_lootShotgun = null;
            handler_lootShotgun = delegate
            {
                // Claims the shared slot when nothing is claimed and the player is within 2.5
                // units. The first handler to run in that state wins, and every other nearby item
                // stays without a prompt until it is released.
                if (FB_game.currentNearLootId == 0 && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = currentItemNearId;
                }
                else if (FB_game.currentNearLootId == currentItemNearId && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) > 2.5f && loot1Exists == true)
                {
                    // Releases the slot only when this item holds it and the player has moved
                    // beyond 2.5 units, so another item can claim it on a later tick.
                    FB_game.currentNearLootId = 0;
                }

                // The prompt and pickup run only for the item holding the slot. When ids are
                // distinct, at most one prompt is drawn per tick, even with several pickups in
                // reach.
                if (loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true && FB_game.currentNearLootId == currentItemNearId)
                {
                    // Layout is relative to the screen centre. For example, with a width of 1280
                    // the key box spans x 640 to 670 with the centred "E" at 655, the message box
                    // spans 670 to 870, and the message text starts at 675.
                    var v1Pos = new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2);
                    UIText text1pos = new UIText("E", v1Pos, 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);

                    text1pos.Draw();

                    // Written on every tick while the item is in reach and claimed, so the stored
                    // position always belongs to the item that currently holds the slot.
                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot1.Position;

                    string lootTextMessage = "PICK UP SHOTGUN";
                    // Switches the prompt text only when FB.modLanguage is exactly "russian"; any
                    // other value keeps the English text.
                    if (FB.modLanguage == "russian") lootTextMessage = "ПОДОБРАТЬ ДРОБОВИК";

                    UIText text2pos = new UIText(lootTextMessage, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);

                    text2pos.Draw();

                    // Both boxes use alpha 200 of 255, so they are partly see-through. The 30 by
                    // 30 key box sits at the centre, and the 200 by 30 message box starts where it
                    // ends.
                    UIContainer container = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), System.Drawing.Color.FromArgb(200, 0, 0, 0));
                    container.Draw();

                    UIContainer container2Color = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), System.Drawing.Color.FromArgb(200, 25, 25, 25));
                    container2Color.Draw();

                    // E must be down on this tick and the shared cooldown must have passed.
                    // IsKeyPressed reads the current key state, so holding E takes the item on the
                    // first tick the cooldown allows.
                    if (Game.IsKeyPressed(System.Windows.Forms.Keys.E) && loot1Exists == true && FB_game.pickUpLootInterval < Game.GameTime)
                    {
                        // Gives the pump shotgun with an ammo count of 0 and equips it at once.
                        Game.Player.Character.Weapons.Give(WeaponHash.PumpShotgun, 0, true, true);

                        loot1.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        // Frees the slot so other items can claim it and later Loot calls can
                        // spawn again.
                        FB_game.currentNearLootId = 0;
                        // Starts a 250 ms cooldown shared by all pickups, so a held E cannot take
                        // a second item right away. Picked up at GameTime 10000, the next pickup
                        // needs GameTime above 10250.
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        loot1Exists = false;

                        // Unsubscribing and then returning at once keeps the distance check below
                        // from touching the deleted prop on this tick.
                        Tick -= handler_lootShotgun;
                        return;
                    }
                }

                // Despawns the prop once the player is at or beyond distanceAfterLootDelete. With
                // 100, a player exactly 100.0 units away triggers it; a player at 99.9 keeps it
                // for another tick.
                if (loot1 != null && loot1.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && loot1Exists == true)
                {
                    loot1.Delete();
                    FB_game.debugLootCount--;
                    // Records why the last prop was removed. This is one of three reason strings
                    // these methods write, alongside the spawn and pickup reasons.
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";

                    loot1Exists = false;

                    // No return is needed here because this is the last step of the handler.
                    Tick -= handler_lootShotgun;
                }
            };

            Tick += handler_lootShotgun;
        }
    }

    /// <summary>
    /// Same flow as LootShotgun, using the prop_w_pickup_rifle_ak model and
    /// WeaponHash.AdvancedRifle. The claim, prompt, cooldown and despawn rules described there hold
    /// unchanged.
    /// </summary>
    public void LootRifle(int currentItemNearId, Vector3 loot1spawnPositionForCheck, float distanceAfterLootDelete)
    {
        FB_game.isPlayerInLooting = false;

        Prop loot1 = null;
        var loot1Exists = false;

        // Same gate as the shotgun. When 500 props are live or an item is claimed, nothing is
        // spawned and no handler is attached.
        if (FB_game.debugLootCount < 500 && loot1Exists == false && FB_game.currentNearLootId == 0)
        {
            loot1 = World.CreateProp(new Model("prop_w_pickup_rifle_ak"), loot1spawnPositionForCheck, new Vector3(0f, 0f, 0f), false, false);
            FB_game.debugLootCount++;
            FB_game.debugLootDeleteReason = "IN SPAWN ZONE";

            loot1Exists = true;
            // The handler name is local to this method, so each call subscribes its own
            // independent handler despite sharing the name with the shotgun variant.
            EventHandler handler_lootShotgun = null;
            handler_lootShotgun = delegate
            {
                // The 2.5-unit reach is repeated in four places in each handler; changing it in
                // only some of them lets claim, prompt and release disagree.
                if (FB_game.currentNearLootId == 0 && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = currentItemNearId;
                }
                else if (FB_game.currentNearLootId == currentItemNearId && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) > 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = 0;
                }

                if (loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true && FB_game.currentNearLootId == currentItemNearId)
                {
                    var v1Pos = new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2);
                    UIText text1pos = new UIText("E", v1Pos, 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);

                    text1pos.Draw();

                    // Shared with every other pickup handler, so the last claimed item in reach
                    // sets these values.
                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot1.Position;

                    string lootTextMessage = "PICK UP RIFLE";
                    if (FB.modLanguage == "russian") lootTextMessage = "ПОДОБРАТЬ ВИНТОВКУ";

                    UIText text2pos = new UIText(lootTextMessage, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);

                    text2pos.Draw();

                    UIContainer container = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), System.Drawing.Color.FromArgb(200, 0, 0, 0));
                    container.Draw();

                    UIContainer container2Color = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), System.Drawing.Color.FromArgb(200, 25, 25, 25));
                    container2Color.Draw();

                    if (Game.IsKeyPressed(System.Windows.Forms.Keys.E) && loot1Exists == true && FB_game.pickUpLootInterval < Game.GameTime)
                    {
                        // Gives WeaponHash.AdvancedRifle, equipped, with an ammo count of 0. This
                        // hash alone decides the weapon received.
                        Game.Player.Character.Weapons.Give(WeaponHash.AdvancedRifle, 0, true, true);

                        loot1.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        FB_game.currentNearLootId = 0;
                        // Same 250 ms cooldown as the other pickups, based on game time.
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        loot1Exists = false;

                        Tick -= handler_lootShotgun;
                        return;
                    }
                }

                // Same despawn rule. Because it runs after the prompt block, a prop in reach can
                // still be removed on the same tick if distanceAfterLootDelete is 2.5 or less.
                if (loot1 != null && loot1.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && loot1Exists == true)
                {
                    loot1.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";

                    loot1Exists = false;

                    Tick -= handler_lootShotgun;
                }
            };

            Tick += handler_lootShotgun;
        }
    }

    /// <summary>
    /// Same flow as LootShotgun, using the prop_w_pickup_tec9 model and granting WeaponHash.SMG.
    /// </summary>
    public void LootSMG(int currentItemNearId, Vector3 loot1spawnPositionForCheck, float distanceAfterLootDelete)
    {
        FB_game.isPlayerInLooting = false;

        Prop loot1 = null;
        var loot1Exists = false;

        // Shares the 500-prop cap with every other Loot method, since they all count through
        // FB_game.debugLootCount.
        if (FB_game.debugLootCount < 500 && loot1Exists == false && FB_game.currentNearLootId == 0)
        {
            // The model is built from its name on each call; CreateProp is given it directly, with
            // no explicit load step here.
            loot1 = World.CreateProp(new Model("prop_w_pickup_tec9"), loot1spawnPositionForCheck, new Vector3(0f, 0f, 0f), false, false);
            FB_game.debugLootCount++;
            FB_game.debugLootDeleteReason = "IN SPAWN ZONE";

            loot1Exists = true;
            EventHandler handler_lootShotgun = null;
            handler_lootShotgun = delegate
            {
                // Claim step, identical to the shotgun: only an unclaimed slot can be taken, and
                // only within 2.5 units.
                if (FB_game.currentNearLootId == 0 && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = currentItemNearId;
                }
                else if (FB_game.currentNearLootId == currentItemNearId && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) > 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = 0;
                }

                // While this item holds the slot, the prompt is redrawn every tick, because UI
                // drawing lasts a single frame.
                if (loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true && FB_game.currentNearLootId == currentItemNearId)
                {
                    var v1Pos = new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2);
                    UIText text1pos = new UIText("E", v1Pos, 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);

                    text1pos.Draw();

                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot1.Position;

                    string lootTextMessage = "PICK UP RIFLE";
                    if (FB.modLanguage == "russian") lootTextMessage = "ПОДОБРАТЬ ВИНТОВКУ";

                    UIText text2pos = new UIText(lootTextMessage, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);

                    text2pos.Draw();

                    UIContainer container = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), System.Drawing.Color.FromArgb(200, 0, 0, 0));
                    container.Draw();

                    UIContainer container2Color = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), System.Drawing.Color.FromArgb(200, 25, 25, 25));
                    container2Color.Draw();

                    if (Game.IsKeyPressed(System.Windows.Forms.Keys.E) && loot1Exists == true && FB_game.pickUpLootInterval < Game.GameTime)
                    {
                        // Gives WeaponHash.SMG, equipped, with an ammo count of 0.
                        Game.Player.Character.Weapons.Give(WeaponHash.SMG, 0, true, true);

                        loot1.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        FB_game.currentNearLootId = 0;
                        // Pushes the shared cooldown forward so that no pickup of any type can be
                        // taken in the next 250 ms.
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        loot1Exists = false;

                        // Removing the handler here ends this item's per-tick work for good; no
                        // later call brings this prop back.
                        Tick -= handler_lootShotgun;
                        return;
                    }
                }

                if (loot1 != null && loot1.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && loot1Exists == true)
                {
                    loot1.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";

                    loot1Exists = false;

                    Tick -= handler_lootShotgun;
                }
            };

            Tick += handler_lootShotgun;
        }
    }

    /// <summary>
    /// Same flow as LootShotgun, using the prop_w_pickup_raypistol model and granting
    /// WeaponHash.BullpupRifle.
    /// </summary>
    public void LootRedGun(int currentItemNearId, Vector3 loot1spawnPositionForCheck, float distanceAfterLootDelete)
    {
        FB_game.isPlayerInLooting = false;

        Prop loot1 = null;
        var loot1Exists = false;

        // Claimed-slot test: while the player stands at any claimed pickup, calls to this method
        // spawn nothing.
        if (FB_game.debugLootCount < 500 && loot1Exists == false && FB_game.currentNearLootId == 0)
        {
            // Uses the same zero rotation and placement flags as the other pickups.
            loot1 = World.CreateProp(new Model("prop_w_pickup_raypistol"), loot1spawnPositionForCheck, new Vector3(0f, 0f, 0f), false, false);
            FB_game.debugLootCount++;
            FB_game.debugLootDeleteReason = "IN SPAWN ZONE";

            loot1Exists = true;
            EventHandler handler_lootShotgun = null;
            handler_lootShotgun = delegate
            {
                // If the player is within 2.5 units of two unclaimed items, whichever handler runs
                // first on that tick claims the slot.
                if (FB_game.currentNearLootId == 0 && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = currentItemNearId;
                }
                else if (FB_game.currentNearLootId == currentItemNearId && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) > 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = 0;
                }

                if (loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true && FB_game.currentNearLootId == currentItemNearId)
                {
                    var v1Pos = new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2);
                    UIText text1pos = new UIText("E", v1Pos, 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);

                    text1pos.Draw();

                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot1.Position;

                    string lootTextMessage = "PICK UP RIFLE";
                    if (FB.modLanguage == "russian") lootTextMessage = "ПОДОБРАТЬ ВИНТОВКУ";

                    UIText text2pos = new UIText(lootTextMessage, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);

                    text2pos.Draw();

                    UIContainer container = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), System.Drawing.Color.FromArgb(200, 0, 0, 0));
                    container.Draw();

                    UIContainer container2Color = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), System.Drawing.Color.FromArgb(200, 25, 25, 25));
                    container2Color.Draw();

                    // The cooldown test is strict: a pickup is allowed only once GameTime is
                    // greater than pickUpLootInterval, not equal to it.
                    if (Game.IsKeyPressed(System.Windows.Forms.Keys.E) && loot1Exists == true && FB_game.pickUpLootInterval < Game.GameTime)
                    {
                        // Gives WeaponHash.BullpupRifle, equipped, with an ammo count of 0.
                        Game.Player.Character.Weapons.Give(WeaponHash.BullpupRifle, 0, true, true);

                        loot1.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        FB_game.currentNearLootId = 0;
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        loot1Exists = false;

                        Tick -= handler_lootShotgun;
                        return;
                    }
                }

                // Distance is measured from the prop's current position, not from the spawn
                // argument, so it still applies if the prop is moved.
                if (loot1 != null && loot1.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && loot1Exists == true)
                {
                    loot1.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";

                    loot1Exists = false;

                    Tick -= handler_lootShotgun;
                }
            };

            Tick += handler_lootShotgun;
        }
    }

    /// <summary>
    /// Same flow as LootShotgun, spawning the w_ar_carbinerifle model as the prop and granting
    /// WeaponHash.CarbineRifle.
    /// </summary>
    public void LootCarbineRifle(int currentItemNearId, Vector3 loot1spawnPositionForCheck, float distanceAfterLootDelete)
    {
        FB_game.isPlayerInLooting = false;

        Prop loot1 = null;
        var loot1Exists = false;

        if (FB_game.debugLootCount < 500 && loot1Exists == false && FB_game.currentNearLootId == 0)
        {
            // A weapon model rather than a pickup model serves as the prop; it is created and
            // placed the same way.
            loot1 = World.CreateProp(new Model("w_ar_carbinerifle"), loot1spawnPositionForCheck, new Vector3(0f, 0f, 0f), false, false);
            FB_game.debugLootCount++;
            FB_game.debugLootDeleteReason = "IN SPAWN ZONE";

            loot1Exists = true;
            EventHandler handler_lootCarbine = null;
            handler_lootCarbine = delegate
            {
                // Claim and release use the same 2.5-unit threshold, so there is no gap band:
                // inside 2.5 the item can claim the slot, and beyond it the slot is released.
                if (FB_game.currentNearLootId == 0 && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = currentItemNearId;
                }
                else if (FB_game.currentNearLootId == currentItemNearId && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) > 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = 0;
                }

                if (loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true && FB_game.currentNearLootId == currentItemNearId)
                {
                    // Same prompt layout as the other pickups, with the "E" centred in the key
                    // box.
                    UIText keyText = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                    keyText.Draw();

                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot1.Position;

                    string lootTextMessage = "PICK UP RIFLE";
                    if (FB.modLanguage == "russian") lootTextMessage = "ПОДОБРАТЬ ВИНТОВКУ";

                    UIText messageText = new UIText(lootTextMessage, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                    messageText.Draw();

                    // Boxes are drawn after the texts in the same tick, in the same order as the
                    // other handlers.
                    UIContainer keyBox = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), System.Drawing.Color.FromArgb(200, 0, 0, 0));
                    keyBox.Draw();

                    UIContainer messageBox = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), System.Drawing.Color.FromArgb(200, 25, 25, 25));
                    messageBox.Draw();

                    if (Game.IsKeyPressed(System.Windows.Forms.Keys.E) && loot1Exists == true && FB_game.pickUpLootInterval < Game.GameTime)
                    {
                        // Gives WeaponHash.CarbineRifle, equipped, with an ammo count of 0.
                        Game.Player.Character.Weapons.Give(WeaponHash.CarbineRifle, 0, true, true);

                        loot1.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        FB_game.currentNearLootId = 0;
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        loot1Exists = false;

                        Tick -= handler_lootCarbine;
                        return;
                    }
                }

                // Once the player is far enough away, the prop is deleted and the handler is
                // removed, whether or not the item was ever claimed.
                if (loot1 != null && loot1.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && loot1Exists == true)
                {
                    loot1.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";

                    loot1Exists = false;

                    Tick -= handler_lootCarbine;
                }
            };

            Tick += handler_lootCarbine;
        }
    }

    /// <summary>
    /// Same flow as LootShotgun, spawning the w_sr_marksmanrifle model as the prop and granting
    /// WeaponHash.MarksmanRifle.
    /// </summary>
    public void LootMarksmanRifle(int currentItemNearId, Vector3 loot1spawnPositionForCheck, float distanceAfterLootDelete)
    {
        FB_game.isPlayerInLooting = false;

        Prop loot1 = null;
        var loot1Exists = false;

        if (FB_game.debugLootCount < 500 && loot1Exists == false && FB_game.currentNearLootId == 0)
        {
            // The spawn position is used as given, so the caller chooses where the prop ends up.
            loot1 = World.CreateProp(new Model("w_sr_marksmanrifle"), loot1spawnPositionForCheck, new Vector3(0f, 0f, 0f), false, false);
            FB_game.debugLootCount++;
            FB_game.debugLootDeleteReason = "IN SPAWN ZONE";

            loot1Exists = true;
            EventHandler handler_lootMarksman = null;
            handler_lootMarksman = delegate
            {
                // A claim made here blocks spawning in every Loot method until the slot is
                // released by pickup or by walking away.
                if (FB_game.currentNearLootId == 0 && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = currentItemNearId;
                }
                else if (FB_game.currentNearLootId == currentItemNearId && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) > 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = 0;
                }

                if (loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true && FB_game.currentNearLootId == currentItemNearId)
                {
                    UIText keyText = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                    keyText.Draw();

                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot1.Position;

                    string lootTextMessage = "PICK UP RIFLE";
                    if (FB.modLanguage == "russian") lootTextMessage = "ПОДОБРАТЬ ВИНТОВКУ";

                    UIText messageText = new UIText(lootTextMessage, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                    messageText.Draw();

                    UIContainer keyBox = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), System.Drawing.Color.FromArgb(200, 0, 0, 0));
                    keyBox.Draw();

                    UIContainer messageBox = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), System.Drawing.Color.FromArgb(200, 25, 25, 25));
                    messageBox.Draw();

                    if (Game.IsKeyPressed(System.Windows.Forms.Keys.E) && loot1Exists == true && FB_game.pickUpLootInterval < Game.GameTime)
                    {
                        // Gives WeaponHash.MarksmanRifle, equipped, with an ammo count of 0.
                        Game.Player.Character.Weapons.Give(WeaponHash.MarksmanRifle, 0, true, true);

                        loot1.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        // Clears the slot together with the prop, so no stale claim can point at a
                        // deleted item.
                        FB_game.currentNearLootId = 0;
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        loot1Exists = false;

                        Tick -= handler_lootMarksman;
                        return;
                    }
                }

                // Despawn counts down the same shared counter as pickup, which frees room under
                // the 500 cap for new spawns.
                if (loot1 != null && loot1.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && loot1Exists == true)
                {
                    loot1.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";

                    loot1Exists = false;

                    Tick -= handler_lootMarksman;
                }
            };

            Tick += handler_lootMarksman;
        }
    }

    /// <summary>
    /// Same flow as LootShotgun, spawning the w_sr_sniperrifle model as the prop and granting
    /// WeaponHash.SniperRifle.
    /// </summary>
    public void LootSniper(int currentItemNearId, Vector3 loot1spawnPositionForCheck, float distanceAfterLootDelete)
    {
        FB_game.isPlayerInLooting = false;

        Prop loot1 = null;
        var loot1Exists = false;

        // Same 500-prop and free-slot gate as the other methods.
        if (FB_game.debugLootCount < 500 && loot1Exists == false && FB_game.currentNearLootId == 0)
        {
            // Uses a weapon model as the prop, with zero rotation, not dynamic and not snapped to
            // the ground.
            loot1 = World.CreateProp(new Model("w_sr_sniperrifle"), loot1spawnPositionForCheck, new Vector3(0f, 0f, 0f), false, false);
            FB_game.debugLootCount++;
            FB_game.debugLootDeleteReason = "IN SPAWN ZONE";

            loot1Exists = true;
            EventHandler handler_lootShotgun = null;
            handler_lootShotgun = delegate
            {
                if (FB_game.currentNearLootId == 0 && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = currentItemNearId;
                }
                else if (FB_game.currentNearLootId == currentItemNearId && loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) > 2.5f && loot1Exists == true)
                {
                    FB_game.currentNearLootId = 0;
                }

                // The prompt shows only while the player is within 2.5 units and this item holds
                // the slot.
                if (loot1 != null && Game.Player.Character.Position.DistanceTo(loot1.Position) <= 2.5f && loot1Exists == true && FB_game.currentNearLootId == currentItemNearId)
                {
                    var v1Pos = new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2);
                    UIText text1pos = new UIText("E", v1Pos, 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);

                    text1pos.Draw();

                    FB_game.isPlayerInLooting = true;
                    FB_game.isPlayerInLootingPosition = loot1.Position;

                    string lootTextMessage = "PICK UP RIFLE";
                    if (FB.modLanguage == "russian") lootTextMessage = "ПОДОБРАТЬ ВИНТОВКУ";

                    UIText text2pos = new UIText(lootTextMessage, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, System.Drawing.Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);

                    text2pos.Draw();

                    UIContainer container = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), System.Drawing.Color.FromArgb(200, 0, 0, 0));
                    container.Draw();

                    UIContainer container2Color = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), System.Drawing.Color.FromArgb(200, 25, 25, 25));
                    container2Color.Draw();

                    if (Game.IsKeyPressed(System.Windows.Forms.Keys.E) && loot1Exists == true && FB_game.pickUpLootInterval < Game.GameTime)
                    {
                        // Gives WeaponHash.SniperRifle, equipped, with an ammo count of 0.
                        Game.Player.Character.Weapons.Give(WeaponHash.SniperRifle, 0, true, true);

                        loot1.Delete();
                        FB_game.debugLootCount--;
                        FB_game.debugLootDeleteReason = "LOOT PICK UPED";

                        FB_game.currentNearLootId = 0;
                        // 250 ms cooldown; for example, picked up at 5000, the next pickup needs
                        // GameTime above 5250.
                        FB_game.pickUpLootInterval = Game.GameTime + 250;

                        loot1Exists = false;

                        Tick -= handler_lootShotgun;
                        return;
                    }
                }

                // If distanceAfterLootDelete is 0 or negative, this test is true on the first tick
                // and the prop is removed at once.
                if (loot1 != null && loot1.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && loot1Exists == true)
                {
                    loot1.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";

                    loot1Exists = false;

                    // After this removal the closure is no longer invoked, so loot1 and
                    // loot1Exists are never read again.
                    Tick -= handler_lootShotgun;
                }
            };

            Tick += handler_lootShotgun;
        }
    }
}
