/*
 * Draws the rows of an inventory menu and a timed title splash, all through handlers added to the
 * script's Tick event. While menuCategory is "inventory", each row draws every tick: an unselected
 * row sits on a grey box, and the selected row shows only its price bar and two texts. The delete
 * and Return keys are read two ways: by polling Game.IsKeyPressed in Tick, and through a KeyDown
 * handler attached only to the selected row. clickInterval is a game-time cooldown that all these
 * handlers share. A delete updates the shared counters (itemsInInventory, emptySlotsInInventory,
 * selectedInventory) and the eight saved slot fields, while the DeleteAllItems and splash handlers
 * remove themselves from Tick once their flag or deadline is reached.
 */
using System;
using System.Drawing;
using GTA;
using GTA.Native;
using GTA.Math;
using System.Windows.Forms;

public partial class FB : Script
{
    /// <summary>
    /// One inventory row: the locals that AddItemInInventory declares for it, and the script whose
    /// KeyDown its Return and delete keys use.
    /// </summary>
    private sealed class InventoryRow
    {
        /// <summary>
        /// Cleared when the row is deleted or hidden; once false, the Tick handler neither draws
        /// the row nor attaches its KeyDown handler, and nothing in this file sets it back to true.
        /// </summary>
        public bool itemExists;
        /// <summary>
        /// Compared with selectedInventory to decide whether this row is selected; values 1 to 8
        /// name the saved slot fields, and it becomes 0 once that slot is cleared.
        /// </summary>
        public int thisItemId;
        public Keys itemDeleteKey;
        public Point itemPosition;
        public FB script;
    }

    /// <summary>
    /// Empties the eight saved slots: id -1 and position 0, as the Tick block and FB_data mark an
    /// empty slot.
    /// </summary>
    static void EmptySavedInventorySlots()
    {
        inventorySlot1 = inventorySlot2 = inventorySlot3 = inventorySlot4 = inventorySlot5 = inventorySlot6 = inventorySlot7 = inventorySlot8 = -1;
        inventorySlot1position = inventorySlot2position = inventorySlot3position = inventorySlot4position = inventorySlot5position = inventorySlot6position = inventorySlot7position = inventorySlot8position = 0;
    }

