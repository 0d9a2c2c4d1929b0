/*
 * Keeps the static state shared by this partial script class (menu navigation, player profile
 * counters and an eight-slot inventory), plus the code that fills that inventory and draws timed
 * notifications. AddItemInInventory reads itemsInInventory to find the next free slot, stores the
 * item id in the matching inventorySlotN field, works out the row's screen point from the slot
 * index, maps the id to a model name, label and colour, and passes all of it to
 * HandleItemFunction. AddItemInInventoryOLD fills slots the same way but subscribes one Tick
 * delegate per item, which sets skin when Enter is pressed on that row. DrawNotification
 * subscribes a Tick handler that redraws a dark panel with a title and text, and that handler
 * removes itself once its end time passes. Both add methods raise itemsInInventory and lower
 * emptySlotsInInventory in the same step, so inside them the two always add up to eight.
 */
using System;
using System.Windows.Forms;
using GTA.Native;
using GTA;
using GTA.Math;
using System.Drawing;

public partial class FB : Script
{
    public static Camera menuCam = null;
    public static bool canStart = true;

    /// <summary>
    /// keyStart and keyStartText start out naming the same key, but they are separate fields, so
    /// assigning one does not update the other.
    /// </summary>
    public static Keys keyStart = Keys.F6;
    public static string keyStartText = "F6";
    public static bool drawMenu = false;
    public static int menuCurrent = 1;
    public static int textAlpha = 1;
    /// <summary>
    /// DrawNotification declares a local long with this same name, and inside that method the local
    /// hides this static field.
    /// </summary>
    public static long timer = 0;
    public static bool timerForChangeCurrent = false;
    public static int selectedMenu = 1;

    /// <summary>
    /// A value of 0 means no inventory row is selected. Rows are numbered from 1, which matches the
    /// thisItemId each add assigns. Every add that passes its id check turns a 0 here into 1, so
    /// after such an add some row is selected.
    /// </summary>
    public static int selectedInventory = 0;
    /// <summary>
    /// Counts filled slots from 0 to 8 and doubles as the zero-based index of the next free slot.
    /// For example, with 3 stored the next add fills slot 4.
    /// </summary>
    public static int itemsInInventory = 0;
    /// <summary>
    /// Starts at 8 and drops by one on every successful add while itemsInInventory rises by one.
    /// After three adds the pair reads 3 and 5.
    /// </summary>
    public static int emptySlotsInInventory = 8;
    public static int selectedInventoryCurrentItem = 0;
    public static int selectedInventoryMaxInPage = 0;
    public static int selectedInventoryPage = 1;
    public static int pagesInInventory = 1;
    /// <summary>
    /// The Enter-key checks in both add methods compare this with "inventory". Any other value,
    /// including the starting "none", stops those checks from changing skin.
    /// </summary>
    public static string menuCategory = "none";
    public static bool drawMessageYesNot = false;
    public static int selectedMessageYesNot = 1;

    /// <summary>
    /// A Game.GameTime value in milliseconds; an Enter press is acted on only once the game time is
    /// past it. Every handled press moves it 150 ms ahead. The field is shared by all items, so a
    /// press handled for one row also blocks the others for that window.
    /// </summary>
    public static long clickInterval = 0;

    public static bool deleteSelectedInventoryItem = false;

    public static bool drawNotificationFullInventory = false;
    public static bool drawNotificationFullInventoryNotificationIsDrawing = false;
    public static bool drawNotificationFirstRank = true;

    /// <summary>
    /// Read from the player's character once, when the class's static initialisers run, and not
    /// each time this value is later used.
    /// </summary>
    public static Vector3 playerPositionBeforeStartMod = Game.Player.Character.Position;

    /// <summary>
    /// Only the value "russian" is tested here. It switches the item type label to its Cyrillic
    /// form, and any other value keeps the English label.
    /// </summary>
    public static string modLanguage = "english";

    public static int selectedStart = 1;
    public static int selectedSettings = 1;
    public static int selectedShop = 1;

    public static bool deleteAllOptimizedPeds = false;

    public static bool addRandomItemInInventory = false;
    public static bool addSavedItemsInInventory = false;
    public static long addSavedItemsTimer = 0;
    public static bool drawHitOrKillMessages = true;
    public static bool deleteAllItems = false;
    public static long deleteAllItemsTimer = 0;
    public static string autoSaveType = "always";

