/*
 * Five nested handler classes each draw one row of the script's inventory menu and react to its
 * keys, all reading and writing the same static FB state: menuCategory, selectedInventory,
 * clickInterval, the item counters and the eight numbered slot fields. Each OnTick call first
 * handles the row's delete key, then draws the row as a coloured strip and two labels, with a gray
 * box only when the row is not selected. While its row is selected, a handler attaches its
 * OnKeyDown to the owning script's KeyDown. There Return copies the row's skinName into skin, and
 * the delete key resets the inventory counters and the saved slots. After a delete, clickInterval
 * is pushed 150 past Game.GameTime, which blocks key actions in every row until game time passes
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GTA;

public partial class FB : Script
{
    /// <summary>
    /// Holds one row's display values and owner, and supplies the per-tick and key handlers for
    /// that row. Because it refers to menuCategory, selectedInventory and the slot fields without
    /// an instance, those are static members of FB shared by all five handler classes.
    /// </summary>
    private sealed class InventoryRowHandler1
    {
        /// <summary>
        /// Copied into the static skin field when Return is handled for this row and the row still
        /// has an item.
        /// </summary>
        public string skinName;
        /// <summary>
        /// Used only as the fill colour of the 10-wide strip drawn to the left of the row box.
        /// </summary>
        public Color itemPrice;
        public string typeName;
        public string itemName;
        /// <summary>
        /// Supplies the row's screen position, slot id (thisItemId), delete key, itemExists flag
        /// and the script whose KeyDown event is joined.
        /// </summary>
        public FB.InventoryRow owner;
        /// <summary>
        /// Null until the row is first drawn as selected; from then on the same instance is added
        /// and removed each tick.
        /// </summary>
        public KeyEventHandler keyHandler;

        /// <summary>
        /// The steps run in a fixed order: detach the key handler, handle the delete key, then
        /// draw. Drawing comes last, so a row emptied earlier in the same call is not drawn and
        /// does not re-attach its key handler.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            owner.script.KeyDown -= keyHandler;
            // Outside the inventory menu the row draws nothing and keeps no KeyDown subscription,
            // because the removal above has already run.
            if (menuCategory == "inventory")
            {
                // Clears the saved slot that matches this row's id. Each branch sets thisItemId to
                // 0, so every later branch fails and at most one slot is cleared. For example, id
                // 3 sets inventorySlot3position to 0 and inventorySlot3 to -1, then the checks for
                // 4 to 8 see id 0. An id outside 1 to 8 leaves every slot unchanged.
                if (owner.itemExists && selectedInventory == owner.thisItemId && Game.IsKeyPressed(owner.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    // Position 0 and value -1 together mark slot 1 as empty in the shared state.
                    if (owner.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        owner.thisItemId = 0;
                    }
                }

                // Runs for every row that has an item and is not the selected one, so a single
                // press of the delete key drops all of those rows at once. It has no clickInterval
                // check. After the block above sets thisItemId to 0, the same row no longer
                // matches selectedInventory (unless that is 0), so it is dropped here in the same
                // call. The new clickInterval also makes rows handled later in the same frame fail
                // the slot-clearing check above.
                if (Game.IsKeyPressed(owner.itemDeleteKey) && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    owner.itemExists = false;
                    // Example: at GameTime 10000, clickInterval becomes 10150, and the strict "<"
                    // checks reject Return and delete until GameTime reaches 10151.
                    clickInterval = Game.GameTime + 150;
                }

                // When item is selected
                if (menuCategory == "inventory" && selectedInventory == owner.thisItemId && owner.itemExists)
                {
                    // The handler is cached in keyHandler so repeated ticks reuse one delegate instance; a
                    // fresh delegate each tick would differ from any earlier one, so later removal
                    // by value would have nothing to match. Subscribing still runs every tick
                    // while the row is selected.
                    owner.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // UI box fill color
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    // A zero-size box with alpha 0 draws nothing visible. The selected row is
                    // therefore shown by the missing gray background, while its strip and labels
                    // still appear.
                    item.Draw();
                    // Item Type rarity
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    // Text format
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    // Text format
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }

                // When item isn't selected
                if (menuCategory == "inventory" && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    // Unselected rows get an opaque gray 370 by 50 box at the row position, and
                    // the labels are drawn on top of it.
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    item.Draw();
                    // The strip sits just left of the box. With itemPosition (100, 200) it covers
                    // x 90 to 99 and y 200 to 249. The labels follow at (110, 205) and (220, 205).
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }
            }
        }

        /// <summary>
        /// Only receives keys while this row is attached to KeyDown, which OnTick does only when
        /// the row is selected, has an item and the menu is on inventory.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Return sets skin only after clickInterval has passed, so a delete in the last 150 of
            // game time blocks a skin change too. Nothing changes when the row has no item.
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                // itemExists is checked again here because this handler can stay attached until
                // the next OnTick removes it, even after a delete in between has cleared the flag.
                if (owner.itemExists) skin = skinName;
            }
            // Deleting requires at least one item in the inventory. The counters are reset
            // wholesale: itemsInInventory goes to 0 and emptySlotsInInventory to 8, which matches
            // the eight saved slots cleared below.
            if (e.KeyCode == owner.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                clickInterval = Game.GameTime + 150;
                itemsInInventory = 0;
                selectedInventory = 0;
                deleteSelectedInventoryItem = true;
                emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                EmptySavedInventorySlots();
                owner.itemExists = false;
            }
        }
    }

    /// <summary>
    /// Same per-row behaviour as InventoryRowHandler1, with its own cached keyHandler and its own
    /// display fields.
    /// </summary>
    private sealed class InventoryRowHandler2
    {
        /// <summary>
        /// Per-row data as in the first handler: skinName feeds skin, itemPrice colours the strip,
        /// typeName and itemName are the two labels, and keyHandler caches the delegate.
        /// </summary>
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public FB.InventoryRow owner;
        public KeyEventHandler keyHandler;

        /// <summary>
        /// Same per-row ordering as in InventoryRowHandler1: the slot is cleared first, then other rows
        /// are dropped, and drawing happens last.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            owner.script.KeyDown -= keyHandler;
            // Every step of this row runs only in the inventory menu. Elsewhere the handler stays
            // detached from KeyDown.
            if (menuCategory == "inventory")
            {
                // The delete key clears this row's saved slot only when the row is selected, has
                // an item and clickInterval has passed. The cascade of id checks stops after the
                // first match, because thisItemId becomes 0.
                if (owner.itemExists && selectedInventory == owner.thisItemId && Game.IsKeyPressed(owner.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    if (owner.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        owner.thisItemId = 0;
                    }
                }

                // Unselected rows with an item are dropped on any delete-key press and push
                // clickInterval 150 ahead, which also delays the key checks in every other row.
                if (Game.IsKeyPressed(owner.itemDeleteKey) && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    owner.itemExists = false;
                    clickInterval = Game.GameTime + 150;
                }

                // When item is selected
                if (menuCategory == "inventory" && selectedInventory == owner.thisItemId && owner.itemExists)
                {
                    // Adding the same cached delegate again on each selected tick is balanced by
                    // the removal at the start of the next call.
                    owner.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // UI box fill color
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    item.Draw();
                    // Item Type rarity
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    // Text format
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    // Text format
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }

                // When item isn't selected
                if (menuCategory == "inventory" && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    // The opaque gray fill marks this row as unselected. The selected branch draws
                    // its box invisibly, so the two branches differ only in this background.
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    item.Draw();
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }
            }
        }

        /// <summary>
        /// Same key handling as the first row handler, acting on this row's owner and skinName.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                if (owner.itemExists) skin = skinName;
            }
            // Needs at least one counted item. The reset sets itemsInInventory to 0 and
            // selectedInventory to 0, so after it no row matches the selection unless a row's id
            // is 0.
            if (e.KeyCode == owner.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                clickInterval = Game.GameTime + 150;
                itemsInInventory = 0;
                selectedInventory = 0;
                deleteSelectedInventoryItem = true;
                emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                EmptySavedInventorySlots();
                owner.itemExists = false;
            }
        }
    }

    /// <summary>
    /// Same per-row behaviour as InventoryRowHandler2, with its own cached keyHandler and its own
    /// display fields.
    /// </summary>
    private sealed class InventoryRowHandler3
    {
        /// <summary>
        /// skinName, itemPrice, typeName and itemName are filled per row. owner links to the row
        /// state shared with the script, and keyHandler stays null until the row is first selected.
        /// </summary>
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public FB.InventoryRow owner;
        public KeyEventHandler keyHandler;

        /// <summary>
        /// Same per-row ordering as in InventoryRowHandler2: the slot is cleared first, then other rows
        /// are dropped, and drawing happens last.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            owner.script.KeyDown -= keyHandler;
            // The drawing branches below also test menuCategory, but this outer check is the one
            // that stops all slot changes outside the inventory menu.
            if (menuCategory == "inventory")
            {
                // Example: with selectedInventory 5 and this row's id 5, a press after
                // clickInterval clears inventorySlot5 to -1 and its position to 0, and the id
                // drops to 0.
                if (owner.itemExists && selectedInventory == owner.thisItemId && Game.IsKeyPressed(owner.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    if (owner.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        owner.thisItemId = 0;
                    }
                }

                // With no clickInterval guard, holding the delete key keeps dropping unselected
                // rows each tick while clickInterval keeps moving 150 ahead of GameTime.
                if (Game.IsKeyPressed(owner.itemDeleteKey) && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    owner.itemExists = false;
                    clickInterval = Game.GameTime + 150;
                }

                // When item is selected
                if (menuCategory == "inventory" && selectedInventory == owner.thisItemId && owner.itemExists)
                {
                    // Attached only in this branch, so only the selected row with an item can act
                    // on Return or the delete key through KeyDown.
                    owner.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // UI box fill color
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    item.Draw();
                    // Item Type rarity
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    // Text format
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    // Text format
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }

                // When item isn't selected
                if (menuCategory == "inventory" && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    // Box, strip and both labels are built from owner.itemPosition each call, so a
                    // change to that position takes effect on the next draw.
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    item.Draw();
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }
            }
        }

        /// <summary>
        /// The Return and delete checks are separate ifs, so one event could match both if the
        /// delete key were Return. The delete branch then runs after skin is set.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                if (owner.itemExists) skin = skinName;
            }
            // clickInterval is set first inside this branch, which also blocks the slot-clearing
            // checks in OnTick for the next 150 of game time.
            if (e.KeyCode == owner.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                clickInterval = Game.GameTime + 150;
                itemsInInventory = 0;
                selectedInventory = 0;
                deleteSelectedInventoryItem = true;
                // Resets to a full 8 empty slots whatever the earlier counts were. For example, 3
                // items and 5 empty slots become 0 and 8.
                emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                EmptySavedInventorySlots();
                owner.itemExists = false;
            }
        }
    }

    /// <summary>
    /// Same per-row behaviour as InventoryRowHandler2, with its own cached keyHandler and its own
    /// display fields.
    /// </summary>
    private sealed class InventoryRowHandler4
    {
        /// <summary>
        /// Same field roles as in the other row handlers. These are per-instance values, so each
        /// row keeps its own labels, colour and cached delegate.
        /// </summary>
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public FB.InventoryRow owner;
        public KeyEventHandler keyHandler;

        /// <summary>
        /// Same per-row ordering as in InventoryRowHandler2: the slot is cleared first, then other rows
        /// are dropped, and drawing happens last.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            owner.script.KeyDown -= keyHandler;
            // Nothing is drawn or cleared for this row unless the static menuCategory equals
            // "inventory".
            if (menuCategory == "inventory")
            {
                // All four conditions must hold in one call. A press while clickInterval is still
                // ahead of GameTime leaves the slot intact.
                if (owner.itemExists && selectedInventory == owner.thisItemId && Game.IsKeyPressed(owner.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    if (owner.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        owner.thisItemId = 0;
                    }
                }

                // Dropping a row only clears itemExists. Its slot fields stay as they are, and the
                // row then skips both drawing branches.
                if (Game.IsKeyPressed(owner.itemDeleteKey) && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    owner.itemExists = false;
                    clickInterval = Game.GameTime + 150;
                }

                // When item is selected
                if (menuCategory == "inventory" && selectedInventory == owner.thisItemId && owner.itemExists)
                {
                    // The ?? both creates and stores the delegate on first use, so every later add
                    // and remove uses that same instance.
                    owner.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // UI box fill color
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    item.Draw();
                    // Item Type rarity
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    // Text format
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    // Text format
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }

                // When item isn't selected
                if (menuCategory == "inventory" && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    // Gray fill at full alpha, 370 wide and 50 high. This is the same height as
                    // the rarity strip, so the two line up.
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    item.Draw();
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }
            }
        }

        /// <summary>
        /// Runs from the script's KeyDown event only while attached. The first OnTick after a
        /// deselection removes it again.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                if (owner.itemExists) skin = skinName;
            }
            // Besides resetting the counts, this sets deleteSelectedInventoryItem to true for
            // other FB code to read, and marks this row's item as gone.
            if (e.KeyCode == owner.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                clickInterval = Game.GameTime + 150;
                itemsInInventory = 0;
                selectedInventory = 0;
                deleteSelectedInventoryItem = true;
                emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                EmptySavedInventorySlots();
                owner.itemExists = false;
            }
        }
    }

    /// <summary>
    /// Same per-row behaviour as InventoryRowHandler2, with its own cached keyHandler and its own
    /// display fields.
    /// </summary>
    private sealed class InventoryRowHandler5
    {
        /// <summary>
        /// Per-row strings and colour for the fifth handler. owner and keyHandler work as in the
        /// other rows.
        /// </summary>
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public FB.InventoryRow owner;
        public KeyEventHandler keyHandler;

        /// <summary>
        /// Same per-row ordering as in InventoryRowHandler2: the slot is cleared first, then other rows
        /// are dropped, and drawing happens last.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            owner.script.KeyDown -= keyHandler;
            // The menu check wraps both the delete handling and the drawing, so leaving the menu
            // freezes this row's state until it returns.
            if (menuCategory == "inventory")
            {
                // Only the row whose id equals selectedInventory can clear its slot. A row already
                // at id 0 matches none of the eight branches.
                if (owner.itemExists && selectedInventory == owner.thisItemId && Game.IsKeyPressed(owner.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    if (owner.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        owner.thisItemId = 0;
                    }
                    if (owner.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        owner.thisItemId = 0;
                    }
                }

                // On the same press that clears the selected slot, every other row with an item is
                // dropped. Only rows with no item stay unchanged.
                if (Game.IsKeyPressed(owner.itemDeleteKey) && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    owner.itemExists = false;
                    clickInterval = Game.GameTime + 150;
                }

                // When item is selected
                if (menuCategory == "inventory" && selectedInventory == owner.thisItemId && owner.itemExists)
                {
                    // This runs every tick while the row stays selected. The removal at the top of
                    // OnTick keeps the event at one attached copy of this delegate between ticks.
                    owner.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // UI box fill color
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    item.Draw();
                    // Item Type rarity
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    // Text format
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    // Text format
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }

                // When item isn't selected
                if (menuCategory == "inventory" && selectedInventory != owner.thisItemId && owner.itemExists)
                {
                    // Unselected layout matches the first handler: the labels sit at x+10 and
                    // x+120, 5 below the top edge of the box.
                    UIContainer item = new UIContainer(owner.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    item.Draw();
                    UIContainer itemRarity = new UIContainer(new Point(item.Position.X - 10, item.Position.Y), new Size(10, 50), itemPrice);
                    itemRarity.Draw();
                    UIElement text = new UIText(typeName, new Point(item.Position.X + 10, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                    UIElement text2 = new UIText(itemName, new Point(item.Position.X + 120, item.Position.Y + 5), .8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }
            }
        }

        /// <summary>
        /// Return applies this row's skinName. The delete key clears the whole inventory state,
        /// guarded by the shared clickInterval.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                if (owner.itemExists) skin = skinName;
            }
            // Without at least one item counted, the delete key does nothing here, although
            // OnTick's own delete handling does not check this count.
            if (e.KeyCode == owner.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                clickInterval = Game.GameTime + 150;
                itemsInInventory = 0;
                selectedInventory = 0;
                deleteSelectedInventoryItem = true;
                emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                EmptySavedInventorySlots();
                owner.itemExists = false;
            }
        }
    }
}
