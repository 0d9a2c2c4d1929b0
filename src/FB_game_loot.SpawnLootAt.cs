/*
 * Spawns pickup props near a position and lets the player take each one with the E key: a weapon
 * (rifle, machine gun, shotgun) or ammo for two weapons (762 and 556 variants). Each spawn method
 * creates a prop and subscribes a closure to the script's Tick event, and that closure runs once
 * per tick until the item is picked up or the player moves too far away. At that point it deletes
 * the prop and unsubscribes itself. The closures share static FB_game state. currentNearLootId
 * makes only one item at a time show its prompt, pickUpLootInterval spaces pickups apart, and
 * debugLootCount and debugLootDeleteReason track how many props are live and what last happened.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GTA;
using GTA.Native;
using GTA.Math;

public partial class FB_game_loot : Script
{
    /// <summary>
    /// Spawns a rifle prop 0.8 below the given position and keeps it active until the player takes
    /// it or gets at least distanceAfterLootDelete away from the prop. The method returns at once.
    /// All further work happens in the Tick handler it registers.
    /// </summary>
    public void spawnLootRifle(Vector3 position, float distanceAfterLootDelete) 
    {
        Prop loot;
        bool exists = true;
        // Each spawned item gets the next id from the shared counter. The handler compares this id
        // with currentNearLootId, which works as a lock on the prompt.
        var currentItemNearId = ++FB_game.nearLootLastId;
        FB_game.debugLootDeleteReason = "LOOT SPAWNED";
        loot = World.CreateProp(new Model("w_ar_m4lstock"),
            new Vector3(position.X, position.Y, position.Z - 0.8f), false, false);
        FB_game.debugLootCount ++;
        // The handler is declared as null first so the anonymous delegate can refer to its own
        // variable and remove itself from Tick.
        EventHandler handler = null;
        handler = delegate
        {
            // A value of 0 means no item holds the prompt, so the first item found within 2.5
            // units claims it. When two items are in range, the one whose handler runs first keeps
            // the claim until the player moves out of its range.
            if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f  && exists)
            {
                // The player has moved beyond 2.5 units of the item holding the claim, so it gives
                // the claim back. The other in-range item can then take it on a later tick.
                FB_game.currentNearLootId = 0;
            }
            // The prompt and key check run only for the item that holds the claim. Other items in
            // range stay silent.
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f  && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                // UI elements show only for the frame they are drawn in, so the prompt is rebuilt
                // and drawn on every tick while the player stays in range. The "E" is centered at
                // X+15 over the 30x30 key box.
                UIElement lootingTextKey = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                lootingTextKey.Draw();
                // These values are shared across the program so other code can see that the player
                // is at a loot prompt and where it is.
                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;
                string lootingText = "PICK UP RIFLE";
                // The Russian label is used when the language setting is exactly "russian". Any
                // other value keeps the English label.
                if (FB.modLanguage == "russian") lootingText = "ПОДОБРАТЬ ВИНТОВКУ";
                UIElement lootingTextInfo = new UIText(lootingText, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                lootingTextInfo.Draw();

                // Both backgrounds use alpha 200 of 255. The 30x30 key box starts at screen
                // center, and the 200x30 label box starts right after it at X+30, behind the
                // left-aligned label at X+35.
                UIContainer keyBack = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2),
                    new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                keyBack.Draw();
                UIContainer textBack = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2),
                    new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                textBack.Draw();

                // Taking an item requires E to be held and the shared cooldown to have passed.
                // Without the cooldown, one held key could collect several nearby items on
                // back-to-back ticks.
                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval  < Game.GameTime)
                {
                    // Gives the special carbine with 0 ammo. The pickup adds the weapon only.
                    Game.Player.Character.Weapons.Give(WeaponHash.SpecialCarbine, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount --;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    // Clears the claim so another nearby item can show its prompt on the next
                    // tick.
                    FB_game.currentNearLootId = 0;
                    // Example: a pickup at GameTime 10000 sets the interval to 10250. No item can
                    // then be taken until GameTime passes 10250, which is about a quarter second.
                    FB_game.pickUpLootInterval =  Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                    // Returning here skips the distance check below, so the deleted prop is not
                    // read or deleted again.
                    return;
                }
            }
            // The prop is removed once the player is at least distanceAfterLootDelete away. The
            // loot count drops in the same way as on pickup, so the count only tracks props that
            // are still live.
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                loot.Delete();
                FB_game.debugLootCount --;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
        // From here on the handler runs every tick. Each spawned item adds one handler, and that
        // handler stays subscribed until one of the two deletion paths removes it.
        Tick += handler;
    }
    /// <summary>
    /// Same flow as spawnLootRifle, with a different prop model, label and weapon. It spawns 0.8
    /// below the position and gives the MG on pickup.
    /// </summary>
    public void spawnLootLMG(Vector3 position, float distanceAfterLootDelete) 
    {
        Prop loot;
        bool exists = true;
        var currentItemNearId = ++FB_game.nearLootLastId;
        FB_game.debugLootDeleteReason = "LOOT SPAWNED";
        loot = World.CreateProp(new Model("w_mg_mg"),
            new Vector3(position.X, position.Y, position.Z - 0.8f), false, false);
        FB_game.debugLootCount ++;
        EventHandler handler = null;
        handler = delegate
        {
            if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f  && exists)
            {
                FB_game.currentNearLootId = 0;
            }
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                UIElement lootingTextKey = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                lootingTextKey.Draw();
                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;
                string lootingText = "PICK UP MACHINE GUN";
                if (FB.modLanguage == "russian") lootingText = "ПОДОБРАТЬ ПУЛЕМЕТ";
                UIElement lootingTextInfo = new UIText(lootingText, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                lootingTextInfo.Draw();

                UIContainer keyBack = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2),
                    new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                keyBack.Draw();
                UIContainer textBack = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2),
                    new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                textBack.Draw();

                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval  < Game.GameTime)
                {
                    Game.Player.Character.Weapons.Give(WeaponHash.MG, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount --;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    FB_game.pickUpLootInterval =  Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                    return;
                }
            }
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                loot.Delete();
                FB_game.debugLootCount --;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
        Tick += handler;
    }
    /// <summary>
    /// Spawns an ammo box 1.1 above the given position. Picking it up adds ammoCount rounds to two
    /// weapons. This method takes no distance argument and uses the shared
    /// FB_game.deleteLootDistance for its despawn range.
    /// </summary>
    public void spawnLoot762(Vector3 position, int ammoCount) 
    {
        Prop loot;
        bool exists = true;
        var currentItemNearId = ++FB_game.nearLootLastId;
        FB_game.debugLootDeleteReason = "LOOT SPAWNED";
        // Ammo boxes are placed above the position, while weapon props are placed below it.
        loot = World.CreateProp(new Model("w_mg_mgammo"),
            new Vector3(position.X, position.Y, position.Z + 1.1f), false, false);
        FB_game.debugLootCount ++;
        EventHandler handler = null;
        handler = delegate
        {
            if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f  && exists)
            {
                FB_game.currentNearLootId = 0;
            }
            // A heading of exactly 0 is taken to mean "not yet rotated". The box gets a random
            // heading in 0 to 360 so boxes don't all face the same way. The check runs on every
            // tick, so it also rerolls if the random value itself comes out as 0.
            if (loot != null && loot.Heading == 0) {
                loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360.0f);
            }
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                UIElement lootingTextKey = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                lootingTextKey.Draw();
                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;
                // The label shown here reads 9MM. The ammo it grants is for the Pistol and
                // MicroSMG below.
                string lootingText = "PICK UP 9MM";
                if (FB.modLanguage == "russian") lootingText = "ПОДОБРАТЬ 9MM";
                UIElement lootingTextInfo = new UIText(lootingText, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                lootingTextInfo.Draw();

                UIContainer keyBack = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2),
                    new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                keyBack.Draw();
                UIContainer textBack = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2),
                    new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                textBack.Draw();

                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval  < Game.GameTime)
                {
                    // ADD_AMMO_TO_PED adds ammoCount rounds for each weapon type separately.
                    // Example: with ammoCount 30, both the Pistol and the MicroSMG gain 30 rounds,
                    // 60 in total.
                    Function.Call(Hash.ADD_AMMO_TO_PED, Game.Player.Character, WeaponHash.Pistol, ammoCount);
                    Function.Call(Hash.ADD_AMMO_TO_PED, Game.Player.Character, WeaponHash.MicroSMG, ammoCount);
                    loot.Delete();
                    FB_game.debugLootCount --;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    FB_game.pickUpLootInterval =  Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                    return;
                }
            }
            // Uses the shared deleteLootDistance, so changing that value affects every ammo box
            // that is still live, not only new ones.
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
            {
                loot.Delete();
                FB_game.debugLootCount --;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
        Tick += handler;
    }

    /// <summary>
    /// Same flow as spawnLoot762, with a different label. It grants ammoCount rounds to both the
    /// CarbineRifle and the SniperRifle. It uses the same ammo box model and the same 1.1 upward
    /// offset.
    /// </summary>
    public void spawnLoot556(Vector3 position, int ammoCount) 
    {
        Prop loot;
        bool exists = true;
        var currentItemNearId = ++FB_game.nearLootLastId;
        FB_game.debugLootDeleteReason = "LOOT SPAWNED";
        loot = World.CreateProp(new Model("w_mg_mgammo"),
            new Vector3(position.X, position.Y, position.Z + 1.1f), false, false);
        FB_game.debugLootCount ++;
        EventHandler handler = null;
        handler = delegate
        {
            if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f  && exists)
            {
                FB_game.currentNearLootId = 0;
            }
            // This gives each box a random initial rotation, as in spawnLoot762.
            if (loot != null && loot.Heading == 0) {
                loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360.0f);
            }
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                UIElement lootingTextKey = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                lootingTextKey.Draw();
                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;
                string lootingText = "PICK UP 5.56MM";
                if (FB.modLanguage == "russian") lootingText = "ПОДОБРАТЬ 5.56MM";
                UIElement lootingTextInfo = new UIText(lootingText, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                lootingTextInfo.Draw();

                UIContainer keyBack = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2),
                    new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                keyBack.Draw();
                UIContainer textBack = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2),
                    new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                textBack.Draw();

                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval  < Game.GameTime)
                {
                    // Each weapon type gets the full ammoCount. The amount is not split between
                    // the two.
                    Function.Call(Hash.ADD_AMMO_TO_PED, Game.Player.Character, WeaponHash.CarbineRifle, ammoCount);
                    Function.Call(Hash.ADD_AMMO_TO_PED, Game.Player.Character, WeaponHash.SniperRifle, ammoCount);
                    loot.Delete();
                    FB_game.debugLootCount --;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    FB_game.pickUpLootInterval =  Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                    return;
                }
            }
            // Despawns at the shared deleteLootDistance, in the same way as the 762 box.
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
            {
                loot.Delete();
                FB_game.debugLootCount --;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
        Tick += handler;
    }

    /// <summary>
    /// Same flow as spawnLootRifle, with the double-barrel model, the shotgun label, and a despawn
    /// distance taken from the caller.
    /// </summary>
    public void spawnLootShotgun(Vector3 position, float distanceAfterLootDelete) 
    {
        Prop loot;
        bool exists = true;
        var currentItemNearId = ++FB_game.nearLootLastId;
        FB_game.debugLootDeleteReason = "LOOT SPAWNED";
        loot = World.CreateProp(new Model("w_sg_doublebarrel"),
            new Vector3(position.X, position.Y, position.Z - 0.8f), false, false);
        FB_game.debugLootCount ++;
        EventHandler handler = null;
        handler = delegate
        {
            if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists)
            {
                FB_game.currentNearLootId = currentItemNearId;
            }
            else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.5f  && exists)
            {
                FB_game.currentNearLootId = 0;
            }
            if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.5f && exists && FB_game.currentNearLootId == currentItemNearId)
            {
                UIElement lootingTextKey = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                lootingTextKey.Draw();
                FB_game.isPlayerInLooting = true;
                FB_game.isPlayerInLootingPosition = loot.Position;
                string lootingText = "PICK UP SHOTGUN";
                if (FB.modLanguage == "russian") lootingText = "ПОДОБРАТЬ ДРОБОВИК";
                UIElement lootingTextInfo = new UIText(lootingText, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2),
                            0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
                lootingTextInfo.Draw();

                UIContainer keyBack = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2),
                    new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                keyBack.Draw();
                UIContainer textBack = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2),
                    new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                textBack.Draw();

                if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval  < Game.GameTime)
                {
                    // Gives the double-barrel shotgun with 0 ammo, in the same way as the other
                    // weapon pickups.
                    Game.Player.Character.Weapons.Give(WeaponHash.DoubleBarrelShotgun, 0, true, true);
                    loot.Delete();
                    FB_game.debugLootCount --;
                    FB_game.debugLootDeleteReason = "LOOT PICK UPED";
                    FB_game.currentNearLootId = 0;
                    FB_game.pickUpLootInterval =  Game.GameTime + 250;
                    exists = false;
                    Tick -= handler;
                    return;
                }
            }
            // Despawns once the player is at least distanceAfterLootDelete from the prop, then
            // unsubscribes. This is the only way out of the handler if the item is never picked
            // up.
            if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= distanceAfterLootDelete && exists)
            {
                loot.Delete();
                FB_game.debugLootCount --;
                FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
                exists = false;
                Tick -= handler;
            }
        };
        Tick += handler;
    }
}