    public static Vehicle menuProp1 = null;
    public static Prop menuProp2 = null;
    public static Prop menuProp3 = null;

    public static bool cheatCodeMode = false;
    public static bool canStartNetworkApp = true;
    public static bool networkStarted = false;
    public static int selectedNetwork = 1;

    /// <summary>
    /// Copied from Game.Player.Name during static initialisation, so this field does not follow
    /// later changes to that name.
    /// </summary>
    public static string nickname = Game.Player.Name;
    /// <summary>
    /// Model name of the chosen skin. The Enter-key handlers in the add methods overwrite it with
    /// the selected item's model; item 3, for example, sets it to "s_m_m_armoured_01".
    /// </summary>
    public static string skin = "player_one";
    /// <summary>
    /// Taken from the version of the assembly that contains this class, so it follows the build's
    /// assembly version and not a fixed string.
    /// </summary>
    public static string modVersion = typeof(FB).Assembly.GetName().Version.ToString();
    public static int battlePoints = 0;
    public static int fiveGold = 0;
    public static int rank = 1;
    public static int exp = 0;
    public static int expMax = 50;
    public static int title = 0;
    public static int titleProgress = 0;
    public static bool enableTitles = true;
    public static int gamesWin = 0;
    public static int gamesLost = 0;
    public static double aimPercent = 0;
    public static int killDeathPercent = 0;
    public static int playersKilled = 0;
    public static int inGameTimeMinutes = 0;
    public static int inGameTimeHours = 0;
    public static long inGameTimeTimer = 0;
    public static int totalKills = 0;
    public static int totalDeaths = 0;

    /// <summary>
    /// Each inventorySlotN holds the item id stored in slot N, and -1 means the slot is empty.
    /// AddItemInInventory writes only ids of 0 or more and AddItemInInventoryOLD skips -1, so
    /// neither add ever writes the empty marker.
    /// </summary>
    public static int inventorySlot1 = -1;
    public static int inventorySlot2 = -1;
    public static int inventorySlot3 = -1;
    public static int inventorySlot4 = -1;
    public static int inventorySlot5 = -1;
    public static int inventorySlot6 = -1;
    public static int inventorySlot7 = -1;
    public static int inventorySlot8 = -1;
    /// <summary>
    /// Each inventorySlotNposition stays -1 until slot N is filled, and then the add methods set it
    /// to N. For example, the third add sets inventorySlot3position to 3.
    /// </summary>
    public static int inventorySlot1position = -1;
    public static int inventorySlot2position = -1;
    public static int inventorySlot3position = -1;
    public static int inventorySlot4position = -1;
    public static int inventorySlot5position = -1;
    public static int inventorySlot6position = -1;
    public static int inventorySlot7position = -1;
    public static int inventorySlot8position = -1;

    public static bool addedToSlot1 = false;
    public static bool addedToSlot2 = false;
    public static bool addedToSlot3 = false;
    public static bool addedToSlot4 = false;
    public static bool addedToSlot5 = false;
    public static bool addedToSlot6 = false;
    public static bool addedToSlot7 = false;
    public static bool addedToSlot8 = false;