    /// <summary>
    /// Each call adds one Tick handler that never removes itself, so the row stays registered after
    /// itemExists turns false and simply stops drawing. skinName is what Return assigns to skin,
    /// and itemPrice is the colour of the 10-pixel bar left of the row.
    /// </summary>
    void HandleItemFunction(string skinName, Color itemPrice, string typeName, string itemName, FB.InventoryRow row)
    {
        // Created on first selection and then reused, because removing an event handler matches by
        // delegate; a new lambda on each tick could never be taken off by the -= at the top of the
        // handler.
        KeyEventHandler keyDown = null;
        this.Tick += delegate
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            row.script.KeyDown -= keyDown;
            if (menuCategory == "inventory")
            {
                // This polls key state, so it fires on every tick the key is held once
                // clickInterval has passed; the block checks clickInterval but does not push it
                // forward.
                if ((row.itemExists) && (selectedInventory == row.thisItemId) && (Game.IsKeyPressed(row.itemDeleteKey)) && (clickInterval < Game.GameTime))
                {
                    // Clears the saved slot named by thisItemId, giving it id -1 and position 0;
                    // with thisItemId 3, slot 3 is cleared. Each branch sets thisItemId to 0, so
                    // every later test fails and at most one slot is cleared, and ids outside 1 to
                    // 8 clear nothing.
                    if (row.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        // With thisItemId now 0, a selectedInventory of 3 no longer equals it, so
                        // the check below also sets itemExists false and starts the cooldown in
                        // this same tick.
                        row.thisItemId = 0;
                    }
                    if (row.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        row.thisItemId = 0;
                    }
                    if (row.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        row.thisItemId = 0;
                    }
                    if (row.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        row.thisItemId = 0;
                    }
                    if (row.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        row.thisItemId = 0;
                    }
                    if (row.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        row.thisItemId = 0;
                    }
                    if (row.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        row.thisItemId = 0;
                    }
                    if (row.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        row.thisItemId = 0;
                    }
                }
                // A delete press while a different row is selected hides this row too, in the same
                // tick as the press, whatever clickInterval the press has set.
                if ((Game.IsKeyPressed(row.itemDeleteKey)) && (selectedInventory != row.thisItemId) && (row.itemExists))
                {
                    row.itemExists = false;
                    // Moves the shared cooldown 150 ms of game time past now, which blocks the
                    // clickInterval checks in every row's handlers, KeyDown included, until then.
                    clickInterval = Game.GameTime + 150;
                }
                if ((menuCategory == "inventory") && (selectedInventory == row.thisItemId) && (row.itemExists))
                {
                    // KeyDown gives discrete presses: Return equips this row's skin and the delete
                    // key resets the whole inventory to 0 used and 8 empty slots.
                    row.script.KeyDown += keyDown ?? (keyDown = delegate (object sender, KeyEventArgs e)
                    {
                        // Return only sets skin; it changes no counters and no slots.
                        if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
                        {
                            if (row.itemExists)
                                skin = skinName;
                        }
                        // Requiring itemsInInventory of at least 1 means a second press does
                        // nothing after this reset sets the count to 0.
                        if (e.KeyCode == row.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
                        {
                            clickInterval = Game.GameTime + 150;
                            itemsInInventory = 0;
                            selectedInventory = 0;
                            deleteSelectedInventoryItem = true;
                            emptySlotsInInventory = 8;
                            // The saved slots are emptied with the count, as the data file stores them.
                            EmptySavedInventorySlots();
                            row.itemExists = false;
                        }
                    });
                    // The selected row gets a zero-size, fully transparent container, so only the
                    // price bar and the texts show; its Position still anchors them.
                    UIContainer itemContainer = new UIContainer(row.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    itemContainer.Draw();
                    UIContainer priceContainer = new UIContainer(new Point(itemContainer.Position.X - 10, itemContainer.Position.Y), new Size(10, 50), itemPrice);
                    priceContainer.Draw();
                    UIElement item = new UIText(typeName, new Point(itemContainer.Position.X + 10, itemContainer.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    item.Draw();
                    UIElement item2 = new UIText(itemName, new Point(itemContainer.Position.X + 120, itemContainer.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    item2.Draw();
                }
                if ((menuCategory == "inventory") && (row.itemExists) && (!(selectedInventory == row.thisItemId)))
                {
                    // The opaque box is 370x50. The price bar sits 10 pixels left of its edge, the
                    // type text 10 pixels right of it and the name 120 pixels right of it, with
                    // both texts 5 pixels down.
                    UIContainer itemContainer = new UIContainer(row.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    itemContainer.Draw();
                    UIContainer priceContainer = new UIContainer(new Point(itemContainer.Position.X - 10, itemContainer.Position.Y), new Size(10, 50), itemPrice);
                    priceContainer.Draw();
                    UIElement item = new UIText(typeName, new Point(itemContainer.Position.X + 10, itemContainer.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    item.Draw();
                    UIElement item2 = new UIText(itemName, new Point(itemContainer.Position.X + 120, itemContainer.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    item2.Draw();
                }
            }
        };
    }
    /// <summary>
    /// Assigns the new Tick handler to the handler parameter so the closure can remove itself with
    /// -=; whatever the caller passes for handler is replaced. The other arguments are captured as
    /// this handler's own state.
    /// </summary>
    void DeleteAllItems(bool itemExists, int thisItemId, Point itemPosition, Color itemPrice, string typeName, string itemName, EventHandler handler, Keys itemDeleteKey)
    {
        this.Tick += handler = delegate (object sender, EventArgs e)
        {
            // Both the drawing and the delete checks run only while the inventory menu is shown,
            // so outside it the handler stays registered and does nothing.
            if (itemExists && menuCategory == "inventory")
            {
                if (selectedInventory != thisItemId)
                {
                    UIContainer itemContainer = new UIContainer(itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    itemContainer.Draw();
                    UIContainer priceContainer = new UIContainer(new Point(itemContainer.Position.X - 10, itemContainer.Position.Y), new Size(10, 50), itemPrice);
                    priceContainer.Draw();
                    UIElement item = new UIText(typeName, new Point(itemContainer.Position.X + 10, itemContainer.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    item.Draw();
                    UIElement item2 = new UIText(itemName, new Point(itemContainer.Position.X + 120, itemContainer.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    item2.Draw();
                }
                else
                {
                    UIContainer itemContainer = new UIContainer(itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    itemContainer.Draw();
                    UIContainer priceContainer = new UIContainer(new Point(itemContainer.Position.X - 10, itemContainer.Position.Y), new Size(10, 50), itemPrice);
                    priceContainer.Draw();
                    UIElement item = new UIText(typeName, new Point(itemContainer.Position.X + 10, itemContainer.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    item.Draw();
                    UIElement item2 = new UIText(itemName, new Point(itemContainer.Position.X + 120, itemContainer.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    item2.Draw();
                }
                // deleteAllItems is shared: once any row's handler sets it, every other row
                // registered here sees it on its next run, marks itself gone and unsubscribes.
                if (deleteAllItems == true)
                {
                    itemExists = false;
                    this.Tick -= handler;
                }
                else
                {
                    // Delete-all needs the key held on the selected row, at least 8 items and
                    // drawMenu true. With itemsInInventory 8 and selectedInventory equal to
                    // thisItemId it fires; with 7 items it does not.
                    if (Game.IsKeyPressed(itemDeleteKey) && itemsInInventory >= 8 && selectedInventory == thisItemId && drawMenu == true && menuCategory == "inventory")
                    {
                        itemExists = false;
                        itemsInInventory = 0;
                        selectedInventory = 0;
                        emptySlotsInInventory = 8;
                        deleteAllItemsTimer = Game.GameTime + 5;
                        deleteAllItems = true;
                        this.Tick -= handler;
                    }
                }
            }
        };
    }
    /// <summary>
    /// Shows a splash panel until the game time passes timer, then removes its own Tick handler,
    /// capturing handler as DeleteAllItems does. Called with timer = GameTime + 3000 at GameTime
    /// 10000, it draws on each tick up to and including 13000 and unsubscribes on the first tick
    /// after that.
    /// </summary>
    void DrawTitleAwardSplash(long timer, string title, Color titleColor, string text, EventHandler handler)
    {
        this.Tick += handler = delegate (object sender, EventArgs e)
        {
            if (timer >= Game.GameTime)
            {
                // The 500x90 panel is centred horizontally by subtracting half its width from
                // UI.WIDTH / 2; the title is 10 pixels and the text 45 pixels below the panel's
                // top, both placed at the screen's centre x.
                UIContainer slContainer = new UIContainer(new Point(UI.WIDTH / 2 - 250, UI.HEIGHT / 2 + 190), new Size(500, 90), Color.FromArgb(200, 0, 0, 0));
                slContainer.Draw();
                UIElement titleElement = new UIText(title, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 + 200), 0.8f, titleColor, GTA.Font.ChaletComprimeCologne, true, true, true);
                titleElement.Draw();
                UIElement textElement = new UIText(text, new Point(UI.WIDTH / 2, UI.HEIGHT / 2 + 235), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
                textElement.Draw();
            }
            else
            {
                this.Tick -= handler;
            }
        };
    }
}
