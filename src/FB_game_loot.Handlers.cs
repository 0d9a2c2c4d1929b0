/*
 * Runs each grenade loot prop from one Tick handler per pickup, and provides two helpers that hook
 * short-lived Tick handlers onto new FB_game_loot instances. A pickup claims the shared
 * FB_game.currentNearLootId when the player is within 2.5 units, and only the pickup holding that
 * id draws the E prompt. Pressing E adds the grenade to the explosive count and the player's
 * weapons, deletes the prop and unsubscribes the handler. AddLodIncrease raises an entity's LOD
 * distance step by step, and AddTaskChangeStyle keeps reissuing a combat task until the ped dies.
 */
using GTA;
using GTA.Native;
using System;
using System.Drawing;
using System.Windows.Forms;
public partial class FB_game_loot : Script {
    private sealed partial class GrenadePickUp {
        internal void OnTick(System.Object sender, System.EventArgs e){
            // Claims the near-loot slot only while it is free (0); the else-branch frees it when
            // this pickup holds it and the player moves past 2.5 units.
            if (FB_game.currentNearLootId == 0 && item.loot != null && Game.Player.Character.Position.DistanceTo(item.loot.Position) <= 2.5f && item.exists) {
                FB_game.currentNearLootId = item.spawn.currentItemNearId;

            } else if (FB_game.currentNearLootId == item.spawn.currentItemNearId && item.loot != null && Game.Player.Character.Position.DistanceTo(item.loot.Position) > 2.5f && item.exists) {
                FB_game.currentNearLootId = 0;

            }

            // A heading of exactly 0 counts as unset, so the prop gets a random heading from 0 to
            // 360 once; a random result of 0 would be rolled again next tick.
            if (item.loot != null && item.loot.Heading == 0) {
                item.loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);

            }

            if (item.loot != null && Game.Player.Character.Position.DistanceTo(item.loot.Position) <= 2.5f && item.exists && FB_game.currentNearLootId == item.spawn.currentItemNearId) {
                UIText keyText = new UIText("E", new Point((UI.WIDTH / 2) + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, centered: true, shadow: true, outline: true);
                keyText.Draw();

                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = item.loot.Position;

                string pickUpItem = "PICK UP GRENADE";
                if (FB.modLanguage == "russian") pickUpItem = "ПОДОБРАТЬ ГРАНАТУ";
                UIText pickUpText = new UIText(pickUpItem, new Point((UI.WIDTH / 2) + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, centered: false, shadow: true, outline: true);
                pickUpText.Draw();

                UIContainer keyContainer = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                keyContainer.Draw();
                UIContainer textContainer = new UIContainer(new Point((UI.WIDTH / 2) + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                textContainer.Draw();

                // pickUpLootInterval is pushed 250 ms ahead after a pickup, so holding E cannot
                // take a second nearby pickup at once.
                if (Game.IsKeyPressed(Keys.E) && item.exists && FB_game.pickUpLootInterval < Game.GameTime) {
                    // A grenade of either language adds to the count, e.g. "GRENADE" with 2
                    // becomes 3; any other explosive is replaced by the grenade with a count of 1.
                    if (FB_game.explosionName == "GRENADE" || FB_game.explosionName == "ГРАНАТА") {
                        FB_game.explosionCount += 1;
                    }

                    if (FB_game.explosionName != "GRENADE" && FB_game.explosionName != "ГРАНАТА") {
                        FB_game.explosionName = "GRENADE";
                        if (FB.modLanguage == "russian") FB_game.explosionName = "ГРАНАТА";
                        FB_game.explosionCount = 1;
                    }
                    
                    FB_game.selectedWeapon = 4;
                    Game.Player.Character.Weapons.Give(WeaponHash.Grenade, 1, equipNow: false, isAmmoLoaded: false);
                    item.loot.Delete();
                    FB_game.debugLootCount -= 1;

                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    FB_game.pickUpLootInterval = Game.GameTime + 250;

                    item.exists = false;
                    // The return skips the distance check below, which would otherwise act on the
                    // prop just deleted.
                    item.spawn.script.Tick -= handler;
                    return;
                }
            }

            // Beyond deleteLootDistance the prop is removed without being picked up and the
            // handler detaches itself.
            if (item.loot != null && item.loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && item.exists) {
                item.loot.Delete();
                FB_game.debugLootCount -= 1;

                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";

                item.exists = false;
                item.spawn.script.Tick -= handler;
            }
        }
    }

    public static void AddLodIncrease(Entity entity, int endLodDistance) {
        // The handler runs on a new script instance and takes itself off that same instance.
        FB_game_loot lootScript = new FB_game_loot();
        long timer = 0;
        entity.LodDistance = 1;
        long currentLodDistance = 1;

        EventHandler handler = null;
        handler = delegate(System.Object sender, System.EventArgs e){
            // Each step needs at least 10 ms of game time, so an endLodDistance of 100 takes 99
            // steps, about a second or more.
            if (timer < Game.GameTime && currentLodDistance < endLodDistance) {
                timer = Game.GameTime + 10;
                currentLodDistance += 1;
                entity.LodDistance = (int)currentLodDistance;
            }

            if (currentLodDistance == endLodDistance) {
                lootScript.Tick -= handler;
            }
        };

        lootScript.Tick += handler;
    }

    public static void AddTaskChangeStyle(Ped ped, int attackStyle) {
        // Starting at 0 makes the first tick issue the combat task at once.
        long taskInterval = 0;

        EventHandler handler = null;
        handler = delegate(System.Object sender, System.EventArgs e){
            // A dead or deleted ped gets no more orders: the handler takes itself off.
            if (ped.IsDead || !ped.Exists()) {
                ((Script)sender).Tick -= handler;
            }
            else if (taskInterval < Game.GameTime) {
                Function.Call(Hash.TASK_COMBAT_PED, ped, Game.Player.Character, 0, attackStyle);

                // Reissues the combat task every 30 seconds, so the ped keeps targeting the player
                // after the task ends.
                taskInterval = Game.GameTime + 30000;
            }
        };

        FB_game_loot lootScript = new FB_game_loot();
        lootScript.Tick += handler;
    }
}

public partial class FB_game_loot : Script {
    /// <summary>
    /// One grenade pickup: its Tick handler, the prop and whether it still exists, and the call
    /// of CreateLootExplosion that spawned it.
    /// </summary>
    private sealed partial class GrenadePickUp {
        internal LootItem item;
        /// <summary>
        /// Kept so the Tick handler can remove itself from spawn.script once the pickup is taken or
        /// dropped.
        /// </summary>
        internal EventHandler handler;
    }

    /// <summary>
    /// exists is set to false when the prop is deleted, which makes every later check in OnTick
    /// fail.
    /// </summary>
    private sealed class LootItem {
        internal Prop loot;
        internal bool exists;
        internal LootSpawn spawn;
    }

    private sealed class LootSpawn {
        /// <summary>
        /// The id this pickup writes to and compares against FB_game.currentNearLootId.
        /// </summary>
        internal int currentItemNearId;
        internal FB_game_loot script;
    }
}