    /// <summary>
    /// Puts itemId into the next free slot. For ids 0 to 21 it also subscribes a Tick delegate that
    /// sets skin to that item's model whenever Enter is pressed while this row is selected in the
    /// inventory category. With eight items already stored, no slot branch matches and the counters
    /// stay unchanged, but a selectedInventory of 0 is still raised to 1.
    /// </summary>
    private void AddItemInInventoryOLD(int itemId)
    {
        // Only -1 is rejected here. Any other negative id passes this check, takes a slot and
        // matches none of the item blocks below.
        if (itemId != -1)
        {
            bool itemExists = false;
            int thisItemId = 0;
            Keys itemDeleteKey = Keys.R;
            Color itemPriceBlue = Color.DeepSkyBlue;
            Color itemPriceGreen = Color.LightGreen;
            Color itemPricePurple = Color.MediumPurple;
            Color itemPriceRed = Color.Red;
            // Stays (0, 0) when the inventory is already full, because none of the slot branches
            // below run then.
            Point itemPosition = new Point(0, 0);
            // A selection of 0 becomes 1 before a slot is chosen, so the new item's row is
            // selected whenever it is the first one.
            if (selectedInventory == 0)
            {
                selectedInventory = 1;
            }
            // The slot is chosen from the count before it is incremented. Count 0 fills slot 1 at
            // y 90, and each later slot sits 60 px lower: count 3 fills slot 4 at y 90 + 3 × 60 =
            // 270. The x coordinate is always 390 px left of UI.WIDTH.
            if (itemsInInventory == 0)
            {
                itemPosition = new Point(UI.WIDTH - 390, 90);
                inventorySlot1 = itemId;
                inventorySlot1position = 1;
            }
            if (itemsInInventory == 1)
            {
                itemPosition = new Point(UI.WIDTH - 390, 150);
                inventorySlot2 = itemId;
                inventorySlot2position = 2;
            }
            if (itemsInInventory == 2)
            {
                itemPosition = new Point(UI.WIDTH - 390, 210);
                inventorySlot3 = itemId;
                inventorySlot3position = 3;
            }
            if (itemsInInventory == 3)
            {
                itemPosition = new Point(UI.WIDTH - 390, 270);
                inventorySlot4 = itemId;
                inventorySlot4position = 4;
            }
            if (itemsInInventory == 4)
            {
                itemPosition = new Point(UI.WIDTH - 390, 330);
                inventorySlot5 = itemId;
                inventorySlot5position = 5;
            }
            if (itemsInInventory == 5)
            {
                itemPosition = new Point(UI.WIDTH - 390, 390);
                inventorySlot6 = itemId;
                inventorySlot6position = 6;
            }
            if (itemsInInventory == 6)
            {
                itemPosition = new Point(UI.WIDTH - 390, 450);
                inventorySlot7 = itemId;
                inventorySlot7position = 7;
            }
            if (itemsInInventory == 7)
            {
                // Last slot: count 7 gives y 90 + 7 × 60 = 510 and slot 8. After this call the
                // count is 8, and later calls match no branch here.
                itemPosition = new Point(UI.WIDTH - 390, 510);
                inventorySlot8 = itemId;
                inventorySlot8position = 8;
            }
            // With eight items none of the slot branches above ran, and this block is skipped as
            // well, so thisItemId stays 0 and no handler is added.
            if (itemsInInventory < 8)
            {
                itemsInInventory++;
                emptySlotsInInventory--;
                // thisItemId becomes the 1-based row number of the new item, for example 4 for the
                // fourth item. The delegates compare it with selectedInventory.
                thisItemId = itemsInInventory;
                itemExists = true;
                // Each id from 0 to 21 has its own block with a model name, label and colour. A
                // non-negative id outside that range still uses up a slot but adds no handler.
                if (itemId == 0)
                {
                    // Ids 0, 1 and 2 map to the player_one, player_zero and player_two models with
                    // the blue colour. Ids 3 to 21 map to other ped models with green, purple or
                    // red.
                    string skinName = "player_one";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "FRANKLIN";
                    Color itemPrice = itemPriceBlue;
                    // The delegate captures skinName, thisItemId and itemExists, so every stored
                    // item keeps its own handler that runs on each script tick. A press is handled
                    // only once the click window has passed, this row is selected and the
                    // inventory category is open.
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            // Moving clickInterval 150 ms past the current time makes the first
                            // condition false on the next ticks, so holding Enter does not reapply
                            // the skin every frame. A press handled at GameTime 5000 blocks
                            // further presses until after 5150.
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 1)
                {
                    string skinName = "player_zero";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "MICHAEL";
                    Color itemPrice = itemPriceBlue;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 2)
                {
                    string skinName = "player_two";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "TREVOR";
                    Color itemPrice = itemPriceBlue;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 3)
                {
                    string skinName = "s_m_m_armoured_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "ARMOURED";
                    Color itemPrice = itemPriceGreen;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 4)
                {
                    string skinName = "s_m_m_chemsec_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "CHEMICAL SECURITY";
                    Color itemPrice = itemPriceRed;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 5)
                {
                    string skinName = "s_m_m_doctor_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "DOCTOR";
                    Color itemPrice = itemPriceGreen;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 6)
                {
                    string skinName = "s_m_m_fibsec_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "FIB SECURITY";
                    Color itemPrice = itemPricePurple;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 7)
                {
                    string skinName = "s_m_m_highsec_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "PERSONAL SECURITY";
                    Color itemPrice = itemPricePurple;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 8)
                {
                    string skinName = "s_m_m_movspace_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "SPACEMAN";
                    Color itemPrice = itemPriceGreen;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 9)
                {
                    string skinName = "s_m_m_marine_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "COMMANDER";
                    Color itemPrice = itemPricePurple;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 10)
                {
                    string skinName = "s_m_m_scientist_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "SCIENTIST";
                    Color itemPrice = itemPriceGreen;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 11)
                {
                    string skinName = "s_m_m_prisguard_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "PRISON GUARD";
                    Color itemPrice = itemPriceGreen;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 12)
                {
                    string skinName = "s_m_m_paramedic_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "PARAMEDIC";
                    Color itemPrice = itemPriceGreen;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 13)
                {
                    string skinName = "s_m_m_security_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "SECURITY";
                    Color itemPrice = itemPricePurple;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 14)
                {
                    string skinName = "s_m_m_snowcop_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "SNOW COP";
                    Color itemPrice = itemPricePurple;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 15)
                {
                    string skinName = "s_m_m_strperf_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "STONEMAN";
                    Color itemPrice = itemPriceGreen;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 16)
                {
                    string skinName = "s_m_y_airworker";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "AIR WORKER";
                    Color itemPrice = itemPriceGreen;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 17)
                {
                    string skinName = "s_m_y_blackops_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "BLACKOPS";
                    Color itemPrice = itemPriceRed;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 18)
                {
                    string skinName = "s_m_y_cop_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "COP";
                    Color itemPrice = itemPricePurple;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 19)
                {
                    string skinName = "s_m_y_dealer_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "DEALER";
                    Color itemPrice = itemPriceGreen;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 20)
                {
                    string skinName = "s_m_y_marine_03";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "MARINE";
                    Color itemPrice = itemPriceRed;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
                if (itemId == 21)
                {
                    string skinName = "s_m_y_swat_01";
                    string typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    string itemName = "NOOSE";
                    Color itemPrice = itemPriceRed;
                    Tick += delegate
                    {
                        if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                        {
                            clickInterval = Game.GameTime + 150;
                            skin = skinName;
                        }
                    };
                }
            }
            // Stores itemId in the slot whose number equals thisItemId, which is the slot chosen
            // above. When the inventory was full, thisItemId is 0 and no slot is written.
            if (thisItemId == 1)
            {
                inventorySlot1 = itemId;
            }
            if (thisItemId == 2)
            {
                inventorySlot2 = itemId;
            }
            if (thisItemId == 3)
            {
                inventorySlot3 = itemId;
            }
            if (thisItemId == 4)
            {
                inventorySlot4 = itemId;
            }
            if (thisItemId == 5)
            {
                inventorySlot5 = itemId;
            }
            if (thisItemId == 6)
            {
                inventorySlot6 = itemId;
            }
            if (thisItemId == 7)
            {
                inventorySlot7 = itemId;
            }
            if (thisItemId == 8)
            {
                inventorySlot8 = itemId;
            }
        }
    }

    /// <summary>
    /// Adds itemId to the next free slot, chooses its model name, label and colour, and passes them
    /// to HandleItemFunction along with the row's slot number, position, delete key and this
    /// script. A full inventory or a negative id leaves everything unchanged, selectedInventory
    /// included. Ids above 21 still take a slot and reach HandleItemFunction with empty strings and
    /// the blue colour.
    /// </summary>
    private void AddItemInInventory(int itemId)
    {
        // The capacity check comes first, so a full inventory returns before selectedInventory or
        // any counter is touched.
        if (itemsInInventory < 8)
        {
            if (itemId >= 0)
            {
                bool itemExists = false;
                int thisItemId = 0;
                // R is the delete key for every row. It travels in the InventoryRow to
                // HandleItemFunction.
                Keys itemDeleteKey = Keys.R;
                Color itemPriceBlue = Color.DeepSkyBlue;
                Color itemPriceGreen = Color.LightGreen;
                Color itemPricePurple = Color.MediumPurple;
                Color itemPriceRed = Color.Red;
                Point itemPosition = new Point(0, 0);
                if (selectedInventory == 0)
                {
                    selectedInventory = 1;
                }
                // The row position comes from the count before the increment, y = 90 + 60 ×
                // itemsInInventory. The sixth item (count 5), for example, goes to y 390, always
                // 390 px left of UI.WIDTH. Only the position field is set here; the slot's item id
                // is written after the counters move.
                if (itemsInInventory == 0)
                {
                    itemPosition = new Point(UI.WIDTH - 390, 90);
                    inventorySlot1position = 1;
                }
                if (itemsInInventory == 1)
                {
                    itemPosition = new Point(UI.WIDTH - 390, 150);
                    inventorySlot2position = 2;
                }
                if (itemsInInventory == 2)
                {
                    itemPosition = new Point(UI.WIDTH - 390, 210);
                    inventorySlot3position = 3;
                }
                if (itemsInInventory == 3)
                {
                    itemPosition = new Point(UI.WIDTH - 390, 270);
                    inventorySlot4position = 4;
                }
                if (itemsInInventory == 4)
                {
                    itemPosition = new Point(UI.WIDTH - 390, 330);
                    inventorySlot5position = 5;
                }
                if (itemsInInventory == 5)
                {
                    itemPosition = new Point(UI.WIDTH - 390, 390);
                    inventorySlot6position = 6;
                }
                if (itemsInInventory == 6)
                {
                    itemPosition = new Point(UI.WIDTH - 390, 450);
                    inventorySlot7position = 7;
                }
                if (itemsInInventory == 7)
                {
                    itemPosition = new Point(UI.WIDTH - 390, 510);
                    // Count 7 is the last branch, giving y 510 and slot 8. The capacity check
                    // above keeps the count from going past 8.
                    inventorySlot8position = 8;
                }
                // Both counters move in the same step, so their sum is kept. Afterwards thisItemId
                // equals the new slot number, for example 1 for the first item.
                itemExists = true;
                itemsInInventory++;
                emptySlotsInInventory--;
                thisItemId = itemsInInventory;
                // Maps the 1-based slot number to its field. Exactly one branch matches, because
                // the capacity check keeps thisItemId between 1 and 8 here.
                if (thisItemId == 1)
                {
                    inventorySlot1 = itemId;
                }
                if (thisItemId == 2)
                {
                    inventorySlot2 = itemId;
                }
                if (thisItemId == 3)
                {
                    inventorySlot3 = itemId;
                }
                if (thisItemId == 4)
                {
                    inventorySlot4 = itemId;
                }
                if (thisItemId == 5)
                {
                    inventorySlot5 = itemId;
                }
                if (thisItemId == 6)
                {
                    inventorySlot6 = itemId;
                }
                if (thisItemId == 7)
                {
                    inventorySlot7 = itemId;
                }
                if (thisItemId == 8)
                {
                    inventorySlot8 = itemId;
                }
                // Default values for an itemId that matches none of the blocks below: empty
                // strings and the blue colour.
                string skinName = "";
                string typeName = "";
                string itemName = "";
                Color itemPrice = itemPriceBlue;
                // Each block sets the label, model and colour. The Enter check inside runs during
                // this call, with the same conditions and 150 ms click spacing as the tick
                // delegates in AddItemInInventoryOLD.
                if (itemId == 0)
                {
                    typeName = "SKIN";
                    // Only the type label depends on language. The item name is the same English
                    // text whatever modLanguage holds.
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "FRANKLIN";
                    skinName = "player_one";
                    itemPrice = itemPriceBlue;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 1)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "MICHAEL";
                    skinName = "player_zero";
                    itemPrice = itemPriceBlue;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 2)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "TREVOR";
                    skinName = "player_two";
                    itemPrice = itemPriceBlue;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 3)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "ARMOURED";
                    skinName = "s_m_m_armoured_01";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 4)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "CHEMICAL SECURITY";
                    skinName = "s_m_m_chemsec_01";
                    itemPrice = itemPriceRed;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 5)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "DOCTOR";
                    skinName = "s_m_m_doctor_01";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 6)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "FIB SECURITY";
                    skinName = "s_m_m_fibsec_01";
                    itemPrice = itemPricePurple;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 7)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "PERSONAL SECURITY";
                    skinName = "s_m_m_highsec_01";
                    itemPrice = itemPricePurple;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 8)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "SPACEMAN";
                    skinName = "s_m_m_movspace_01";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 9)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "COMMANDER";
                    skinName = "s_m_m_marine_01";
                    itemPrice = itemPricePurple;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 10)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "SCIENTIST";
                    skinName = "s_m_m_scientist_01";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 11)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "PRISON GUARD";
                    skinName = "s_m_m_prisguard_01";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 12)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "PARAMEDIC";
                    skinName = "s_m_m_paramedic_01";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 13)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "SECURITY";
                    skinName = "s_m_m_security_01";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 14)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "SNOW COP";
                    skinName = "s_m_m_snowcop_01";
                    itemPrice = itemPricePurple;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 15)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "STONEMAN";
                    skinName = "s_m_m_strperf_01";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 16)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "AIR WORKER";
                    skinName = "s_m_y_airworker";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 17)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "BLACKOPS";
                    skinName = "s_m_y_blackops_01";
                    itemPrice = itemPriceRed;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 18)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "COP";
                    skinName = "s_m_y_cop_01";
                    itemPrice = itemPricePurple;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 19)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "DEALER";
                    skinName = "s_m_y_dealer_01";
                    itemPrice = itemPriceGreen;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 20)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "MARINE";
                    skinName = "s_m_y_marine_03";
                    itemPrice = itemPriceRed;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                if (itemId == 21)
                {
                    typeName = "SKIN";
                    if (modLanguage == "russian") typeName = "СКИН";
                    itemName = "NOOSE";
                    skinName = "s_m_y_swat_01";
                    itemPrice = itemPriceRed;
                    if (Game.IsKeyPressed(Keys.Return) && clickInterval < Game.GameTime && selectedInventory == thisItemId && menuCategory == "inventory" && itemExists == true)
                    {
                        clickInterval = Game.GameTime + 150;
                        skin = skinName;
                    }
                }
                // The row is drawn, worn and deleted by HandleItemFunction on every tick.
                HandleItemFunction(skinName, itemPrice, typeName, itemName, new InventoryRow { itemExists = itemExists, thisItemId = thisItemId, itemDeleteKey = itemDeleteKey, itemPosition = itemPosition, script = this });
            }
        }
    }
    public static long loadingTimer = 0;

    public static int loadingProgress = 0;
    public static bool drawLoading = false;
    public static string whatLoadAfterLoadingEnd = "none";

    //drawing text and shapes
    private void DrawNotification(string title, string text, int duration, Color titleColor)
    {
        // Shows a panel with a title and text for about duration milliseconds, by subscribing a
        // handler to Tick that redraws it each tick and unsubscribes itself after the end time.
        // Each call gets its own handler, so two notifications at once are drawn on top of each
        // other at the same place.
        Color textColor = Color.White;
        // An alpha of 150 out of 255 makes the black panel partly transparent.
        Color shapeColor = Color.FromArgb(150, 0, 0, 0);
        // The end time is fixed when the method is called. A duration of 3000 at GameTime 10000
        // gives 13000.
        long timer = Game.GameTime + duration;

        // Declared as null first so the delegate can refer to handler and unsubscribe itself. The
        // variable is assigned before any tick runs the delegate.
        EventHandler handler = null;
        // The removal check comes after drawing, so the panel is still drawn on the tick that
        // reaches the end time and is then removed. A duration of 0 or less therefore shows it for
        // one tick.
        Tick += handler = delegate
        {
            //text
            new UIText(title, new Point(170, 130), 0.45f, titleColor, GTA.Font.ChaletComprimeCologne, false, false).Draw();
            // The title and text share x 170 and sit 25 px apart, at y 130 and 155. Both fall
            // inside the panel drawn next, which covers x 0 to 348 and y 115 to 200.
            new UIText(text, new Point(170, 155), 0.3f, textColor, GTA.Font.ChaletComprimeCologne, false, false).Draw();

            //shape
            new UIContainer(new Point(0, 115), new Size(348, 85), shapeColor).Draw();

            //timer
            if (Game.GameTime >= timer) Tick -= handler;
        };
    }
}
