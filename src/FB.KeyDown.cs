/*
 * Handles keyboard input for a menu-driven game mode and the cleanup when the script is aborted.
 * Pressing keyStart saves the player's position, raises health to 1000, spawns any missing scenery
 * entities and opens the menu. Later presses are routed through selectedMenu and menuCategory:
 * Left and Right pick one of six tabs, Return opens a tab, Back closes it, and Up, Down and Return
 * act inside it. Return and Back are gated by a 150 ms cooldown kept in clickInterval. The exit
 * tab and OnAbort put the player back, restore controls and cameras, set health to 200 and delete
 * the entities.
 */
using GTA;
using GTA.Native;
using GTA.Math;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

public partial class FB : Script
{
    /// <summary>
    /// Every branch below is tested in order for one key press, so a single press can pass through
    /// several blocks. The cooldown stamps written to clickInterval are what keep one Return from
    /// both opening a tab and acting inside it. The menu-navigation part only runs once menuCurrent
    /// is 2 or more, which this handler never sets; it sets 1 on opening. The L key branch at the
    /// end runs in any state, menu open or not.
    /// </summary>
    private void OnKeyDown(object sender, KeyEventArgs e)
    {
        // Opening needs the menu closed and canStart true. canStart is cleared below and only set
        // back by the exit tab, so pressing keyStart again while the menu is open does nothing.
        if (e.KeyCode == keyStart && !drawMenu && canStart == true)
        {
            // Russian text is chosen only when the game itself runs in Russian and FB_data reports
            // no data file; in every other case modLanguage keeps whatever value it already has.
            if (Game.Language == GTA.Language.Russian)
            {
                if (FB_data.dataFileExists == false)
                {
                    modLanguage = "russian";
                }
            }
            // Saved so that both the exit tab and OnAbort can return the player to where the mode
            // was started.
            playerPositionBeforeStartMod = Game.Player.Character.Position;
            drawMenu = true;
            Function.Call((Hash)0x47C3B5848C3E45D8, 10, 10, 0);
            // Game.GameTime counts milliseconds, so timer lands 1.5 seconds ahead, for example
            // 20000 becomes 21500. textAlpha, menuCurrent and timerForChangeCurrent are reset
            // together with it so each opening starts from the same values.
            timer = Game.GameTime + 1500;
            textAlpha = 1;
            menuCurrent = 1;
            timerForChangeCurrent = true;
            canStart = false;
            // Weapon switching and the three unnamed native calls given false here are given true
            // again by the exit tab and by OnAbort.
            Game.Player.Character.CanSwitchWeapons = false;
            Function.Call((Hash)0xDA66D2796BA33F12, false);
            Function.Call((Hash)0x1E0B4DC0D990A4E7, false);
            Function.Call((Hash)0x4A18E01DF2C87B86, false);
            // Health is raised to 1000 while the menu is open; the exit tab and OnAbort set both
            // values back to 200.
            Game.Player.Character.MaxHealth = 1000;
            Game.Player.Character.Health = 1000;

            //CARS
            if (menuProp1 == null)
            {
                // Each scenery entity is created only when its field is null. The exit tab deletes
                // and nulls all three, so the next opening spawns fresh ones, while an entity
                // still alive is never duplicated.
                menuProp1 = World.CreateVehicle(new Model(0x761E2AD3), new Vector3(-2351.095f, 1316.586f, 332.5417f));
                menuProp1.Rotation = new Vector3(-3.7238f, -11.8158f, -58.1279f);
                // Frozen so it keeps the position and rotation set above.
                menuProp1.FreezePosition = true;
                menuProp1.EngineHealth = 0;
            }

            //PILE
            if (menuProp2 == null)
            {
                // Created and frozen the same way as the vehicle, with its own position and
                // rotation.
                menuProp2 = World.CreateProp((Model)"prop_pile_dirt_07", new Vector3(-2340.79f, 1322.1816f, 332.4254f), true, false);
                menuProp2.Rotation = new Vector3(8.6f, -5.6f, 84.8309f);
                menuProp2.FreezePosition = true;
            }

            //DIRT
            if (menuProp3 == null)
            {
                // Third scenery entity, also created only when its field is null and then frozen.
                menuProp3 = World.CreateProp((Model)"prop_pile_dirt_03", new Vector3(-2356.077f, 1319.5012f, 332.428f), true, false);
                menuProp3.Rotation = new Vector3(0.0f, -0.0f, -178.5085f);
                menuProp3.FreezePosition = true;
            }

        }

        // Everything below waits for menuCurrent to reach 2; until then only keyStart and L have
        // any effect.
        if (menuCurrent >= 2)
        {

            if (drawMenu == true)
            {
                // Tabs can only be changed while no category is open. selectedMenu is held in
                // 1..6, so Left at 1 or Right at 6 does nothing.
                if (menuCategory == "none")
                {
                    if (e.KeyCode == Keys.Left)
                    {
                        if (selectedMenu != 1)
                        {
                            selectedMenu--;
                        }
                    }

                    if (e.KeyCode == Keys.Right)
                    {
                        if (selectedMenu != 6)
                        {
                            selectedMenu++;
                        }
                    }
                }
            }

            //GAME CHANGES
            if (selectedMenu == 1)
            {
                // The first five tabs share one pattern: Back closes the tab's category, and
                // Return opens it from "none", each only after the cooldown has passed and each
                // stamping a new 150 ms cooldown. Example: opening at GameTime 10000 sets
                // clickInterval to 10150, so the later "start" block sees 10150 < 10000 as false
                // and the same Return does not also launch a game mode.
                if (e.KeyCode == Keys.Back)
                {
                    if (menuCategory == "start" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "none";
                        clickInterval = Game.GameTime + 150;
                    }
                }

                if (e.KeyCode == Keys.Return)
                {
                    if (menuCategory == "none" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "start";
                        clickInterval = Game.GameTime + 150;
                    }
                }
            }

            //PROFILE CHANGES
            if (selectedMenu == 2)
            {
                // Same open and close pattern for the "profile" category.
                if (e.KeyCode == Keys.Back)
                {
                    if (menuCategory == "profile" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "none";
                        clickInterval = Game.GameTime + 150;
                    }
                }

                if (e.KeyCode == Keys.Return)
                {
                    if (menuCategory == "none" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "profile";
                        clickInterval = Game.GameTime + 150;
                    }
                }
            }

            //SHOP CHANGES
            if (selectedMenu == 3)
            {
                // Same open and close pattern for the "shop" category.
                if (e.KeyCode == Keys.Back)
                {
                    if (menuCategory == "shop" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "none";
                        clickInterval = Game.GameTime + 150;
                    }
                }

                if (e.KeyCode == Keys.Return)
                {
                    if (menuCategory == "none" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "shop";
                        clickInterval = Game.GameTime + 150;
                    }
                }
            }

            //SETTINGS CHANGES
            if (selectedMenu == 4)
            {
                // Same open and close pattern for the "settings" category.
                if (e.KeyCode == Keys.Back)
                {
                    if (menuCategory == "settings" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "none";
                        clickInterval = Game.GameTime + 150;
                    }
                }

                if (e.KeyCode == Keys.Return)
                {
                    if (menuCategory == "none" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "settings";
                        clickInterval = Game.GameTime + 150;
                    }
                }
            }

            //INVENTORY CHANGES
            if (selectedMenu == 5)
            {
                // Same open and close pattern for the "inventory" category.
                if (e.KeyCode == Keys.Back)
                {
                    if (menuCategory == "inventory" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "none";
                        clickInterval = Game.GameTime + 150;
                    }
                }

                if (e.KeyCode == Keys.Return)
                {
                    if (menuCategory == "none" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "inventory";
                        clickInterval = Game.GameTime + 150;
                    }
                }
            }

            //EXIT CHANGES
            if (selectedMenu == 6)
            {
                // The exit tab never sets its own category, so only Return with nothing open does
                // anything here.
                if (e.KeyCode == Keys.Back)
                {
                    if (menuCategory == "exit" && clickInterval < Game.GameTime)
                    {
                        menuCategory = "none";
                        clickInterval = Game.GameTime + 150;
                    }
                }

                if (e.KeyCode == Keys.Return)
                {
                    // Return on this tab leaves the mode at once, undoing what opening set up and
                    // switching traffic and population back on.
                    if (menuCategory == "none" && clickInterval < Game.GameTime)
                    {
                        // canStart is restored so keyStart can open the menu again, and the
                        // selections are reset so the next opening starts on the first tab, first
                        // inventory slot and first game mode.
                        canStart = true;
                        Game.Player.Character.Position = playerPositionBeforeStartMod;
                        drawMenu = false;
                        selectedMenu = 1;
                        selectedInventory = 1;
                        selectedStart = 1;
                        // The menu camera is deactivated, destroyed and its field cleared, then
                        // RENDER_SCRIPT_CAMS is called with false so rendering stops using script
                        // cameras.
                        menuCam.IsActive = false;
                        menuCam.Destroy();
                        menuCam = null;
                        Function.Call(Hash.RENDER_SCRIPT_CAMS, 0, 0, 3000, 1, 0);
                        Function.Call(Hash.DISPLAY_RADAR, true);
                        Game.Player.Character.FreezePosition = false;
                        Game.Player.CanControlCharacter = true;
                        clickInterval = Game.GameTime + 150;
                        Game.Player.Character.CanSwitchWeapons = true;
                        Function.Call((Hash)0xDA66D2796BA33F12, true);
                        Function.Call((Hash)0x1E0B4DC0D990A4E7, true);
                        Function.Call((Hash)0x4A18E01DF2C87B86, true);
                        Function.Call(Hash.DESTROY_ALL_CAMS);
                        // Health goes back to 200, the value OnAbort also uses.
                        Game.Player.Character.MaxHealth = 200;
                        Game.Player.Character.Health = 200;
                        // Wanted level cap, random cops, boats, trains, garbage trucks, population
                        // budgets, vehicle generators and parked vehicles are all switched on
                        // here.
                        Function.Call(Hash.SET_MAX_WANTED_LEVEL, 5);
                        Function.Call((Hash)0xD37401D78A929A49);
                        Function.Call(Hash.SET_CREATE_RANDOM_COPS, true);
                        Function.Call(Hash.SET_RANDOM_BOATS, true);
                        Function.Call(Hash.SET_RANDOM_TRAINS, true);
                        Function.Call(Hash.SET_GARBAGE_TRUCKS, true);
                        Function.Call(Hash.SET_PED_POPULATION_BUDGET, 3);
                        Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 3);
                        Function.Call(Hash.SET_ALL_VEHICLE_GENERATORS_ACTIVE);
                        Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, true);
                        Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, -1);
                        Function.Call((Hash)0xF796359A959DF65D, true);
                        Function.Call((Hash)0xC9F98AC1884E73A2, false);
                        // Each entity is deleted and its field set to null, which lets the next
                        // opening recreate it.
                        if (menuProp1 != null)
                        {
                            menuProp1.Delete();
                            menuProp1 = null;
                        }
                        if (menuProp2 != null)
                        {
                            menuProp2.Delete();
                            menuProp2 = null;
                        }
                        if (menuProp3 != null)
                        {
                            menuProp3.Delete();
                            menuProp3 = null;
                        }
                    }
                }
            }

            //PROFILE CHANGES
            if (drawMenu == true)
            {
                // Profile items only react while networkStarted is true. selectedNetwork is held
                // in 1..5 and only item 1 acts, flipping modLanguage to russian when it is english
                // and to english for any other value.
                if (menuCategory == "profile")
                {
                    if (networkStarted == true)
                    {
                        if (e.KeyCode == Keys.Up)
                        {
                            if (selectedNetwork != 1)
                            {
                                selectedNetwork--;
                            }
                        }

                        if (e.KeyCode == Keys.Down)
                        {
                            if (selectedNetwork != 5)
                            {
                                selectedNetwork++;
                            }
                        }

                        if (e.KeyCode == Keys.Return)
                        {
                            if (selectedNetwork == 1)
                            {
                                if (clickInterval < Game.GameTime)
                                {
                                    clickInterval = Game.GameTime + 150;
                                    if (modLanguage == "english")
                                        modLanguage = "russian";
                                    else
                                        modLanguage = "english";
                                }
                            }
                        }
                    }
                }
            }

            //INVENTORY CHANGES
            if (drawMenu == true)
            {
                // selectedInventory moves within 1..itemsInInventory, and at 0 neither Up nor Down
                // moves it. Example with 3 items: Down from 2 gives 3, and Down again stays at 3.
                if (menuCategory == "inventory")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (selectedInventory != 1)
                        {
                            if (selectedInventory != 0)
                            {
                                selectedInventory--;
                            }
                        }
                    }

                    if (e.KeyCode == Keys.Down)
                    {
                        if (selectedInventory != itemsInInventory)
                        {
                            if (selectedInventory != 0)
                            {
                                selectedInventory++;
                            }
                        }
                    }
                }
            }

            //START CHANGES
            if (drawMenu == true)
            {
                // selectedStart is held in 1..2: item 1 starts the classic mode, item 2 the arcade
                // mode.
                if (menuCategory == "start")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (selectedStart != 1)
                        {
                            selectedStart--;
                        }
                    }

                    if (e.KeyCode == Keys.Down)
                    {
                        if (selectedStart != 2)
                        {
                            selectedStart++;
                        }
                    }

                    if (e.KeyCode == Keys.Return)
                    {
                        // Launching closes the menu and category, resets the selection and starts
                        // the loading screen from progress 0. whatLoadAfterLoadingEnd,
                        // FB_game.selectedGamemode and FB_game_rank.restartAll carry the chosen
                        // mode to other code. The clickInterval check is what stops the Return
                        // that opened this tab from firing here.
                        if (selectedStart == 1)
                        {
                            if (clickInterval < Game.GameTime)
                            {
                                drawMenu = false;
                                menuCategory = "none";
                                selectedStart = 1;
                                loadingProgress = 0;
                                drawLoading = true;
                                whatLoadAfterLoadingEnd = "classic gamemode";
                                FB_game.selectedGamemode = "classic";
                                FB_game_rank.restartAll = true;
                            }
                        }

                        // Nested inside the outer Return check, so it runs on the same press; only
                        // one of the two items can match selectedStart.
                        if (e.KeyCode == Keys.Return)
                        {
                            if (selectedStart == 2)
                            {
                                if (clickInterval < Game.GameTime)
                                {
                                    drawMenu = false;
                                    menuCategory = "none";
                                    selectedStart = 1;
                                    loadingProgress = 0;
                                    drawLoading = true;
                                    whatLoadAfterLoadingEnd = "arcade gamemode";
                                    FB_game.selectedGamemode = "arcade";
                                    FB_game_rank.restartAll = true;
                                }
                            }
                        }
                    }
                }
            }

            //SETTINGS CHANGES
            if (drawMenu == true)
            {
                // selectedSettings is held in 1..5; each item acts on Return only after the
                // cooldown and then stamps a new one.
                if (menuCategory == "settings")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (selectedSettings != 1)
                        {
                            selectedSettings--;
                        }
                    }

                    if (e.KeyCode == Keys.Down)
                    {
                        if (selectedSettings != 5)
                        {
                            selectedSettings++;
                        }
                    }

                    if (e.KeyCode == Keys.Return)
                    {
                        // Item 1 is the same language flip as the profile tab's first item.
                        if (selectedSettings == 1)
                        {
                            if (clickInterval < Game.GameTime)
                            {
                                clickInterval = Game.GameTime + 150;
                                if (modLanguage == "english")
                                    modLanguage = "russian";
                                else
                                    modLanguage = "english";
                            }
                        }
                    }

                    if (e.KeyCode == Keys.Return)
                    {
                        // Item 2 flips whether hit or kill messages are drawn.
                        if (selectedSettings == 2)
                        {
                            if (clickInterval < Game.GameTime)
                            {
                                clickInterval = Game.GameTime + 150;
                                if (drawHitOrKillMessages == true)
                                    drawHitOrKillMessages = false;
                                else
                                    drawHitOrKillMessages = true;
                            }
                        }
                    }

                    if (e.KeyCode == Keys.Return)
                    {
                        // Item 3 steps keyStartText through a fixed cycle: F1 to F12, then the
                        // letter rows Q to P, A to L and Z to M, then back to F1. Example: F12
                        // becomes Q and M becomes F1. Any value not listed is left unchanged, and
                        // this handler compares presses with keyStart, not with this text.
                        if (selectedSettings == 3)
                        {
                            if (clickInterval < Game.GameTime)
                            {
                                clickInterval = Game.GameTime + 150;
                                if (keyStartText == "F1")
                                    keyStartText = "F2";
                                else if (keyStartText == "")
                                    keyStartText = "F6";
                                else if (keyStartText == "F2")
                                    keyStartText = "F3";
                                else if (keyStartText == "F3")
                                    keyStartText = "F4";
                                else if (keyStartText == "F4")
                                    keyStartText = "F5";
                                else if (keyStartText == "F5")
                                    keyStartText = "F6";
                                else if (keyStartText == "F6")
                                    keyStartText = "F7";
                                else if (keyStartText == "F7")
                                    keyStartText = "F8";
                                else if (keyStartText == "F8")
                                    keyStartText = "F9";
                                else if (keyStartText == "F9")
                                    keyStartText = "F10";
                                else if (keyStartText == "F10")
                                    keyStartText = "F11";
                                else if (keyStartText == "F11")
                                    keyStartText = "F12";
                                else if (keyStartText == "F12")
                                    keyStartText = "Q";
                                else if (keyStartText == "Q")
                                    keyStartText = "W";
                                else if (keyStartText == "W")
                                    keyStartText = "E";
                                else if (keyStartText == "E")
                                    keyStartText = "R";
                                else if (keyStartText == "R")
                                    keyStartText = "T";
                                else if (keyStartText == "T")
                                    keyStartText = "Y";
                                else if (keyStartText == "Y")
                                    keyStartText = "U";
                                else if (keyStartText == "U")
                                    keyStartText = "I";
                                else if (keyStartText == "I")
                                    keyStartText = "O";
                                else if (keyStartText == "O")
                                    keyStartText = "P";
                                else if (keyStartText == "P")
                                    keyStartText = "A";
                                else if (keyStartText == "A")
                                    keyStartText = "S";
                                else if (keyStartText == "S")
                                    keyStartText = "D";
                                else if (keyStartText == "D")
                                    keyStartText = "F";
                                else if (keyStartText == "F")
                                    keyStartText = "G";
                                else if (keyStartText == "G")
                                    keyStartText = "H";
                                else if (keyStartText == "H")
                                    keyStartText = "J";
                                else if (keyStartText == "J")
                                    keyStartText = "K";
                                else if (keyStartText == "K")
                                    keyStartText = "L";
                                else if (keyStartText == "L")
                                    keyStartText = "Z";
                                else if (keyStartText == "Z")
                                    keyStartText = "X";
                                else if (keyStartText == "X")
                                    keyStartText = "C";
                                else if (keyStartText == "C")
                                    keyStartText = "V";
                                else if (keyStartText == "V")
                                    keyStartText = "B";
                                else if (keyStartText == "B")
                                    keyStartText = "N";
                                else if (keyStartText == "N")
                                    keyStartText = "M";
                                else if (keyStartText == "M")
                                    keyStartText = "F1";

                            }
                        }
                    }

                    if (e.KeyCode == Keys.Return)
                    {
                        if (selectedSettings == 4)
                        {
                            if (clickInterval < Game.GameTime)
                            {
                                clickInterval = Game.GameTime + 150;
                                // Item 4 cycles autosave through always, only in menu and never,
                                // then back to always; any other value stays as it is.
                                if (autoSaveType == "always")
                                    autoSaveType = "only in menu";
                                else if (autoSaveType == "only in menu")
                                    autoSaveType = "never";
                                else if (autoSaveType == "never")
                                    autoSaveType = "always";
                            }
                        }
                    }

                    if (e.KeyCode == Keys.Return)
                    {
                        if (selectedSettings == 5)
                        {
                            if (clickInterval < Game.GameTime)
                            {
                                clickInterval = Game.GameTime + 150;
                                // Item 5 flips the crosshair flag that is kept on FB_game.
                                if (FB_game.drawPlayerCrosshair == true)
                                    FB_game.drawPlayerCrosshair = false;
                                else
                                    FB_game.drawPlayerCrosshair = true;
                            }
                        }
                    }
                }
            }

            //SHOP CHANGES
            if (drawMenu == true)
            {
                if (menuCategory == "shop")
                {
                    if (e.KeyCode == Keys.Left)
                    {
                        if (selectedShop != 1)
                        {
                            selectedShop--;
                        }
                    }

                    if (e.KeyCode == Keys.Right)
                    {
                        if (selectedShop != 1)
                        {
                            selectedShop++;
                        }
                    }

                    // Buying needs fewer than 8 items in the inventory and an expired cooldown;
                    // the price is 1000 battlePoints.
                    if (itemsInInventory < 8)
                    {
                        if (clickInterval < Game.GameTime)
                        {
                            if (e.KeyCode == Keys.Return)
                            {
                                if (selectedShop == 1)
                                {
                                    if (clickInterval < Game.GameTime)
                                    {
                                        // With enough points, 1000 is deducted,
                                        // addRandomItemInInventory is raised, and a notice appears
                                        // in the current language. modLanguage values other than
                                        // english and russian show no notice.
                                        if (!(battlePoints < 1000))
                                        {
                                            clickInterval = Game.GameTime + 150;
                                            battlePoints = battlePoints - 1000;
                                            addRandomItemInInventory = true;
                                            if (modLanguage == "english")
                                                DrawNotification("NOTIFICATION", "YOU SUCCESSFULLY PURCHASED PRODUCT", 4000, Color.Goldenrod);
                                            if (modLanguage == "russian")
                                                DrawNotification("УВЕДОМЛЕНИЕ", "ВЫ УСПЕШНО КУПИЛИ ТОВАР", 4000, Color.Goldenrod);
                                        }
                                    }
                                }
                            }

                            // The shortage check runs after the purchase on the same press, so the
                            // cooldown the purchase just set keeps it from firing. Example: with
                            // 1500 points a purchase leaves 500, which is under 1000, but
                            // clickInterval now lies 150 ms ahead, so no second notice appears.
                            if (e.KeyCode == Keys.Return)
                            {
                                if (selectedShop == 1)
                                {
                                    if (clickInterval < Game.GameTime)
                                    {
                                        if (battlePoints < 1000)
                                        {
                                            clickInterval = Game.GameTime + 150;
                                            if (modLanguage == "english")
                                                DrawNotification("NOTIFICATION", "YOU CANT PURCHASE THIS PRODUCT", 4000, Color.Goldenrod);
                                            if (modLanguage == "russian")
                                                DrawNotification("УВЕДОМЛЕНИЕ", "ВЫ НЕ МОЖЕТЕ КУПИТЬ ЭТОТ ТОВАР", 4000, Color.Goldenrod);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With 8 or more items nothing is bought; the clear-inventory notice is
                        // shown instead once the cooldown has passed.
                        if (clickInterval < Game.GameTime)
                        {
                            if (modLanguage == "english")
                                DrawNotification("NOTIFICATION", "CLEAR YOUR INVENTORY TO BUY THIS PRODUCT", 4000, Color.Goldenrod);
                            if (modLanguage == "russian")
                                DrawNotification("УВЕДОМЛЕНИЕ", "ОЧИСТИТЕ ИНВЕНТАРЬ ЧТОБЫ КУПИТЬ ЭТОТ ТОВАР", 4000, Color.Goldenrod);
                        }

                    }
                }
            }
        }

        //Teleport Player near all peds
        if (e.KeyCode == Keys.L)
        {
            // This branch runs whether or not the menu is open. For every living ped other than
            // the player, the player is placed 2.5 units along the ped's negative local Y axis,
            // turned to its heading and dropped to ground height. Because the loop visits all of
            // them, the player ends up beside the last matching ped in the array.
            Ped[] peds = World.GetAllPeds();
            if (!(peds.Count() < 1))
            {
                foreach (var ped in peds)
                {
                    // Health of at least 1 counts as alive, so dead peds are skipped.
                    if (ped.Health >= 1)
                    {
                        if (ped != Game.Player.Character)
                        {
                            Game.Player.Character.Position = ped.GetOffsetInWorldCoords(new GTA.Math.Vector3(0, -2.5f, 0));
                            Game.Player.Character.Heading = ped.Heading;
                            // X and Y are kept from the offset position, and Z is replaced by the
                            // ground height beneath that point.
                            Game.Player.Character.Position = new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, World.GetGroundHeight(Game.Player.Character.Position));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called when the script is aborted. It restores the saved position, player control, weapon
    /// switching, radar and 200 health, destroys cameras and deletes the scenery entities. The menu
    /// may never have been opened, so the camera is checked for null before use.
    /// </summary>
    private void OnAbort(object sender, EventArgs e)
    {
        Game.Player.Character.Position = playerPositionBeforeStartMod;
        if (menuCam != null)
            menuCam.IsActive = false;
        if (menuCam != null)
            menuCam.Destroy();
        Function.Call(Hash.RENDER_SCRIPT_CAMS, 0, 0, 3000, 1, 0);
        Function.Call(Hash.DISPLAY_RADAR, true);
        Game.Player.Character.FreezePosition = false;
        Game.Player.CanControlCharacter = true;
        Game.Player.Character.CanSwitchWeapons = true;
        Function.Call((Hash)0xDA66D2796BA33F12, true);
        Function.Call((Hash)0x1E0B4DC0D990A4E7, true);
        Function.Call((Hash)0x4A18E01DF2C87B86, true);
        // Two more unnamed native calls, given false, are made only on abort.
        Function.Call((Hash)0xF154B8D1B2F5F7EC, false);
        Function.Call((Hash)0x2C2B3493FBF51C71, false);
        Function.Call(Hash.DESTROY_ALL_CAMS);
        Game.Player.Character.MaxHealth = 200;
        Game.Player.Character.Health = 200;

        //CARS
        if (menuProp1 != null)
        {
            // The entities are deleted, but their fields keep their references.
            menuProp1.Delete();
        }

        //PILE
        if (menuProp2 != null)
        {
            menuProp2.Delete();
        }

        //DIRT
        if (menuProp3 != null)
        {
            menuProp3.Delete();
        }

    }
}
