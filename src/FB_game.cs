/*
 * Runs a battle-royale match through one Tick handler and one key handler, and shares its state
 * with the FB script through public static fields. Setting startGame begins a match over two
 * ticks: the first tick sets the reset, zone, HUD and traffic flags, and the second resets the
 * player and purges the world. The plane is then built once a non-zero
 * timerAfterSetPlanePositionAroundZone arrives. Zone damage, bots, plane steering, notices and
 * timed effects run in lambdas that add themselves to Tick and remove themselves when finished. A
 * match ends when the player's health falls to 900 or below, or when playersAlive reaches 1 or
 * less while the player still has more. Either way the mode's end screen plays, rewards go to FB,
 * peds and vehicles are deleted, and the menu camera takes over.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using Font = GTA.Font;

using GTA.NaturalMotion;
using System.Threading.Tasks;


public class FB_game : Script
{
    /// <summary>
    /// Set to true at the end of the restoreAllSettings pass in Events, after health, weapon slots,
    /// meds, throwables and the plane check have been put back to their starting values.
    /// </summary>
    public static bool isRestored = false;

    /// <summary>
    /// Both are read from Game.Player once, when the script instance is built. Events and the
    /// lambdas read Game.Player.Character again each time instead of using these two fields.
    /// </summary>
    Ped playerPed = Game.Player.Character;
    Player player = Game.Player;

    /// <summary>
    /// Compared in Events with "classic", "arcade" and "zombie" to choose bot spawning, the
    /// item-reward kill thresholds and which end-screen code runs. When the plane is set up, only
    /// "classic" and "arcade" set a spawn offset; any other value leaves offsetForPlaneSpawn at
    /// Vector3.Zero, so the plane is created at the world origin before it is lifted.
    /// </summary>
    public static string selectedGamemode = "arcade";
    public static bool enableZone = false;
    /// <summary>
    /// The ground-level XY point the zone shrinks around. Its Z stays 0 so the marker cylinder
    /// starts at sea level. The plane setup sets it, and each end screen puts it back to zero when
    /// it closes.
    /// </summary>
    public static Vector3 zoneCenter = Vector3.Zero;
    /// <summary>
    /// The marker uses this as its full width, and the damage check halves it, so it acts as a
    /// diameter. With 1000, the damaging boundary lies 1000 / 2 + 4.5 = 504.5 units from
    /// zoneCenter.
    /// </summary>
    public static float currentZoneRadius = 1000;
    /// <summary>
    /// One throttle shared by all five shrink phases. Whichever phase steps first pushes it
    /// forward, so the radius drops by at most 0.1 per tick, however many phases are open.
    /// </summary>
    public static long zoneResizeTimer = 0;
    /// <summary>
    /// Milliseconds to wait between 0.1 steps in each phase, falling from 11 to 7 so later phases
    /// shrink faster. At 10 ms a step, going from 1000 to 700 takes 3000 steps, so at least 30 s,
    /// and longer when ticks come further apart than 10 ms.
    /// </summary>
    public static int zone1ResizeForTimer = 11;
    public static int zone2ResizeForTimer = 10;
    public static int zone3ResizeForTimer = 9;
    public static int zone4ResizeForTimer = 8;
    public static int zone5ResizeForTimer = 7;
    public static bool restoreAllSettings = false;
    /// <summary>
    /// Height of the zone marker cylinder. The zone block picks 300 to 600 from the player's
    /// altitude each tick, so the wall still reaches above a player who is high up.
    /// </summary>
    public static float zoneSizeZ = 300;

    /// <summary>
    /// Each phase has a target size, a game time at which it may open, a flag that opens it and a
    /// flag for its one-time notice. Targets fall 1000, 700, 400, 100 and 0.01, so the last phase
    /// keeps shrinking until the diameter is almost zero.
    /// </summary>
    public static float zone1radius = 1000;
    /// <summary>
    /// Compared with Game.GameTime. At the default 0 the phase opens on the first tick the zone
    /// runs.
    /// </summary>
    public static long zone1timerAfterStartResizing = 0;
    public static bool resizeToZone1 = false;
    public static bool infoForStartZone1showed = false;

    public static float zone2radius = 700;
    public static long zone2timerAfterStartResizing = 0;
    public static bool resizeToZone2 = false;
    public static bool infoForStartZone2showed = false;

    public static float zone3radius = 400;
    public static long zone3timerAfterStartResizing = 0;
    public static bool resizeToZone3 = false;
    public static bool infoForStartZone3showed = false;

    public static float zone4radius = 100;
    public static long zone4timerAfterStartResizing = 0;
    public static bool resizeToZone4 = false;
    public static bool infoForStartZone4showed = false;

    public static float zone5radius = 0.01f;
    public static long zone5timerAfterStartResizing = 0;
    public static bool resizeToZone5 = false;
    public static bool infoForStartZone5showed = false;

    /// <summary>
    /// drawPlayerUi gates the HUD, the tracking of held weapons into slots, and every number key
    /// and the crouch key in OnKeyDown. The crosshair also needs drawPlayerCrosshair.
    /// </summary>
    public static bool drawPlayerUi = false;
    public static bool drawPlayerCrosshair = true;
    /// <summary>
    /// Health on the 0..100 scale the HUD shows. While the HUD is drawn, it is set each tick to the
    /// ped's health minus 900, or to 0 at 900 and below.
    /// </summary>
    public static int playerUiHealth = 100;


    /// <summary>
    /// Starts from the game time when the class is first loaded. Every restore pass moves it 500 ms
    /// ahead again and clears planePositionChecked.
    /// </summary>
    public static long planePositionCheckTimer = Game.GameTime + 500;
    public static bool planePositionChecked = false;
    public static bool enablePlane = false;
    public static bool planeCreated = false;
    public static Vehicle parachutePlane = null;
    /// <summary>
    /// Game time after which the player may press F to leave the plane, or is pushed out near the
    /// zone. startGame sets it 17.5 s ahead.
    /// </summary>
    public static long timerAfterPlayerCanJump = 0;
    /// <summary>
    /// Works as a trigger. A non-zero value lets the next plane tick build the plane, and that tick
    /// sets it back to 0 at once so the build runs a single time.
    /// </summary>
    public static long timerAfterSetPlanePositionAroundZone = 0;

    /// <summary>
    /// Shown in the ALIVE counter and copied into playerTop when a match ends. At 1 or less, with
    /// the player above 900 health, the match ends as a win.
    /// </summary>
    public static int playersAlive = 99;

    public static int playersKilled = 0;


    /// <summary>
    /// One-shot trigger, read and cleared by the start block near the end of the first half of
    /// Events.
    /// </summary>
    public static bool startGame = false;
    public static int startGameCurrent = 0;

    /// <summary>
    /// deleteTraffic is a one-shot purge that deletes every ped, vehicle and prop, then clears
    /// itself. disableTraffic repeats the population suppression on every tick for as long as it is
    /// set.
    /// </summary>
    public static bool deleteTraffic = false;
    public static bool disableTraffic = false;
    public static bool playerIsCrouched = false;
    /// <summary>
    /// Debounce deadline shared by the key handler and the start sequence. Keys push it 150 ms
    /// ahead, starting a med pushes it 6500 ms, and starting a match 500 ms.
    /// </summary>
    public static long activateInterval = 0;

    /// <summary>
    /// Limits the custom-control heading changes to one degree per 10 ms or more.
    /// </summary>
    public static long animationControlInterval = 0;


    // loot
    public static Vector3 lastPlayerPositionForLoot = Vector3.Zero;
    // loot


    // players
    public static bool createPlayersForPlane = false;
    /// <summary>
    /// A relationship group named "players", created once when the class is first loaded. The shown
    /// code only stores the handle it returns.
    /// </summary>
    public static int playersGroup = World.AddRelationshipGroup("players");
    // players

    public static bool enableCustomControls = false;

    /// <summary>
    /// killCam starts as a copy of the gameplay view and slides to killCamNext above the body. A
    /// death end screen destroys both when it closes.
    /// </summary>
    public static Camera killCam = null;
    public static Camera killCamNext = null;


    /// <summary>
    /// Rewards earned in this match. The matching *Text fields count up from 0 on the end screen;
    /// the real values are added to the FB totals only when the screen closes.
    /// </summary>
    public static int expEarned = 0;
    public static int battlePointsEarned = 0;
    public static int fiveGoldEarned = 0;

    /// <summary>
    /// The value playersAlive had when the match ended, shown as TOP n.
    /// </summary>
    public static int playerTop = 0;

    public static int expEarnedText = 0;
    public static int battlePointsEarnedText = 0;
    public static int fiveGoldEarnedText = 0;

    /// <summary>
    /// End-screen clocks. endTimer delays the screen by 2 s, endTimer2 paces the fade, endTimer3
    /// delays the count-up, endTimer4 paces it and endTimer5 closes the screen. A value of 0 means
    /// idle, which is why several checks also test for != 0.
    /// </summary>
    public static long endTimer = 0;
    public static long endTimer2 = 0;
    public static long endTimer3 = 0;
    public static long endTimer4 = 0;
    public static long endTimer5 = 0;
    /// <summary>
    /// Fade level from 0 to 255 shared by all end-screen text and the overlay. It goes back to 0
    /// when the screen closes.
    /// </summary>
    public static int endTextAlpha = 0;

    public static bool isAnyItemIsAddedInInventory = false;


    /// <summary>
    /// 1 and 2 are the weapon slots, 0 means holstered and 4 is the throwable slot. OnKeyDown sets
    /// it, and Events copies the held weapon into slot 1 or 2 only while that slot is selected.
    /// </summary>
    public static int selectedWeapon = 1;
    /// <summary>
    /// The weapon each slot stores. Events overwrites the selected slot with whatever weapon the
    /// ped is holding, so a pickup or a switch made elsewhere changes the slot.
    /// </summary>
    public static WeaponHash firstWeapon = WeaponHash.Unarmed;
    public static WeaponHash secondWeapon = WeaponHash.Unarmed;
    public static Prop firstWeaponBackProp = null;
    public static Prop secondWeaponBackProp = null;
    /// <summary>
    /// Text such as "30/120 5.56MM", rebuilt each tick for the selected slot only. The other slot
    /// keeps the text it had when it was last selected.
    /// </summary>
    public static string firstWeaponAmmoType = "";
    public static string secondWeaponAmmoType = "";
    /// <summary>
    /// When an item is used, its name is matched as exact English or Russian text, so names set
    /// elsewhere must use those spellings. "NONE" with a count of 0 means the slot is empty and
    /// hides its HUD box.
    /// </summary>
    public static string medName = "NONE";
    public static int medCount = 0;
    public static string explosionName = "NONE";
    public static int explosionCount = 0;

    // as second slot anim
    public static bool useMed = false;
    /// <summary>
    /// useMedTimer paces the progress bar. useMedProgress counts from 0 to 248, one pixel of the
    /// 248-wide fill per step, and returns to 0 when the item is applied.
    /// </summary>
    public static long useMedTimer = 0;
    public static int useMedProgress = 0;





    // loot
    public static int currentNearLootId = 0;
    public static int nearLootLastId = 0;
    public static long pickUpLootInterval = 0;
    public static bool isPlayerInLooting = false;
    public static Vector3 isPlayerInLootingPosition = Vector3.Zero;
    public static bool enableLoot = false;
    public static int debugLootCount = 0;
    public static string debugLootDeleteReason = "UNKNOWN";
    /// <summary>
    /// The texts of the loot messages, in the mod's language.
    /// </summary>
    public static LootTexts language = new LootTexts();
    public class LootTexts
    {
        /// <summary>
        /// Expression-bodied, so FB.modLanguage is checked again on every read and a language
        /// change shows at once. Any value other than "russian" gives the English text.
        /// </summary>
        public string lootDestroyed => FB.modLanguage == "russian" ? "ЛУТ УДАЛЕН" : "LOOT DESTROYED";
        public string wallAutosolverLootCleaned => FB.modLanguage == "russian" ? "ЛУТ У СТЕНЫ УДАЛЕН" : "LOOT BY A WALL CLEANED";
    }
    /// <summary>
    /// A message for the mod's developers, kept where the other loot handlers leave theirs.
    /// </summary>
    public static void dev_message(string message)
    {
        // Overwrites the reason stored before, so only the latest message is kept.
        debugLootDeleteReason = message;
    }

    public static float minLootSpawnDistance = 30;
    public static float maxLootSpawnDistance = 35;
    public static float deleteLootDistance = 40;



    // players

    public static bool enablePlayers = false;
    public static long playerSpawnInterval = 0;
    public static int playersAccuracy = 100;
    public static FiringPattern playerFiringPattern = FiringPattern.FullAuto;


    /// <summary>
    /// Registers the per-frame handler and the key handler. All other behaviour in the class runs
    /// from these two, or from lambdas they add to Tick.
    /// </summary>
    public FB_game()
    {
        Tick += Events;
        KeyDown += OnKeyDown;
    }

    /// <summary>
    /// The per-tick driver, whose block order matters. The HUD and zone blocks skip the tick on
    /// which restoreAllSettings is set. The reset runs before the traffic purge, so the purge can
    /// run in that same tick. The plane waits until the purge has finished, so it is not deleted
    /// along with everything else. The last part of the method picks the current mode and handles
    /// bot spawning and the end screens.
    /// </summary>
    private void Events(object sender, EventArgs e)
    {
        // Skipped on the tick where a reset is pending, so the HUD never draws stale slot or
        // health values for that frame.
        if (drawPlayerUi && !restoreAllSettings)
        {
            // Weapon switching goes through the slot keys in OnKeyDown, so the ped's own switching
            // is turned off while the HUD is up.
            Game.Player.Character.CanSwitchWeapons = false;

            if (enableCustomControls)
            {
                // With none of A, D or S held, the ped faces where the camera looks. Each block
                // below turns it one degree every 10 ms or more: up toward camera yaw + 90 for A
                // alone and + 25 for A with W, down toward − 90 for D alone and − 25 for D with W,
                // and up toward + 180 for S.
                if (!Game.IsKeyPressed(Keys.A) && !Game.IsKeyPressed(Keys.D) && !Game.IsKeyPressed(Keys.S)) Game.Player.Character.Heading = GameplayCamera.Rotation.Z;

                if (Game.IsKeyPressed(Keys.A) && !Game.IsKeyPressed(Keys.W) && Game.Player.Character.Heading != GameplayCamera.Rotation.Z + 90 && animationControlInterval < Game.GameTime)
                {
                    animationControlInterval = Game.GameTime + 10;
                    Game.Player.Character.Heading += 1;
                } // кридж влево
                if (Game.IsKeyPressed(Keys.A) && Game.IsKeyPressed(Keys.W) && Game.Player.Character.Heading != GameplayCamera.Rotation.Z + 25 && animationControlInterval < Game.GameTime)
                {
                    animationControlInterval = Game.GameTime + 10;
                    Game.Player.Character.Heading += 1;
                }  // кридж влево (вперёд)
                if (Game.IsKeyPressed(Keys.D) && !Game.IsKeyPressed(Keys.W) && Game.Player.Character.Heading != GameplayCamera.Rotation.Z - 90 && animationControlInterval < Game.GameTime)
                {
                    animationControlInterval = Game.GameTime + 10;
                    Game.Player.Character.Heading -= 1;
                } // кридж вправо
                if (Game.IsKeyPressed(Keys.D) && Game.IsKeyPressed(Keys.W) && Game.Player.Character.Heading != GameplayCamera.Rotation.Z - 25 && animationControlInterval < Game.GameTime)
                {
                    animationControlInterval = Game.GameTime + 10;
                    Game.Player.Character.Heading -= 1;
                } // кридж вправо (вперёд)
                if (Game.IsKeyPressed(Keys.S) && Game.Player.Character.Heading != GameplayCamera.Rotation.Z + 180 && animationControlInterval < Game.GameTime)
                {
                    animationControlInterval = Game.GameTime + 10;
                    Game.Player.Character.Heading += 1;
                } // кридж вперёд
            }

            Function.Call((Hash)0xA0EBB943C300E693, false);



            //Draw UI
            Color uiColor = Color.White;

            // Bar colour is light grey above 20 HUD health and red at 20 or below. The two checks
            // between them cover every value.
            if (playerUiHealth > 20)
            {
                uiColor = Color.FromArgb(255, 225, 225, 225);
            }

            if (playerUiHealth <= 20)
            {
                uiColor = Color.FromArgb(255, 200, 0, 0);
            }


            // ammo type pizdec
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.PetrolCan) firstWeaponAmmoType = "";
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Thrown) firstWeaponAmmoType = "";
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Unarmed) firstWeaponAmmoType = "";
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Melee) firstWeaponAmmoType = "";
            // Firearm groups build "clip/total calibre": a pistol with 12 rounds in the clip and
            // 60 in total shows "12/60 9MM". The petrol can, thrown, unarmed and melee groups
            // above clear the text because they have no magazine to show.
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Pistol) firstWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 9MM";
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.SMG) firstWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 9MM";
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Shotgun) firstWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 12 GAUGE";
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Sniper) firstWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 5.56MM";
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.AssaultRifle) firstWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 5.56MM";
            if (selectedWeapon == 1 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.MG) firstWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 7.62MM";
            // The same table for slot 2, again rebuilt only while that slot is selected.
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.PetrolCan) secondWeaponAmmoType = "";
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Thrown) secondWeaponAmmoType = "";
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Unarmed) secondWeaponAmmoType = "";
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Melee) secondWeaponAmmoType = "";
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Pistol) secondWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 9MM";
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.SMG) secondWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 9MM";
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Shotgun) secondWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 12 GAUGE";
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.Sniper) secondWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 5.56MM";
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.AssaultRifle) secondWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 5.56MM";
            if (selectedWeapon == 2 && Game.Player.Character.Weapons.Current.Group == WeaponGroup.MG) secondWeaponAmmoType = Game.Player.Character.Weapons.Current.AmmoInClip.ToString() + "/" + Game.Player.Character.Weapons.Current.Ammo.ToString() + " 7.62MM";
            // ammo type pizdec

            // first and second slot previews
            UIContainer Slot1 = new UIContainer(new Point(UI.WIDTH / 2 - 251, UI.HEIGHT - 37), new Size(502, 27), Color.FromArgb(255, 0, 0, 0));
            Slot1.Draw();
            // The bottom bar is a 502x27 black frame, a 500x25 grey track and a fill
            // playerUiHealth × 5 pixels wide. 100 fills all 500 pixels and 40 fills 200.
            UIContainer Slot1_1 = new UIContainer(new Point(UI.WIDTH / 2 - 250, UI.HEIGHT - 36), new Size(500, 25), Color.FromArgb(255, 80, 80, 80));
            Slot1_1.Draw();
            UIContainer Slot1_2 = new UIContainer(new Point(UI.WIDTH / 2 - 250, UI.HEIGHT - 36), new Size(playerUiHealth * 5, 25), uiColor);
            Slot1_2.Draw();
            // Slot 1 covers the left 250 pixels of the bar and slot 2 the right 250. Names and
            // ammo are centred 125 pixels into each half, and a slot holding Unarmed shows no
            // name.
            if (firstWeapon != WeaponHash.Unarmed)
            {
                UIElement firstWeaponName = new UIText(firstWeapon.ToString().ToUpper(), new Point(UI.WIDTH / 2 - 251 + 125, UI.HEIGHT - 77), 0.45f, Color.FromArgb(180, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                firstWeaponName.Draw();
            }
            UIElement firstWeaponAmmo = new UIText(firstWeaponAmmoType, new Point(UI.WIDTH / 2 - 251 + 125, UI.HEIGHT - 62), 0.35f, Color.FromArgb(150, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
            firstWeaponAmmo.Draw();
            UIContainer Slot1_Name = new UIContainer(new Point(UI.WIDTH / 2 - 251, UI.HEIGHT - 77), new Size(250, 30), Color.FromArgb(200, 0, 0, 0));
            Slot1_Name.Draw();
            UIContainer Slot1_Select = new UIContainer(new Point(UI.WIDTH / 2 - 251, UI.HEIGHT - 47), new Size(250, 5), Color.FromArgb(200, 0, 0, 0));
            Slot1_Select.Draw();
            // A white 248x3 underline marks the selected slot. With selectedWeapon at 0 or 4
            // neither slot is underlined.
            if (selectedWeapon == 1)
            {
                UIContainer Slot1_Active = new UIContainer(new Point(UI.WIDTH / 2 - 250, UI.HEIGHT - 46), new Size(248, 3), Color.FromArgb(255, 255, 255, 255));
                Slot1_Active.Draw();
            }

            if (secondWeapon != WeaponHash.Unarmed)
            {
                UIElement secondWeaponName = new UIText(secondWeapon.ToString().ToUpper(), new Point(UI.WIDTH / 2 + 1 + 125, UI.HEIGHT - 77), 0.45f, Color.FromArgb(180, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                secondWeaponName.Draw();
            }
            // Drawn even when empty; the empty string gives a blank line under the slot name.
            UIElement secondWeaponAmmo = new UIText(secondWeaponAmmoType, new Point(UI.WIDTH / 2 + 1 + 125, UI.HEIGHT - 62), 0.35f, Color.FromArgb(150, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
            secondWeaponAmmo.Draw();
            UIContainer Slot2_Name = new UIContainer(new Point(UI.WIDTH / 2 + 1, UI.HEIGHT - 77), new Size(250, 30), Color.FromArgb(200, 0, 0, 0));
            Slot2_Name.Draw();
            UIContainer Slot2_Select = new UIContainer(new Point(UI.WIDTH / 2 + 1, UI.HEIGHT - 47), new Size(250, 5), Color.FromArgb(200, 0, 0, 0));
            Slot2_Select.Draw();
            if (selectedWeapon == 2)
            {
                UIContainer Slot2_Active = new UIContainer(new Point(UI.WIDTH / 2 + 2, UI.HEIGHT - 46), new Size(248, 3), Color.FromArgb(255, 255, 255, 255));
                Slot2_Active.Draw();
            }

            // Copies the weapon the ped now holds into the selected slot. With selectedWeapon at 0
            // or 4 neither slot changes, so unarmed and the grenade stay out of the slots.
            if (Game.Player.Character.Weapons.Current.Hash != firstWeapon && selectedWeapon == 1) firstWeapon = Game.Player.Character.Weapons.Current.Hash;
            if (Game.Player.Character.Weapons.Current.Hash != secondWeapon && selectedWeapon == 2) secondWeapon = Game.Player.Character.Weapons.Current.Hash;

            // players top counter
            UIElement uiPlayersAliveText = new UIText(playersAlive.ToString(), new Point(25, 10), 0.6f, Color.White, Font.ChaletComprimeCologne, true, true, true);
            uiPlayersAliveText.Draw();
            // Each counter label follows FB.modLanguage, and any value other than "russian" keeps
            // the English word.
            string uiPlazersAlive = "ALIVE";
            if (FB.modLanguage == "russian") uiPlazersAlive = "ЖИВО";
            UIElement uiPlayersAlive = new UIText(uiPlazersAlive, new Point(45, 10), 0.6f, Color.White, Font.ChaletComprimeCologne, false, true, true);
            uiPlayersAlive.Draw();
            // Top-left counters: a 30-wide black box holds the number and an 80-wide grey box the
            // label. ALIVE starts at x 10 and KILLED at x 130.
            UIContainer uiPlayersAlive1 = new UIContainer(new Point(10, 10), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
            uiPlayersAlive1.Draw();
            UIContainer uiPlayersAlive2 = new UIContainer(new Point(40, 10), new Size(80, 30), Color.FromArgb(200, 25, 25, 25));
            uiPlayersAlive2.Draw();
            // players killed counter
            UIElement uiPlayersKilledText = new UIText(playersKilled.ToString(), new Point(145, 10), 0.6f, Color.White, Font.ChaletComprimeCologne, true, true, true);
            uiPlayersKilledText.Draw();
            string uiPlayersKilled = "KILLED";
            if (FB.modLanguage == "russian") uiPlayersKilled = "УБИТО";
            UIElement uiPlayersKilled1 = new UIText(uiPlayersKilled, new Point(165, 10), 0.6f, Color.White, Font.ChaletComprimeCologne, false, true, true);
            uiPlayersKilled1.Draw();
            UIContainer uiPlayersKilled2 = new UIContainer(new Point(130, 10), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
            uiPlayersKilled2.Draw();
            UIContainer uiPlayersKilled3 = new UIContainer(new Point(160, 10), new Size(80, 30), Color.FromArgb(200, 25, 25, 25));
            uiPlayersKilled3.Draw();

            // med uze count
            if (medCount >= 1)
            {
                // Drawn only while medCount is at least 1. The small box left of the bar shows the
                // literal "3", the key OnKeyDown uses to start a med, and the wide box shows the
                // med's name.
                UIElement uiMedCount = new UIText("3", new Point(UI.WIDTH / 2 - 288 + Convert.ToInt32(13.5), UI.HEIGHT - 36), 0.5f, Color.White, Font.ChaletComprimeCologne, true, true, true);
                uiMedCount.Draw();
                UIElement uiMedName = new UIText(medName, new Point(UI.WIDTH / 2 - 288 - 81, UI.HEIGHT - 36), 0.5f, Color.White, Font.ChaletComprimeCologne, true, true, true);
                uiMedName.Draw();
                UIContainer medUi1 = new UIContainer(new Point(UI.WIDTH / 2 - 461, UI.HEIGHT - 37), new Size(173, 27), Color.FromArgb(200, 25, 25, 25));
                medUi1.Draw();
                UIContainer medUi2 = new UIContainer(new Point(UI.WIDTH / 2 - 288, UI.HEIGHT - 37), new Size(27, 27), Color.FromArgb(200, 0, 0, 0));
                medUi2.Draw();
            }
            // med uze count

            // capusla uze count
            if (explosionCount >= 1)
            {
                // The same layout mirrored to the right of the bar for the throwable, labelled "4"
                // for the key that selects slot 4.
                UIElement uiExpCount = new UIText("4", new Point(UI.WIDTH / 2 + 261 + Convert.ToInt32(13.5), UI.HEIGHT - 36), 0.5f, Color.White, Font.ChaletComprimeCologne, true, true, true);
                uiExpCount.Draw();
                UIElement uiExpName = new UIText(explosionName, new Point(UI.WIDTH / 2 + 288 + 81, UI.HEIGHT - 36), 0.5f, Color.White, Font.ChaletComprimeCologne, true, true, true);
                uiExpName.Draw();
                UIContainer uiExp1 = new UIContainer(new Point(UI.WIDTH / 2 + 288, UI.HEIGHT - 37), new Size(173, 27), Color.FromArgb(200, 25, 25, 25));
                uiExp1.Draw();
                UIContainer uiExp2 = new UIContainer(new Point(UI.WIDTH / 2 + 261, UI.HEIGHT - 37), new Size(27, 27), Color.FromArgb(200, 0, 0, 0));
                uiExp2.Draw();
            }
            // capusla uze count

            // update player ui health
            if (Game.Player.Character.Health > 900) playerUiHealth = Game.Player.Character.Health - 900;
            // Maps ped health 901..1000 to HUD health 1..100. At 900 or less the HUD reads 0,
            // which is the same threshold the end-screen checks treat as death. Only the top 100
            // of the ped's 1000 points are ever shown.
            if (Game.Player.Character.Health <= 900)
            {
                playerUiHealth = 0;
            }
            //Draw UI
        }

        // The custom crosshair draws only on foot, not in the air, and outside first-person
        // aiming. HUD component 14 is hidden for this frame while it is drawn.
        if (drawPlayerUi && !Game.Player.Character.IsInAir && Game.Player.Character.CurrentVehicle == null && !GameplayCamera.IsFirstPersonAimCamActive && drawPlayerCrosshair)
        {
            Function.Call(Hash.HIDE_HUD_COMPONENT_THIS_FRAME, 14); // hide hud elements

            // Two 8x2 and two 2x8 white bars sit 2 pixels from the screen centre and form a plus
            // sign.
            UIContainer crosshairLine1 = new UIContainer(new Point(UI.WIDTH / 2 - 10, UI.HEIGHT / 2 - 1), new Size(8, 2), Color.FromArgb(200, 255, 255, 255));
            crosshairLine1.Draw();
            UIContainer crosshairLine2 = new UIContainer(new Point(UI.WIDTH / 2 + 2, UI.HEIGHT / 2 - 1), new Size(8, 2), Color.FromArgb(200, 255, 255, 255));
            crosshairLine2.Draw();
            UIContainer crosshairLine3 = new UIContainer(new Point(UI.WIDTH / 2 - 1, UI.HEIGHT / 2 - 10), new Size(2, 8), Color.FromArgb(200, 255, 255, 255));
            crosshairLine3.Draw();
            UIContainer crosshairLine4 = new UIContainer(new Point(UI.WIDTH / 2 - 1, UI.HEIGHT / 2 + 2), new Size(2, 8), Color.FromArgb(200, 255, 255, 255));
            crosshairLine4.Draw();
        }

        // Zone update: draw the cylinder, open any phase whose start time has passed, take at most
        // one 0.1 step, and fit the cylinder's height to the player.
        if (enableZone && !restoreAllSettings)
        {
            // DRAW ZONE MARKER
            World.DrawMarker(MarkerType.VerticalCylinder, new Vector3(zoneCenter.X, zoneCenter.Y, 0), Vector3.Zero, Vector3.Zero, new Vector3(currentZoneRadius, currentZoneRadius, zoneSizeZ), Color.FromArgb(100, 0, 51, 153));
            // DRAW ZONE MARKER

            if (zone1timerAfterStartResizing <= Game.GameTime && !resizeToZone1)
            {
                resizeToZone1 = true;
            }

            if (zone2timerAfterStartResizing <= Game.GameTime && !resizeToZone2)
            {
                resizeToZone2 = true;
            }

            if (zone3timerAfterStartResizing <= Game.GameTime && !resizeToZone3)
            {
                resizeToZone3 = true;
            }

            if (zone4timerAfterStartResizing <= Game.GameTime && !resizeToZone4)
            {
                resizeToZone4 = true;
            }

            if (zone5timerAfterStartResizing <= Game.GameTime && !resizeToZone5)
            {
                resizeToZone5 = true;
            }

            // Phase 1 stops stepping as soon as the size is no longer above 1000, so with the
            // start size of 1000 it takes no step unless the size is set higher elsewhere.
            if (resizeToZone1 && currentZoneRadius > zone1radius && zoneResizeTimer < Game.GameTime)
            {
                // The next step waits this phase's interval. Every phase shares one subtraction
                // size, so only the interval sets its speed.
                zoneResizeTimer = Game.GameTime + zone1ResizeForTimer;
                currentZoneRadius -= 0.1f;
                // Each phase posts its 4 s notice once. When two phases open close together, each
                // still posts its own message, and the messages draw over each other.
                if (!infoForStartZone1showed)
                {
                    if (FB.modLanguage == "english") DrawNotificationText("THE GAME ZONE BEGIN DECREASE", 4000);
                    if (FB.modLanguage == "russian") DrawNotificationText("ИГРОВАЯ ЗОНА НАЧИНАЕТ УМЕНЬШАТЬСЯ", 4000);
                    infoForStartZone1showed = true;
                }
            }

            if (resizeToZone2 && currentZoneRadius > zone2radius && zoneResizeTimer < Game.GameTime)
            {
                zoneResizeTimer = Game.GameTime + zone2ResizeForTimer;
                currentZoneRadius -= 0.1f;
                if (!infoForStartZone2showed)
                {
                    if (FB.modLanguage == "english") DrawNotificationText("THE GAME ZONE BEGIN DECREASE", 4000);
                    if (FB.modLanguage == "russian") DrawNotificationText("ИГРОВАЯ ЗОНА НАЧИНАЕТ УМЕНЬШАТЬСЯ", 4000);
                    infoForStartZone2showed = true;
                }
            }

            if (resizeToZone3 && currentZoneRadius > zone3radius && zoneResizeTimer < Game.GameTime)
            {
                zoneResizeTimer = Game.GameTime + zone3ResizeForTimer;
                currentZoneRadius -= 0.1f;
                if (!infoForStartZone3showed)
                {
                    if (FB.modLanguage == "english") DrawNotificationText("THE GAME ZONE BEGIN DECREASE", 4000);
                    if (FB.modLanguage == "russian") DrawNotificationText("ИГРОВАЯ ЗОНА НАЧИНАЕТ УМЕНЬШАТЬСЯ", 4000);
                    infoForStartZone3showed = true;
                }
            }

            if (resizeToZone4 && currentZoneRadius > zone4radius && zoneResizeTimer < Game.GameTime)
            {
                zoneResizeTimer = Game.GameTime + zone4ResizeForTimer;
                currentZoneRadius -= 0.1f;
                if (!infoForStartZone4showed)
                {
                    if (FB.modLanguage == "english") DrawNotificationText("THE GAME ZONE BEGIN DECREASE", 4000);
                    if (FB.modLanguage == "russian") DrawNotificationText("ИГРОВАЯ ЗОНА НАЧИНАЕТ УМЕНЬШАТЬСЯ", 4000);
                    infoForStartZone4showed = true;
                }
            }

            if (resizeToZone5 && currentZoneRadius > zone5radius && zoneResizeTimer < Game.GameTime)
            {
                zoneResizeTimer = Game.GameTime + zone5ResizeForTimer;
                currentZoneRadius -= 0.1f;
                if (!infoForStartZone5showed)
                {
                    if (FB.modLanguage == "english") DrawNotificationText("THE GAME ZONE BEGIN DECREASE", 4000);
                    if (FB.modLanguage == "russian") DrawNotificationText("ИГРОВАЯ ЗОНА НАЧИНАЕТ УМЕНЬШАТЬСЯ", 4000);
                    infoForStartZone5showed = true;
                }
            }

            // Cylinder height follows the player: 300 at 100 or below, 400 from 101 to 200, 500
            // from 201 to 300, and 600 at 301 or above. A height between bands, such as 100.5,
            // matches no branch and keeps the previous value.
            if (Game.Player.Character.Position.Z <= 100)
            {
                zoneSizeZ = 300;
            }

            if (Game.Player.Character.Position.Z >= 101 && Game.Player.Character.Position.Z <= 200)
            {
                zoneSizeZ = 400;
            }

            if (Game.Player.Character.Position.Z >= 201 && Game.Player.Character.Position.Z <= 300)
            {
                zoneSizeZ = 500;
            }

            if (Game.Player.Character.Position.Z >= 301)
            {
                zoneSizeZ = 600;
            }
        }

        // Forced drop. Once jumping is allowed, a player still in the plane is moved 15 units
        // behind it when at or beyond a ring 10 units inside the zone edge. With a 1000 diameter
        // that ring is 494.5 units from zoneCenter. A plane already inside the ring is left alone
        // until it flies back out past it.
        if (Game.Player.Character.IsInVehicle() && Game.Player.Character.CurrentVehicle == parachutePlane && timerAfterPlayerCanJump < Game.GameTime && Game.Player.Character.Position.DistanceTo2D(zoneCenter) >= (currentZoneRadius / 2 + 4.5f - 10))
        {
            Game.Player.Character.Position = parachutePlane.GetOffsetInWorldCoords(new Vector3(0, -15, 0));
            Game.Player.Character.Heading = -parachutePlane.Heading;
        }

        // Reset pass, requested by startGame and by every end screen when it closes. It clears its
        // own flag first so it runs for one tick. The HUD and zone blocks above skipped this tick
        // because the flag was still set when they ran.
        if (restoreAllSettings)
        {
            restoreAllSettings = false;
            playerUiHealth = 100;
            // 1000 max and current health give the 900-point floor plus the 100 points the HUD
            // shows.
            Game.Player.Character.MaxHealth = 1000;
            Game.Player.Character.Health = 1000;
            playerIsCrouched = false;
            activateInterval = 0;
            firstWeapon = WeaponHash.Unarmed;
            firstWeaponAmmoType = "";
            secondWeapon = WeaponHash.Unarmed;
            secondWeaponAmmoType = "";

            medName = "NONE";
            medCount = 0;

            explosionName = "NONE";
            explosionCount = 0;

            // Moves the plane position check 500 ms ahead and clears it, ready for the next match.
            planePositionCheckTimer = Game.GameTime + 500;
            planePositionChecked = false;

            isRestored = true;
        }

        // The plane is handled only after the one-shot purge below has run. A plane built in the
        // same tick as the purge would be deleted by it.
        if (enablePlane && !deleteTraffic)
        {
            // Builds the plane once per match. The trigger is zeroed first so it cannot fire
            // twice, and planeCreated stops the block until an end screen clears it.
            if (!planeCreated && timerAfterSetPlanePositionAroundZone != 0)
            {
                timerAfterSetPlanePositionAroundZone = 0;

                if (parachutePlane == null)
                {
                    // A temporary truck is placed a random 0 to 8000 units from the world origin
                    // and moved onto the next street. Its position becomes the zone centre and its
                    // random heading the flight heading. The plane spawns 1700 units (classic) or
                    // 950 units (arcade) behind it, so it flies straight over the centre. The
                    // truck is deleted once it has served as this reference.
                    Vehicle setPosAfterHisLoops = World.CreateVehicle(VehicleHash.Barracks, Vector3.Zero.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 8000f)));
                    setPosAfterHisLoops.PlaceOnNextStreet();
                    setPosAfterHisLoops.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0f, 360f);
                    Vector3 offsetForPlaneSpawn = Vector3.Zero;
                    if (selectedGamemode == "classic") offsetForPlaneSpawn = setPosAfterHisLoops.GetOffsetInWorldCoords(new Vector3(0, -1700, 0));
                    if (selectedGamemode == "arcade") offsetForPlaneSpawn = setPosAfterHisLoops.GetOffsetInWorldCoords(new Vector3(0, -950, 0));
                    zoneCenter = new Vector3(setPosAfterHisLoops.Position.X, setPosAfterHisLoops.Position.Y, 0);
                    parachutePlane = World.CreateVehicle(VehicleHash.Titan, offsetForPlaneSpawn);
                    // The pilot keeps its seat after being marked as no longer needed.
                    // BlockPermanentEvents keeps it from reacting to events around it.
                    Ped setPosAfterHisLoopsPed = parachutePlane.CreatePedOnSeat(VehicleSeat.Driver, "s_m_y_marine_03");
                    setPosAfterHisLoopsPed.BlockPermanentEvents = true;
                    setPosAfterHisLoopsPed.MarkAsNoLongerNeeded();
                    parachutePlane.Heading = setPosAfterHisLoops.Heading;
                    setPosAfterHisLoops.Delete();
                }
                // Lifts the plane to 500 units above the ground beneath it, wherever it spawned.
                parachutePlane.Position = new Vector3(parachutePlane.Position.X, parachutePlane.Position.Y, World.GetGroundHeight(new Vector2(parachutePlane.Position.X, parachutePlane.Position.Y)) + 500);
                // A 1000 LOD distance keeps the plane drawn from far away, and the landing gear is
                // set to retract.
                parachutePlane.LodDistance = 1000;
                parachutePlane.EngineRunning = true;
                parachutePlane.LightsOn = true;
                parachutePlane.LandingGear = VehicleLandingGear.Closing;

                // The player is moved near the plane first and then seated in the left rear.
                // Health is refilled to 1000, and AddScriptFlyToPlane keeps the plane level and
                // moving.
                Game.Player.Character.Position = parachutePlane.Position.Around(50);
                Game.Player.Character.SetIntoVehicle(parachutePlane, VehicleSeat.LeftRear);
                Game.Player.Character.Health = 1000;
                AddScriptFlyToPlane(parachutePlane, true);
                planeCreated = true;
            }

            // The F prompt appears only after the jump timer has passed. The jump itself is done
            // in OnKeyDown, and the forced drop above covers players who do not press it.
            if (Game.Player.Character.IsInVehicle() && Game.Player.Character.IsInVehicle(parachutePlane))
            {
                if (timerAfterPlayerCanJump < Game.GameTime)
                {
                    // The prompt is an "F" key box next to a label box, both placed just right of
                    // the screen centre.
                    UIElement uiJump = new UIText("F", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, Font.ChaletComprimeCologne, true, true, true);
                    uiJump.Draw();
                    string uiJumpText = "JUMP";
                    if (FB.modLanguage == "russian") uiJumpText = "ПРЫЖОК";
                    UIElement uiJumpName = new UIText(uiJumpText, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, Font.ChaletComprimeCologne, false, true, true);
                    uiJumpName.Draw();
                    UIContainer JumpUi1 = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
                    JumpUi1.Draw();
                    UIContainer JumpUi2 = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
                    JumpUi2.Draw();
                }
            }
        }
        if (!enablePlane && parachutePlane != null)
        {
            // Runs while the plane is disabled and the field still holds the plane. The pilot is
            // deleted before the plane it sits in.
            if (parachutePlane.Driver != null) parachutePlane.Driver.Delete();
            if (parachutePlane != null) parachutePlane.Delete();
        }

        // One-shot purge at match start. It stops random population and the listed ambient
        // scripts, deletes every ped, vehicle and prop returned, and then clears its flag.
        if (deleteTraffic && !restoreAllSettings)
        {
            Function.Call((Hash)0x1B5C85C612E5256E, -10000f, -10000f, -1000f, 10000f, 10000f, 1000f, 0, 1, 1, 1);
            // The population calls here are the same ones disableTraffic repeats every tick, so
            // the world stays empty after the purge.
            Function.Call(Hash.SET_CREATE_RANDOM_COPS, false);
            Function.Call(Hash.SET_RANDOM_BOATS, false);
            Function.Call(Hash.SET_RANDOM_TRAINS, false);
            Function.Call(Hash.SET_GARBAGE_TRUCKS, false);
            Function.Call(Hash.DELETE_ALL_TRAINS);
            Function.Call(Hash.SET_PED_POPULATION_BUDGET, 0);
            Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 0);
            Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, false);
            Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, 0);
            Function.Call(Hash._DISPLAY_DISTANT_VEHICLES, false);
            Function.Call(Hash.DISABLE_VEHICLE_DISTANTLIGHTS, true);
            Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 0);
            Function.Call(Hash.SET_PED_POPULATION_BUDGET, 0);
            Function.Call(Hash.SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
            Function.Call(Hash.SET_RANDOM_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
            Function.Call(Hash.SET_PARKED_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
            Function.Call(Hash.STOP_ALARM, "PRISON_ALARMS", true);
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_prison");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_prisonerlift");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "am_prison");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_lossantosintl");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_armybase");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "golf_ai_foursome");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "golf_ai_foursome_putting");
            Function.Call((Hash)0x2F9A292AD0A3BD89);
            Function.Call((Hash)0x5F3B7749C112D552);
            // Props are removed as well as peds and vehicles, so the purge deletes every entity
            // type these calls return.
            Ped[] worldPeds = World.GetAllPeds();
            if (worldPeds.Count() > 0)
            {
                foreach (Ped ped in worldPeds)
                {
                    ped.Delete();
                }
            }
            Vehicle[] worldVehicles = World.GetAllVehicles();
            if (worldVehicles.Count() > 0)
            {
                foreach (Vehicle vehicle in worldVehicles)
                {
                    vehicle.Delete();
                }
            }
            Prop[] worldProps = World.GetAllProps();
            if (worldProps.Count() > 0)
            {
                foreach (Prop prop in worldProps)
                {
                    prop.Delete();
                }
            }
            // Cleared here so the purge runs once; the disableTraffic block below keeps population
            // suppressed afterwards.
            deleteTraffic = false;
        }
        // Repeated every tick while set, because the THIS_FRAME density multipliers last only one
        // frame and must be applied again to keep the streets empty.
        if (disableTraffic && !restoreAllSettings)
        {
            Function.Call((Hash)0xAA5F02DB48D704B9, 0);
            Function.Call((Hash)0x39FF19C64EF7DA5B, 0);
            Function.Call((Hash)0x1B5C85C612E5256E, -10000f, -10000f, -1000f, 10000f, 10000f, 1000f, 0, 1, 1, 1);
            Function.Call(Hash.SET_CREATE_RANDOM_COPS, false);
            Function.Call(Hash.SET_RANDOM_BOATS, false);
            Function.Call(Hash.SET_RANDOM_TRAINS, false);
            Function.Call(Hash.SET_GARBAGE_TRUCKS, false);
            Function.Call(Hash.DELETE_ALL_TRAINS);
            Function.Call(Hash.SET_PED_POPULATION_BUDGET, 0);
            Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 0);
            Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, false);
            Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, 0);
            Function.Call(Hash._DISPLAY_DISTANT_VEHICLES, false);
            Function.Call(Hash.DISABLE_VEHICLE_DISTANTLIGHTS, true);
            Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 0);
            Function.Call(Hash.SET_PED_POPULATION_BUDGET, 0);
            Function.Call(Hash.SET_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
            Function.Call(Hash.SET_RANDOM_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
            Function.Call(Hash.SET_PARKED_VEHICLE_DENSITY_MULTIPLIER_THIS_FRAME, 0f);
            Function.Call(Hash.STOP_ALARM, "PRISON_ALARMS", true);
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_prison");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_prisonerlift");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "am_prison");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_lossantosintl");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "re_armybase");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "golf_ai_foursome");
            Function.Call(Hash.TERMINATE_ALL_SCRIPTS_WITH_THIS_NAME, "golf_ai_foursome_putting");
            Function.Call((Hash)0x2F9A292AD0A3BD89);
            Function.Call((Hash)0x5F3B7749C112D552);
        }

        // Match start, first tick. It sets the reset flag and turns on the zone, HUD and both
        // traffic flags. The reset and the purge run on the next tick, because they come earlier
        // in this method than this block.
        if (startGame && !restoreAllSettings)
        {
            startGame = false;
            // Key presses handled through activateInterval wait 500 ms after the start.
            activateInterval = Game.GameTime + 500;
            restoreAllSettings = true;
            enableZone = true;
            drawPlayerUi = true;
            deleteTraffic = true;
            disableTraffic = true;
            // The player may jump 17.5 s from now. Bots use the same 17500 ms as their earliest
            // drop.
            timerAfterPlayerCanJump = Game.GameTime + 17500;
            Game.Player.Character.Weapons.Give(WeaponHash.Parachute, 1, true, true);
            // The player gets a parachute and a zone handler that takes 1 health per hit. That
            // handler ends when enableZone is turned off, so each match needs this new one.
            AddZoneFunction(Game.Player.Character, true, 1);
        }


        // Applied every tick while bots are enabled; the native hashes are called with fixed
        // arguments.
        if (enablePlayers)
        {
            Function.Call((Hash)0xDA66D2796BA33F12, false);
            Function.Call((Hash)0x1E0B4DC0D990A4E7, false);
            Function.Call((Hash)0x4A18E01DF2C87B86, false);
            Function.Call((Hash)0xF154B8D1775B2DEC, true);
            Function.Call((Hash)0x2C2B3493FBF51C71, true);
        }

        // take a damage on HeightAboveGround 1.5 after falling finix
        if (Game.Player.Character.IsFalling && Game.Player.Character.HeightAboveGround <= 1.5f && Function.Call<float>((Hash)0xD5037BA82E12416F, Game.Player.Character) >= 25) Game.Player.Character.Health = 900;

        if (useMed && medCount >= 1)
        {
            // Med use. While useMed is set, a bar below the screen centre fills one pixel every 15
            // ms or more, so the 248 steps take at least 3.7 s.
            UIContainer medBarLine = new UIContainer(new Point(UI.WIDTH / 2 - 125, UI.HEIGHT / 2 + 200), new Size(250, 5), Color.FromArgb(200, 0, 0, 0));
            medBarLine.Draw();
            UIContainer medBarLine1 = new UIContainer(new Point(UI.WIDTH / 2 + 1 - 125, UI.HEIGHT / 2 + 201), new Size(useMedProgress, 3), Color.FromArgb(255, 255, 255, 255));
            medBarLine1.Draw();
            // The first step also starts the 6.5 s slow-down. After that, each step waits at least
            // 15 ms.
            if (useMedTimer < Game.GameTime && useMedProgress != 248)
            {
                if (useMedProgress == 0)
                {
                    SlowPlayerSpeedForUseMedical();
                }
                useMedTimer = Game.GameTime + 15;
                useMedProgress++;
            }
            // When the bar is full, the item heals according to its name and one is used up. The
            // bar and flag reset first, so a later press of 3 starts a fresh fill.
            if (useMedTimer < Game.GameTime && useMedProgress == 248)
            {
                useMedProgress = 0;
                useMed = false;
                // Heal amounts are in ped health, which matches HUD points one for one: small kit
                // 50, big kit 100, painkiller and energy drink 25.
                if (medName == "SMALL FIRST AID KIT" || medName == "МАЛЕНЬКАЯ АПТЕЧКА")
                {
                    Game.Player.Character.Health += 50;
                    // Using the last item sets the name back to "NONE", which hides the med box on
                    // the HUD.
                    if (medCount == 1)
                    {
                        medName = "NONE";
                        medCount = 0;
                    }
                    else
                    {
                        medCount -= 1;
                    }
                }
                if (medName == "BIG FIRST AID KIT" || medName == "БОЛЬШАЯ АПТЕЧКА")
                {
                    Game.Player.Character.Health += 100;
                    if (medCount == 1)
                    {
                        medName = "NONE";
                        medCount = 0;
                    }
                    else
                    {
                        medCount -= 1;
                    }
                }
                if (medName == "PAINKILLER" || medName == "ТАБЛЕТКИ")
                {
                    Game.Player.Character.Health += 25;
                    if (medCount == 1)
                    {
                        medName = "NONE";
                        medCount = 0;
                    }
                    else
                    {
                        medCount -= 1;
                    }
                }
                // The energy drink heals 25 and also starts the 20 s run-speed boost.
                if (medName == "ENERGY DRINK" || medName == "ЭНЕРГЕТИК")
                {
                    Game.Player.Character.Health += 25;
                    UseEnergyDrink();
                    if (medCount == 1)
                    {
                        medName = "NONE";
                        medCount = 0;
                    }
                    else
                    {
                        medCount -= 1;
                    }
                }
            }
        }

        if (selectedWeapon == 4)
        {
            // Slot 4 equips a grenade while any are left and explosionName names a grenade in
            // either language.
            if (((explosionName == "GRENADE" && explosionCount >= 1 && Game.Player.Character.Weapons.Current.Hash != WeaponHash.Grenade) || (explosionName == "ГРАНАТА" && explosionCount >= 1 && Game.Player.Character.Weapons.Current.Hash != WeaponHash.Grenade))) Game.Player.Character.Weapons.Select(WeaponHash.Grenade);
            if (((explosionName == "GRENADE" && Game.Player.Character.Weapons.Current.Hash == WeaponHash.Grenade) || (explosionName == "ГРАНАТА" && Game.Player.Character.Weapons.Current.Hash == WeaponHash.Grenade)))
            {
                // While the grenade is held, the count follows the ped's grenade ammo, so a throw
                // lowers the HUD count.
                explosionCount = Function.Call<int>(Hash.GET_AMMO_IN_PED_WEAPON, Game.Player.Character, (uint)WeaponHash.Grenade);
            }
        }

        // Classic mode: spawns 15 scripted bots on request, then runs the death and win end
        // screens and the title update.
        if (selectedGamemode == "classic")
        {

            if (createPlayersForPlane)
            {
                createPlayersForPlane = false;

                // Each call adds its own timed bot handler, so these 15 calls give 15 bots that
                // drop 17.5 to 37.5 s after the request.
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);

            }

            // Everything below needs enablePlayers. When an end screen closes it clears that flag,
            // which stops the screens and the title update.
            if (enablePlayers)
            {
                if (Game.Player.Character.Health <= 900 && endTimer == 0)
                {
                    // Death start. It fires once, when ped health reaches 900 or below and no end
                    // screen is running, because endTimer stays non-zero until the screen closes.
                    endTimer = Game.GameTime + 2000;
                    killCam = World.CreateCamera(GameplayCamera.Position, GameplayCamera.Rotation, GameplayCamera.FieldOfView);
                    // Kill cam. A script camera copies the current view, script cameras are
                    // switched on, and the view slides over 4 s to a camera 7.5 units above the
                    // player, pitched 90 degrees down.
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                    killCamNext = World.CreateCamera(new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 7.5f), new Vector3(-90, 0, Game.Player.Character.Heading), GameplayCamera.FieldOfView);
                    killCam.InterpTo(killCamNext, 4000, true, true);
                    // A copy of the player's model is spawned 1 unit lower with 0 health to lie
                    // where the player fell. The real ped is lifted 25 units, made invincible and
                    // frozen.
                    Ped ped = World.CreatePed(Game.Player.Character.Model, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 0, -1)), Game.Player.Character.Heading);
                    ped.Health = 0;
                    ped.MaxSpeed = 0.5f;
                    ped.MarkAsNoLongerNeeded();
                    Game.Player.Character.Position = new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 25);
                    Game.Player.Character.IsInvincible = true;
                    Game.Player.Character.FreezePosition = true;
                    // Turns off the zone, plane, HUD and loot, and sets the *Text counters to 0
                    // for the count-up.
                    enableZone = false;
                    enablePlane = false;
                    planeCreated = false;
                    drawPlayerUi = false;
                    enableLoot = false;
                    expEarnedText = 0;
                    battlePointsEarnedText = 0;
                    fiveGoldEarnedText = 0;
                    // TOP n shows how many were alive when the player fell.
                    playerTop = playersAlive;
                    // In classic, 15 or more kills earn a random inventory item, which FB adds
                    // when it reads its flag.
                    if (playersKilled >= 15)
                    {
                        isAnyItemIsAddedInInventory = true;
                        FB.addRandomItemInInventory = true;
                    }
                    // Only the death path adds to FB.totalDeaths here.
                    FB.totalDeaths += 1;
                }

                // End screen timeline: it starts 2 s after the match ends. Text fades in by 1
                // alpha every 8 ms, about 2 s from 0 to 255. From alpha 155, a black overlay
                // darkens from 0 to 100. The health check keeps the defeat screen apart from the
                // win screen below, which shares endTimer.
                if (endTimer < Game.GameTime && endTimer != 0 && Game.Player.Character.Health <= 900)
                {
                    if (endTextAlpha >= 155)
                    {
                        UIContainer topcontainer001 = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(endTextAlpha - 155, 0, 0, 0));
                        topcontainer001.Draw();
                    }



                    // TOP text is dark red on a death; the win screen uses yellow.
                    string topText = "TOP " + playerTop.ToString();
                    if (FB.modLanguage == "russian") topText = "ТОП " + playerTop.ToString();
                    UIElement topBig = new UIText(topText, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200), 4f, Color.FromArgb(endTextAlpha, 180, 0, 0), Font.ChaletComprimeCologne, true, true, true);
                    topBig.Draw();

                    // EXP shows the FB total plus the counted part, so it climbs from FB.exp
                    // toward FB.exp + expEarned during the count-up.
                    string expEarnedTextt = "EXP " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    if (FB.modLanguage == "russian") expEarnedTextt = "ОПЫТ " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    UIElement expEarnedTextttt = new UIText(expEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 180), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    expEarnedTextttt.Draw();

                    // The BP and FG labels are the same in both languages.
                    string battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    if (FB.modLanguage == "russian") battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    UIElement battlePointsEarnedTextttt = new UIText(battlePointsEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 210), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    battlePointsEarnedTextttt.Draw();

                    string fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    if (FB.modLanguage == "russian") fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    UIElement fiveGoldEarnedTextttt = new UIText(fiveGoldEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 240), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    fiveGoldEarnedTextttt.Draw();

                    // The item line appears only when this match set the reward flag.
                    if (isAnyItemIsAddedInInventory)
                    {
                        string itemnence = "YOU GOT ITEM";
                        if (FB.modLanguage == "russian") itemnence = "ТЫ ПОЛУЧИЛ ПРЕДМЕТ";
                        UIElement itemencec = new UIText(itemnence, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 270), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                        itemencec.Draw();
                    }

                    if (endTextAlpha != 255 && endTimer2 < Game.GameTime)
                    {
                        endTimer2 = Game.GameTime + 8;
                        endTextAlpha += 1;
                    }

                    // When the fade completes, the count-up is set to start 1.5 s later and the
                    // screen to close 4 s after full fade.
                    if (endTextAlpha == 255 && endTimer3 == 0)
                    {
                        endTimer3 = Game.GameTime + 1500;
                        endTimer5 = Game.GameTime + 4000; // time between add item in player inventory and start black screen 
                    }

                    // Count-up: every 8 ms or more, one step of EXP, then of BP once EXP is done,
                    // then of FG once BP is done. Each step pushes the close back 8 ms. For 100
                    // EXP, 20 BP and 0 FG that is 120 steps, so the close moves from 4.0 s to 4.96
                    // s after full fade.
                    if (endTimer3 < Game.GameTime && endTimer3 != 0 && endTimer4 < Game.GameTime)
                    {
                        endTimer4 = Game.GameTime + 8;
                        if (expEarnedText != expEarned)
                        {
                            expEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (battlePointsEarnedText != battlePointsEarned && expEarnedText == expEarned)
                        {
                            battlePointsEarnedText += 1;
                            endTimer5 += 8;
                        }
                        // A reward of 0 is reached at once, so the next counter starts straight
                        // away.
                        if (fiveGoldEarnedText != fiveGoldEarned && battlePointsEarnedText == battlePointsEarned)
                        {
                            fiveGoldEarnedText += 1;
                            endTimer5 += 8;
                        }
                    }

                    if (endTimer5 < Game.GameTime && endTimer5 != 0)
                    {
                        // Closing: every end clock goes back to 0, the menu camera and menu take
                        // over, rewards go to FB, a reset is requested for the next tick, and
                        // every ped and vehicle is deleted.
                        endTextAlpha = 0;
                        endTimer = 0;
                        endTimer2 = 0;
                        endTimer3 = 0;
                        endTimer4 = 0;
                        endTimer5 = 0;
                        enablePlayers = false;
                        // The kill cameras are destroyed only if they were created.
                        if (killCam != null) killCam.Destroy();
                        if (killCamNext != null) killCamNext.Destroy();
                        // Undoes the freeze and invincibility set when the match ended.
                        Game.Player.Character.FreezePosition = false;
                        Game.Player.Character.IsInvincible = false;
                        // A fixed menu camera with a light hand shake. The player stands 3 units
                        // in front of it and 1.5 units below.
                        FB.menuCam = World.CreateCamera(new Vector3(-2350.438f, 1342.2441f, 336.9368f), new Vector3(0f, 0f, 180f), 35);
                        FB.menuCam.Shake(CameraShake.Hand, 0.15f);
                        FB.menuCam.IsActive = true;
                        Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                        FB.drawMenu = true;
                        Game.Player.Character.Position = FB.menuCam.GetOffsetInWorldCoords(new Vector3(0f, 3f, -1.5f));
                        // Rewards are added to the FB totals only here, after the count-up has
                        // shown them.
                        FB.exp += expEarned;
                        FB.battlePoints += battlePointsEarned;
                        FB.fiveGold += fiveGoldEarned;
                        // Requests the reset pass, which restores health, slots and inventory on
                        // the next tick.
                        restoreAllSettings = true;
                        playersAlive = 0;
                        // The zone centre and alive count go back to zero for the next match.
                        zoneCenter = Vector3.Zero;
                        // Everything left from the match is deleted, the bots and the plane
                        // included.
                        Ped[] allPeds = World.GetAllPeds();
                        if (allPeds.Count() >= 1)
                        {
                            foreach (Ped pedToDelete in allPeds)
                            {
                                pedToDelete.Delete();
                            }
                        }
                        Vehicle[] allVehicles = World.GetAllVehicles();
                        if (allVehicles.Count() >= 1)
                        {
                            foreach (Vehicle vehicleToDelete in allVehicles)
                            {
                                vehicleToDelete.Delete();
                            }
                        }
                        // The plane was deleted above, so the field is cleared to let the next
                        // match build a new one.
                        parachutePlane = null;
                        isAnyItemIsAddedInInventory = false;
                        expEarned = 0;
                        expEarnedText = 0;
                        battlePointsEarned = 0;
                        battlePointsEarnedText = 0;
                        fiveGoldEarned = 0;
                        fiveGoldEarnedText = 0;
                    }
                }

                // ASSETS
                if (FB.title == 0)
                {
                    // With no title yet, progress from 15 to 998 draws a random title, from a
                    // higher range as progress grows (15–19, 20–24, 25 and above). Below 15 the
                    // title stays 0.
                    if (FB.titleProgress >= 15 && FB.titleProgress < 20) FB.title = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 4);
                    if (FB.titleProgress >= 20 && FB.titleProgress < 25) FB.title = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 3, 7);
                    if (FB.titleProgress >= 25 && FB.titleProgress < 999) FB.title = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 5, 11);
                }
                else
                {
                    // Once a title is set, this table replaces it every tick. Progress 42 gives 9
                    // and 300 gives 24. A random title drawn above is replaced on the next tick:
                    // progress 18 ends at 4. Progress below 5 leaves the title as it is.
                    if (FB.titleProgress >= 5 && FB.titleProgress < 10) FB.title = 1;
                    if (FB.titleProgress >= 10 && FB.titleProgress < 14) FB.title = 2;
                    if (FB.titleProgress >= 14 && FB.titleProgress < 17) FB.title = 3;
                    if (FB.titleProgress >= 17 && FB.titleProgress < 20) FB.title = 4;
                    if (FB.titleProgress >= 20 && FB.titleProgress < 25) FB.title = 5;
                    if (FB.titleProgress >= 25 && FB.titleProgress < 31) FB.title = 6;
                    if (FB.titleProgress >= 31 && FB.titleProgress < 36) FB.title = 7;
                    if (FB.titleProgress >= 36 && FB.titleProgress < 40) FB.title = 8;
                    if (FB.titleProgress >= 40 && FB.titleProgress < 44) FB.title = 9;
                    if (FB.titleProgress >= 44 && FB.titleProgress < 48) FB.title = 10;
                    if (FB.titleProgress >= 48 && FB.titleProgress < 54) FB.title = 11;
                    if (FB.titleProgress >= 54 && FB.titleProgress < 58) FB.title = 12;
                    if (FB.titleProgress >= 58 && FB.titleProgress < 67) FB.title = 13;
                    if (FB.titleProgress >= 67 && FB.titleProgress < 75) FB.title = 14;
                    if (FB.titleProgress >= 75 && FB.titleProgress < 85) FB.title = 15;
                    if (FB.titleProgress >= 85 && FB.titleProgress < 97) FB.title = 16;
                    if (FB.titleProgress >= 97 && FB.titleProgress < 110) FB.title = 17;
                    if (FB.titleProgress >= 110 && FB.titleProgress < 120) FB.title = 18;
                    if (FB.titleProgress >= 120 && FB.titleProgress < 140) FB.title = 19;
                    if (FB.titleProgress >= 140 && FB.titleProgress < 160) FB.title = 20;
                    if (FB.titleProgress >= 160 && FB.titleProgress < 190) FB.title = 21;
                    if (FB.titleProgress >= 190 && FB.titleProgress < 245) FB.title = 22;
                    if (FB.titleProgress >= 245 && FB.titleProgress < 270) FB.title = 23;
                    // Progress of 9999 or more matches no band and leaves the title unchanged.
                    if (FB.titleProgress >= 270 && FB.titleProgress < 9999) FB.title = 24;
                }
                // ASSETS
            }
        }
        // Classic win path: the player is still above 900 health when playersAlive is 1 or less.
        // It follows the death screen, but makes no kill cam and shows yellow TOP text.
        if (selectedGamemode == "classic")
        {
            if (enablePlayers)
            {
                // Fires once per match, because endTimer stays non-zero until the screen closes.
                // The player is made invincible but not frozen.
                if (Game.Player.Character.Health > 900 && playersAlive <= 1 && endTimer == 0)
                {
                    endTimer = Game.GameTime + 2000;
                    Game.Player.Character.IsInvincible = true;
                    enableZone = false;
                    enablePlane = false;
                    planeCreated = false;
                    drawPlayerUi = false;
                    enableLoot = false;
                    expEarnedText = 0;
                    battlePointsEarnedText = 0;
                    fiveGoldEarnedText = 0;
                    // On a win, playerTop holds the final alive count, so a count of 1 shows TOP
                    // 1.
                    playerTop = playersAlive;
                    if (playersKilled >= 15)
                    {
                        isAnyItemIsAddedInInventory = true;
                        FB.addRandomItemInInventory = true;
                    }
                }

                // The health check keeps this screen apart from the death screen, which uses the
                // same end clocks.
                if (endTimer < Game.GameTime && endTimer != 0 && Game.Player.Character.Health > 900)
                {
                    if (endTextAlpha >= 155)
                    {
                        UIContainer topcontainer001 = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(endTextAlpha - 155, 0, 0, 0));
                        topcontainer001.Draw();
                    }



                    string topText = "TOP " + playerTop.ToString();
                    if (FB.modLanguage == "russian") topText = "ТОП " + playerTop.ToString();
                    // Yellow TOP text marks a win.
                    UIElement topBig = new UIText(topText, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200), 4f, Color.FromArgb(endTextAlpha, 210, 210, 0), Font.ChaletComprimeCologne, true, true, true);
                    topBig.Draw();

                    string expEarnedTextt = "EXP " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    if (FB.modLanguage == "russian") expEarnedTextt = "ОПЫТ " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    UIElement expEarnedTextttt = new UIText(expEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 180), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    expEarnedTextttt.Draw();

                    string battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    if (FB.modLanguage == "russian") battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    UIElement battlePointsEarnedTextttt = new UIText(battlePointsEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 210), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    battlePointsEarnedTextttt.Draw();

                    string fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    if (FB.modLanguage == "russian") fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    UIElement fiveGoldEarnedTextttt = new UIText(fiveGoldEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 240), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    fiveGoldEarnedTextttt.Draw();

                    if (isAnyItemIsAddedInInventory)
                    {
                        string itemnence = "YOU GOT ITEM";
                        if (FB.modLanguage == "russian") itemnence = "ТЫ ПОЛУЧИЛ ПРЕДМЕТ";
                        UIElement itemencec = new UIText(itemnence, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 270), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                        itemencec.Draw();
                    }

                    if (endTextAlpha != 255 && endTimer2 < Game.GameTime)
                    {
                        endTimer2 = Game.GameTime + 8;
                        endTextAlpha += 1;
                    }

                    if (endTextAlpha == 255 && endTimer3 == 0)
                    {
                        endTimer3 = Game.GameTime + 1500;
                        // The same timing as the death screen: the count-up starts 1.5 s and the
                        // close comes 4 s after full fade.
                        endTimer5 = Game.GameTime + 4000; // time between add item in player inventory and start black screen 
                    }

                    if (endTimer3 < Game.GameTime && endTimer3 != 0 && endTimer4 < Game.GameTime)
                    {
                        endTimer4 = Game.GameTime + 8;
                        if (expEarnedText != expEarned)
                        {
                            expEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (battlePointsEarnedText != battlePointsEarned && expEarnedText == expEarned)
                        {
                            battlePointsEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (fiveGoldEarnedText != fiveGoldEarned && battlePointsEarnedText == battlePointsEarned)
                        {
                            fiveGoldEarnedText += 1;
                            endTimer5 += 8;
                        }
                    }

                    // Closing works as on the death screen, but there are no kill cameras to
                    // destroy because the win path creates none.
                    if (endTimer5 < Game.GameTime && endTimer5 != 0)
                    {
                        endTextAlpha = 0;
                        endTimer = 0;
                        endTimer2 = 0;
                        endTimer3 = 0;
                        endTimer4 = 0;
                        endTimer5 = 0;
                        enablePlayers = false;
                        Game.Player.Character.FreezePosition = false;
                        Game.Player.Character.IsInvincible = false;
                        FB.menuCam = World.CreateCamera(new Vector3(-2350.438f, 1342.2441f, 336.9368f), new Vector3(0f, 0f, 180f), 35);
                        FB.menuCam.Shake(CameraShake.Hand, 0.15f);
                        FB.menuCam.IsActive = true;
                        Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                        FB.drawMenu = true;
                        Game.Player.Character.Position = FB.menuCam.GetOffsetInWorldCoords(new Vector3(0f, 3f, -1.5f));
                        FB.exp += expEarned;
                        FB.battlePoints += battlePointsEarned;
                        FB.fiveGold += fiveGoldEarned;
                        // The reset is requested here as well, so health and slots come back
                        // before the next match.
                        restoreAllSettings = true;
                        playersAlive = 0;
                        zoneCenter = Vector3.Zero;
                        Ped[] allPeds = World.GetAllPeds();
                        if (allPeds.Count() >= 1)
                        {
                            foreach (Ped pedToDelete in allPeds)
                            {
                                pedToDelete.Delete();
                            }
                        }
                        Vehicle[] allVehicles = World.GetAllVehicles();
                        if (allVehicles.Count() >= 1)
                        {
                            foreach (Vehicle vehicleToDelete in allVehicles)
                            {
                                vehicleToDelete.Delete();
                            }
                        }
                        parachutePlane = null;
                        isAnyItemIsAddedInInventory = false;
                        expEarned = 0;
                        expEarnedText = 0;
                        battlePointsEarned = 0;
                        battlePointsEarnedText = 0;
                        fiveGoldEarned = 0;
                        fiveGoldEarnedText = 0;
                    }
                }

                // ASSETS
                if (FB.title == 0)
                {
                    // The same title rules as in the death branch.
                    if (FB.titleProgress >= 15 && FB.titleProgress < 20) FB.title = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 1, 4);
                    if (FB.titleProgress >= 20 && FB.titleProgress < 25) FB.title = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 3, 7);
                    if (FB.titleProgress >= 25 && FB.titleProgress < 999) FB.title = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 5, 11);
                }
                else
                {
                    if (FB.titleProgress >= 5 && FB.titleProgress < 10) FB.title = 1;
                    if (FB.titleProgress >= 10 && FB.titleProgress < 14) FB.title = 2;
                    if (FB.titleProgress >= 14 && FB.titleProgress < 17) FB.title = 3;
                    if (FB.titleProgress >= 17 && FB.titleProgress < 20) FB.title = 4;
                    if (FB.titleProgress >= 20 && FB.titleProgress < 25) FB.title = 5;
                    if (FB.titleProgress >= 25 && FB.titleProgress < 31) FB.title = 6;
                    if (FB.titleProgress >= 31 && FB.titleProgress < 36) FB.title = 7;
                    if (FB.titleProgress >= 36 && FB.titleProgress < 40) FB.title = 8;
                    if (FB.titleProgress >= 40 && FB.titleProgress < 44) FB.title = 9;
                    if (FB.titleProgress >= 44 && FB.titleProgress < 48) FB.title = 10;
                    if (FB.titleProgress >= 48 && FB.titleProgress < 54) FB.title = 11;
                    if (FB.titleProgress >= 54 && FB.titleProgress < 58) FB.title = 12;
                    if (FB.titleProgress >= 58 && FB.titleProgress < 67) FB.title = 13;
                    if (FB.titleProgress >= 67 && FB.titleProgress < 75) FB.title = 14;
                    if (FB.titleProgress >= 75 && FB.titleProgress < 85) FB.title = 15;
                    if (FB.titleProgress >= 85 && FB.titleProgress < 97) FB.title = 16;
                    if (FB.titleProgress >= 97 && FB.titleProgress < 110) FB.title = 17;
                    if (FB.titleProgress >= 110 && FB.titleProgress < 120) FB.title = 18;
                    if (FB.titleProgress >= 120 && FB.titleProgress < 140) FB.title = 19;
                    if (FB.titleProgress >= 140 && FB.titleProgress < 160) FB.title = 20;
                    if (FB.titleProgress >= 160 && FB.titleProgress < 190) FB.title = 21;
                    if (FB.titleProgress >= 190 && FB.titleProgress < 245) FB.title = 22;
                    if (FB.titleProgress >= 245 && FB.titleProgress < 270) FB.title = 23;
                    if (FB.titleProgress >= 270 && FB.titleProgress < 9999) FB.title = 24;
                }
                // ASSETS
            }
        }
        // Arcade mode: the same bot spawning and end screens as classic, with a 10-kill item
        // threshold on both the death and win paths.
        if (selectedGamemode == "arcade")
        {
            if (createPlayersForPlane)
            {
                createPlayersForPlane = false;

                // Fifteen bots, timed as in classic.
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);
                CreatePlayerForPlane(17500, 37500);

            }

            if (enablePlayers)
            {
                // Death start for arcade, guarded by endTimer in the same way.
                if (Game.Player.Character.Health <= 900 && endTimer == 0)
                {
                    endTimer = Game.GameTime + 2000;
                    killCam = World.CreateCamera(GameplayCamera.Position, GameplayCamera.Rotation, GameplayCamera.FieldOfView);
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                    killCamNext = World.CreateCamera(new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 7.5f), new Vector3(-90, 0, Game.Player.Character.Heading), GameplayCamera.FieldOfView);
                    killCam.InterpTo(killCamNext, 4000, true, true);
                    Ped ped = World.CreatePed(Game.Player.Character.Model, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 0, -1)), Game.Player.Character.Heading);
                    ped.Health = 0;
                    ped.MaxSpeed = 0.5f;
                    ped.MarkAsNoLongerNeeded();
                    Game.Player.Character.Position = new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 25);
                    Game.Player.Character.IsInvincible = true;
                    Game.Player.Character.FreezePosition = true;
                    enableZone = false;
                    enablePlane = false;
                    planeCreated = false;
                    drawPlayerUi = false;
                    enableLoot = false;
                    expEarnedText = 0;
                    battlePointsEarnedText = 0;
                    fiveGoldEarnedText = 0;
                    playerTop = playersAlive;
                    // In arcade, 10 or more kills earn the item.
                    if (playersKilled >= 10)
                    {
                        isAnyItemIsAddedInInventory = true;
                        FB.addRandomItemInInventory = true;
                    }
                    // Only the death path adds to FB.totalDeaths.
                    FB.totalDeaths += 1;
                }

                // Death screen, with the same fade, count-up and close timeline as classic.
                if (endTimer < Game.GameTime && endTimer != 0 && Game.Player.Character.Health <= 900)
                {
                    if (endTextAlpha >= 155)
                    {
                        UIContainer topcontainer001 = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(endTextAlpha - 155, 0, 0, 0));
                        topcontainer001.Draw();
                    }



                    string topText = "TOP " + playerTop.ToString();
                    if (FB.modLanguage == "russian") topText = "ТОП " + playerTop.ToString();
                    // Dark red TOP text marks a death, as in classic.
                    UIElement topBig = new UIText(topText, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200), 4f, Color.FromArgb(endTextAlpha, 180, 0, 0), Font.ChaletComprimeCologne, true, true, true);
                    topBig.Draw();

                    string expEarnedTextt = "EXP " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    if (FB.modLanguage == "russian") expEarnedTextt = "ОПЫТ " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    UIElement expEarnedTextttt = new UIText(expEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 180), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    expEarnedTextttt.Draw();

                    string battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    if (FB.modLanguage == "russian") battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    UIElement battlePointsEarnedTextttt = new UIText(battlePointsEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 210), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    battlePointsEarnedTextttt.Draw();

                    string fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    if (FB.modLanguage == "russian") fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    UIElement fiveGoldEarnedTextttt = new UIText(fiveGoldEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 240), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    fiveGoldEarnedTextttt.Draw();

                    if (isAnyItemIsAddedInInventory)
                    {
                        string itemnence = "YOU GOT ITEM";
                        if (FB.modLanguage == "russian") itemnence = "ТЫ ПОЛУЧИЛ ПРЕДМЕТ";
                        UIElement itemencec = new UIText(itemnence, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 270), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                        itemencec.Draw();
                    }

                    if (endTextAlpha != 255 && endTimer2 < Game.GameTime)
                    {
                        endTimer2 = Game.GameTime + 8;
                        endTextAlpha += 1;
                    }

                    if (endTextAlpha == 255 && endTimer3 == 0)
                    {
                        endTimer3 = Game.GameTime + 1500;
                        endTimer5 = Game.GameTime + 4000; // time between add item in player inventory and start black screen 
                    }

                    // The count-up runs EXP, then BP, then FG, each step waiting 8 ms or more and
                    // pushing the close back by 8 ms.
                    if (endTimer3 < Game.GameTime && endTimer3 != 0 && endTimer4 < Game.GameTime)
                    {
                        endTimer4 = Game.GameTime + 8;
                        if (expEarnedText != expEarned)
                        {
                            expEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (battlePointsEarnedText != battlePointsEarned && expEarnedText == expEarned)
                        {
                            battlePointsEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (fiveGoldEarnedText != fiveGoldEarned && battlePointsEarnedText == battlePointsEarned)
                        {
                            fiveGoldEarnedText += 1;
                            endTimer5 += 8;
                        }
                    }

                    // Closing, with the kill cameras destroyed, rewards committed and the world
                    // cleared as in classic.
                    if (endTimer5 < Game.GameTime && endTimer5 != 0)
                    {
                        endTextAlpha = 0;
                        endTimer = 0;
                        endTimer2 = 0;
                        endTimer3 = 0;
                        endTimer4 = 0;
                        endTimer5 = 0;
                        enablePlayers = false;
                        if (killCam != null) killCam.Destroy();
                        if (killCamNext != null) killCamNext.Destroy();
                        Game.Player.Character.FreezePosition = false;
                        Game.Player.Character.IsInvincible = false;
                        FB.menuCam = World.CreateCamera(new Vector3(-2350.438f, 1342.2441f, 336.9368f), new Vector3(0f, 0f, 180f), 35);
                        FB.menuCam.Shake(CameraShake.Hand, 0.15f);
                        FB.menuCam.IsActive = true;
                        Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                        FB.drawMenu = true;
                        Game.Player.Character.Position = FB.menuCam.GetOffsetInWorldCoords(new Vector3(0f, 3f, -1.5f));
                        FB.exp += expEarned;
                        FB.battlePoints += battlePointsEarned;
                        FB.fiveGold += fiveGoldEarned;
                        // Requests the reset pass for the next tick.
                        restoreAllSettings = true;
                        playersAlive = 0;
                        zoneCenter = Vector3.Zero;
                        Ped[] allPeds = World.GetAllPeds();
                        if (allPeds.Count() >= 1)
                        {
                            foreach (Ped pedToDelete in allPeds)
                            {
                                pedToDelete.Delete();
                            }
                        }
                        Vehicle[] allVehicles = World.GetAllVehicles();
                        if (allVehicles.Count() >= 1)
                        {
                            foreach (Vehicle vehicleToDelete in allVehicles)
                            {
                                vehicleToDelete.Delete();
                            }
                        }
                        // Clears the plane reference after the mass delete above.
                        parachutePlane = null;
                        isAnyItemIsAddedInInventory = false;
                        expEarned = 0;
                        expEarnedText = 0;
                        battlePointsEarned = 0;
                        battlePointsEarnedText = 0;
                        fiveGoldEarned = 0;
                        fiveGoldEarnedText = 0;
                    }
                }
            }

            // Arcade win path, the same as classic's win.
            if (enablePlayers)
            {
                // A win needs the player above 900 health and playersAlive of 1 or less.
                if (Game.Player.Character.Health > 900 && playersAlive <= 1 && endTimer == 0)
                {
                    endTimer = Game.GameTime + 2000;
                    Game.Player.Character.IsInvincible = true;
                    enableZone = false;
                    enablePlane = false;
                    planeCreated = false;
                    drawPlayerUi = false;
                    enableLoot = false;
                    expEarnedText = 0;
                    battlePointsEarnedText = 0;
                    fiveGoldEarnedText = 0;
                    playerTop = playersAlive;
                    // The 10-kill threshold applies to the win as well.
                    if (playersKilled >= 10)
                    {
                        isAnyItemIsAddedInInventory = true;
                        FB.addRandomItemInInventory = true;
                    }
                }

                // The win screen runs only while the player is still above 900 health.
                if (endTimer < Game.GameTime && endTimer != 0 && Game.Player.Character.Health > 900)
                {
                    if (endTextAlpha >= 155)
                    {
                        UIContainer topcontainer001 = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(endTextAlpha - 155, 0, 0, 0));
                        topcontainer001.Draw();
                    }



                    string topText = "TOP " + playerTop.ToString();
                    if (FB.modLanguage == "russian") topText = "ТОП " + playerTop.ToString();
                    // Yellow TOP text for the win.
                    UIElement topBig = new UIText(topText, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200), 4f, Color.FromArgb(endTextAlpha, 210, 210, 0), Font.ChaletComprimeCologne, true, true, true);
                    topBig.Draw();

                    string expEarnedTextt = "EXP " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    if (FB.modLanguage == "russian") expEarnedTextt = "ОПЫТ " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    UIElement expEarnedTextttt = new UIText(expEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 180), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    expEarnedTextttt.Draw();

                    string battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    if (FB.modLanguage == "russian") battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    UIElement battlePointsEarnedTextttt = new UIText(battlePointsEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 210), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    battlePointsEarnedTextttt.Draw();

                    string fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    if (FB.modLanguage == "russian") fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    UIElement fiveGoldEarnedTextttt = new UIText(fiveGoldEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 240), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    fiveGoldEarnedTextttt.Draw();

                    if (isAnyItemIsAddedInInventory)
                    {
                        string itemnence = "YOU GOT ITEM";
                        if (FB.modLanguage == "russian") itemnence = "ТЫ ПОЛУЧИЛ ПРЕДМЕТ";
                        UIElement itemencec = new UIText(itemnence, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 270), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                        itemencec.Draw();
                    }

                    if (endTextAlpha != 255 && endTimer2 < Game.GameTime)
                    {
                        endTimer2 = Game.GameTime + 8;
                        endTextAlpha += 1;
                    }

                    if (endTextAlpha == 255 && endTimer3 == 0)
                    {
                        endTimer3 = Game.GameTime + 1500;
                        endTimer5 = Game.GameTime + 4000; // time between add item in player inventory and start black screen 
                    }

                    if (endTimer3 < Game.GameTime && endTimer3 != 0 && endTimer4 < Game.GameTime)
                    {
                        endTimer4 = Game.GameTime + 8;
                        if (expEarnedText != expEarned)
                        {
                            expEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (battlePointsEarnedText != battlePointsEarned && expEarnedText == expEarned)
                        {
                            battlePointsEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (fiveGoldEarnedText != fiveGoldEarned && battlePointsEarnedText == battlePointsEarned)
                        {
                            fiveGoldEarnedText += 1;
                            endTimer5 += 8;
                        }
                    }

                    // Closing without kill cameras, as on the classic win.
                    if (endTimer5 < Game.GameTime && endTimer5 != 0)
                    {
                        endTextAlpha = 0;
                        endTimer = 0;
                        endTimer2 = 0;
                        endTimer3 = 0;
                        endTimer4 = 0;
                        endTimer5 = 0;
                        enablePlayers = false;
                        Game.Player.Character.FreezePosition = false;
                        Game.Player.Character.IsInvincible = false;
                        FB.menuCam = World.CreateCamera(new Vector3(-2350.438f, 1342.2441f, 336.9368f), new Vector3(0f, 0f, 180f), 35);
                        FB.menuCam.Shake(CameraShake.Hand, 0.15f);
                        FB.menuCam.IsActive = true;
                        Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                        FB.drawMenu = true;
                        Game.Player.Character.Position = FB.menuCam.GetOffsetInWorldCoords(new Vector3(0f, 3f, -1.5f));
                        FB.exp += expEarned;
                        FB.battlePoints += battlePointsEarned;
                        FB.fiveGold += fiveGoldEarned;
                        // Requests the reset pass for the next tick.
                        restoreAllSettings = true;
                        playersAlive = 0;
                        zoneCenter = Vector3.Zero;
                        Ped[] allPeds = World.GetAllPeds();
                        if (allPeds.Count() >= 1)
                        {
                            foreach (Ped pedToDelete in allPeds)
                            {
                                pedToDelete.Delete();
                            }
                        }
                        Vehicle[] allVehicles = World.GetAllVehicles();
                        if (allVehicles.Count() >= 1)
                        {
                            foreach (Vehicle vehicleToDelete in allVehicles)
                            {
                                vehicleToDelete.Delete();
                            }
                        }
                        parachutePlane = null;
                        isAnyItemIsAddedInInventory = false;
                        expEarned = 0;
                        expEarnedText = 0;
                        battlePointsEarned = 0;
                        battlePointsEarnedText = 0;
                        fiveGoldEarned = 0;
                        fiveGoldEarnedText = 0;
                    }
                }
            }
        }
        // Zombie mode clears the bot request without spawning anyone and runs the same two end
        // screens. The item needs 50 kills on a death and 10 on a win.
        if (selectedGamemode == "zombie")
        {
            if (createPlayersForPlane)
            {
                createPlayersForPlane = false;
            }

            // Zombie death start, guarded by endTimer like the other modes.
            if (enablePlayers)
            {
                if (Game.Player.Character.Health <= 900 && endTimer == 0)
                {
                    endTimer = Game.GameTime + 2000;
                    killCam = World.CreateCamera(GameplayCamera.Position, GameplayCamera.Rotation, GameplayCamera.FieldOfView);
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                    killCamNext = World.CreateCamera(new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 7.5f), new Vector3(-90, 0, Game.Player.Character.Heading), GameplayCamera.FieldOfView);
                    killCam.InterpTo(killCamNext, 4000, true, true);
                    Ped ped = World.CreatePed(Game.Player.Character.Model, Game.Player.Character.GetOffsetInWorldCoords(new Vector3(0, 0, -1)), Game.Player.Character.Heading);
                    ped.Health = 0;
                    ped.MaxSpeed = 0.5f;
                    ped.MarkAsNoLongerNeeded();
                    Game.Player.Character.Position = new Vector3(Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z + 25);
                    Game.Player.Character.IsInvincible = true;
                    Game.Player.Character.FreezePosition = true;
                    enableZone = false;
                    enablePlane = false;
                    planeCreated = false;
                    drawPlayerUi = false;
                    enableLoot = false;
                    expEarnedText = 0;
                    battlePointsEarnedText = 0;
                    fiveGoldEarnedText = 0;
                    playerTop = playersAlive;
                    // A zombie death needs 50 kills for the item.
                    if (playersKilled >= 50)
                    {
                        isAnyItemIsAddedInInventory = true;
                        FB.addRandomItemInInventory = true;
                    }
                    // The death path counts into FB.totalDeaths.
                    FB.totalDeaths += 1;
                }

                // Same fade, count-up and close timeline as the other modes.
                if (endTimer < Game.GameTime && endTimer != 0 && Game.Player.Character.Health <= 900)
                {
                    if (endTextAlpha >= 155)
                    {
                        UIContainer topcontainer001 = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(endTextAlpha - 155, 0, 0, 0));
                        topcontainer001.Draw();
                    }



                    string topText = "TOP " + playerTop.ToString();
                    if (FB.modLanguage == "russian") topText = "ТОП " + playerTop.ToString();
                    UIElement topBig = new UIText(topText, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200), 4f, Color.FromArgb(endTextAlpha, 180, 0, 0), Font.ChaletComprimeCologne, true, true, true);
                    topBig.Draw();

                    string expEarnedTextt = "EXP " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    if (FB.modLanguage == "russian") expEarnedTextt = "ОПЫТ " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    UIElement expEarnedTextttt = new UIText(expEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 180), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    expEarnedTextttt.Draw();

                    string battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    if (FB.modLanguage == "russian") battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    UIElement battlePointsEarnedTextttt = new UIText(battlePointsEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 210), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    battlePointsEarnedTextttt.Draw();

                    string fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    if (FB.modLanguage == "russian") fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    UIElement fiveGoldEarnedTextttt = new UIText(fiveGoldEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 240), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    fiveGoldEarnedTextttt.Draw();

                    if (isAnyItemIsAddedInInventory)
                    {
                        string itemnence = "YOU GOT ITEM";
                        if (FB.modLanguage == "russian") itemnence = "ТЫ ПОЛУЧИЛ ПРЕДМЕТ";
                        UIElement itemencec = new UIText(itemnence, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 270), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                        itemencec.Draw();
                    }

                    if (endTextAlpha != 255 && endTimer2 < Game.GameTime)
                    {
                        endTimer2 = Game.GameTime + 8;
                        endTextAlpha += 1;
                    }

                    if (endTextAlpha == 255 && endTimer3 == 0)
                    {
                        endTimer3 = Game.GameTime + 1500;
                        endTimer5 = Game.GameTime + 4000; // time between add item in player inventory and start black screen 
                    }

                    // The count-up order is EXP, then BP, then FG.
                    if (endTimer3 < Game.GameTime && endTimer3 != 0 && endTimer4 < Game.GameTime)
                    {
                        endTimer4 = Game.GameTime + 8;
                        if (expEarnedText != expEarned)
                        {
                            expEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (battlePointsEarnedText != battlePointsEarned && expEarnedText == expEarned)
                        {
                            battlePointsEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (fiveGoldEarnedText != fiveGoldEarned && battlePointsEarnedText == battlePointsEarned)
                        {
                            fiveGoldEarnedText += 1;
                            endTimer5 += 8;
                        }
                    }

                    // Closing destroys the kill cameras and returns to the menu as in the other
                    // modes.
                    if (endTimer5 < Game.GameTime && endTimer5 != 0)
                    {
                        endTextAlpha = 0;
                        endTimer = 0;
                        endTimer2 = 0;
                        endTimer3 = 0;
                        endTimer4 = 0;
                        endTimer5 = 0;
                        enablePlayers = false;
                        if (killCam != null) killCam.Destroy();
                        if (killCamNext != null) killCamNext.Destroy();
                        Game.Player.Character.FreezePosition = false;
                        Game.Player.Character.IsInvincible = false;
                        FB.menuCam = World.CreateCamera(new Vector3(-2350.438f, 1342.2441f, 336.9368f), new Vector3(0f, 0f, 180f), 35);
                        FB.menuCam.Shake(CameraShake.Hand, 0.15f);
                        FB.menuCam.IsActive = true;
                        Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                        FB.drawMenu = true;
                        Game.Player.Character.Position = FB.menuCam.GetOffsetInWorldCoords(new Vector3(0f, 3f, -1.5f));
                        FB.exp += expEarned;
                        FB.battlePoints += battlePointsEarned;
                        FB.fiveGold += fiveGoldEarned;
                        // Requests the reset pass for the next tick.
                        restoreAllSettings = true;
                        playersAlive = 0;
                        zoneCenter = Vector3.Zero;
                        Ped[] allPeds = World.GetAllPeds();
                        if (allPeds.Count() >= 1)
                        {
                            foreach (Ped pedToDelete in allPeds)
                            {
                                pedToDelete.Delete();
                            }
                        }
                        Vehicle[] allVehicles = World.GetAllVehicles();
                        if (allVehicles.Count() >= 1)
                        {
                            foreach (Vehicle vehicleToDelete in allVehicles)
                            {
                                vehicleToDelete.Delete();
                            }
                        }
                        parachutePlane = null;
                        isAnyItemIsAddedInInventory = false;
                        expEarned = 0;
                        expEarnedText = 0;
                        battlePointsEarned = 0;
                        battlePointsEarnedText = 0;
                        fiveGoldEarned = 0;
                        fiveGoldEarnedText = 0;
                    }
                }
            }

            // Zombie win path.
            if (enablePlayers)
            {
                // The win fires once, with the player above 900 health and playersAlive of 1 or
                // less.
                if (Game.Player.Character.Health > 900 && playersAlive <= 1 && endTimer == 0)
                {
                    endTimer = Game.GameTime + 2000;
                    Game.Player.Character.IsInvincible = true;
                    enableZone = false;
                    enablePlane = false;
                    planeCreated = false;
                    drawPlayerUi = false;
                    enableLoot = false;
                    expEarnedText = 0;
                    battlePointsEarnedText = 0;
                    fiveGoldEarnedText = 0;
                    playerTop = playersAlive;
                    // A zombie win needs only 10 kills for the item.
                    if (playersKilled >= 10)
                    {
                        isAnyItemIsAddedInInventory = true;
                        FB.addRandomItemInInventory = true;
                    }
                }

                // The health check keeps this screen apart from the zombie death screen.
                if (endTimer < Game.GameTime && endTimer != 0 && Game.Player.Character.Health > 900)
                {
                    if (endTextAlpha >= 155)
                    {
                        UIContainer topcontainer001 = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(endTextAlpha - 155, 0, 0, 0));
                        topcontainer001.Draw();
                    }



                    string topText = "TOP " + playerTop.ToString();
                    if (FB.modLanguage == "russian") topText = "ТОП " + playerTop.ToString();
                    // Yellow TOP text for the win.
                    UIElement topBig = new UIText(topText, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200), 4f, Color.FromArgb(endTextAlpha, 210, 210, 0), Font.ChaletComprimeCologne, true, true, true);
                    topBig.Draw();

                    string expEarnedTextt = "EXP " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    if (FB.modLanguage == "russian") expEarnedTextt = "ОПЫТ " + (FB.exp + expEarnedText).ToString() + "/" + FB.expMax.ToString();
                    UIElement expEarnedTextttt = new UIText(expEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 180), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    expEarnedTextttt.Draw();

                    string battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    if (FB.modLanguage == "russian") battlePointsEarnedTextt = "BP " + battlePointsEarnedText.ToString();
                    UIElement battlePointsEarnedTextttt = new UIText(battlePointsEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 210), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    battlePointsEarnedTextttt.Draw();

                    string fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    if (FB.modLanguage == "russian") fiveGoldEarnedTextt = "FG " + fiveGoldEarnedText.ToString();
                    UIElement fiveGoldEarnedTextttt = new UIText(fiveGoldEarnedTextt, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 240), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                    fiveGoldEarnedTextttt.Draw();

                    if (isAnyItemIsAddedInInventory)
                    {
                        string itemnence = "YOU GOT ITEM";
                        if (FB.modLanguage == "russian") itemnence = "ТЫ ПОЛУЧИЛ ПРЕДМЕТ";
                        UIElement itemencec = new UIText(itemnence, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 - 200 + 270), 0.75f, Color.FromArgb(endTextAlpha, 255, 255, 255), Font.ChaletComprimeCologne, true, true, true);
                        itemencec.Draw();
                    }

                    if (endTextAlpha != 255 && endTimer2 < Game.GameTime)
                    {
                        endTimer2 = Game.GameTime + 8;
                        endTextAlpha += 1;
                    }

                    if (endTextAlpha == 255 && endTimer3 == 0)
                    {
                        endTimer3 = Game.GameTime + 1500;
                        endTimer5 = Game.GameTime + 4000; // time between add item in player inventory and start black screen 
                    }

                    if (endTimer3 < Game.GameTime && endTimer3 != 0 && endTimer4 < Game.GameTime)
                    {
                        endTimer4 = Game.GameTime + 8;
                        if (expEarnedText != expEarned)
                        {
                            expEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (battlePointsEarnedText != battlePointsEarned && expEarnedText == expEarned)
                        {
                            battlePointsEarnedText += 1;
                            endTimer5 += 8;
                        }
                        if (fiveGoldEarnedText != fiveGoldEarned && battlePointsEarnedText == battlePointsEarned)
                        {
                            fiveGoldEarnedText += 1;
                            endTimer5 += 8;
                        }
                    }

                    // Closing without kill cameras, as on the other wins.
                    if (endTimer5 < Game.GameTime && endTimer5 != 0)
                    {
                        endTextAlpha = 0;
                        endTimer = 0;
                        endTimer2 = 0;
                        endTimer3 = 0;
                        endTimer4 = 0;
                        endTimer5 = 0;
                        enablePlayers = false;
                        Game.Player.Character.FreezePosition = false;
                        Game.Player.Character.IsInvincible = false;
                        FB.menuCam = World.CreateCamera(new Vector3(-2350.438f, 1342.2441f, 336.9368f), new Vector3(0f, 0f, 180f), 35);
                        FB.menuCam.Shake(CameraShake.Hand, 0.15f);
                        FB.menuCam.IsActive = true;
                        Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 3000, 1, 0);
                        FB.drawMenu = true;
                        Game.Player.Character.Position = FB.menuCam.GetOffsetInWorldCoords(new Vector3(0f, 3f, -1.5f));
                        FB.exp += expEarned;
                        FB.battlePoints += battlePointsEarned;
                        FB.fiveGold += fiveGoldEarned;
                        // Requests the reset pass for the next tick.
                        restoreAllSettings = true;
                        playersAlive = 0;
                        zoneCenter = Vector3.Zero;
                        Ped[] allPeds = World.GetAllPeds();
                        if (allPeds.Count() >= 1)
                        {
                            foreach (Ped pedToDelete in allPeds)
                            {
                                pedToDelete.Delete();
                            }
                        }
                        Vehicle[] allVehicles = World.GetAllVehicles();
                        if (allVehicles.Count() >= 1)
                        {
                            foreach (Vehicle vehicleToDelete in allVehicles)
                            {
                                vehicleToDelete.Delete();
                            }
                        }
                        parachutePlane = null;
                        isAnyItemIsAddedInInventory = false;
                        expEarned = 0;
                        expEarnedText = 0;
                        battlePointsEarned = 0;
                        battlePointsEarnedText = 0;
                        fiveGoldEarned = 0;
                        fiveGoldEarnedText = 0;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Key handler. Each action moves activateInterval forward, so paired blocks that test the same
    /// key cannot both fire on one press. The first matching block moves the deadline, and the
    /// second then finds it in the future. This applies to the X crouch toggle and to the select
    /// and holster blocks for keys 1 and 2.
    /// </summary>
    private void OnKeyDown(object sender, KeyEventArgs e)
    {
        // X crouches only while the HUD is up and the 150 ms debounce has passed.
        if (e.KeyCode == Keys.X && drawPlayerUi && !playerIsCrouched && activateInterval < Game.GameTime)
        {
            activateInterval = Game.GameTime + 150;
            // Crouching swaps the ped's movement clipset. The next X after 150 ms restores the
            // default.
            Function.Call(Hash.SET_PED_MOVEMENT_CLIPSET, Game.Player.Character, "move_ped_crouched", 0f);
            playerIsCrouched = true;
        }
        if (e.KeyCode == Keys.X && drawPlayerUi && playerIsCrouched && activateInterval < Game.GameTime)
        {
            activateInterval = Game.GameTime + 150;
            Function.Call(Hash.RESET_PED_MOVEMENT_CLIPSET, Game.Player.Character);
            playerIsCrouched = false;
        }

        // F drops the player 15 units behind the plane, the same spot the forced drop in Events
        // uses, once the jump timer has passed.
        if (parachutePlane != null && Game.Player.Character.IsInVehicle(parachutePlane))
        {
            if (e.KeyCode == Keys.F && timerAfterPlayerCanJump < Game.GameTime)
            {
                Game.Player.Character.Position = parachutePlane.GetOffsetInWorldCoords(new Vector3(0, -15, 0));
                Game.Player.Character.Heading = -parachutePlane.Heading;
            }
        }

        // Keys 1 and 2 select that slot's stored weapon. Both are blocked while a med is in use.
        if (e.KeyCode == Keys.D1 && selectedWeapon != 1 && activateInterval < Game.GameTime && drawPlayerUi && !useMed)
        {
            activateInterval = Game.GameTime + 150;
            // A slot that is still Unarmed selects unarmed.
            Game.Player.Character.Weapons.Select(firstWeapon);
            selectedWeapon = 1;
        }
        if (e.KeyCode == Keys.D2 && selectedWeapon != 2 && activateInterval < Game.GameTime && drawPlayerUi && !useMed)
        {
            activateInterval = Game.GameTime + 150;
            Game.Player.Character.Weapons.Select(secondWeapon);
            selectedWeapon = 2;
        }

        // Pressing the key of the slot already selected, after 150 ms, holsters to unarmed and
        // sets the slot to 0. Events then stops copying weapons into either slot.
        if (e.KeyCode == Keys.D1 && selectedWeapon == 1 && activateInterval < Game.GameTime && drawPlayerUi && !useMed)
        {
            activateInterval = Game.GameTime + 150;
            Game.Player.Character.Weapons.Select(WeaponHash.Unarmed);
            selectedWeapon = 0;
        }
        if (e.KeyCode == Keys.D2 && selectedWeapon == 2 && activateInterval < Game.GameTime && drawPlayerUi && !useMed)
        {
            activateInterval = Game.GameTime + 150;
            Game.Player.Character.Weapons.Select(WeaponHash.Unarmed);
            selectedWeapon = 0;
        }
        // Keys 3 and 4 are read from the held key state rather than e.KeyCode, so any key event
        // while 3 or 4 is held counts. A med locks the keys for 6.5 s, the same time as the
        // slow-down in SlowPlayerSpeedForUseMedical.
        if (Game.IsKeyPressed(Keys.D3) && activateInterval < Game.GameTime && drawPlayerUi && !useMed && medCount >= 1)
        {
            activateInterval = Game.GameTime + 6500;
            useMed = true;
        }
        // Slot 4 needs at least one throwable and is blocked while a med is in use.
        if (Game.IsKeyPressed(Keys.D4) && activateInterval < Game.GameTime && drawPlayerUi && !useMed && explosionCount >= 1)
        {
            activateInterval = Game.GameTime + 150;
            // Only the selection changes here. Events equips the grenade on the ticks that follow.
            selectedWeapon = 4;
        }
    }


    //  draw notification in menu
    private void DrawNotification(string title, string text, int duration, Color titleColor)
    {
        // Shows a titled message box below the screen centre for duration milliseconds. The
        // drawing runs in a lambda on Tick.
        long timer = Game.GameTime + duration;

        // handler is declared before the lambda so the lambda can refer to itself and unsubscribe.
        EventHandler handler = null;
        Tick += handler = (sender, e) =>
        {
            // Drawn up to and including the tick whose game time equals the deadline. Calls that
            // overlap add separate lambdas, which draw on top of each other.
            if (timer >= Game.GameTime)
            {
                UIContainer nfc = new UIContainer(new Point(UI.WIDTH / 2 - 250, UI.HEIGHT / 2 + 190), new Size(500, 90), Color.FromArgb(200, 0, 0, 0));
                nfc.Draw();
                UIElement nfct = new UIText(title, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 + 200), 0.8f, titleColor, Font.ChaletComprimeCologne, true, true, true);
                nfct.Draw();
                UIElement nfctt = new UIText(text, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 + 235), 0.6f, Color.White, Font.ChaletComprimeCologne, true, true, true);
                nfctt.Draw();
            }
            else
            {
                // Unsubscribing leaves no handler behind after the message ends.
                Tick -= handler;
            }
        };
    }
    private void DrawNotificationText(string text, int duration)
    {
        // Text-only version placed 500 pixels higher, used for the zone shrink notices. It removes
        // itself in the same way.
        long timer = Game.GameTime + duration;

        EventHandler handler = null;
        Tick += handler = (sender, e) =>
        {
            if (timer >= Game.GameTime)
            {
                // The box is 500x50, centred horizontally, with its top 310 pixels above the
                // screen's middle.
                UIContainer nfc = new UIContainer(new Point(UI.WIDTH / 2 - 250, UI.HEIGHT / 2 + 190 - 500), new Size(500, 50), Color.FromArgb(200, 0, 0, 0));
                nfc.Draw();
                UIElement nfct = new UIText(text, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 + 200 - 500), 0.6f, Color.White, Font.ChaletComprimeCologne, true, true, true);
                nfct.Draw();
            }
            else
            {
                Tick -= handler;
            }
        };
    }
    //  draw notification in menu






    //  available 100% of the player reaching the zone using a script parachute and save plane entity
    private void AddScriptFlyToPlane(Vehicle plane, bool markAsNoLongerNeededAfterTime)
    {
        // Steers the plane from a Tick lambda. While its health is at least 1, each tick holds it
        // level on the heading it had at the call and sets its speed to 30. The player is locked
        // inside and the plane made invincible. After 180 s the plane is handed back to the game
        // and the lambda unsubscribes.
        if (plane != null)
        {
            long timer = Game.GameTime + 501;
            plane.LockStatus = VehicleLockStatus.StickPlayerInside;
            plane.IsInvincible = true;
            long timerForMark = Game.GameTime + 180000;
            // The heading is read once here, so later turns by the pilot are overwritten every
            // tick.
            float planeHeading = plane.Heading;

            EventHandler handler = null;
            // A null plane leaves the method without adding a lambda.
            Tick += handler = (sender, e) =>
            {
                #region  script parachute
                if (plane != null)
                {
                    if (plane.Health >= 1)
                    {
                        // Zero pitch and roll keep the plane flying straight at its start heading,
                        // and the speed is set again every tick.
                        plane.Rotation = new Vector3(0, 0, planeHeading);
                        plane.Speed = 30f;
                    }
                    // After 180 s the plane is released. Only the captured local is set to null;
                    // the static parachutePlane still refers to the plane.
                    if (timerForMark < Game.GameTime)
                    {
                        plane.MarkAsNoLongerNeeded();
                        plane = null;
                        Tick -= handler;
                    }
                    else
                    {

                    }
                #endregion
                }


            };
        }
    }
    //  available 100% of the player reaching the zone using a script parachute and save plane entity



    // players

    private void CreatePlayerForPlane(int minTimeAfterParachute, int maxTimeAfterParachute)
    {
        #region params
        // Schedules one bot. The drop time is fixed at the call, a random 17.5 to 37.5 s ahead for
        // the values used here. All state lives in captured locals, so each call is independent of
        // the others.
        long startTimer = Game.GameTime + 100;
        long timeAfterParachute = Game.GameTime + Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, minTimeAfterParachute, maxTimeAfterParachute);
        bool isDeployed = false;
        Ped ped = null;
        long timerForLodDistance = 0;


        #endregion


        EventHandler handler = null;
        Tick += handler = (sender, e) =>
        {

            #region CreatePlayerForPlane
            // Nothing happens in the first 100 ms after the call.
            if (startTimer < Game.GameTime)
            {
                // When the drop time is due but parachutePlane is null, the lambda keeps waiting
                // and checks again next tick.
                if (timeAfterParachute < Game.GameTime && !isDeployed && parachutePlane != null)
                {
                    // The bot spawns in the same spot behind the plane as the player's jump, with
                    // a parachute. It targets a random point 10 to currentZoneRadius / 2 - 10
                    // units from the zone center, inside the zone's edge.
                    ped = World.CreateRandomPed(parachutePlane.GetOffsetInWorldCoords(new Vector3(0, -15, 0)));
                    // A 750 LOD distance keeps the falling bot drawn from far away.
                    ped.LodDistance = 750;
                    ped.Heading = -parachutePlane.Heading;
                    ped.Weapons.Give(WeaponHash.Parachute, 1, true, true);
                    ped.Task.ParachuteTo(zoneCenter.Around(Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 10f, currentZoneRadius / 2 - 10)));
                    // One second after the drop the next step may delete the bot.
                    timerForLodDistance = Game.GameTime + 1000;
                    isDeployed = true;
                }

                // Once the bot is in the air, less than 5 units above the ground, and at least 1 s
                // has passed since the drop, it is deleted and the handler removed.
                if (ped != null && ped.IsInAir && ped.HeightAboveGround < 5 && isDeployed)
                {
                    ped.LodDistance = 0;

                    if (timerForLodDistance < Game.GameTime)
                    {
                        ped.Delete();
                        Tick -= handler;
                    }
                    else
                    {

                    }
                }
            }
            #endregion
        };
    }
    /// <summary>
    /// Attaches a per-tick zone check to one ped. While the ped lives and enableZone is set, it
    /// loses outsizeOfZoneDamage health every 100 ms or more outside the boundary, and the player
    /// sees a pulsing blue overlay. With damage 1, the player's 100 HUD points last at least 10 s
    /// outside. The lambda removes itself when the ped's health reaches 0 or the zone is turned
    /// off.
    /// </summary>
    private void AddZoneFunction(Ped ped, bool markAsNoLongerNeededIfEntityDead, int outsizeOfZoneDamage)
    {
        #region params
        // Overlay state: alpha starts at 120 and first rises toward 150.
        long damageTimer = 0;
        int screenEffectAlpha = 120;
        long screenEffectTimer = 0;

        string screenEffectDirectory = "right";

        #endregion

        if (ped != null)
        {
            // A ped that is already dead gets no handler.
            if (ped.Health >= 1)
            {
                EventHandler handler = null;
                Tick += handler = (sender, e) =>
                {
                    #region  zone script
                    if (ped.Health >= 1)
                    {
                        // The same boundary as the forced drop, without the 10-unit margin:
                        // diameter / 2 + 4.5.
                        if (Vector3.Distance2D(ped.Position, zoneCenter) > (currentZoneRadius / 2 + 4.5f))
                        {
                            // In a vehicle, only a plane spares the ped. At a final size under 2,
                            // the vehicle class is not checked.
                            if (damageTimer < Game.GameTime)
                            {
                                // From a size of 2 up, a ped in a plane takes no damage. Below 2
                                // every ped outside is hit, vehicle or not.
                                if (currentZoneRadius >= 2)
                                {
                                    if (ped.IsInVehicle() && ped.CurrentVehicle.ClassType != VehicleClass.Planes)
                                    {
                                        damageTimer = Game.GameTime + 100;
                                        if (ped.IsInvincible == false) ped.Health -= outsizeOfZoneDamage;
                                    }
                                    if (!ped.IsInVehicle())
                                    {
                                        damageTimer = Game.GameTime + 100;
                                        if (ped.IsInvincible == false) ped.Health -= outsizeOfZoneDamage;
                                    }
                                }
                                else
                                {
                                    damageTimer = Game.GameTime + 100;
                                    if (ped.IsInvincible == false) ped.Health -= outsizeOfZoneDamage;
                                }
                            }
                        }
                        // The overlay follows the camera, not the ped, so it shows when the view
                        // is outside the boundary. This branch covers the player on foot, and the
                        // else branch covers the player in a vehicle that is not a plane.
                        if (ped == Game.Player.Character && GameplayCamera.Position.DistanceTo2D(zoneCenter) > (currentZoneRadius / 2 + 4.5f) && !ped.IsInVehicle())
                        {
                            UIContainer zonealertfading = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(screenEffectAlpha, 0, 51, 153));
                            zonealertfading.Draw();
                            if (screenEffectTimer < Game.GameTime)
                            {
                                // Alpha bounces between 90 and 150, one step per 10 ms or more, so
                                // a full swing from 90 to 150 takes at least 0.6 s.
                                if (screenEffectDirectory == "right" && screenEffectAlpha != 150)
                                {
                                    screenEffectTimer = Game.GameTime + 10;
                                    screenEffectAlpha += 1;
                                }
                                else if (screenEffectDirectory == "right" && screenEffectAlpha == 150)
                                {
                                    screenEffectDirectory = "left";
                                }

                                if (screenEffectDirectory == "left" && screenEffectAlpha != 90)
                                {
                                    screenEffectTimer = Game.GameTime + 10;
                                    screenEffectAlpha -= 1;
                                }
                                else if (screenEffectDirectory == "left" && screenEffectAlpha == 90)
                                {
                                    screenEffectDirectory = "right";
                                }
                            }
                        }
                        else
                        {
                            // The same pulse for a player in a non-plane vehicle, so a player in a
                            // plane sees no overlay.
                            if (ped == Game.Player.Character && GameplayCamera.Position.DistanceTo2D(zoneCenter) > (currentZoneRadius / 2 + 4.5f) && ped.IsInVehicle() && ped.CurrentVehicle.ClassType != VehicleClass.Planes)
                            {
                                UIContainer zonealertfading = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(screenEffectAlpha, 0, 51, 153));
                                zonealertfading.Draw();
                                if (screenEffectTimer < Game.GameTime)
                                {
                                    if (screenEffectDirectory == "right" && screenEffectAlpha != 150)
                                    {
                                        screenEffectTimer = Game.GameTime + 10;
                                        screenEffectAlpha += 1;
                                    }
                                    else if (screenEffectDirectory == "right" && screenEffectAlpha == 150)
                                    {
                                        screenEffectDirectory = "left";
                                    }

                                    if (screenEffectDirectory == "left" && screenEffectAlpha != 90)
                                    {
                                        screenEffectTimer = Game.GameTime + 10;
                                        screenEffectAlpha -= 1;
                                    }
                                    else if (screenEffectDirectory == "left" && screenEffectAlpha == 90)
                                    {
                                        screenEffectDirectory = "right";
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    // At health 0 or below, the ped is handed back to the game if the flag asks
                    // for it, a player death counts into FB.totalDeaths, and the lambda ends.
                    if (ped.Health <= 0)
                    {
                        #region Entity dead function

                        #region markAsNoLongerNeededIfEntityDead check
                        if (markAsNoLongerNeededIfEntityDead)
                        {
                            ped.MarkAsNoLongerNeeded();
                        }
                        #endregion
                        if (ped == Game.Player.Character) FB.totalDeaths += 1;
                        Tick -= handler;
                        #endregion
                    }
                    else
                    {
                        #region Entity alive behavior

                        // Turning the zone off ends every zone handler, which is why each match
                        // start attaches a new one.
                        if (!enableZone)
                        {
                            Tick -= handler;
                        }

                        #endregion
                    }
                };
            }
        }


    }
    //  zone relative functions

    private void EaseChangeLodDistance(Entity entity, int endLodDistance)
    {
        // Raises an entity's LOD distance from 0 to endLodDistance, 1 step every 10 ms or more,
        // then unsubscribes. 750 takes at least 7.5 s. An end value of 0 ends on the first tick. A
        // null entity adds no handler.
        if (entity != null)
        {
            long timer = 0;
            int currentLodDistance = 0;
            // The ramp starts from 0, so the entity stops being drawn from a distance until it
            // climbs back.
            entity.LodDistance = 0;

            EventHandler handler = null;
            Tick += handler = (sender, e) =>
            {
                if (timer < Game.GameTime && currentLodDistance < endLodDistance)
                {
                    timer = Game.GameTime + 10;
                    currentLodDistance++;
                    entity.LodDistance = currentLodDistance;
                }
                // Unsubscribes once the target is reached exactly.
                if (currentLodDistance == endLodDistance)
                {
                    Tick -= handler;
                }
            };
        }
    }
    // use med functions

    private void SlowPlayerSpeedForUseMedical()
    {
        #region params
        // Holds the player's max speed at 1 for 6.5 s, the same time OnKeyDown locks the keys
        // after a med starts. Afterwards it sets max speed to the fixed 25 kept here and
        // unsubscribes.
        float lastSavedSpeed = 25;
        long timer = Game.GameTime + 6500;
        #endregion

        EventHandler handler = null;
        Tick += handler = (sender, e) =>
        {
            // Max speed is set again every tick while the timer runs, so another change to it is
            // undone until the timer ends.
            if (timer > Game.GameTime)
            {
                Game.Player.Character.MaxSpeed = 1f;
            }
            else
            {
                Game.Player.Character.MaxSpeed = lastSavedSpeed;
                Tick -= handler;
            }
        };
    }
    // use med functions

    // use meds after use med animation
    private void UseEnergyDrink()
    {
        #region params
        // Multiplies the player's run speed by 1.2 for 20 s. The multiplier lasts one frame, so
        // the lambda applies it again every tick until the timer ends.
        long timer = Game.GameTime + 20000;
        #endregion

        EventHandler handler = null;
        Tick += handler = (sender, e) =>
        {
            if (timer > Game.GameTime)
            {
                Game.Player.SetRunSpeedMultThisFrame(1.2f);
            }
            else
            {

                // No reset is needed when the boost ends, because it lapses once it is no longer
                // applied each frame.
                Tick -= handler;
            }
        };
    }
    // use meds after use med animation
}
