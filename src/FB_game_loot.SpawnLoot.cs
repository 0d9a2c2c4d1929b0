/*
 * Spawns weapon props as pickups and runs short screen and crosshair effects, each as an anonymous
 * handler added to the script's Tick event that removes itself when its job ends. A spawn method
 * reads the shared positionToCreateLoot and creates the prop. From then on, every tick checks the
 * player's distance to it. Within 2.5 m the prop competes for the shared FB_game.currentNearLootId
 * slot, draws an E prompt and gives the weapon on E; at 50 m or more the prop is deleted.
 * FB_game.debugLootCount rises for each created prop and falls once when that prop is picked up or
 * removed. The drawing methods keep their timers and fade levels in captured locals, so each call
 * runs independently, and some also raise FB.aimPercent and FB.totalKills once per call.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Drawing;
using System.Windows.Forms;
using FiveBattlegrounds;

public partial class FB_game_loot : Script
{
    //
    // creating loot system variables
    //
    public static int createLootWorld = 0;
    public static int createLootPosition = 0;
    /// <summary>
    /// Read by every spawnLoot method at the moment it creates its prop, so it must hold the target
    /// point before the call; changing it later does not move props already spawned.
    /// </summary>
    public static Vector3 positionToCreateLoot = Vector3.Zero;
    public static Vector3 lastPlayerPosition = Vector3.Zero;

    // function for screen effect when player theme is damaged
    private void AddZoneFunction(Ped ped, bool markAsNoLongerNeededIfEntityDead, int outsizeOfZoneDamage)
    {
        // The timers, fade level and side live in locals captured by the lambda, so each call gets
        // its own independent effect, and two calls run two effects side by side.
        long damageTimer = 0;
        long screenEffectTimer = 0;
        // Alpha falls by 10 on each 100 ms step from 120, and at 20 it resets and the side flips.
        // Each side therefore draws 10 boxes (alpha 120, 110, ... 30), about one second per side.
        int screenEffectAlpha = 120;
        string screenEffectDirectory = "right";

        // For a null or already dead ped nothing is subscribed, so the call has no effect at all.
        if (ped != null && ped.Health >= 1)
        {
            // The handler is declared before it is assigned so that the lambda can refer to itself
            // and remove itself from Tick.
            EventHandler handler = null;
            Tick += handler = (sender, e) =>
            {
                // making screen effect if player is in zone and take damage
                if (screenEffectAlpha > 2 && screenEffectTimer < Game.GameTime)
                {
                    // Each 100 ms step prints the current alpha and side as subtitles.
                    UI.ShowSubtitle("~r~SCREEN EFFECT VALUE IS: " + screenEffectAlpha);
                    UI.ShowSubtitle("~r~SCREEN EFFECT DIRECTION: " + screenEffectDirectory);
                    // GameTime is in milliseconds, so this gate allows one fade step per 100 ms
                    // however often Tick fires; alpha stays between 20 and 120, so the gate is
                    // what paces the loop.
                    screenEffectTimer = Game.GameTime + 100;
                    if (screenEffectDirectory == "right")
                    {
                        // The "right" state draws its 300x150 box at x = 0, and the 75 offset
                        // (half of 150) centers it vertically.
                        new UIContainer(new Point(0, (UI.HEIGHT / 2) - 75), new Size(300, 150), Color.FromArgb(screenEffectAlpha, 200, 0, 0)).Draw();
                        screenEffectAlpha -= 10;
                    }
                    else if (screenEffectDirectory == "left")
                    {
                        // The "left" state draws at x = UI.WIDTH - 300, so the box sits flush with
                        // the other screen edge.
                        new UIContainer(new Point(UI.WIDTH - 300, (UI.HEIGHT / 2) - 75), new Size(300, 150), Color.FromArgb(screenEffectAlpha, 200, 0, 0)).Draw();
                        screenEffectAlpha -= 10;
                    }
                    // This check runs after the draw, so the value 20 itself is never drawn; the
                    // reset gives the other side a fresh start at 120.
                    if (screenEffectAlpha <= 20 && screenEffectDirectory == "right")
                    {
                        screenEffectAlpha = 120;
                        screenEffectDirectory = "left";
                    }
                    else if (screenEffectAlpha <= 20 && screenEffectDirectory == "left")
                    {
                        screenEffectAlpha = 120;
                        screenEffectDirectory = "right";
                    }
                } 

                // making some damage to player if player is in zone
                if (ped.Position.DistanceTo(Game.Player.Character.Position) <= Constants.getBattleZoneRadius() && damageTimer < Game.GameTime && ped.Health >= 1)
                {
                    // Example: with outsizeOfZoneDamage 3 this branch passes 5 with 10 and 7,
                    // while the other branch passes 3 with 2 and 5.
                    ped.Position.AddWorldDamagePointGround(Game.Player.Character.Position, outsizeOfZoneDamage + 2, 10, 7, true);
                    ped.Position.AddWorldDamagePointGround(Game.Player.Character.Position, outsizeOfZoneDamage + 2, 10, 7, true);
                    damageTimer = Game.GameTime + 1000;
                }
                else if (damageTimer < Game.GameTime && ped.Health >= 1)
                {
                    ped.Position.AddWorldDamagePointGround(Game.Player.Character.Position, outsizeOfZoneDamage, 2, 5, true);
                    ped.Position.AddWorldDamagePointGround(Game.Player.Character.Position, outsizeOfZoneDamage, 2, 5, true);
                    damageTimer = Game.GameTime + 500;
                }
                // The effect ends with the ped or with the zone.
                if (ped.Health < 1 || !FB_game.enableZone)
                {
                    // Once removed, the handler is gone for good; a new call is needed to start
                    // the effect again.
                    Tick -= handler;
                }
            };
        }
    }

    // function for UI hit crosshair message
    private void DrawHitCrosshairMessageOLD(Ped ped)
    {
        // With FB.drawHitOrKillMessages off, nothing is subscribed, so the hit is not counted
        // toward FB.aimPercent either.
        if (FB.drawHitOrKillMessages)
        {
            bool aimPercentAdded = false;
            // The deadline is fixed at call time, so the markers last about 150 ms of game time
            // however many ticks that spans.
            long timer = GTA.Game.GameTime + 150;

            EventHandler handler = null;
            Tick += handler = (sender, e) =>
            {
                // draw ui crosshair hit
                new UIContainer(new Point(UI.WIDTH / 2 - 40, UI.HEIGHT / 2 - 40), new Size(15, 15), Color.FromArgb(80, 255, 255, 255)).Draw();
                // The four 15x15 squares sit at offsets -40 and +25 from the center. Each one
                // spans -40..-25 or +25..+40 on each axis, so the set is symmetric around the
                // crosshair.
                new UIContainer(new Point(UI.WIDTH / 2 + 25, UI.HEIGHT / 2 - 40), new Size(15, 15), Color.FromArgb(80, 255, 255, 255)).Draw();
                new UIContainer(new Point(UI.WIDTH / 2 - 40, UI.HEIGHT / 2 + 25), new Size(15, 15), Color.FromArgb(80, 255, 255, 255)).Draw();
                new UIContainer(new Point(UI.WIDTH / 2 + 25, UI.HEIGHT / 2 + 25), new Size(15, 15), Color.FromArgb(80, 255, 255, 255)).Draw();

                // increase player aim percent if enemy hit (only 1 iteration)
                if (!aimPercentAdded)
                {
                    // The flag limits the increment to the first tick, although the handler keeps
                    // drawing every tick until the deadline passes.
                    FB.aimPercent++;
                    aimPercentAdded = true;
                }

                // time for tick timer
                if (timer < GTA.Game.GameTime)
                {
                    Tick -= handler;
                }
            };
        }
    }

    // function for UI kill crosshair message
    private void DrawKillCrosshairMessageOLD()
    {
        // As with the hit markers, a disabled FB.drawHitOrKillMessages means no handler and
        // nothing drawn.
        if (FB.drawHitOrKillMessages)
        {
            long timer = GTA.Game.GameTime + 150;

            EventHandler handler = null;
            Tick += handler = (sender, e) =>
            {
                // draw ui crosshair kills
                new UIContainer(new Point(UI.WIDTH / 2 - 50, UI.HEIGHT / 2 - 50), new Size(60, 10), Color.FromArgb(80, 255, 0, 0)).Draw();
                // Each red bar is 60 wide and 10 tall, placed at -50 or +40 from the center on
                // each axis. The top pair spans y -50..-40 and the bottom pair y +40..+50.
                new UIContainer(new Point(UI.WIDTH / 2 - 50, UI.HEIGHT / 2 + 40), new Size(60, 10), Color.FromArgb(80, 255, 0, 0)).Draw();
                new UIContainer(new Point(UI.WIDTH / 2 + 40, UI.HEIGHT / 2 - 50), new Size(60, 10), Color.FromArgb(80, 255, 0, 0)).Draw();
                new UIContainer(new Point(UI.WIDTH / 2 + 40, UI.HEIGHT / 2 + 40), new Size(60, 10), Color.FromArgb(80, 255, 0, 0)).Draw();

                // time for tick timer
                if (timer < GTA.Game.GameTime)
                {
                    // The strict comparison means the bars are still drawn on the tick where
                    // GameTime equals the deadline.
                    Tick -= handler;
                }
            };
        }
    }

    // function for UI kills message
    private void DrawKillsMessageOLD()
    {
        // Unlike the crosshair helpers, this method subscribes whatever FB.drawHitOrKillMessages
        // is; the flag only gates the red bars inside the handler.
        bool aimPercentAdded = false;
        bool totalKillAdded = false;
        long timer = 0;
        long timer2 = 0;
        bool up = true;
        // Alpha climbs from 0 to 200 and back down in steps of 5, which is 40 steps each way. At
        // most one step happens per tick, so the whole message lasts at least 80 ticks.
        int alpha = 0;

        EventHandler handler = null;
        Tick += handler = (sender, e) =>
        {

            // show 'kill' ui message
            if (alpha < 200 && up && timer < Game.GameTime)
            {
                alpha += 5;
                // Because timer < GameTime is strict, consecutive steps are at least 6 ms apart.
                timer = Game.GameTime + 5;

                if (alpha >= 200)
                {
                    // Flipping up at 200 hands every later step to the fade-out branch below.
                    up = false;
                }
            }
            else if (alpha > 0 && !up && timer < Game.GameTime)
            {
                alpha -= 5;
                timer = Game.GameTime + 5;
                if (alpha <= 0) {
                    // Removing the handler does not stop this invocation. The rest of the body
                    // still runs once more, drawing the text at alpha 0 and, when enabled, the
                    // bars.
                    Tick -= handler;
                }
            }

            // add kill ui message text
            new UIText("+ 1 KILL", new Point(UI.WIDTH / 2 + 50, UI.HEIGHT / 2), 0.5f, Color.FromArgb(alpha, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true).Draw();

            // show hit or kill message in UI
            if (FB.drawHitOrKillMessages)
            {
                // draw hit or kill ui crosshair
                new UIContainer(new Point(UI.WIDTH / 2 - 50, UI.HEIGHT / 2 - 50), new Size(60, 10), Color.FromArgb(80, 255, 0, 0)).Draw();
                new UIContainer(new Point(UI.WIDTH / 2 - 50, UI.HEIGHT / 2 + 40), new Size(60, 10), Color.FromArgb(80, 255, 0, 0)).Draw();
                new UIContainer(new Point(UI.WIDTH / 2 + 40, UI.HEIGHT / 2 - 50), new Size(60, 10), Color.FromArgb(80, 255, 0, 0)).Draw();
                new UIContainer(new Point(UI.WIDTH / 2 + 40, UI.HEIGHT / 2 + 40), new Size(60, 10), Color.FromArgb(80, 255, 0, 0)).Draw();
            }

            // increase total player kills, whether the markers are shown or not
            if (!totalKillAdded)
            {
                // Counted on the first tick, so the kill is recorded as soon as the message
                // starts, not when its fade ends.
                FB.totalKills++;
                totalKillAdded = true;
            }

            // increase player aim percent if enemy hit (one time card)
            if (!aimPercentAdded)
            {
                // The flag keeps this to one increment per call, so each kill message adds exactly
                // one to FB.aimPercent.
                FB.aimPercent++;
                aimPercentAdded = true;
            }
        };
    }

    //
    // LOOT ENTITY FUNCTIONS
    //

    // spawning pistol
    private void spawnLootPistol()
    {
        // One prop per call. After creation, the Tick handler below is the only code in these
        // methods that deletes it, either on pickup or when the player moves away.
        EventHandler handler = null;

        // The coordinates are copied out of positionToCreateLoot at this moment, so the caller may
        // reuse the field for the next spawn right away.
        var loot = World.CreateProp(
            new Model(Constants.ModelLootPistol).Hash,
            new Vector3(
                positionToCreateLoot.X,
                positionToCreateLoot.Y,
                positionToCreateLoot.Z),
                true,
                true
            );
        // If creation fails, nothing is counted and no handler is added.
        if (loot == null) return;
        loot.ApplyForce(new Vector3(0, 0, 0));
        // Alpha 230 out of 255 leaves the prop slightly see-through; health and max health are
        // then both raised to 5000.
        loot.Alpha = 230;
        loot.HasGravity = true;
        loot.MaxHealth = 5000;
        loot.Health = 5000;
        // Counted once here and uncounted once, on whichever removal path runs first.
        FB_game.debugLootCount++;

        // Existence is sampled only once. If the prop is already gone, every branch below is
        // skipped and the handler never unsubscribes itself.
        bool exists = loot.Exists();
        // The near-loot id is read here, not advanced. Distinct ids across props therefore depend
        // on nearLootLastId changing between spawns, and props that captured the same value all
        // count as the owner.
        int currentItemNearId = FB_game.nearLootLastId;
        // Removal uses >=, so a player exactly 50 m away already triggers it.
        float distanceAfterLootDelete = 50f;

        Tick += handler = (sender, e) =>
        {
            // set current near loot (default)
            if (FB_game.currentNearLootId == 0 && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f) && exists)
            {
                // The shared slot is claimed only when it is free. If two props are within 2.5 m,
                // whichever handler runs first that tick owns the prompt until the player is more
                // than 2.5 m from it.
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f) && exists)
            {
                // Only the owner releases the slot, and only once the player is beyond 2.5 m, so
                // another prop can claim it from the next handler onward.
                FB_game.currentNearLootId = 0;
            }
            // allow only one item
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                // draw pick up info text (ui)
                new UIText("E", new Point((UI.WIDTH / 2) + 15, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true).Draw();

                // These handlers only ever set the flag to true; the stored position is refreshed
                // every tick while this prompt shows.
                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;

                // draw pick up info text (ui)
                string pickUpPistolTxt = "PICK UP PISTOL";
                // Any FB.modLanguage value other than "russian" keeps the English label.
                if (FB.modLanguage == "russian") pickUpPistolTxt = "ПОДОБРАТЬ ПИСТОЛЕТ";
                new UIText(pickUpPistolTxt, new Point((UI.WIDTH / 2) + 35, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true).Draw();

                // draw pick up info text (ui)
                new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0)).Draw();
                // Layout: E is centered at +15 inside the 30x30 black box at screen center, and
                // the label starts at +35 inside the 200x30 strip that begins at +30.
                new UIContainer(new Point((UI.WIDTH / 2) + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25)).Draw();

                // keypressed + add weapon to player
                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
                {
                    // Gives the pistol with an ammo count of 0 and equips it immediately.
                    Game.Player.Character.Weapons.Give(WeaponHash.Pistol, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    // The 250 ms cooldown is shared by all loot handlers, so one held E press
                    // cannot take a second prop during the next ticks.
                    FB_game.pickUpLootInterval = Game.GameTime + 250;
                    // Clearing exists makes the distance check below skip this prop in the same
                    // tick, so it is not deleted or uncounted twice.
                    exists = false;
                    Tick -= handler;
                }
            }

            // delete loot if player far
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                // This path leaves FB_game.currentNearLootId untouched. That is sound because at
                // 50 m the release branch above has already freed the slot earlier in this tick if
                // this prop owned it.
                loot.Delete();
                FB_game.debugLootCount--;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
    }

    // spawning revolver
    private void spawnLootRevolver()
    {
        // Same flow as spawnLootPistol, with the revolver model, label and WeaponHash.Revolver.
        EventHandler handler = null;

        var loot = World.CreateProp(
            new Model(Constants.ModelLootRevolver).Hash,
            new Vector3(
                positionToCreateLoot.X,
                positionToCreateLoot.Y,
                positionToCreateLoot.Z),
                true,
                true
            );
        // As in every spawn method, an early return here means no count change and no handler.
        if (loot == null) return;
        loot.ApplyForce(new Vector3(0, 0, 0));
        loot.Alpha = 230;
        loot.HasGravity = true;
        loot.MaxHealth = 5000;
        loot.Health = 5000;
        // Paired with exactly one decrement in the pickup or distance branch below.
        FB_game.debugLootCount++;

        // Existence is sampled only once. If the prop is already gone, the handler does nothing
        // and stays subscribed.
        bool exists = loot.Exists();
        // The captured id decides ownership of the shared prompt slot for this prop's whole life.
        int currentItemNearId = FB_game.nearLootLastId;
        float distanceAfterLootDelete = 50f;

        Tick += handler = (sender, e) =>
        {
            // set current near loot (default)
            if (FB_game.currentNearLootId == 0 && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f) && exists)
            {
                // Claimed only while the slot is 0, which keeps a single prompt on screen when
                // several props are close together.
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f) && exists)
            {
                FB_game.currentNearLootId = 0;
            }

            // allow only one item
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                // draw pick up info text (ui)
                new UIText("E", new Point((UI.WIDTH / 2) + 15, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true).Draw();

                // Set each tick while this prop's prompt is shown, so the position follows the
                // prop if it moves.
                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;

                // draw pick up info text (ui)
                string pickUpRevolverTxt = "PICK UP REVOLVER";
                // The Russian label is chosen only when FB.modLanguage is exactly "russian".
                if (FB.modLanguage == "russian") pickUpRevolverTxt = "ПОДОБРАТЬ РЕВОЛЬВЕР";
                new UIText(pickUpRevolverTxt, new Point((UI.WIDTH / 2) + 35, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true).Draw();

                // draw pick up info text (ui)
                new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0)).Draw();
                new UIContainer(new Point((UI.WIDTH / 2) + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25)).Draw();

                // keypressed + add weapon to player
                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
                {
                    // Gives the revolver with an ammo count of 0 and equips it.
                    Game.Player.Character.Weapons.Give(WeaponHash.Revolver, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    // Starts the shared pickup cooldown; every other loot handler checks the same
                    // FB_game.pickUpLootInterval.
                    FB_game.pickUpLootInterval = Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                }
            }

            // delete loot if player far
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                // Distance removal frees the handler and the count, just like pickup, but gives no
                // weapon.
                loot.Delete();
                FB_game.debugLootCount--;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
    }

    // spawning micro smg
    private void spawnLootMicroSMG()
    {
        // Same flow as spawnLootPistol, with the micro SMG model, label and WeaponHash.MicroSMG.
        EventHandler handler = null;

        var loot = World.CreateProp(
            new Model(Constants.ModelLootMicroSMG).Hash,
            new Vector3(
                positionToCreateLoot.X,
                positionToCreateLoot.Y,
                positionToCreateLoot.Z),
                true,
                true
            );
        if (loot == null) return;
        loot.ApplyForce(new Vector3(0, 0, 0));
        loot.Alpha = 230;
        loot.HasGravity = true;
        loot.MaxHealth = 5000;
        loot.Health = 5000;
        FB_game.debugLootCount++;

        // Sampled once. If the prop is deleted anywhere other than this handler, exists stays
        // true, and the checks below keep using the stale reference.
        bool exists = loot.Exists();
        int currentItemNearId = FB_game.nearLootLastId;
        float distanceAfterLootDelete = 50f;

        Tick += handler = (sender, e) =>
        {
            // set current near loot (default)
            if (FB_game.currentNearLootId == 0 && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f) && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f) && exists)
            {
                FB_game.currentNearLootId = 0;
            }

            // allow only one item
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                // draw pick up info text (ui)
                new UIText("E", new Point((UI.WIDTH / 2) + 15, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true).Draw();

                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;

                // draw pick up info text (ui)
                string pickUpMicroSmgTxt = "PICK UP MICRO SMG";
                // Only the word before "SMG" is translated in the Russian label.
                if (FB.modLanguage == "russian") pickUpMicroSmgTxt = "ПОДОБРАТЬ МИКРО SMG";
                new UIText(pickUpMicroSmgTxt, new Point((UI.WIDTH / 2) + 35, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true).Draw();

                // draw pick up info text (ui)
                new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0)).Draw();
                new UIContainer(new Point((UI.WIDTH / 2) + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25)).Draw();

                // keypressed + add weapon to player
                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
                {
                    // Gives the micro SMG with an ammo count of 0 and equips it.
                    Game.Player.Character.Weapons.Give(WeaponHash.MicroSMG, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    // Without this cooldown, a single E press held across ticks could collect
                    // every prop the player claims in turn.
                    FB_game.pickUpLootInterval = Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                }
            }

            // delete loot if player far
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                loot.Delete();
                FB_game.debugLootCount--;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
    }

    // spawning assault smg
    private void spawnLootAssaultSMG()
    {
        EventHandler handler = null;

        // Uses Constants.ModelLootSMG, the same model as spawnLootSMG. The two differ only in the
        // weapon given, which here is WeaponHash.AssaultSMG.
        var loot = World.CreateProp(
            new Model(Constants.ModelLootSMG).Hash,
            new Vector3(
                positionToCreateLoot.X,
                positionToCreateLoot.Y,
                positionToCreateLoot.Z),
                true,
                true
            );
        if (loot == null) return;
        loot.ApplyForce(new Vector3(0, 0, 0));
        loot.Alpha = 230;
        loot.HasGravity = true;
        loot.MaxHealth = 5000;
        loot.Health = 5000;
        FB_game.debugLootCount++;

        bool exists = loot.Exists();
        int currentItemNearId = FB_game.nearLootLastId;
        float distanceAfterLootDelete = 50f;

        Tick += handler = (sender, e) =>
        {
            // set current near loot (default)
            if (FB_game.currentNearLootId == 0 && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f) && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f) && exists)
            {
                FB_game.currentNearLootId = 0;
            }

            // allow only one item
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                // draw pick up info text (ui)
                new UIText("E", new Point((UI.WIDTH / 2) + 15, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true).Draw();

                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;

                // draw pick up info text (ui)
                string pickUpAssaultSmgTxt = "PICK UP SMG";
                // The label reads "SMG" here as well, so the prompt is identical to
                // spawnLootSMG's.
                if (FB.modLanguage == "russian") pickUpAssaultSmgTxt = "ПОДОБРАТЬ SMG";
                new UIText(pickUpAssaultSmgTxt, new Point((UI.WIDTH / 2) + 35, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true).Draw();

                // draw pick up info text (ui)
                new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0)).Draw();
                new UIContainer(new Point((UI.WIDTH / 2) + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25)).Draw();

                // keypressed + add weapon to player
                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
                {
                    // Gives the assault SMG with an ammo count of 0 and equips it.
                    Game.Player.Character.Weapons.Give(WeaponHash.AssaultSMG, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    FB_game.pickUpLootInterval = Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                }
            }

            // delete loot if player far
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                loot.Delete();
                FB_game.debugLootCount--;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
    }

    // spawning smg
    private void spawnLootSMG()
    {
        // Same flow as spawnLootPistol, with Constants.ModelLootSMG and WeaponHash.SMG.
        EventHandler handler = null;

        // Same model constant as spawnLootAssaultSMG, so the two pickups look alike in the world.
        var loot = World.CreateProp(
            new Model(Constants.ModelLootSMG).Hash,
            new Vector3(
                positionToCreateLoot.X,
                positionToCreateLoot.Y,
                positionToCreateLoot.Z),
                true,
                true
            );
        if (loot == null) return;
        loot.ApplyForce(new Vector3(0, 0, 0));
        loot.Alpha = 230;
        loot.HasGravity = true;
        loot.MaxHealth = 5000;
        loot.Health = 5000;
        FB_game.debugLootCount++;

        bool exists = loot.Exists();
        int currentItemNearId = FB_game.nearLootLastId;
        float distanceAfterLootDelete = 50f;

        Tick += handler = (sender, e) =>
        {
            // set current near loot (default)
            if (FB_game.currentNearLootId == 0 && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f) && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f) && exists)
            {
                FB_game.currentNearLootId = 0;
            }

            // allow only one item
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                // draw pick up info text (ui)
                new UIText("E", new Point((UI.WIDTH / 2) + 15, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true).Draw();

                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;

                // draw pick up info text (ui)
                string pickUpMicroSmgTxt = "PICK UP SMG";
                if (FB.modLanguage == "russian") pickUpMicroSmgTxt = "ПОДОБРАТЬ SMG";
                new UIText(pickUpMicroSmgTxt, new Point((UI.WIDTH / 2) + 35, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true).Draw();

                // draw pick up info text (ui)
                new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0)).Draw();
                new UIContainer(new Point((UI.WIDTH / 2) + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25)).Draw();

                // keypressed + add weapon to player
                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
                {
                    // Gives the SMG with an ammo count of 0 and equips it.
                    Game.Player.Character.Weapons.Give(WeaponHash.SMG, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    FB_game.pickUpLootInterval = Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                }
            }

            // delete loot if player far
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                loot.Delete();
                FB_game.debugLootCount--;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
    }

    // spawning shotgun
    private void spawnLootShotgun()
    {
        // Same flow as spawnLootPistol, with Constants.ModelLootShotgun.
        EventHandler handler = null;

        // This model is shared with spawnLootHeavyShotgun.
        var loot = World.CreateProp(
            new Model(Constants.ModelLootShotgun).Hash,
            new Vector3(
                positionToCreateLoot.X,
                positionToCreateLoot.Y,
                positionToCreateLoot.Z),
                true,
                true
            );
        if (loot == null) return;
        loot.ApplyForce(new Vector3(0, 0, 0));
        loot.Alpha = 230;
        loot.HasGravity = true;
        loot.MaxHealth = 5000;
        loot.Health = 5000;
        FB_game.debugLootCount++;

        bool exists = loot.Exists();
        int currentItemNearId = FB_game.nearLootLastId;
        float distanceAfterLootDelete = 50f;

        Tick += handler = (sender, e) =>
        {
            // set current near loot (default)
            if (FB_game.currentNearLootId == 0 && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f) && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f) && exists)
            {
                FB_game.currentNearLootId = 0;
            }

            // allow only one item
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                // draw pick up info text (ui)
                new UIText("E", new Point((UI.WIDTH / 2) + 15, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true).Draw();

                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;

                // draw pick up info text (ui)
                string pickUpShotgunTxt = "PICK UP SHOTGUN";
                if (FB.modLanguage == "russian") pickUpShotgunTxt = "ПОДОБРАТЬ ДРОБОВИК";
                new UIText(pickUpShotgunTxt, new Point((UI.WIDTH / 2) + 35, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true).Draw();

                // draw pick up info text (ui)
                new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0)).Draw();
                new UIContainer(new Point((UI.WIDTH / 2) + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25)).Draw();

                // keypressed + add weapon to player
                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
                {
                    // The shotgun pickup gives WeaponHash.AssaultShotgun with an ammo count of 0
                    // and equips it.
                    Game.Player.Character.Weapons.Give(WeaponHash.AssaultShotgun, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    FB_game.pickUpLootInterval = Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                }
            }

            // delete loot if player far
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                loot.Delete();
                FB_game.debugLootCount--;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
    }

    // spawning heavy shotgun
    private void spawnLootHeavyShotgun()
    {
        // Same flow as spawnLootShotgun, with the same model and label; only the weapon given
        // differs.
        EventHandler handler = null;

        // Same Constants.ModelLootShotgun as spawnLootShotgun, so the two props look the same.
        var loot = World.CreateProp(
            new Model(Constants.ModelLootShotgun).Hash,
            new Vector3(
                positionToCreateLoot.X,
                positionToCreateLoot.Y,
                positionToCreateLoot.Z),
                true,
                true
            );
        if (loot == null) return;
        loot.ApplyForce(new Vector3(0, 0, 0));
        loot.Alpha = 230;
        loot.HasGravity = true;
        loot.MaxHealth = 5000;
        loot.Health = 5000;
        FB_game.debugLootCount++;

        bool exists = loot.Exists();
        int currentItemNearId = FB_game.nearLootLastId;
        float distanceAfterLootDelete = 50f;

        Tick += handler = (sender, e) =>
        {
            // set current near loot (default)
            if (FB_game.currentNearLootId == 0 && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f) && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f) && exists)
            {
                FB_game.currentNearLootId = 0;
            }

            // allow only one item
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                // draw pick up info text (ui)
                new UIText("E", new Point((UI.WIDTH / 2) + 15, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true).Draw();

                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;

                // draw pick up info text (ui)
                string pickUpHeavyShotgunTxt = "PICK UP SHOTGUN";
                // The heavy shotgun prompt shows the same "PICK UP SHOTGUN" text as the plain
                // shotgun.
                if (FB.modLanguage == "russian") pickUpHeavyShotgunTxt = "ПОДОБРАТЬ ДРОБОВИК";
                new UIText(pickUpHeavyShotgunTxt, new Point((UI.WIDTH / 2) + 35, (UI.HEIGHT / 2)), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true).Draw();

                // draw pick up info text (ui)
                new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0)).Draw();
                new UIContainer(new Point((UI.WIDTH / 2) + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25)).Draw();

                // keypressed + add weapon to player
                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
                {
                    // Gives WeaponHash.HeavyShotgun with an ammo count of 0 and equips it.
                    Game.Player.Character.Weapons.Give(WeaponHash.HeavyShotgun, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount--;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    FB_game.pickUpLootInterval = Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                }
            }

            // delete loot if player far
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                loot.Delete();
                FB_game.debugLootCount--;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                // Once this handler is removed, no code in these methods references the prop
                // again.
                Tick -= handler;
            }
        };
    }
}
