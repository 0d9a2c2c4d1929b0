/*
 * Runs the mod's front end each time it is called. It raises rank from experience, counts play
 * time, and draws the active screen: the fading splash, then the main menu with its inventory,
 * mode, settings, shop and profile pages and six tabs, then the loading bar. Every screen is
 * chosen from shared fields such as drawMenu, menuCurrent, menuCategory, selectedMenu and
 * drawLoading, and one-shot request flags are consumed and cleared here. All panels are rebuilt
 * from new UIContainer and UIText objects on each call. When loading reaches 100 percent for a
 * known mode, it resets FB_game's zone schedule and player state and starts the match.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Drawing;
using System.IO;
using Font = GTA.Font;

#pragma warning disable CS0168

public partial class FB : Script
{
    /// <summary>
    /// Takes nothing from sender or e and reads and writes only class and FB_game fields. Order
    /// inside matters. Level-up and the play clock run before drawing, so the menu shows values
    /// updated in the same call. The menu draws before the loading bar, so the bar is drawn after
    /// it. The game-start block clears loadingProgress and drawLoading before it starts yielding,
    /// so a later call cannot re-enter it.
    /// </summary>
    void Events(object sender, EventArgs e)
    {

        // Exact hit on the threshold: experience restarts at 0, the next threshold grows by 25 and
        // rank rises by one. Example: exp 50, expMax 50, rank 2 becomes exp 0, expMax 75, rank 3.
        // Because exp is then 0, the overshoot check below cannot also fire, so a call gains at
        // most one rank.
        if (exp == expMax)
        {
            exp = 0;

            expMax += 25;

            rank += 1;
        }

        // Overshoot keeps the surplus: exp 60 with expMax 50 becomes exp 10, expMax 75, rank plus
        // one. The subtraction must come before the += 25, because the surplus is measured against
        // the old threshold. Each call grants only one rank, even when the surplus still exceeds
        // the raised threshold. Example: exp 200 with expMax 25 needs three calls, passing through
        // 175/50 and 125/75, and ends at exp 50 with expMax 100.
        if (exp > expMax)
        {
            exp -= expMax;

            expMax += 25;

            rank += 1;
        }

        // Play-time clock, counted while a match has players enabled, the menu is open or the
        // loading bar shows. It uses GameTime deadlines rather than summing frame times. Each
        // passed deadline adds exactly one minute, so a stall longer than a minute still credits
        // only one.
        if (FB_game.enablePlayers || drawMenu || drawLoading)
        {
            // A zero timer means the clock has not started. The first call sets a deadline 60000
            // ms of GameTime ahead, so the first minute is credited a full minute after counting
            // begins.
            if (inGameTimeTimer == 0) { inGameTimeTimer = GTA.Game.GameTime + 60000; }
            // Only a started timer can expire. The next deadline is taken from the current
            // GameTime, not from the old deadline, so any lateness is dropped rather than carried
            // into the next minute.
            if (inGameTimeTimer < GTA.Game.GameTime && inGameTimeTimer != 0)
            {
                inGameTimeTimer = GTA.Game.GameTime + 60000;
                inGameTimeMinutes = inGameTimeMinutes + 1;
            }
            // At 60 the minutes reset to 0 and carry one hour. Hours are never wrapped.
            if (inGameTimeMinutes >= 60)
            {
                inGameTimeMinutes = 0;
                inGameTimeHours = inGameTimeHours + 1;
            }
        }

        // Everything under drawMenu belongs to the front end. menuCurrent 1 is the splash and 2 is
        // the interactive menu. Both ifs are checked in the same call, so when the splash switches
        // to 2 the first menu frame is drawn immediately.
        if (drawMenu == true)
        {
            if (menuCurrent == 1)
            {
                // Input is locked again on every call of the splash.
                GTA.Game.Player.CanControlCharacter = false;

                // Opaque black full-screen backdrop, drawn first so the splash text lies over it.
                UIContainer menuspecialsplash = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(255, 0, 0, 0));
                menuspecialsplash.Draw();

                // Both splash lines take their alpha from textAlpha, so they fade in together. The
                // title text is the same in every language.
                UIElement splashspecialtext = new UIText("5BATTLEGROUNDS", new Point(UI.WIDTH / 2, (UI.HEIGHT / 2) - 70), 2f, Color.FromArgb(textAlpha, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                splashspecialtext.Draw();

                // The credit line is English by default and is replaced only when modLanguage is
                // russian. Any other value shows the English text.
                string menuspecialsplashtext19275 = "MADE BY RENBENIX";

                if (modLanguage == "russian")
                {
                    menuspecialsplashtext19275 = "СОЗДАНО RENBENIX";
                }


                UIElement splashspecialtext3 = new UIText(menuspecialsplashtext19275, new Point(UI.WIDTH / 2, UI.HEIGHT / 2), 0.8f, Color.FromArgb(textAlpha, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                splashspecialtext3.Draw();

                // Fade-in: while textAlpha is below 255, it rises by 1 each time the 20 ms timer
                // expires. A fade from 0 takes about 255 × 20 = 5100 ms. It stops exactly at 255
                // because the steps are 1. Color.FromArgb rejects channel values above 255, so
                // textAlpha must not start above that.
                if (timer < Game.GameTime && textAlpha != 255) { timer = GTA.Game.GameTime + 20; textAlpha += 1; }
                // Once the text is fully visible, the same timer field is reused for a one-time
                // 3000 ms hold. Clearing timerForChangeCurrent keeps the deadline from being
                // pushed forward on every call.
                if (textAlpha == 255 && timerForChangeCurrent == true) { timer = GTA.Game.GameTime + 3000; timerForChangeCurrent = false; }
                // After the hold the splash hands over to the menu. If timerForChangeCurrent is
                // already false when the fade completes, no hold is armed and this fires once the
                // last fade deadline has passed.
                if (textAlpha == 255 && timer < GTA.Game.GameTime && timerForChangeCurrent == false) { menuCurrent = 2; }
            }



            // Interactive menu. On each call it pins the player and camera and consumes pending
            // requests. It then draws the frame bars, the page named by menuCategory and the six
            // bottom tabs.
            if (menuCurrent == 2)
            {
                // A camera is created only while menuCam is null. It sits at a fixed world
                // position with rotation Z 180 and field of view 35, gets a light hand shake and
                // becomes the active script camera. The null check alone decides whether a new
                // camera is made.
                if (menuCam == null)
                {
                    menuCam = GTA.World.CreateCamera(new GTA.Math.Vector3(-2350.438f, 1342.2441f, 336.9368f), new GTA.Math.Vector3(0, 0, 180), 35f);

                    menuCam.Shake(GTA.CameraShake.Hand, 0.15f);
                    menuCam.IsActive = true;
                    // RENDER_SCRIPT_CAMS switches rendering to the active script camera with a
                    // 3000 ms ease. The start sequence later calls it with 0 to hand the view
                    // back.
                    GTA.Native.Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                }

                GTA.Math.Vector3 coords = GTA.Game.Player.Character.Position;

                // Keeps the character posed in front of the camera. The reference point is 3 units
                // along the camera's forward offset. The character is moved only when its 2D
                // distance from that point is 2 or more, so small drift causes no teleport. The
                // move target is 1.5 units lower than the reference point.
                if (coords.DistanceTo2D(menuCam.GetOffsetInWorldCoords(new GTA.Math.Vector3(0f, 3f, 0f))) >= 2)
                {
                    GTA.Game.Player.Character.Position = menuCam.GetOffsetInWorldCoords(new GTA.Math.Vector3(0f, 3f, -1.5f));
                }


                // Applies skin whenever the current model differs. That covers the first menu call
                // and any later change to skin. Character is read again after the swap, so the
                // calls that follow reach the new model.
                if (GTA.Game.Player.Character.Model != skin)
                {
                    GTA.Game.Player.ChangeModel(skin);

                    // Every model except the three named here gets RandomizeOutfit; those three
                    // keep their default outfit. A model that already matches skin is not changed
                    // again, so the outfit rolled at the swap stays until skin changes.
                    if (skin != "player_one" && skin != "player_two" && skin != "player_zero")
                    {
                        Game.Player.Character.RandomizeOutfit();
                    }
                }


                // Radar hiding, heading 0, position freeze and the control lock are applied on
                // every call, not once. The start sequence explicitly releases the freeze and the
                // control lock.
                GTA.Native.Function.Call(Hash.DISPLAY_RADAR, false);
                GTA.Game.Player.Character.Heading = 0f;
                GTA.Game.Player.Character.FreezePosition = true;
                GTA.Game.Player.CanControlCharacter = false;

                // An empty inventory can have no selection, so selectedInventory is forced to 0
                // when itemsInInventory is 0. With 0, no highlight row matches below and the
                // counter reads 0/0.
                if (itemsInInventory == 0 && selectedInventory != 0)
                {
                    selectedInventory = 0;
                }

                // The delete request is consumed here with no further work. The menu clears it on
                // the next call that reaches this line.
                if (deleteSelectedInventoryItem == true)
                {
                    deleteSelectedInventoryItem = false;
                }


                // One-shot request. The flag is cleared before AddItemInInventory runs, so a
                // throwing call is not retried on every call. The item id comes from
                // GET_RANDOM_INT_IN_RANGE with bounds 1 and 22.
                if (addRandomItemInInventory == true)
                {
                    addRandomItemInInventory = false;
                    AddItemInInventory(GTA.Native.Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 22));
                }

                // Restores the eight saved slots in order, 1 to 8. Each stored id goes to
                // AddItemInInventory, and slots holding -1, the empty marker, are skipped. The
                // flag is cleared only after all eight. If a call throws partway, the flag stays
                // set and the next call replays the list from slot 1.
                if (addSavedItemsInInventory == true)
                {
                    if (inventorySlot1 != -1) { AddItemInInventory(inventorySlot1); }

                    if (inventorySlot2 != -1) { AddItemInInventory(inventorySlot2); }

                    if (inventorySlot3 != -1) { AddItemInInventory(inventorySlot3); }

                    if (inventorySlot4 != -1) { AddItemInInventory(inventorySlot4); }

                    if (inventorySlot5 != -1) { AddItemInInventory(inventorySlot5); }

                    if (inventorySlot6 != -1) { AddItemInInventory(inventorySlot6); }

                    if (inventorySlot7 != -1) { AddItemInInventory(inventorySlot7); }

                    if (inventorySlot8 != -1) { AddItemInInventory(inventorySlot8); }

                    addSavedItemsInInventory = false;
                }


                // deleteAllItems stays set until deleteAllItemsTimer falls behind GameTime, so the
                // request stays visible for that window. The menu only clears it.
                if (deleteAllItems == true && deleteAllItemsTimer < GTA.Game.GameTime)
                {
                    deleteAllItems = false;
                }

                // H, A, C and K held with F and J up sets cheatCodeMode; nothing here clears it.
                // The F and J exclusions keep this chord apart from the F and G chord, which in
                // turn will not fire while H is held. All four chords share clickInterval as a 300
                // ms debounce, so a held chord repeats at most about three times a second.
                if (GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.H) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.A) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.C) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.K) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.F) == false && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.J) == false && clickInterval < Game.GameTime) { clickInterval = GTA.Game.GameTime + 300; cheatCodeMode = true; }
                // With cheatCodeMode on, B and P held while V and O are up adds 500 battlePoints
                // per debounce window. Holding the chord for a second adds roughly 1500.
                if (GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.B) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.P) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.V) == false && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.O) == false && clickInterval < Game.GameTime && cheatCodeMode == true) { clickInterval = GTA.Game.GameTime + 300; battlePoints += 500; }
                // F and G held with D and H up adds 5 fiveGold per 300 ms window while
                // cheatCodeMode is on.
                if (GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.F) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.G) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.D) == false && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.H) == false && clickInterval < Game.GameTime && cheatCodeMode == true) { clickInterval = GTA.Game.GameTime + 300; fiveGold += 5; }
                if (GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.T) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.I) && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.Y) == false && GTA.Game.IsKeyPressed(System.Windows.Forms.Keys.U) == false && clickInterval < Game.GameTime && cheatCodeMode == true) { clickInterval = GTA.Game.GameTime + 300; title = 0; titleProgress = 0; }

                // One-shot launch of the external Network.exe. The flag is cleared first, so the
                // file check happens once per request, not on every call. File.Exists resolves the
                // relative path against the process's current directory. networkStarted becomes
                // true only after a launch. It switches the profile page and the second tab to
                // their network variants.
                if (canStartNetworkApp == true)
                {
                    canStartNetworkApp = false;

                    if (File.Exists(@"scripts\FiveBattlegrounds\Network\Network.exe"))
                    {
                        System.Diagnostics.Process.Start(@"scripts\FiveBattlegrounds\Network\Network.exe"); networkStarted = true;
                    }
                }

                // Frame bars: full-width, 70-pixel bars at the top and bottom, at alpha 200 so the
                // scene shows through. The bottom bar holds the six tabs.
                UIContainer rectangletop = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, 70), Color.FromArgb(200, 0, 0, 0));
                rectangletop.Draw();

                // Dark title plate, 300 wide and centred, covering the full height of the top bar.
                UIContainer rectangle1maintext = new UIContainer(new Point((UI.WIDTH / 2) - 150, 0), new Size(300, 70), Color.FromArgb(170, 20, 20, 20));
                rectangle1maintext.Draw();

                // The two 5-pixel strips leave a 5-pixel gap on each side of the plate. The right
                // strip starts at centre + 155, against the plate edge at centre + 150. The left
                // strip spans centre − 160 to centre − 155.
                UIContainer rectangle1maintextdecorationright = new UIContainer(new Point((UI.WIDTH / 2) + 155, 0), new Size(5, 70), Color.FromArgb(170, 20, 20, 20));
                rectangle1maintextdecorationright.Draw();

                UIContainer rectangle1maintextdecorationleft = new UIContainer(new Point((UI.WIDTH / 2) - 160, 0), new Size(5, 70), Color.FromArgb(170, 20, 20, 20));
                rectangle1maintextdecorationleft.Draw();

                UIContainer rectanglebottom = new UIContainer(new Point(0, UI.HEIGHT - 70), new Size(UI.WIDTH, 70), Color.FromArgb(200, 0, 0, 0));
                rectanglebottom.Draw();

                // Nickname, rank and experience appear on every page except settings and shop.
                // Those pages use full-width panels over the same area.
                if (menuCategory != "settings" && menuCategory != "shop")
                {
                    // nickname is drawn as stored, centred at y 115, below the top bar.
                    UIElement mainmenutexteight = new UIText(nickname, new Point(UI.WIDTH / 2, 115), 1f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutexteight.Draw();

                    string mainmenutexttwelve = "RANK ";

                    if (modLanguage == "russian")
                    {
                        mainmenutexttwelve = "РАНГ ";
                    }


                    // Rank follows the level-up logic above and is shown as a plain number after
                    // the label.
                    UIElement mainmenutextnine = new UIText(mainmenutexttwelve + rank.ToString(), new Point(UI.WIDTH / 2, 155), 0.7f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutextnine.Draw();

                    string mainmenutextelven = "EXP ";

                    if (modLanguage == "russian")
                    {
                        mainmenutextelven = "ОПЫТ ";
                    }

                    // Progress toward the next rank, as exp/expMax. Right after the overshoot
                    // example it reads EXP 10/75.
                    UIElement mainmenutextten = new UIText(mainmenutextelven + exp.ToString() + "/" + expMax.ToString(), new Point(UI.WIDTH / 2, 180), 0.7f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutextten.Draw();
                }

                // Main title at the top centre, drawn after the plates so it lies over the dark
                // plate.
                UIElement mainmenutext = new UIText("5BATTLEGROUNDS", new Point(UI.WIDTH / 2, 10), 1f, Color.FromArgb(255, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                mainmenutext.Draw();

                // Currency readouts sit 350 pixels either side of the centred title. fiveGold is
                // on the left in yellow with an FG suffix, and battlePoints on the right in orange
                // with a BP suffix.
                UIElement mainmenutextone = new UIText(fiveGold.ToString() + " FG", new Point((UI.WIDTH / 2) - 350, 10), 1f, Color.Yellow, Font.ChaletComprimeCologne, true, true, true);
                mainmenutextone.Draw();

                UIElement mainmenutexttwo = new UIText(battlePoints.ToString() + " BP", new Point((UI.WIDTH / 2) + 350, 10), 1f, Color.Orange, Font.ChaletComprimeCologne, true, true, true);
                mainmenutexttwo.Draw();

                // Inventory page: a right-hand column where only the row of the current selection
                // is drawn, as a white box.
                if (menuCategory == "inventory")
                {
                    // Latches the full-inventory warning at 8 or more items, so the notification
                    // is not queued again on every call.
                    if (itemsInInventory >= 8 && drawNotificationFullInventory == false)
                    {
                        drawNotificationFullInventory = true;
                    }

                    // The notification goes out once per full episode. The IsDrawing flag records
                    // that it was sent and is cleared only when the count drops below 8. For a
                    // modLanguage other than english or russian, no notification is sent but the
                    // flag is still set.
                    if (drawNotificationFullInventory == true && drawNotificationFullInventoryNotificationIsDrawing == false)
                    {
                        if (modLanguage == "english")
                        {
                            DrawNotification("WARNING", "YOU INVENTORY IS FULL TO DELETE ALL ITEMS PRESS R", 4000, Color.DarkRed);
                        }
                        else if (modLanguage == "russian")
                        {
                            DrawNotification("ВНИМАНИЕ", "ВАШ ИНВЕНТАРЬ ПОЛОН ЧТОБЫ УДАЛИТЬ ВСЕ ПРЕДМЕТЫ НАЖМИТЕ R", 4000, Color.DarkRed);
                        }


                        drawNotificationFullInventoryNotificationIsDrawing = true;
                    }

                    // Once items fall below 8, both flags are cleared, so the warning appears
                    // again the next time the inventory fills.
                    if (drawNotificationFullInventory == true && itemsInInventory < 8)
                    {
                        drawNotificationFullInventory = false; drawNotificationFullInventoryNotificationIsDrawing = false;
                    }

                    // rectangle1 has alpha 0 and draws nothing visible. It only anchors the
                    // empty-slots text, which is centred 200 pixels into the 400-wide column.
                    UIContainer rectangle1 = new UIContainer(new Point(UI.WIDTH - 410, 80), new Size(400, UI.HEIGHT - 160), Color.FromArgb(0, 0, 0, 0));
                    rectangle1.Draw();

                    string menutexttwelvee = "EMPTY SLOTS ";

                    if (modLanguage == "russian")
                    {
                        menutexttwelvee = "СВОБОДНЫЕ СЛОТЫ ";
                    }

                    // Empty slots out of a fixed total of 8. emptySlotsInInventory is shown as
                    // given, not derived from itemsInInventory here.
                    UIElement menutexttwelvet = new UIText(menutexttwelvee + emptySlotsInInventory.ToString() + "/8", new Point(rectangle1.Position.X + 200, UI.HEIGHT - 150), 0.8f, Color.FromArgb(255, 80, 80, 80), GTA.Font.ChaletComprimeCologne, true, true, true);
                    menutexttwelvet.Draw();

                    // Visible dark column in the same place as the transparent anchor: 400 wide,
                    // from y 80 down to 80 pixels above the screen bottom.
                    UIContainer rectangle3 = new UIContainer(new Point(UI.WIDTH - 410, 80), new Size(400, UI.HEIGHT - 160), Color.FromArgb(200, 0, 0, 0));
                    rectangle3.Draw();

                    string menutextthirteen = "SELECTED ITEM ";

                    if (modLanguage == "russian")
                    {
                        menutextthirteen = "ВЫБРАННЫЙ ПРЕДМЕТ ";
                    }

                    // Selection counter as selected/total. With an empty inventory the reset above
                    // makes it read 0/0.
                    UIElement mainmenutextthirteent = new UIText(menutextthirteen + selectedInventory.ToString() + "/" + itemsInInventory.ToString(), new Point(rectangle3.Position.X + 200, UI.HEIGHT - 120), 0.8f, Color.FromArgb(255, 80, 80, 80), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutextthirteent.Draw();

                    // Maps selectedInventory onto eight rows by (selectedInventory − 1) mod 8.
                    // Rows start at y 90 and are 60 pixels apart. Example: 10 gives (10 − 1) mod 8
                    // = 1, the second row at y 150, while 17 gives 0, back to the first row. The
                    // lists end at 208, so a selection of 0, a negative value or anything above
                    // 208 draws no highlight.
                    if (selectedInventory == 1 || selectedInventory == 9 || selectedInventory == 17 || selectedInventory == 25 || selectedInventory == 33 || selectedInventory == 41 || selectedInventory == 49 || selectedInventory == 57 || selectedInventory == 65 || selectedInventory == 73 || selectedInventory == 81 || selectedInventory == 89 || selectedInventory == 97 || selectedInventory == 105 || selectedInventory == 113 || selectedInventory == 121 || selectedInventory == 129 || selectedInventory == 137 || selectedInventory == 145 || selectedInventory == 153 || selectedInventory == 161 || selectedInventory == 169 || selectedInventory == 177 || selectedInventory == 185 || selectedInventory == 193 || selectedInventory == 201)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(UI.WIDTH - 390, 90), new Size(370, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1first.Draw();
                    }

                    // Row 2 at y 150, for values 2, 10, 18 and on in steps of 8.
                    if (selectedInventory == 2 || selectedInventory == 10 || selectedInventory == 18 || selectedInventory == 26 || selectedInventory == 34 || selectedInventory == 42 || selectedInventory == 50 || selectedInventory == 58 || selectedInventory == 66 || selectedInventory == 74 || selectedInventory == 82 || selectedInventory == 90 || selectedInventory == 98 || selectedInventory == 106 || selectedInventory == 114 || selectedInventory == 122 || selectedInventory == 130 || selectedInventory == 138 || selectedInventory == 146 || selectedInventory == 154 || selectedInventory == 162 || selectedInventory == 170 || selectedInventory == 178 || selectedInventory == 186 || selectedInventory == 194 || selectedInventory == 202)
                    {
                        UIContainer rectangle1second = new UIContainer(new Point(UI.WIDTH - 390, 150), new Size(370, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1second.Draw();
                    }

                    // Row 3 at y 210, for values 3, 11, 19 and on.
                    if (selectedInventory == 3 || selectedInventory == 11 || selectedInventory == 19 || selectedInventory == 27 || selectedInventory == 35 || selectedInventory == 43 || selectedInventory == 51 || selectedInventory == 59 || selectedInventory == 67 || selectedInventory == 75 || selectedInventory == 83 || selectedInventory == 91 || selectedInventory == 99 || selectedInventory == 107 || selectedInventory == 115 || selectedInventory == 123 || selectedInventory == 131 || selectedInventory == 139 || selectedInventory == 147 || selectedInventory == 155 || selectedInventory == 163 || selectedInventory == 171 || selectedInventory == 179 || selectedInventory == 187 || selectedInventory == 195 || selectedInventory == 203)
                    {
                        UIContainer rectangle1third = new UIContainer(new Point(UI.WIDTH - 390, 210), new Size(370, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1third.Draw();
                    }

                    // Row 4 at y 270, for values 4, 12, 20 and on.
                    if (selectedInventory == 4 || selectedInventory == 12 || selectedInventory == 20 || selectedInventory == 28 || selectedInventory == 36 || selectedInventory == 44 || selectedInventory == 52 || selectedInventory == 60 || selectedInventory == 68 || selectedInventory == 76 || selectedInventory == 84 || selectedInventory == 92 || selectedInventory == 100 || selectedInventory == 108 || selectedInventory == 116 || selectedInventory == 124 || selectedInventory == 132 || selectedInventory == 140 || selectedInventory == 148 || selectedInventory == 156 || selectedInventory == 164 || selectedInventory == 172 || selectedInventory == 180 || selectedInventory == 188 || selectedInventory == 196 || selectedInventory == 204)
                    {
                        UIContainer rectangle1fourth = new UIContainer(new Point(UI.WIDTH - 390, 270), new Size(370, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1fourth.Draw();
                    }

                    // Row 5 at y 330, for values 5, 13, 21 and on.
                    if (selectedInventory == 5 || selectedInventory == 13 || selectedInventory == 21 || selectedInventory == 29 || selectedInventory == 37 || selectedInventory == 45 || selectedInventory == 53 || selectedInventory == 61 || selectedInventory == 69 || selectedInventory == 77 || selectedInventory == 85 || selectedInventory == 93 || selectedInventory == 101 || selectedInventory == 109 || selectedInventory == 117 || selectedInventory == 125 || selectedInventory == 133 || selectedInventory == 141 || selectedInventory == 149 || selectedInventory == 157 || selectedInventory == 165 || selectedInventory == 173 || selectedInventory == 181 || selectedInventory == 189 || selectedInventory == 197 || selectedInventory == 205)
                    {
                        UIContainer rectangle1five = new UIContainer(new Point(UI.WIDTH - 390, 330), new Size(370, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1five.Draw();
                    }

                    // Row 6 at y 390, for values 6, 14, 22 and on.
                    if (selectedInventory == 6 || selectedInventory == 14 || selectedInventory == 22 || selectedInventory == 30 || selectedInventory == 38 || selectedInventory == 46 || selectedInventory == 54 || selectedInventory == 62 || selectedInventory == 70 || selectedInventory == 78 || selectedInventory == 86 || selectedInventory == 94 || selectedInventory == 102 || selectedInventory == 110 || selectedInventory == 118 || selectedInventory == 126 || selectedInventory == 134 || selectedInventory == 142 || selectedInventory == 150 || selectedInventory == 158 || selectedInventory == 166 || selectedInventory == 174 || selectedInventory == 182 || selectedInventory == 190 || selectedInventory == 198 || selectedInventory == 206)
                    {
                        UIContainer rectangle1six = new UIContainer(new Point(UI.WIDTH - 390, 390), new Size(370, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1six.Draw();
                    }

                    // Row 7 at y 450, for values 7, 15, 23 and on.
                    if (selectedInventory == 7 || selectedInventory == 15 || selectedInventory == 23 || selectedInventory == 31 || selectedInventory == 39 || selectedInventory == 47 || selectedInventory == 55 || selectedInventory == 63 || selectedInventory == 71 || selectedInventory == 79 || selectedInventory == 87 || selectedInventory == 95 || selectedInventory == 103 || selectedInventory == 111 || selectedInventory == 119 || selectedInventory == 127 || selectedInventory == 135 || selectedInventory == 143 || selectedInventory == 151 || selectedInventory == 159 || selectedInventory == 167 || selectedInventory == 175 || selectedInventory == 183 || selectedInventory == 191 || selectedInventory == 199 || selectedInventory == 207)
                    {
                        UIContainer rectangle1seven = new UIContainer(new Point(UI.WIDTH - 390, 450), new Size(370, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1seven.Draw();
                    }

                    // Row 8 at y 510, the last row: 8, 16 and on up to 208, the highest value any
                    // row accepts.
                    if (selectedInventory == 8 || selectedInventory == 16 || selectedInventory == 24 || selectedInventory == 32 || selectedInventory == 40 || selectedInventory == 48 || selectedInventory == 56 || selectedInventory == 64 || selectedInventory == 72 || selectedInventory == 80 || selectedInventory == 88 || selectedInventory == 96 || selectedInventory == 104 || selectedInventory == 112 || selectedInventory == 120 || selectedInventory == 128 || selectedInventory == 136 || selectedInventory == 144 || selectedInventory == 152 || selectedInventory == 160 || selectedInventory == 168 || selectedInventory == 176 || selectedInventory == 184 || selectedInventory == 192 || selectedInventory == 200 || selectedInventory == 208)
                    {
                        UIContainer rectangle1nine = new UIContainer(new Point(UI.WIDTH - 390, 510), new Size(370, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1nine.Draw();
                    }
                }
                // Game-mode page: a left column with CLASSIC at y 90 and ARCADE at y 150, chosen
                // by selectedStart.
                if (menuCategory == "start")
                {
                    UIContainer rectangle1 = new UIContainer(new Point(10, 80), new Size(400, UI.HEIGHT - 160), Color.FromArgb(200, 0, 0, 0));
                    rectangle1.Draw();

                    string menutexttwelve = "SELECTED GAMEMODE ";

                    if (modLanguage == "russian")
                    {
                        menutexttwelve = "ВЫБРАННЫЙ РЕЖИМ ";
                    }

                    // The total is fixed at /2. A selectedStart outside 1–2 draws both entries
                    // unselected but still prints its value.
                    UIElement menutexttwelvet = new UIText(menutexttwelve + selectedStart.ToString() + "/2", new Point(rectangle1.Position.X + 200, UI.HEIGHT - 120), 0.8f, Color.FromArgb(255, 80, 80, 80), GTA.Font.ChaletComprimeCologne, true, true, true);
                    menutexttwelvet.Draw();

                    // Exactly one of each pair of complementary ifs draws the entry: a white box
                    // when selected, grey (80, 80, 80) otherwise. The label is inset 10 pixels
                    // from the box's left and 5 from its top.
                    if (selectedStart == 1)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 90), new Size(380, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1first.Draw();

                        string menutextfour = "CLASSIC";

                        if (modLanguage == "russian")
                        {
                            menutextfour = "КЛАССИЧЕСКИЙ";
                        }

                        UIElement mainmenutextfourt = new UIText(menutextfour, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        mainmenutextfourt.Draw();
                    }

                    // Unselected CLASSIC entry: grey box at the same place as the selected one.
                    if (selectedStart != 1)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 90), new Size(380, 50), Color.FromArgb(255, 80, 80, 80));
                        rectangle1first.Draw();

                        string menutexteight = "CLASSIC";

                        if (modLanguage == "russian")
                        {
                            menutexteight = "КЛАССИЧЕСКИЙ";
                        }

                        UIElement mainmenutexteightt = new UIText(menutexteight, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        mainmenutexteightt.Draw();
                    }

                    // ARCADE entry, one row lower at y 150, with the same scheme.
                    if (selectedStart == 2)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 150), new Size(380, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1first.Draw();

                        string menutextone = "ARCADE";

                        if (modLanguage == "russian")
                        {
                            menutextone = "АРКАДА";
                        }

                        UIElement mainmenutextonet = new UIText(menutextone, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        mainmenutextonet.Draw();
                    }

                    if (selectedStart != 2)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 150), new Size(380, 50), Color.FromArgb(255, 80, 80, 80));
                        rectangle1first.Draw();

                        string menutexttwo = "ARCADE";

                        if (modLanguage == "russian")
                        {
                            menutexttwo = "АРКАДА";
                        }

                        UIElement mainmenutexttwot = new UIText(menutexttwo, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        mainmenutexttwot.Draw();
                    }
                }
                // Settings page: one full-width panel with five rows, 60 pixels apart from y 90 to
                // y 330. Each row is a white box when selected and grey otherwise.
                if (menuCategory == "settings")
                {
                    // рамка страницы
                    UIContainer rectangle1 = new UIContainer(new Point(10, 80), new Size(UI.WIDTH - 20, UI.HEIGHT - 160), Color.FromArgb(200, 0, 0, 0));
                    rectangle1.Draw();

                    // строка внизу с текущим пунктом
                    string menutexttwelve = "SELECTED OPTION ";

                    if (modLanguage == "russian")
                    {
                        menutexttwelve = "ВЫБРАННАЯ ОПЦИЯ ";
                    }

                    // The counter is centred on the panel by taking its X plus half its width. The
                    // total is fixed at 5 to match the rows below.
                    UIElement menutexttwelvet = new UIText(menutexttwelve + selectedSettings.ToString() + "/5", new Point(rectangle1.Position.X + rectangle1.Size.Width / 2, UI.HEIGHT - 120), 0.8f, Color.FromArgb(255, 80, 80, 80), GTA.Font.ChaletComprimeCologne, true, true, true);
                    menutexttwelvet.Draw();

                    // 1 — Язык
                    if (selectedSettings == 1)
                    {
                        // The language row shows the current language, not a choice: ENGLISH
                        // unless modLanguage is russian.
                        UIContainer rectangle1first = new UIContainer(new Point(20, 90), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1first.Draw();

                        string menutextfour = "LANGUAGE: ENGLISH";

                        if (modLanguage == "russian")
                        {
                            menutextfour = "ЯЗЫК: РУССКИЙ";
                        }

                        UIElement mainmenutextfourt = new UIText(menutextfour, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        mainmenutextfourt.Draw();
                    }
                    else
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 90), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 80, 80, 80));
                        rectangle1first.Draw();

                        string menutexteight = "LANGUAGE: ENGLISH";

                        if (modLanguage == "russian")
                        {
                            menutexteight = "ЯЗЫК: РУССКИЙ";
                        }

                        UIElement mainmenutexteightt = new UIText(menutexteight, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        mainmenutexteightt.Draw();
                    }

                    // 2 — Hit/Kill уведомления
                    if (selectedSettings == 2)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 150), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1first.Draw();

                        // The label follows drawHitOrKillMessages. The two ifs cover both values
                        // of the bool, so exactly one label is drawn.
                        if (drawHitOrKillMessages == true)
                        {
                            string menutextone = "SHOW HITS: YES";

                            if (modLanguage == "russian")
                            {
                                menutextone = "ПОКАЗЫВАТЬ ПОПАДАНИЯ: ДА";
                            }

                            UIElement mainmenutextonet = new UIText(menutextone, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutextonet.Draw();
                        }

                        if (drawHitOrKillMessages == false)
                        {
                            string menutexttwo = "SHOW HITS: NOT";

                            if (modLanguage == "russian")
                            {
                                menutexttwo = "ПОКАЗЫВАТЬ ПОПАДАНИЯ: НЕТ";
                            }

                            UIElement mainmenutexttwot = new UIText(menutexttwo, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutexttwot.Draw();
                        }
                    }
                    else
                    {
                        // Unselected version of the hits row, with the same label choice on a grey
                        // box.
                        UIContainer rectangle1first = new UIContainer(new Point(20, 150), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 80, 80, 80));
                        rectangle1first.Draw();

                        if (drawHitOrKillMessages == true)
                        {
                            string menutextone = "SHOW HITS: YES";

                            if (modLanguage == "russian")
                            {
                                menutextone = "ПОКАЗЫВАТЬ ПОПАДАНИЯ: ДА";
                            }

                            UIElement mainmenutextonet = new UIText(menutextone, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutextonet.Draw();
                        }

                        if (drawHitOrKillMessages == false)
                        {
                            string menutexttwo = "SHOW HITS: NOT";

                            if (modLanguage == "russian")
                            {
                                menutexttwo = "ПОКАЗЫВАТЬ ПОПАДАНИЯ: НЕТ";
                            }

                            UIElement mainmenutexttwot = new UIText(menutexttwo, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutexttwot.Draw();
                        }
                    }

                    // 3 — Клавиша старта
                    if (selectedSettings == 3)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 210), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1first.Draw();

                        // keyStartText is appended as given, so the row shows whatever text is
                        // stored for the start key.
                        string menutexteight = "START KEY: " + keyStartText;

                        if (modLanguage == "russian")
                        {
                            menutexteight = "КЛАВИША ЗАПУСКА: " + keyStartText;
                        }

                        UIElement mainmenutexteightt = new UIText(menutexteight, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        mainmenutexteightt.Draw();
                    }
                    else
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 210), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 80, 80, 80));
                        rectangle1first.Draw();

                        string menutextnine = "START KEY: " + keyStartText;

                        if (modLanguage == "russian")
                        {
                            menutextnine = "КЛАВИША ЗАПУСКА: " + keyStartText;
                        }

                        UIElement menutextnineee = new UIText(menutextnine, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        menutextnineee.Draw();
                    }

                    // 4 — Автосейв
                    if (selectedSettings == 4)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 270), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1first.Draw();

                        // The auto-save row matches autoSaveType against three exact strings:
                        // always, only in menu and never. Any other value, including a different
                        // case, draws the box with no label.
                        if (autoSaveType == "always")
                        {
                            string menutexteleven = "AUTO SAVE: ALWAYS";

                            if (modLanguage == "russian")
                            {
                                menutexteleven = "АВТО СОХРАНЕНИЕ: ВСЕГДА";
                            }

                            UIElement mainmenutextelevent = new UIText(menutexteleven, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutextelevent.Draw();
                        }

                        if (autoSaveType == "only in menu")
                        {
                            string menutexttwelvee = "AUTO SAVE: ONLY IN MENU";

                            if (modLanguage == "russian")
                            {
                                menutexttwelvee = "АВТО СОХРАНЕНИЕ: ТОЛЬКО В МЕНЮ";
                            }

                            UIElement mainmenutexttwelvet = new UIText(menutexttwelvee, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutexttwelvet.Draw();
                        }

                        if (autoSaveType == "never")
                        {
                            string menutextthirteen = "AUTO SAVE: NEVER";

                            if (modLanguage == "russian")
                            {
                                menutextthirteen = "АВТО СОХРАНЕНИЕ: НИКОГДА";
                            }

                            UIElement mainmenutextthirteent = new UIText(menutextthirteen, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutextthirteent.Draw();
                        }
                    }
                    else
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 270), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 80, 80, 80));
                        rectangle1first.Draw();

                        if (autoSaveType == "always")
                        {
                            string menutexteleven = "AUTO SAVE: ALWAYS";

                            if (modLanguage == "russian")
                            {
                                menutexteleven = "АВТО СОХРАНЕНИЕ: ВСЕГДА";
                            }

                            UIElement mainmenutextelevent = new UIText(menutexteleven, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutextelevent.Draw();
                        }

                        if (autoSaveType == "only in menu")
                        {
                            string menutexttwelvee = "AUTO SAVE: ONLY IN MENU";

                            if (modLanguage == "russian")
                            {
                                menutexttwelvee = "АВТО СОХРАНЕНИЕ: ТОЛЬКО В МЕНЮ";
                            }

                            UIElement mainmenutexttwelvet = new UIText(menutexttwelvee, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutexttwelvet.Draw();
                        }

                        if (autoSaveType == "never")
                        {
                            string menutextthirteen = "AUTO SAVE: NEVER";

                            if (modLanguage == "russian")
                            {
                                menutextthirteen = "АВТО СОХРАНЕНИЕ: НИКОГДА";
                            }

                            UIElement mainmenutextthirteent = new UIText(menutextthirteen, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutextthirteent.Draw();
                        }
                    }

                    // 5 — Прицел
                    if (selectedSettings == 5)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 330), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 255, 255, 255));
                        rectangle1first.Draw();

                        // The crosshair row reads FB_game.drawPlayerCrosshair rather than a field
                        // of this class.
                        if (FB_game.drawPlayerCrosshair == true)
                        {
                            string menutextfourt = "SHOW CROSSHAIR: YES";

                            if (modLanguage == "russian")
                            {
                                menutextfourt = "ПОКАЗЫВАТЬ ПРИЦЕЛ: ДА";
                            }

                            UIElement mainmenutextfourtt = new UIText(menutextfourt, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutextfourtt.Draw();
                        }

                        if (FB_game.drawPlayerCrosshair == false)
                        {
                            string menutextcrosshair = "SHOW CROSSHAIR: NOT";

                            if (modLanguage == "russian")
                            {
                                menutextcrosshair = "ПОКАЗЫВАТЬ ПРИЦЕЛ: НЕТ";
                            }

                            UIElement mainmenutextttwelvee = new UIText(menutextcrosshair, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutextttwelvee.Draw();
                        }
                    }
                    else
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 330), new Size(UI.WIDTH - 40, 50), Color.FromArgb(255, 80, 80, 80));
                        rectangle1first.Draw();

                        if (FB_game.drawPlayerCrosshair == true)
                        {
                            string menutextfour = "SHOW CROSSHAIR: YES";

                            if (modLanguage == "russian")
                            {
                                menutextfour = "ПОКАЗЫВАТЬ ПРИЦЕЛ: ДА";
                            }

                            UIElement mainmenutextfourt = new UIText(menutextfour, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            mainmenutextfourt.Draw();
                        }

                        if (FB_game.drawPlayerCrosshair == false)
                        {
                            string menutextcrosshair = "SHOW CROSSHAIR: NOT";

                            if (modLanguage == "russian")
                            {
                                menutextcrosshair = "ПОКАЗЫВАТЬ ПРИЦЕЛ: НЕТ";
                            }

                            UIElement menutextttwelvee = new UIText(menutextcrosshair, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                            menutextttwelvee.Draw();
                        }
                    }
                }
                // Shop page: one 250 × 100 product tile at the top left of a full-width panel.
                if (menuCategory == "shop")
                {
                    // background
                    UIContainer rectangle1 = new UIContainer(new Point(10, 80), new Size(UI.WIDTH - 20, UI.HEIGHT - 160), Color.FromArgb(200, 0, 0, 0));
                    rectangle1.Draw();

                    string menutexttwelve = "SELECTED PRODUCT ";

                    if (modLanguage == "russian")
                    {
                        menutexttwelve = "ВЫБРАННЫЙ ТОВАР ";
                    }

                    // The total is fixed at /1, matching the single tile.
                    UIElement menutexttwelvet = new UIText(menutexttwelve + selectedShop.ToString() + "/1", new Point(rectangle1.Position.X + rectangle1.Size.Width / 2, UI.HEIGHT - 120), 0.8f, Color.FromArgb(255, 80, 80, 80), GTA.Font.ChaletComprimeCologne, true, true, true);
                    menutexttwelvet.Draw();

                    if (selectedShop == 1)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 90), new Size(250, 100), Color.FromArgb(255, 255, 255, 255));
                        rectangle1first.Draw();

                        string menutextfour = "RANDOM SKIN";

                        if (modLanguage == "russian")
                        {
                            menutextfour = "СЛУЧАЙНЫЙ СКИН";
                        }

                        UIElement mainmenutextfourt = new UIText(menutextfour, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        mainmenutextfourt.Draw();

                        // The price label reads 1000 BP in both languages. It is display text
                        // only; nothing on this path takes battlePoints.
                        string menutextprice = "1000 BP";

                        if (modLanguage == "russian")
                        {
                            menutextprice = "1000 BP";
                        }

                        UIElement menutexttwelveee = new UIText(menutextprice, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 35), 0.5f, Color.Orange, GTA.Font.ChaletComprimeCologne, false, true, true);
                        menutexttwelveee.Draw();
                    }

                    if (selectedShop != 1)
                    {
                        UIContainer rectangle1first = new UIContainer(new Point(20, 90), new Size(250, 100), Color.FromArgb(255, 80, 80, 80));
                        rectangle1first.Draw();

                        string menutextfour = "RANDOM SKIN";

                        if (modLanguage == "russian")
                        {
                            menutextfour = "СЛУЧАЙНЫЙ СКИН";
                        }

                        UIElement mainmenutextfourt = new UIText(menutextfour, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        mainmenutextfourt.Draw();

                        string menutextprice = "1000 BP";

                        if (modLanguage == "russian")
                        {
                            menutextprice = "1000 BP";
                        }

                        UIElement menutexttwelveee = new UIText(menutextprice, new Point(rectangle1first.Position.X + 10, rectangle1first.Position.Y + 35), 0.5f, Color.Orange, GTA.Font.ChaletComprimeCologne, false, true, true);
                        menutexttwelveee.Draw();
                    }
                }

                // Offline profile, shown while networkStarted is false: four stat panels down the
                // left and the title badge on the right.
                if (menuCategory == "profile" && networkStarted == false)
                {
                    // The first-rank hint is sent once, only while title is 0, and the flag is
                    // cleared when the branch runs. If a title is earned first, the flag stays set
                    // and no hint is shown.
                    if (drawNotificationFirstRank == true && title == 0)
                    {
                        drawNotificationFirstRank = false;

                        if (modLanguage == "english")
                        {
                            DrawNotification("NOTIFICATION", "FIRST RANK WILL BE AVAILABLE AFTER FEW MATCHES", 4000, Color.Goldenrod);
                        }
                        else if (modLanguage == "russian")
                        {
                            DrawNotification("УВЕДОМЛЕНИЕ", "ПЕРВОЕ ЗВАНИЕ БУДЕТ ДОСТУПНО ПОСЛЕ НЕСКОЛЬКИХ МАТЧЕЙ", 4000, Color.Goldenrod);
                        }

                        drawNotificationFirstRank = false;
                    }


                    // Each stat uses the same layout. A 400 × 115 dark panel holds a transparent
                    // 380 × 50 anchor 10 pixels inside it, with a 1.5-scale heading at the anchor
                    // top and the value 50 pixels lower. Panels step down by 125 pixels: y 80,
                    // 205, 330 and 455.
                    UIContainer rectangle0 = new UIContainer(new Point(10, 80), new Size(400, 115), Color.FromArgb(200, 0, 0, 0));
                    rectangle0.Draw();

                    UIContainer rectangle0two = new UIContainer(new Point(20, 90), new Size(380, 50), Color.FromArgb(000, 255, 255, 255));
                    rectangle0two.Draw();

                    string menutexttwelvea = "TIME IN GAME";

                    if (modLanguage == "russian")
                    {
                        menutexttwelvea = "ВРЕМЯ В ИГРЕ";
                    }

                    UIElement menutexttwelveb = new UIText(menutexttwelvea, new Point(rectangle0two.Position.X + 10, rectangle0two.Position.Y), 1.5f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    menutexttwelveb.Draw();

                    // Play time from the clock above, for example 3 HOURS 7 MINUTES. The numbers
                    // are joined as they are, with no padding or singular forms.
                    string menutexttwelvec = inGameTimeHours + " HOURS " + inGameTimeMinutes + " MINUTES";

                    if (modLanguage == "russian")
                    {
                        menutexttwelvec = inGameTimeHours + " ЧАСОВ " + inGameTimeMinutes + " МИНУТ";
                    }

                    UIElement menutexttwelved = new UIText(menutexttwelvec, new Point(rectangle0two.Position.X + 10, rectangle0two.Position.Y + 50), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    menutexttwelved.Draw();

                    UIContainer rectangle1 = new UIContainer(new Point(10, 205), new Size(400, 115), Color.FromArgb(200, 0, 0, 0));
                    rectangle1.Draw();

                    UIContainer rectangle4 = new UIContainer(new Point(20, 215), new Size(380, 50), Color.FromArgb(000, 255, 255, 255));
                    rectangle4.Draw();

                    string menutextten = "TOTAL KILLS";

                    if (modLanguage == "russian")
                    {
                        menutextten = "ВСЕГО УБИЙСТВ";
                    }

                    UIElement menutextthirteen = new UIText(menutextten, new Point(rectangle4.Position.X + 10, rectangle4.Position.Y), 1.5f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    menutextthirteen.Draw();

                    // Kill and death counts print the same in both languages, so the language
                    // branch leaves the string unchanged.
                    string menutextfourteen = totalKills.ToString();

                    if (modLanguage == "russian")
                    {
                        menutextfourteen = totalKills.ToString();
                    }

                    UIElement menutexttfourteen = new UIText(menutextfourteen, new Point(rectangle4.Position.X + 10, rectangle4.Position.Y + 50), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    menutexttfourteen.Draw();

                    UIContainer rectangle7 = new UIContainer(new Point(10, 330), new Size(400, 115), Color.FromArgb(200, 0, 0, 0));
                    rectangle7.Draw();

                    UIContainer rectangle8 = new UIContainer(new Point(20, 340), new Size(380, 50), Color.FromArgb(000, 255, 255, 255));
                    rectangle8.Draw();

                    string menutextfif = "TOTAL DEATHS";

                    if (modLanguage == "russian")
                    {
                        menutextfif = "ВСЕГО СМЕРТЕЙ";
                    }

                    UIElement menutextsix = new UIText(menutextfif, new Point(rectangle8.Position.X + 10, rectangle8.Position.Y), 1.5f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    menutextsix.Draw();

                    string menutextsixteen = totalDeaths.ToString();

                    if (modLanguage == "russian")
                    {
                        menutextsixteen = totalDeaths.ToString();
                    }

                    UIElement menutexttsixteen = new UIText(menutextsixteen, new Point(rectangle8.Position.X + 10, rectangle8.Position.Y + 50), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    menutexttsixteen.Draw();

                    UIContainer rectangle10 = new UIContainer(new Point(10, 455), new Size(400, 115), Color.FromArgb(200, 0, 0, 0));
                    rectangle10.Draw();

                    UIContainer rectangle11 = new UIContainer(new Point(20, 465), new Size(380, 50), Color.FromArgb(000, 255, 255, 255));
                    rectangle11.Draw();

                    string menutexteighteen = "AIM LEVEL";

                    if (modLanguage == "russian")
                    {
                        menutexteighteen = "УРОВЕНЬ СТРЕЛЬБЫ";
                    }

                    UIElement menutexteightteen = new UIText(menutexteighteen, new Point(rectangle11.Position.X + 10, rectangle11.Position.Y), 1.5f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    menutexteightteen.Draw();

                    // Aim gauge: a grey 360 × 6 track, with a blue fill drawn over it from the
                    // same left edge.
                    UIContainer rectangle12 = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(360, 6), Color.FromArgb(200, 80, 80, 80));
                    rectangle12.Draw();

                    // The fill grows in whole steps of 18 pixels for each full 5 percent of
                    // aimPercent, up to 360. Example: aimPercent 42 falls in the 40–45 band and
                    // draws 144 pixels, two fifths of the track. Below 5 nothing is drawn. Each
                    // band excludes its top value, so only one of these ifs matches.
                    if (aimPercent >= 5 && aimPercent < 10)
                    {
                        UIContainer rectangleinnergreesnf = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(18, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreesnf.Draw();
                    }

                    if (aimPercent >= 10 && aimPercent < 15)
                    {
                        UIContainer rectangleinnergreesns = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(36, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreesns.Draw();
                    }

                    if (aimPercent >= 15 && aimPercent < 20)
                    {
                        UIContainer rectangleinnergreens = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(54, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreens.Draw();
                    }

                    if (aimPercent >= 20 && aimPercent < 25)
                    {
                        UIContainer rectangleinnergreen = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(72, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreen.Draw();
                    }

                    if (aimPercent >= 25 && aimPercent < 30)
                    {
                        UIContainer rectangleinnergreeennrgr = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(90, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreeennrgr.Draw();
                    }

                    if (aimPercent >= 30 && aimPercent < 35)
                    {
                        UIContainer rectangleinnergreeennr = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(108, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreeennr.Draw();
                    }

                    if (aimPercent >= 35 && aimPercent < 40)
                    {
                        UIContainer rectangleinnergreeenn = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(126, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreeenn.Draw();
                    }

                    if (aimPercent >= 40 && aimPercent < 45)
                    {
                        UIContainer rectangleinnergreeen = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(144, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreeen.Draw();
                    }

                    if (aimPercent >= 45 && aimPercent < 50)
                    {
                        UIContainer rectangleinnergreeern = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(162, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreeern.Draw();
                    }

                    if (aimPercent >= 50 && aimPercent < 55)
                    {
                        UIContainer rectangleinnergreeer = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(180, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreeer.Draw();
                    }

                    if (aimPercent >= 55 && aimPercent < 60)
                    {
                        UIContainer rectangleinnergreene = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(198, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreene.Draw();
                    }

                    if (aimPercent >= 60 && aimPercent < 65)
                    {
                        UIContainer rectangleinnergreee = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(216, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergreee.Draw();
                    }

                    if (aimPercent >= 65 && aimPercent < 70)
                    {
                        UIContainer rectangleinnergree = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(234, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnergree.Draw();
                    }

                    if (aimPercent >= 70 && aimPercent < 75)
                    {
                        UIContainer rectangleinngree = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(252, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinngree.Draw();
                    }

                    if (aimPercent >= 75 && aimPercent < 80)
                    {
                        UIContainer rectangleinnren = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(270, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnren.Draw();
                    }

                    if (aimPercent >= 80 && aimPercent < 85)
                    {
                        UIContainer rectangleinnree = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(288, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnree.Draw();
                    }

                    if (aimPercent >= 85 && aimPercent < 90)
                    {
                        UIContainer rectangleinngin = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(306, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinngin.Draw();
                    }

                    if (aimPercent >= 90 && aimPercent < 95)
                    {
                        UIContainer rectangleinning = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(324, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinning.Draw();
                    }

                    if (aimPercent >= 95 && aimPercent < 100)
                    {
                        UIContainer rectangleinnin = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(342, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnin.Draw();
                    }

                    // Values from 100 up to but not including 999 fill all 360 pixels. 999 or more
                    // draws no fill.
                    if (aimPercent >= 100 && aimPercent < 999)
                    {
                        UIContainer rectangleinnerrinnerrrrrr = new UIContainer(new Point((rectangle11.Position.X + 10), rectangle11.Position.Y + 65), new Size(360, 6), Color.FromArgb(200, 0, 191, 255));
                        rectangleinnerrinnerrrrrr.Draw();
                    }






                    // Title badge card on the right: a 400 × 135 dark panel and a transparent 380
                    // × 50 anchor. The anchor's horizontal centre positions every badge part.
                    UIContainer rectangle10tennnn = new UIContainer(new Point(UI.WIDTH - 410, 80), new Size(400, 135), Color.FromArgb(200, 0, 0, 0));
                    rectangle10tennnn.Draw();

                    UIContainer rectangle11teennn = new UIContainer(new Point(UI.WIDTH - 410, 90), new Size(380, 50), Color.FromArgb(000, 255, 255, 255));
                    rectangle11teennn.Draw();

                    // Numeric title out of 24, the number of named titles, shown small under the
                    // badge at anchor Y + 95.
                    string menutextthirteenn = title.ToString() + "/24";

                    if (modLanguage == "russian")
                    {
                        menutextthirteenn = title.ToString() + "/24";
                    }

                    UIElement menutextthirteennn = new UIText(menutextthirteenn, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 95), 0.4f, Color.FromArgb(255, 80, 80, 80), GTA.Font.ChaletComprimeCologne, true, true, true);
                    menutextthirteennn.Draw();

                    // Each title value draws four parts from the anchor centre. The name sits at Y
                    // + 65 and a 1.5-scale symbol at Y − 3. A black 154 × 64 frame starts 75 left
                    // of centre, and a coloured 150 × 60 fill sits 2 pixels inside it. Title 0
                    // uses WITHOUT RANK, a question mark and a grey fill.
                    if (title == 0)
                    {
                        string menutextfourteenn = "WITHOUT RANK";

                        if (modLanguage == "russian")
                        {
                            menutextfourteenn = "БЕЗ ЗВАНИЯ";
                        }

                        UIElement menutexttfourteenn = new UIText(menutextfourteenn, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutexttfourteenn.Draw();
                    }

                    if (title == 0)
                    {
                        string menutextfifif = "?";

                        UIElement menutextsixsix = new UIText(menutextfifif, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixsix.Draw();
                    }

                    if (title == 0)
                    {
                        // Title 0 frame: black outer box, then a grey (100, 100, 100) inner fill.
                        // Every later title repeats this two-box frame and changes only the inner
                        // colour.
                        UIContainer rectangle14sixsixsix = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14sixsixsix.Draw();
                    }

                    if (title == 0)
                    {
                        UIContainer rectangle15sixsixsix = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 100, 100, 100));
                        rectangle15sixsixsix.Draw();
                    }

                    if (title == 1)
                    {
                        string menutextseven = "BRONZE I";

                        if (modLanguage == "russian")
                        {
                            menutextseven = "БРОНЗА I";
                        }

                        UIElement menutextsevent = new UIText(menutextseven, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsevent.Draw();
                    }

                    if (title == 1)
                    {
                        string menutexteight = "I";

                        UIElement menutextteight = new UIText(menutexteight, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.SandyBrown, GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextteight.Draw();
                    }

                    if (title == 1)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 1)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 139, 69, 19));
                        rectangle15.Draw();
                    }

                    if (title == 2)
                    {
                        string menutextnine = "BRONZE II";

                        if (modLanguage == "russian")
                        {
                            menutextnine = "БРОНЗА II";
                        }

                        UIElement menutextnnn = new UIText(menutextnine, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextnnn.Draw();
                    }

                    if (title == 2)
                    {
                        string menutexttenn = "II";

                        UIElement menutexttten = new UIText(menutexttenn, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.SandyBrown, GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutexttten.Draw();
                    }

                    if (title == 2)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 2)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 139, 69, 19));
                        rectangle15.Draw();
                    }

                    if (title == 3)
                    {
                        string menutexteleven = "BRONZE III";

                        if (modLanguage == "russian")
                        {
                            menutexteleven = "БРОНЗА III";
                        }

                        UIElement menutextelevenn = new UIText(menutexteleven, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextelevenn.Draw();
                    }

                    if (title == 3)
                    {
                        string menutexttwelve = "III";

                        UIElement menutextttwelve = new UIText(menutexttwelve, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.SandyBrown, GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextttwelve.Draw();
                    }

                    if (title == 3)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 3)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 139, 69, 19));
                        rectangle15.Draw();
                    }

                    if (title == 4)
                    {
                        string menutextthirteenp = "BRONZE IV";

                        if (modLanguage == "russian")
                        {
                            menutextthirteenp = "БРОНЗА IV";
                        }

                        UIElement menutextthirteenpp = new UIText(menutextthirteenp, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextthirteenpp.Draw();
                    }

                    if (title == 4)
                    {
                        string menutextfifth = "IV";

                        UIElement menutextsixth = new UIText(menutextfifth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.SandyBrown, GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixth.Draw();
                    }

                    if (title == 4)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 4)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 139, 69, 19));
                        rectangle15.Draw();
                    }

                    if (title == 5)
                    {
                        string menutextfourteenth = "BRONZE V";

                        if (modLanguage == "russian")
                        {
                            menutextfourteenth = "БРОНЗА V";
                        }

                        UIElement menutextfourteentht = new UIText(menutextfourteenth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteentht.Draw();
                    }

                    if (title == 5)
                    {
                        string menutexttwo = "V";

                        UIElement menutextstwo = new UIText(menutexttwo, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.SandyBrown, GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextstwo.Draw();
                    }

                    if (title == 5)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 5)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 139, 69, 19));
                        rectangle15.Draw();
                    }

                    // Titles 6 to 10 are the silver tier, with numerals in (208, 208, 208) on a
                    // (192, 192, 192) fill.
                    if (title == 6)
                    {
                        string menutextfourteentheeeennnggg = "SILVER I";

                        if (modLanguage == "russian")
                        {
                            menutextfourteentheeeennnggg = "СЕРЕБРО I";
                        }

                        UIElement menutextfourteentheeeennngggt = new UIText(menutextfourteentheeeennnggg, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteentheeeennngggt.Draw();
                    }

                    if (title == 6)
                    {
                        string menutextfourteentheeeeennngth = "I";

                        UIElement menutextfourteentheeeeennnth = new UIText(menutextfourteentheeeeennngth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 208, 208, 208), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteentheeeeennnth.Draw();
                    }

                    if (title == 6)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 6)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 192, 192, 192));
                        rectangle15.Draw();
                    }

                    if (title == 7)
                    {
                        string menutextfourteenthhhhh = "SILVER II";

                        if (modLanguage == "russian")
                        {
                            menutextfourteenthhhhh = "СЕРЕБРО II";
                        }

                        UIElement menutextfourteenthhhhht = new UIText(menutextfourteenthhhhh, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteenthhhhht.Draw();
                    }

                    if (title == 7)
                    {
                        string menutextfourteenthhhhh = "II";

                        UIElement menutextfourteenthhhth = new UIText(menutextfourteenthhhhh, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 208, 208, 208), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteenthhhth.Draw();
                    }

                    if (title == 7)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 7)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 192, 192, 192));
                        rectangle15.Draw();
                    }

                    if (title == 8)
                    {
                        string menutextfourteenthhhhhh = "SILVER III";

                        if (modLanguage == "russian")
                        {
                            menutextfourteenthhhhhh = "СЕРЕБРО III";
                        }

                        UIElement menutextfourteenthhhhhht = new UIText(menutextfourteenthhhhhh, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteenthhhhhht.Draw();
                    }

                    if (title == 8)
                    {
                        string menutextfourteenthhhhd = "III";

                        UIElement menutextfourteenthhhhdd = new UIText(menutextfourteenthhhhd, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 208, 208, 208), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteenthhhhdd.Draw();
                    }

                    if (title == 8)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 8)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 192, 192, 192));
                        rectangle15.Draw();
                    }

                    if (title == 9)
                    {
                        string menutextfourteenthhhhhhh = "SILVER IV";

                        if (modLanguage == "russian")
                        {
                            menutextfourteenthhhhhhh = "СЕРЕБРО IV";
                        }

                        UIElement menutextfourteenthhhhhhht = new UIText(menutextfourteenthhhhhhh, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteenthhhhhhht.Draw();
                    }

                    if (title == 9)
                    {
                        string menutextfourteenthhhhp = "IV";

                        UIElement menutextfourteenthhhhpp = new UIText(menutextfourteenthhhhp, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 208, 208, 208), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteenthhhhpp.Draw();
                    }

                    if (title == 9)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 9)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 192, 192, 192));
                        rectangle15.Draw();
                    }

                    if (title == 10)
                    {
                        string menutextfourteenthhhhhhhh = "SILVER V";

                        if (modLanguage == "russian")
                        {
                            menutextfourteenthhhhhhhh = "СЕРЕБРО V";
                        }

                        UIElement menutextfourteenthhhhhhhht = new UIText(menutextfourteenthhhhhhhh, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteenthhhhhhhht.Draw();
                    }

                    if (title == 10)
                    {
                        string menutextfourteenthhhhhf = "V";

                        UIElement menutextfourteenthhhhhff = new UIText(menutextfourteenthhhhhf, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 208, 208, 208), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteenthhhhhff.Draw();
                    }

                    if (title == 10)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 10)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 192, 192, 192));
                        rectangle15.Draw();
                    }

                    // Titles 11 to 15 are the gold tier, with numerals in (255, 191, 0) on a (255,
                    // 215, 0) fill.
                    if (title == 11)
                    {
                        string menutextfouurteenth = "GOLD I";

                        if (modLanguage == "russian")
                        {
                            menutextfouurteenth = "ЗОЛОТО I";
                        }

                        UIElement menutextfourteenthtteeeennt = new UIText(menutextfouurteenth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextfourteenthtteeeennt.Draw();
                    }

                    if (title == 11)
                    {
                        string menutexttttwo = "I";

                        UIElement menutextststwo = new UIText(menutexttttwo, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 255, 191, 000), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextststwo.Draw();
                    }

                    if (title == 11)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 11)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 255, 215, 000));
                        rectangle15.Draw();
                    }

                    if (title == 12)
                    {
                        string menutextseveennth = "GOLD II";

                        if (modLanguage == "russian")
                        {
                            menutextseveennth = "ЗОЛОТО II";
                        }

                        UIElement menutextseveennthttt = new UIText(menutextseveennth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextseveennthttt.Draw();
                    }

                    if (title == 12)
                    {
                        string menutextttten = "II";

                        UIElement menutextsixtten = new UIText(menutextttten, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 255, 191, 000), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixtten.Draw();
                    }

                    if (title == 12)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 12)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 255, 215, 000));
                        rectangle15.Draw();
                    }

                    if (title == 13)
                    {
                        string menutextttth = "GOLD III";

                        if (modLanguage == "russian")
                        {
                            menutextttth = "ЗОЛОТО III";
                        }

                        UIElement menutextsixttth = new UIText(menutextttth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixttth.Draw();
                    }

                    if (title == 13)
                    {
                        string menutextsixth = "III";

                        UIElement menutextsixthh = new UIText(menutextsixth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 255, 191, 000), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthh.Draw();
                    }

                    if (title == 13)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 13)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 255, 215, 000));
                        rectangle15.Draw();
                    }

                    if (title == 14)
                    {
                        string menutextsixththt = "GOLD IV";

                        if (modLanguage == "russian")
                        {
                            menutextsixththt = "ЗОЛОТО IV";
                        }

                        UIElement menutextsixththtt = new UIText(menutextsixththt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixththtt.Draw();
                    }

                    if (title == 14)
                    {
                        string menutextsixtth = "IV";

                        UIElement menutextsixthh = new UIText(menutextsixtth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 255, 191, 000), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthh.Draw();
                    }

                    if (title == 14)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 14)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 255, 215, 000));
                        rectangle15.Draw();
                    }

                    if (title == 15)
                    {
                        string menutextsixthth = "GOLD V";

                        if (modLanguage == "russian")
                        {
                            menutextsixthth = "ЗОЛОТО V";
                        }

                        UIElement menutextsixththt = new UIText(menutextsixthth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixththt.Draw();
                    }

                    if (title == 15)
                    {
                        string menutextstwith = "V ";

                        UIElement menutextsttwoth = new UIText(menutextstwith, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 255, 191, 000), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsttwoth.Draw();
                    }

                    if (title == 15)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 15)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 255, 215, 000));
                        rectangle15.Draw();
                    }

                    // Titles 16 to 20 are the platinum tier, with numerals in (229, 228, 226) on a
                    // (239, 238, 236) fill.
                    if (title == 16)
                    {
                        string menutextsixththththt = "PLATINUM I";

                        if (modLanguage == "russian")
                        {
                            menutextsixththththt = "ПЛАТИНА I";
                        }

                        UIElement menutextsixththththtt = new UIText(menutextsixththththt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixththththtt.Draw();
                    }

                    if (title == 16)
                    {
                        string menutextsixthththth = "I";

                        UIElement menutextsixththththh = new UIText(menutextsixthththth, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 229, 228, 226), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixththththh.Draw();
                    }

                    if (title == 16)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 16)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 239, 238, 236));
                        rectangle15.Draw();
                    }

                    if (title == 17)
                    {
                        string menutextsixtththththt = "PLATINUM II";

                        if (modLanguage == "russian")
                        {
                            menutextsixtththththt = "ПЛАТИНА II";
                        }

                        UIElement menutextsixtththththtt = new UIText(menutextsixtththththt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixtththththtt.Draw();
                    }

                    if (title == 17)
                    {
                        string menutextsixthththt = "II";

                        UIElement menutextsixthththtt = new UIText(menutextsixthththt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 229, 228, 226), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthththtt.Draw();
                    }

                    if (title == 17)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 17)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 239, 238, 236));
                        rectangle15.Draw();
                    }

                    if (title == 18)
                    {
                        string menutextsixtththththt = "PLATINUM III";

                        if (modLanguage == "russian")
                        {
                            menutextsixtththththt = "ПЛАТИНА III";
                        }

                        UIElement menutextsixtththththtt = new UIText(menutextsixtththththt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixtththththtt.Draw();
                    }

                    if (title == 18)
                    {
                        string menutextsixthththt = "III";

                        UIElement menutextsixthththtt = new UIText(menutextsixthththt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 229, 228, 226), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthththtt.Draw();
                    }

                    if (title == 18)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 18)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 239, 238, 236));
                        rectangle15.Draw();
                    }

                    if (title == 19)
                    {
                        string menutextsixtththththp = "PLATINUM IV";

                        if (modLanguage == "russian")
                        {
                            menutextsixtththththp = "ПЛАТИНА IV";
                        }

                        UIElement menutextsixtththththpp = new UIText(menutextsixtththththp, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixtththththpp.Draw();
                    }

                    if (title == 19)
                    {
                        string menutextsixthththtp = "IV";

                        UIElement menutextsixthththtpp = new UIText(menutextsixthththtp, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 229, 228, 226), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthththtpp.Draw();
                    }

                    if (title == 19)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 19)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 239, 238, 236));
                        rectangle15.Draw();
                    }

                    if (title == 20)
                    {
                        string menutextsixtththththpt = "PLATINUM V";

                        if (modLanguage == "russian")
                        {
                            menutextsixtththththpt = "ПЛАТИНА V";
                        }

                        UIElement menutextsixtththththptt = new UIText(menutextsixtththththpt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixtththththptt.Draw();
                    }

                    if (title == 20)
                    {
                        string menutextsixthththtpt = "V";

                        UIElement menutextsixthththtptt = new UIText(menutextsixthththtpt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 229, 228, 226), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthththtptt.Draw();
                    }

                    if (title == 20)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 20)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 239, 238, 236));
                        rectangle15.Draw();
                    }

                    // Titles 21 to 24 are single named titles with no numeral. Each has its own
                    // fill colour and a symbol string that uses colour codes.
                    if (title == 21)
                    {
                        string menutextsixththththptp = "ALPHA";

                        if (modLanguage == "russian")
                        {
                            menutextsixththththptp = "АЛЬФА";
                        }

                        UIElement menutextsixththththptpp = new UIText(menutextsixththththptp, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixththththptpp.Draw();
                    }

                    if (title == 21)
                    {
                        // ~w~, ~b~ and ~r~ are GTA text colour codes that switch the rest of the
                        // string to white, blue or red. Text before the first code keeps the
                        // UIText colour, here (160, 160, 160).
                        string menutextsixthththtptp = "A~w~A";

                        UIElement menutextsixthththtptpp = new UIText(menutextsixthththtptp, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 160, 160, 160), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthththtptpp.Draw();
                    }

                    if (title == 21)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 21)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 170, 170, 170));
                        rectangle15.Draw();
                    }

                    if (title == 22)
                    {
                        string menutextsixthththpt = "BRAVO";

                        if (modLanguage == "russian")
                        {
                            menutextsixthththpt = "БРАВО";
                        }

                        UIElement menutextsixthtththpt = new UIText(menutextsixthththpt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthtththpt.Draw();
                    }

                    if (title == 22)
                    {
                        // BRAVO symbol: a blue B followed by red RAVO, on a dark blue (0, 0, 100)
                        // fill.
                        string menutextsixthththp = "~b~B~r~RAVO";

                        UIElement menutextsixthththpt = new UIText(menutextsixthththp, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 160, 160, 160), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthththpt.Draw();
                    }

                    if (title == 22)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 22)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 000, 000, 100));
                        rectangle15.Draw();
                    }

                    if (title == 23)
                    {
                        string menutextsixththht = "DELTA";

                        if (modLanguage == "russian")
                        {
                            menutextsixththht = "ДЕЛЬТА";
                        }

                        UIElement menutextsixtththtt = new UIText(menutextsixththht, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixtththtt.Draw();
                    }

                    if (title == 23)
                    {
                        // DELTA symbol: a red D, then white ELTA, on a dark red (100, 0, 0) fill.
                        string menutextsixththt = "~r~D~w~ELTA";

                        UIElement menutextsixtththt = new UIText(menutextsixththt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 160, 160, 160), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixtththt.Draw();
                    }

                    if (title == 23)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 23)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 100, 000, 000));
                        rectangle15.Draw();
                    }

                    if (title == 24)
                    {
                        string menutextsixthttht = "ULTIMATUM";

                        if (modLanguage == "russian")
                        {
                            menutextsixthttht = "УЛЬТИМАТУМ";
                        }

                        UIElement menutextsixthtthtt = new UIText(menutextsixthttht, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthtthtt.Draw();
                    }

                    if (title == 24)
                    {
                        // The symbol starts in black (0, 0, 0), then switches to white and red
                        // through the colour codes, on a white fill.
                        string menutextsixtht = "U ~w~/ ~r~M";

                        UIElement menutextsixthtt = new UIText(menutextsixtht, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 000, 000, 000), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthtt.Draw();
                    }

                    if (title == 24)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title == 24)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 255, 255, 255));
                        rectangle15.Draw();
                    }

                    // Any title of 25 or more gets one catch-all badge, UNKNOWN, that shows the
                    // raw number as its symbol. A negative title matches no branch and leaves only
                    // the counter.
                    if (title >= 25)
                    {
                        string menutextsixthtthtdd = "UNKNOWN";

                        if (modLanguage == "russian")
                        {
                            menutextsixthtthtdd = "НЕИЗВЕСТНОЕ";
                        }

                        UIElement menutextsixthtthtddd = new UIText(menutextsixthtthtdd, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y + 65), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthtthtddd.Draw();
                    }

                    if (title >= 25)
                    {
                        string menutextsixthtthdt = title.ToString();

                        UIElement menutextsixthtthdtt = new UIText(menutextsixthtthdt, new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2, rectangle11teennn.Position.Y - 3), 1.5f, Color.FromArgb(255, 000, 000, 000), GTA.Font.ChaletComprimeCologne, true, true, true);
                        menutextsixthtthdtt.Draw();
                    }

                    if (title >= 25)
                    {
                        UIContainer rectangle14 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 75, rectangle11teennn.Position.Y), new Size(154, 64), Color.FromArgb(255, 000, 000, 000));
                        rectangle14.Draw();
                    }

                    if (title >= 25)
                    {
                        UIContainer rectangle15 = new UIContainer(new Point(rectangle11teennn.Position.X + rectangle11teennn.Size.Width / 2 - 73, rectangle11teennn.Position.Y + 2), new Size(150, 60), Color.FromArgb(255, 255, 255, 255));
                        rectangle15.Draw();
                    }
                }

                // Once networkStarted is true, the offline profile is replaced entirely. Only a
                // grey header reading TOP PLAYERS OF THE DAY is drawn, with its text at the
                // panel's left edge rather than inset.
                if (menuCategory == "profile" && networkStarted == true)
                {
                    UIContainer rectangle10tennnn = new UIContainer(new Point(UI.WIDTH - 400, 90), new Size(380, 50), Color.FromArgb(255, 80, 80, 80));
                    rectangle10tennnn.Draw();

                    string menutextfourteentw = "TOP PLAYERS OF THE DAY";

                    if (modLanguage == "russian")
                    {
                        menutextfourteentw = "ТОП ИГРОКОВ ДНЯ";
                    }

                    UIElement menutextfourteentww = new UIText(menutextfourteentw, new Point(rectangle10tennnn.Position.X, rectangle10tennnn.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    menutextfourteentww.Draw();
                }

                // Six 200 × 50 tabs sit in the bottom bar, ending 10 pixels above the screen
                // bottom and spaced 210 pixels apart. The first is at x 10 and the rest run from
                // UI.WIDTH − 1050 to UI.WIDTH − 210. Each tab has a complementary pair of ifs on
                // selectedMenu, so one version is drawn. START alone has its own colours: yellow
                // (240, 240, 0) when selected, dark yellow (80, 80, 0) otherwise.
                if (selectedMenu == 1)
                {
                    UIContainer rectangle1main = new UIContainer(new Point(10, UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 240, 240, 0));
                    rectangle1main.Draw();

                    string mainmenutext193875 = "START";

                    if (modLanguage == "russian")
                    {
                        mainmenutext193875 = "НАЧАТЬ";
                    }

                    UIElement mainmenutext5 = new UIText(mainmenutext193875, new Point(rectangle1main.Position.X + 100, rectangle1main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext5.Draw();
                }

                if (selectedMenu != 1)
                {
                    UIContainer rectangle1main = new UIContainer(new Point(10, UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 80, 80, 000));
                    rectangle1main.Draw();

                    string mainmenutext19368 = "START";

                    if (modLanguage == "russian")
                    {
                        mainmenutext19368 = "НАЧАТЬ";
                    }

                    UIElement mainmenutext4 = new UIText(mainmenutext19368, new Point(rectangle1main.Position.X + 100, rectangle1main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext4.Draw();
                }

                // Tab 2 reads PROFILE before the external app is launched and NETWORK after. The
                // != true and != false tests are simply false and true on a bool, so for any
                // selectedMenu exactly one of the four tab-2 ifs matches.
                if (selectedMenu == 2 && networkStarted != true)
                {
                    UIContainer rectangle2main = new UIContainer(new Point((UI.WIDTH - 1050), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 255, 255, 255));
                    rectangle2main.Draw();

                    string mainmenutext19369 = "PROFILE";

                    if (modLanguage == "russian")
                    {
                        mainmenutext19369 = "ПРОФИЛЬ";
                    }

                    UIElement mainmenutext7 = new UIText(mainmenutext19369, new Point(rectangle2main.Position.X + 100, rectangle2main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext7.Draw();
                }

                if (selectedMenu != 2 && networkStarted != true)
                {
                    UIContainer rectangle2main = new UIContainer(new Point((UI.WIDTH - 1050), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 80, 80, 80));
                    rectangle2main.Draw();

                    string mainmenutext6 = "PROFILE";

                    if (modLanguage == "russian")
                    {
                        mainmenutext6 = "ПРОФИЛЬ";
                    }


                    UIElement mainmenutext8 = new UIText(mainmenutext6, new Point(rectangle2main.Position.X + 100, rectangle2main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext8.Draw();
                }

                // NETWORK version of tab 2, in the same slot and colours as PROFILE.
                if (selectedMenu == 2 && networkStarted != false)
                {
                    UIContainer rectangle2main = new UIContainer(new Point((UI.WIDTH - 1050), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 255, 255, 255));
                    rectangle2main.Draw();

                    string mainmenutext19371 = "NETWORK";

                    if (modLanguage == "russian")
                    {
                        mainmenutext19371 = "СЕТЬ";
                    }

                    UIElement mainmenutext7 = new UIText(mainmenutext19371, new Point(rectangle2main.Position.X + 100, rectangle2main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext7.Draw();
                }

                if (selectedMenu != 2 && networkStarted != false)
                {
                    UIContainer rectangle2main = new UIContainer(new Point((UI.WIDTH - 1050), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 80, 80, 80));
                    rectangle2main.Draw();

                    string mainmenutext19370 = "NETWORK";

                    if (modLanguage == "russian")
                    {
                        mainmenutext19370 = "СЕТЬ";
                    }

                    UIElement mainmenutext8 = new UIText(mainmenutext19370, new Point(rectangle2main.Position.X + 100, rectangle2main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext8.Draw();
                }

                // Tabs 3 to 6, SHOP, SETTINGS, INVENTORY and EXIT, use the same scheme: white when
                // selected, grey otherwise.
                if (selectedMenu == 3)
                {
                    UIContainer rectangle3main = new UIContainer(new Point((UI.WIDTH - 840), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 255, 255, 255));
                    rectangle3main.Draw();

                    string mainmenutext193710 = "SHOP";

                    if (modLanguage == "russian")
                    {
                        mainmenutext193710 = "МАГАЗИН";
                    }

                    UIElement mainmenutext9 = new UIText(mainmenutext193710, new Point(rectangle3main.Position.X + 100, rectangle3main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext9.Draw();
                }

                if (selectedMenu != 3)
                {
                    UIContainer rectangle3main = new UIContainer(new Point((UI.WIDTH - 840), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 80, 80, 80));
                    rectangle3main.Draw();

                    string mainmenutext19379 = "SHOP";

                    if (modLanguage == "russian")
                    {
                        mainmenutext19379 = "МАГАЗИН";
                    }

                    UIElement mainmenutext10 = new UIText(mainmenutext19379, new Point(rectangle3main.Position.X + 100, rectangle3main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext10.Draw();
                }

                if (selectedMenu == 4)
                {
                    UIContainer rectangle4main = new UIContainer(new Point((UI.WIDTH - 630), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 255, 255, 255));
                    rectangle4main.Draw();

                    string mainmenutext193711 = "SETTINGS";

                    if (modLanguage == "russian")
                    {
                        mainmenutext193711 = "НАСТРОЙКИ";
                    }

                    UIElement mainmenutext11 = new UIText(mainmenutext193711, new Point(rectangle4main.Position.X + 100, rectangle4main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext11.Draw();
                }

                if (selectedMenu != 4)
                {
                    UIContainer rectangle4main = new UIContainer(new Point((UI.WIDTH - 630), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 80, 80, 80));
                    rectangle4main.Draw();

                    string mainmenutext19372 = "SETTINGS";

                    if (modLanguage == "russian")
                    {
                        mainmenutext19372 = "НАСТРОЙКИ";
                    }

                    UIElement mainmenutext12 = new UIText(mainmenutext19372, new Point(rectangle4main.Position.X + 100, rectangle4main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext12.Draw();
                }

                if (selectedMenu == 5)
                {
                    UIContainer rectangle5main = new UIContainer(new Point((UI.WIDTH - 420), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 255, 255, 255));
                    rectangle5main.Draw();

                    string mainmenutext193812 = "INVENTORY";

                    if (modLanguage == "russian")
                    {
                        mainmenutext193812 = "ИНВЕНТАРЬ";
                    }

                    UIElement mainmenutext13 = new UIText(mainmenutext193812, new Point(rectangle5main.Position.X + 100, rectangle5main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext13.Draw();
                }

                if (selectedMenu != 5)
                {
                    UIContainer rectangle5main = new UIContainer(new Point((UI.WIDTH - 420), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 80, 80, 80));
                    rectangle5main.Draw();

                    string mainmenutext193713 = "INVENTORY";

                    if (modLanguage == "russian")
                    {
                        mainmenutext193713 = "ИНВЕНТАРЬ";
                    }

                    UIElement mainmenutext14 = new UIText(mainmenutext193713, new Point(rectangle5main.Position.X + 100, rectangle5main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext14.Draw();
                }

                if (selectedMenu == 6)
                {
                    UIContainer rectangle6main = new UIContainer(new Point((UI.WIDTH - 210), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 255, 255, 255));
                    rectangle6main.Draw();

                    string mainmenutext193814 = "EXIT";

                    if (modLanguage == "russian")
                    {
                        mainmenutext193814 = "ВЫХОД";
                    }

                    UIElement mainmenutext15 = new UIText(mainmenutext193814, new Point(rectangle6main.Position.X + 100, rectangle6main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext15.Draw();
                }

                if (selectedMenu != 6)
                {
                    UIContainer rectangle6main = new UIContainer(new Point((UI.WIDTH - 210), UI.HEIGHT - 60), new Size(200, 50), Color.FromArgb(255, 80, 80, 80));
                    rectangle6main.Draw();

                    string mainmenutext193715 = "EXIT";

                    if (modLanguage == "russian")
                    {
                        mainmenutext193715 = "ВЫХОД";
                    }


                    UIElement mainmenutext16 = new UIText(mainmenutext193715, new Point(rectangle6main.Position.X + 100, rectangle6main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
                    mainmenutext16.Draw();
                }
            }
        }

        // Loading overlay, drawn whenever drawLoading is set, whatever drawMenu is: a 300 × 50 bar
        // centred in the bottom strip with a percentage. It also starts the match once progress
        // completes.
        if (drawLoading == true)
        {
            UIContainer rectangle6main = new UIContainer(new Point(UI.WIDTH / 2 - 150, UI.HEIGHT - 60), new Size(300, 50), Color.FromArgb(200, 0, 0, 0));
            rectangle6main.Draw();

            string menutextfourteenth = "LOADING ";

            if (modLanguage == "russian")
            {
                menutextfourteenth = "ЗАГРУЗКА ";
            }

            // loadingProgress is shown as a whole number with a percent sign, for example LOADING
            // 42%.
            UIElement menutextthirtht = new UIText(menutextfourteenth + loadingProgress + "%", new Point(rectangle6main.Position.X + 150, rectangle6main.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, true, true, true);
            menutextthirtht.Draw();

            // Progress is simulated. Each time loadingTimer passes, it gains one percent, and the
            // next step is set a random 20 to 350 ms later via GET_RANDOM_INT_IN_RANGE, so the
            // load time varies. The != 100 guard stops it at exactly 100, the value the start
            // blocks test for. Steps of 1 cannot skip past it.
            if (loadingProgress != 100 && loadingTimer < Game.GameTime) { loadingTimer = GTA.Game.GameTime + GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_RANDOM_INT_IN_RANGE, 20, 350); loadingProgress += 1; }

            // Prop deletion and every match start share one try, so an exception from any of them
            // goes to the catch below, which returns to the menu.
            try
            {
                // From 98 percent onward, the three menu props are deleted on each call while
                // loading runs. Only a null reference is skipped, and the fields keep their
                // references afterwards.
                if (loadingProgress >= 98)
                {

                    if (menuProp1 != null)
                    {
                        menuProp1.Delete();
                    }

                    if (menuProp2 != null)
                    {
                        menuProp2.Delete();
                    }

                    if (menuProp3 != null)
                    {
                        menuProp3.Delete();
                    }
                }

                // The start branches match exact whatLoadAfterLoadingEnd strings: arcade gamemode,
                // classic gamemode and zombie gamemode. The outer test admits 95 to 100, but only
                // the inner == 100 test acts. With any other string the bar stays at 100 and no
                // match starts.
                if (loadingProgress >= 95 && whatLoadAfterLoadingEnd == "arcade gamemode")
                {
                    if (loadingProgress == 100)
                    {
                        // Progress and the overlay flag are cleared before the first yield, so
                        // later calls never see 100 again and cannot re-enter this sequence. The
                        // order matters because the steps below yield again and again.
                        loadingProgress = 0;
                        drawLoading = false;

                        // The player is stripped of weapons first: the current weapon's ammo and
                        // clip are set to zero, then all weapons are removed.
                        GTA.Game.Player.Character.Weapons.Current.Ammo = 0;
                        // Script.Wait(0) suspends the script until the next tick. The start
                        // sequence therefore spreads its assignments over many ticks, and other
                        // scripts run in between and can see a partly reset FB_game.
                        Script.Wait(0);
                        GTA.Game.Player.Character.Weapons.Current.AmmoInClip = 0;
                        Script.Wait(0);
                        GTA.Game.Player.Character.Weapons.RemoveAll();
                        Script.Wait(0);

                        // Arcade zone schedule: the area starts at radius 1000 and closes through
                        // five target radii, 1000, 700, 400, 100 and 0. Each target has a start
                        // deadline and two cleared flags, one for resizing and one for the start
                        // message. zoneSizeZ and the zone*ResizeForTimer values are identical in
                        // all three modes.
                        FB_game.currentZoneRadius = 1000;
                        Script.Wait(0);

                        FB_game.zoneResizeTimer = 0;
                        Script.Wait(0);

                        FB_game.zone1ResizeForTimer = 11;
                        Script.Wait(0);

                        FB_game.zone2ResizeForTimer = 10;
                        Script.Wait(0);

                        FB_game.zone3ResizeForTimer = 9;
                        Script.Wait(0);

                        FB_game.zone4ResizeForTimer = 8;
                        Script.Wait(0);

                        FB_game.zone5ResizeForTimer = 7;
                        Script.Wait(0);

                        FB_game.zoneSizeZ = 300;
                        Script.Wait(0);

                        FB_game.zone1radius = 1000;
                        Script.Wait(0);

                        // Zone deadlines are absolute GameTime values taken now, so they count
                        // from this sequence. In arcade the five zones are due 40, 120, 180, 240
                        // and 300 seconds later. Each assignment follows a Script.Wait(0), so
                        // later deadlines also absorb the ticks that have passed since the first.
                        FB_game.zone1timerAfterStartResizing = Game.GameTime + 40000;
                        Script.Wait(0);

                        FB_game.resizeToZone1 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone1showed = false;
                        Script.Wait(0);

                        FB_game.zone2radius = 700;
                        Script.Wait(0);

                        FB_game.zone2timerAfterStartResizing = Game.GameTime + 120000;
                        Script.Wait(0);

                        FB_game.resizeToZone2 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone2showed = false;
                        Script.Wait(0);

                        FB_game.zone3radius = 400;
                        Script.Wait(0);

                        FB_game.zone3timerAfterStartResizing = Game.GameTime + 180000;
                        Script.Wait(0);

                        FB_game.resizeToZone3 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone3showed = false;
                        Script.Wait(0);

                        FB_game.zone4radius = 100;
                        Script.Wait(0);

                        FB_game.zone4timerAfterStartResizing = Game.GameTime + 240000;
                        Script.Wait(0);

                        FB_game.resizeToZone4 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone4showed = false;
                        Script.Wait(0);

                        FB_game.zone5radius = 0;
                        Script.Wait(0);

                        FB_game.zone5timerAfterStartResizing = Game.GameTime + 300000;
                        Script.Wait(0);

                        FB_game.resizeToZone5 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone5showed = false;
                        Script.Wait(0);

                        // timerAfterSetPlanePositionAroundZone starts at the current GameTime
                        // rather than at a future deadline.
                        FB_game.timerAfterSetPlanePositionAroundZone = Game.GameTime;
                        Script.Wait(0);

                        // Hands the view back from script cameras with a 3000 ms ease. The menu
                        // camera is deactivated and destroyed a few ticks later.
                        GTA.Native.Function.Call(GTA.Native.Hash.RENDER_SCRIPT_CAMS, 0, 0, 3000, 1, 0);
                        Script.Wait(0);

                        // restoreAllSettings is raised, then three ticks are waited before the
                        // camera teardown and the release of the player.
                        FB_game.restoreAllSettings = true;
                        Script.Wait(0);
                        Script.Wait(0);
                        Script.Wait(0);

                        // The menu camera is deactivated, then destroyed. menuCam keeps its
                        // reference after Destroy, and the menu builds a camera only when that
                        // field is null.
                        menuCam.IsActive = false;
                        Script.Wait(0);
                        menuCam.Destroy();
                        Script.Wait(0);
                        // Releases the freeze and control lock that the menu applies on every
                        // call. drawMenu is not changed here; while it is true, the menu branch
                        // applies them again on its next call.
                        GTA.Game.Player.Character.FreezePosition = false;
                        Script.Wait(0);
                        GTA.Game.Player.CanControlCharacter = true;
                        Script.Wait(0);
                        FB_game.enableLoot = true;
                        Script.Wait(0);
                        FB_game.createPlayersForPlane = true;
                        Script.Wait(0);
                        // MaxSpeed 35 is set on the player character in all three modes.
                        GTA.Game.Player.Character.MaxSpeed = 35;
                        Script.Wait(0);
                        // Match flags are raised in order: loot, plane passengers and startGame.
                        // Then planeCreated is cleared before enablePlane is set, so the plane is
                        // marked as not yet created when it is enabled.
                        FB_game.startGame = true;
                        Script.Wait(0);
                        Script.Wait(0);
                        Script.Wait(0);
                        FB_game.planeCreated = false;
                        Script.Wait(0);
                        Script.Wait(0);
                        Script.Wait(0);
                        FB_game.enablePlane = true;
                        Script.Wait(0);
                        // Arcade starts with 50 players alive and none killed. Classic and zombie
                        // use 99.
                        FB_game.playersAlive = 50;
                        Script.Wait(0);
                        FB_game.playersKilled = 0;
                        Script.Wait(0);
                        FB_game.enablePlayers = true;
                        Script.Wait(0);
                        // The first spawn is set 5000 ms after this final step.
                        FB_game.playerSpawnInterval = GTA.Game.GameTime + 5000;
                    }
                }

                // Classic uses the same sequence as arcade on a larger area: starting radius 2500,
                // targets 2000, 1500, 1000, 500 and 0, and 99 players.
                if (loadingProgress >= 95 && whatLoadAfterLoadingEnd == "classic gamemode")
                {
                    if (loadingProgress == 100)
                    {
                        loadingProgress = 0;
                        drawLoading = false;

                        GTA.Game.Player.Character.Weapons.Current.Ammo = 0;
                        Script.Wait(0);
                        GTA.Game.Player.Character.Weapons.Current.AmmoInClip = 0;
                        Script.Wait(0);
                        GTA.Game.Player.Character.Weapons.RemoveAll();
                        Script.Wait(0);

                        // Classic starts at radius 2500, two and a half times the arcade start.
                        FB_game.currentZoneRadius = 2500;
                        Script.Wait(0);

                        FB_game.zoneResizeTimer = 0;
                        Script.Wait(0);

                        FB_game.zone1ResizeForTimer = 11;
                        Script.Wait(0);

                        FB_game.zone2ResizeForTimer = 10;
                        Script.Wait(0);

                        FB_game.zone3ResizeForTimer = 9;
                        Script.Wait(0);

                        FB_game.zone4ResizeForTimer = 8;
                        Script.Wait(0);

                        FB_game.zone5ResizeForTimer = 7;
                        Script.Wait(0);

                        FB_game.zoneSizeZ = 300;
                        Script.Wait(0);

                        FB_game.zone1radius = 2000;
                        Script.Wait(0);

                        // Classic zones are due 70, 250, 390, 450 and 510 seconds after the
                        // sequence begins, so the gaps between them are 180, 140, 60 and 60
                        // seconds.
                        FB_game.zone1timerAfterStartResizing = Game.GameTime + 70000;
                        Script.Wait(0);

                        FB_game.resizeToZone1 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone1showed = false;
                        Script.Wait(0);

                        FB_game.zone2radius = 1500;
                        Script.Wait(0);

                        FB_game.zone2timerAfterStartResizing = Game.GameTime + 250000;
                        Script.Wait(0);

                        FB_game.resizeToZone2 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone2showed = false;
                        Script.Wait(0);

                        FB_game.zone3radius = 1000;
                        Script.Wait(0);

                        FB_game.zone3timerAfterStartResizing = Game.GameTime + 390000;
                        Script.Wait(0);

                        FB_game.resizeToZone3 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone3showed = false;
                        Script.Wait(0);

                        FB_game.zone4radius = 500;
                        Script.Wait(0);

                        FB_game.zone4timerAfterStartResizing = Game.GameTime + 450000;
                        Script.Wait(0);

                        FB_game.resizeToZone4 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone4showed = false;
                        Script.Wait(0);

                        FB_game.zone5radius = 0;
                        Script.Wait(0);

                        FB_game.zone5timerAfterStartResizing = Game.GameTime + 510000;
                        Script.Wait(0);

                        FB_game.resizeToZone5 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone5showed = false;
                        Script.Wait(0);

                        FB_game.timerAfterSetPlanePositionAroundZone = Game.GameTime;
                        Script.Wait(0);

                        GTA.Native.Function.Call(GTA.Native.Hash.RENDER_SCRIPT_CAMS, 0, 0, 3000, 1, 0);
                        Script.Wait(0);

                        FB_game.restoreAllSettings = true;
                        Script.Wait(0);
                        Script.Wait(0);
                        Script.Wait(0);

                        menuCam.IsActive = false;
                        Script.Wait(0);
                        menuCam.Destroy();
                        Script.Wait(0);
                        GTA.Game.Player.Character.FreezePosition = false;
                        Script.Wait(0);
                        GTA.Game.Player.CanControlCharacter = true;
                        Script.Wait(0);
                        FB_game.enableLoot = true;
                        Script.Wait(0);
                        FB_game.createPlayersForPlane = true;
                        Script.Wait(0);
                        GTA.Game.Player.Character.MaxSpeed = 35;
                        Script.Wait(0);
                        FB_game.startGame = true;
                        Script.Wait(0);
                        Script.Wait(0);
                        Script.Wait(0);
                        FB_game.planeCreated = false;
                        Script.Wait(0);
                        Script.Wait(0);
                        Script.Wait(0);
                        FB_game.enablePlane = true;
                        Script.Wait(0);
                        // Classic starts with 99 players alive.
                        FB_game.playersAlive = 99;
                        Script.Wait(0);
                        FB_game.playersKilled = 0;
                        Script.Wait(0);
                        FB_game.enablePlayers = true;
                        Script.Wait(0);
                        FB_game.playerSpawnInterval = GTA.Game.GameTime + 5000;
                    }
                }

                // The zombie sequence is identical to classic in every value set here, including
                // radii, deadlines and the 99 players. Nothing on this path tells the two modes
                // apart.
                if (loadingProgress >= 95 && whatLoadAfterLoadingEnd == "zombie gamemode")
                {
                    if (loadingProgress == 100)
                    {
                        loadingProgress = 0;
                        drawLoading = false;

                        GTA.Game.Player.Character.Weapons.Current.Ammo = 0;
                        Script.Wait(0);
                        GTA.Game.Player.Character.Weapons.Current.AmmoInClip = 0;
                        Script.Wait(0);
                        GTA.Game.Player.Character.Weapons.RemoveAll();
                        Script.Wait(0);

                        FB_game.currentZoneRadius = 2500;
                        Script.Wait(0);

                        FB_game.zoneResizeTimer = 0;
                        Script.Wait(0);

                        FB_game.zone1ResizeForTimer = 11;
                        Script.Wait(0);

                        FB_game.zone2ResizeForTimer = 10;
                        Script.Wait(0);

                        FB_game.zone3ResizeForTimer = 9;
                        Script.Wait(0);

                        FB_game.zone4ResizeForTimer = 8;
                        Script.Wait(0);

                        FB_game.zone5ResizeForTimer = 7;
                        Script.Wait(0);

                        FB_game.zoneSizeZ = 300;
                        Script.Wait(0);

                        FB_game.zone1radius = 2000;
                        Script.Wait(0);

                        FB_game.zone1timerAfterStartResizing = Game.GameTime + 70000;
                        Script.Wait(0);

                        FB_game.resizeToZone1 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone1showed = false;
                        Script.Wait(0);

                        FB_game.zone2radius = 1500;
                        Script.Wait(0);

                        FB_game.zone2timerAfterStartResizing = Game.GameTime + 250000;
                        Script.Wait(0);

                        FB_game.resizeToZone2 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone2showed = false;
                        Script.Wait(0);

                        FB_game.zone3radius = 1000;
                        Script.Wait(0);

                        FB_game.zone3timerAfterStartResizing = Game.GameTime + 390000;
                        Script.Wait(0);

                        FB_game.resizeToZone3 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone3showed = false;
                        Script.Wait(0);

                        FB_game.zone4radius = 500;
                        Script.Wait(0);

                        FB_game.zone4timerAfterStartResizing = Game.GameTime + 450000;
                        Script.Wait(0);

                        FB_game.resizeToZone4 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone4showed = false;
                        Script.Wait(0);

                        FB_game.zone5radius = 0;
                        Script.Wait(0);

                        FB_game.zone5timerAfterStartResizing = Game.GameTime + 510000;
                        Script.Wait(0);

                        FB_game.resizeToZone5 = false;
                        Script.Wait(0);

                        FB_game.infoForStartZone5showed = false;
                        Script.Wait(0);

                        FB_game.timerAfterSetPlanePositionAroundZone = Game.GameTime;
                        Script.Wait(0);

                        GTA.Native.Function.Call(GTA.Native.Hash.RENDER_SCRIPT_CAMS, 0, 0, 3000, 1, 0);
                        Script.Wait(0);

                        FB_game.restoreAllSettings = true;
                        Script.Wait(0);
                        Script.Wait(0);
                        Script.Wait(0);

                        menuCam.IsActive = false;
                        Script.Wait(0);
                        menuCam.Destroy();
                        Script.Wait(0);
                        GTA.Game.Player.Character.FreezePosition = false;
                        Script.Wait(0);
                        GTA.Game.Player.CanControlCharacter = true;
                        Script.Wait(0);
                        FB_game.enableLoot = true;
                        Script.Wait(0);
                        FB_game.createPlayersForPlane = true;
                        Script.Wait(0);
                        GTA.Game.Player.Character.MaxSpeed = 35;
                        Script.Wait(0);
                        FB_game.startGame = true;
                        Script.Wait(0);
                        Script.Wait(0);
                        Script.Wait(0);
                        FB_game.planeCreated = false;
                        Script.Wait(0);
                        Script.Wait(0);
                        Script.Wait(0);
                        FB_game.enablePlane = true;
                        Script.Wait(0);
                        // Zombie also starts with 99 players alive and a 5000 ms delay before the
                        // first spawn.
                        FB_game.playersAlive = 99;
                        Script.Wait(0);
                        FB_game.playersKilled = 0;
                        Script.Wait(0);
                        FB_game.enablePlayers = true;
                        Script.Wait(0);
                        FB_game.playerSpawnInterval = GTA.Game.GameTime + 5000;
                    }
                }
            }
            catch
            {
                // Any exception in the try ends here. The pending mode is set to none, the menu is
                // shown again with loading hidden and progress reset, and an error notification is
                // raised. FB_game fields and player state changed before the failure keep their
                // new values; nothing is rolled back.
                whatLoadAfterLoadingEnd = "none";

                drawMenu = true; drawLoading = false; loadingProgress = 0;
                // Only english and russian get the error message. For other modLanguage values the
                // menu returns with no notification.
                if (modLanguage == "english") { DrawNotification("ERROR", "CANT START THE GAME", 4000, Color.DarkRed); }
                if (modLanguage == "russian") { DrawNotification("ОШИБКА", "НЕ УДАЛОСЬ ЗАПУСТИТЬ ИГРУ", 4000, Color.DarkRed); }
            }
        }
    }
}
