/*
 * Draws one inventory row per handler object on every tick while the inventory menu is open, and
 * reacts to the delete key and Return for that row. Each of the five handler classes holds one
 * row's texts, strip colour and InventoryRow, and reads and writes static state of FB shared by
 * all rows: menuCategory, selectedInventory, clickInterval, the inventorySlotN fields and the
 * inventory counters. On each tick, OnTick detaches OnKeyDown, may clear the selected row's saved
 * slot, hides rows, then draws the row as selected or unselected and reattaches OnKeyDown only for
 * the selected row. clickInterval, pushed 150 ms past Game.GameTime, keeps one held key from
 * acting again on the following ticks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using GTA;
using GTA.Native;
using GTA.Math;
using Control = GTA.Control;

public partial class FB : Script
{
    /// <summary>
    /// Holds the drawing data and key handling for one inventory row. Apart from keyDownHandler, no
    /// field is assigned inside this class, so all of them must be set before OnTick first runs;
    /// with item still null, the detach at the top of OnTick throws NullReferenceException.
    /// </summary>
    private sealed class ItemSlotHandler1
    {
        /// <summary>
        /// Copied into FB's skin when Return reaches OnKeyDown while this row is present and the
        /// inventory menu is open.
        /// </summary>
        public string skinName;
        /// <summary>
        /// Used only as the fill colour of the 10 by 50 strip drawn just left of the row; nothing
        /// here reads it as a number.
        /// </summary>
        public Color itemPrice;
        /// <summary>
        /// Drawn 10 px right of and 5 px below the row's top-left corner.
        /// </summary>
        public string typeName;
        /// <summary>
        /// Drawn 120 px right of the row's left edge, on the same baseline as typeName.
        /// </summary>
        public string itemName;
        /// <summary>
        /// Row state read and written on every tick: script raises KeyDown, itemPosition places the
        /// drawing, thisItemId is compared with selectedInventory, itemExists decides whether
        /// anything is drawn, and itemDeleteKey is the key polled and matched.
        /// </summary>
        public InventoryRow item;
        /// <summary>
        /// Cached OnKeyDown delegate. It stays null until the row is first selected and drawn.
        /// Removing a null delegate from an event has no effect, so the detach at the top of OnTick
        /// does nothing before then.
        /// </summary>
        public KeyEventHandler keyDownHandler;

        /// <summary>
        /// Runs once per script tick, and the order of its steps matters. The clear step may set
        /// item.thisItemId to 0, and the hide step and both drawing steps then compare that new
        /// value with selectedInventory.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            item.script.KeyDown -= keyDownHandler;
            // Outside the inventory menu nothing is cleared or drawn. Because the handler was
            // already detached above, this row gets no key events until the menu is open again and
            // the row is selected.
            if (menuCategory == "inventory")
            {
                // The row's saved slot is cleared only when all four conditions hold: the row
                // exists, it is selected, the delete key is down and the 150 ms cooldown has
                // passed. The key is polled, so it would match again on later ticks, but the
                // zeroed thisItemId no longer equals a nonzero selectedInventory.
                if (item.itemExists && selectedInventory == item.thisItemId && Game.IsKeyPressed(item.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    // Each branch sets thisItemId to 0, so at most one branch runs. For example,
                    // with thisItemId 3, inventorySlot3position becomes 0, inventorySlot3 becomes
                    // -1 and thisItemId becomes 0, and the checks for 4 to 8 then see 0 and skip.
                    // An id outside 1 to 8 clears nothing.
                    if (item.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        item.thisItemId = 0;
                    }
                }
                // Matches every present row that is not the selected one, including this row when
                // its id was just zeroed above. Each such row is marked gone, and clickInterval
                // moves 150 ms ahead, which also holds off the cooldown-guarded steps in every
                // handler until then.
                if (Game.IsKeyPressed(item.itemDeleteKey) && selectedInventory != item.thisItemId && item.itemExists)
                {
                    item.itemExists = false;
                    // The cooldown is set here and not in the clear step, so the clear does not
                    // block this line within the same tick.
                    clickInterval = Game.GameTime + 150;
                }



                // Only this branch attaches OnKeyDown. A row therefore acts on Return or the
                // delete key only when it is selected and present while the inventory menu is
                // open.
                if ((menuCategory == "inventory" && selectedInventory == item.thisItemId) && item.itemExists)
                {
                    // The handler is built once and kept in keyDownHandler, so the same delegate is
                    // reused.
                    // The subscription itself runs on every tick that this slot is selected and
                    // drawn.
                    item.script.KeyDown += keyDownHandler ?? (keyDownHandler = new KeyEventHandler(OnKeyDown));
                    // The selected row's background box is zero-sized and fully transparent, so
                    // only its colour strip and texts show, without the grey box that unselected
                    // rows get.
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    // The strip takes its place from the box's Position, 10 px to its left and at
                    // the full 50 px row height, so moving item.itemPosition moves the strip and
                    // both texts together.
                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    // Both texts are white at scale 0.8, not centred, with shadow and outline, and
                    // sit 5 px below the row top.
                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
                // Unselected row: the same strip and texts over an opaque 370 by 50 grey box. This
                // branch and the one above are exclusive on selectedInventory == thisItemId, so a
                // present row is drawn once per tick.
                if (menuCategory == "inventory" && selectedInventory != item.thisItemId && item.itemExists)
                {
                    // Alpha 255 with grey 80, 80, 80. The strip at X - 10 ends exactly at this
                    // box's left edge.
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
            }
        }

        /// <summary>
        /// Runs only for slots whose handler was attached through script.KeyDown on a tick while that
        /// slot was selected. It reads the shared menu state when the key event arrives, not state
        /// saved at subscription time.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Return picks this row's skin when the menu is open and the cooldown has passed. It
            // does not set clickInterval, so repeated Return events only set the same value again.
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                if (item.itemExists)
                    skin = skinName;
            }
            // The delete key here empties the whole inventory, not just this row. The counts go to
            // zero, all 8 slots count as empty, the selection is reset and
            // deleteSelectedInventoryItem is set to true.
            if (e.KeyCode == item.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                if (itemsInInventory >= 1)
                {
                    // The cooldown is set first, so every cooldown-guarded step in the handlers,
                    // including the OnTick clear step, waits 150 ms after this.
                    clickInterval = Game.GameTime + 150;
                    itemsInInventory = 0;
                    // With selectedInventory at 0, no row with a nonzero thisItemId counts as
                    // selected, so OnKeyDown is not reattached for such rows until the selection
                    // changes.
                    selectedInventory = 0;
                    deleteSelectedInventoryItem = true;
                    emptySlotsInInventory = 8;
                    // The saved slots are emptied with the count, as the data file stores them.
                    EmptySavedInventorySlots();
                    // Only this row's own itemExists is cleared here. Other rows keep theirs
                    // unless another step clears them.
                    item.itemExists = false;
                }
            }
        }
    }

    /// <summary>
    /// ItemSlotHandler2 does the same work as ItemSlotHandler1. Every rule commented in
    /// ItemSlotHandler1 applies here unchanged.
    /// </summary>
    private sealed class ItemSlotHandler2
    {
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public InventoryRow item;
        public KeyEventHandler keyDownHandler;

        /// <summary>
        /// Same per-tick order as ItemSlotHandler1.OnTick: detach, clear, hide, draw. This row's
        /// strip, texts and skin come from its own fields.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            item.script.KeyDown -= keyDownHandler;
            // A closed inventory menu leaves this row detached and undrawn for the tick.
            if (menuCategory == "inventory")
            {
                // Same one-press, one-slot clear as in ItemSlotHandler1. Setting item.thisItemId to 0
                // stops the rest of the chain.
                if (item.itemExists && selectedInventory == item.thisItemId && Game.IsKeyPressed(item.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    if (item.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        item.thisItemId = 0;
                    }
                }
                // As in ItemSlotHandler1, this compares against the possibly just-zeroed thisItemId, so
                // a freed slot is usually hidden in the same tick.
                if (Game.IsKeyPressed(item.itemDeleteKey) && selectedInventory != item.thisItemId && item.itemExists)
                {
                    item.itemExists = false;
                    clickInterval = Game.GameTime + 150;
                }



                // The selected branch needs the row present and its id equal to selectedInventory.
                // After the clear step zeroed the id, it matches only if selectedInventory is also
                // 0.
                if ((menuCategory == "inventory" && selectedInventory == item.thisItemId) && item.itemExists)
                {
                    // The delegate is created on the first selected tick, and later ticks pass
                    // that same instance. The detach at the top of the next tick therefore removes
                    // exactly this subscription, which keeps this handler at one subscription and
                    // not one more per tick.
                    item.script.KeyDown += keyDownHandler ?? (keyDownHandler = new KeyEventHandler(OnKeyDown));
                    // Zero size and alpha 0 leave the selected row without a background. Its look
                    // comes only from the strip and texts drawn below.
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
                // Unselected rows get the opaque 370 by 50 grey box, and the selected row gets
                // none.
                if (menuCategory == "inventory" && selectedInventory != item.thisItemId && item.itemExists)
                {
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
            }
        }

        /// <summary>
        /// Reads the shared static state at the moment of the key event, so a cooldown moved by any
        /// handler's OnTick also gates both keys here.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            // The skin changes only while this row is still present. A row hidden in the same tick
            // ignores Return even if it is still attached.
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                if (item.itemExists)
                    skin = skinName;
            }
            // Needs at least one item counted in the inventory. At zero, the delete key does
            // nothing here.
            if (e.KeyCode == item.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                if (itemsInInventory >= 1)
                {
                    // This resets the whole inventory counts and marks all 8 slots empty, the same
                    // as in ItemSlotHandler1.
                    clickInterval = Game.GameTime + 150;
                    itemsInInventory = 0;
                    selectedInventory = 0;
                    deleteSelectedInventoryItem = true;
                    emptySlotsInInventory = 8;
                    // The saved slots are emptied with the count, as the data file stores them.
                    EmptySavedInventorySlots();
                    item.itemExists = false;
                }
            }
        }
    }

    /// <summary>
    /// ItemSlotHandler3 is the same slot handler again, with its own skin, colour, texts and item.
    /// Keep it in step with ItemSlotHandler1 and the other numbered handlers.
    /// </summary>
    private sealed class ItemSlotHandler3
    {
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public InventoryRow item;
        public KeyEventHandler keyDownHandler;

        /// <summary>
        /// Same per-tick steps as the other handlers, driven by this row's own item and fields.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            item.script.KeyDown -= keyDownHandler;
            if (menuCategory == "inventory")
            {
                // Clears this row's slot only if the row is selected and present, the delete key
                // is down and clickInterval has passed.
                if (item.itemExists && selectedInventory == item.thisItemId && Game.IsKeyPressed(item.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    if (item.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        item.thisItemId = 0;
                    }
                }
                // Runs after the clear step, so a row whose id was just set to 0 no longer equals
                // a nonzero selection and is marked gone here.
                if (Game.IsKeyPressed(item.itemDeleteKey) && selectedInventory != item.thisItemId && item.itemExists)
                {
                    item.itemExists = false;
                    clickInterval = Game.GameTime + 150;
                }



                // Attaches OnKeyDown and draws the row without a background while it is selected.
                if ((menuCategory == "inventory" && selectedInventory == item.thisItemId) && item.itemExists)
                {
                    item.script.KeyDown += keyDownHandler ?? (keyDownHandler = new KeyEventHandler(OnKeyDown));
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
                // Draws the row over the grey 370 by 50 box while it is not selected.
                if (menuCategory == "inventory" && selectedInventory != item.thisItemId && item.itemExists)
                {
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
            }
        }

        /// <summary>
        /// Handles key events only while OnTick has attached this row's handler for the current
        /// tick.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                if (item.itemExists)
                    skin = skinName;
            }
            // Deleting through this handler resets all shared inventory counts and the saved
            // slots, not just this row.
            if (e.KeyCode == item.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                if (itemsInInventory >= 1)
                {
                    clickInterval = Game.GameTime + 150;
                    itemsInInventory = 0;
                    selectedInventory = 0;
                    deleteSelectedInventoryItem = true;
                    emptySlotsInInventory = 8;
                    // The saved slots are emptied with the count, as the data file stores them.
                    EmptySavedInventorySlots();
                    item.itemExists = false;
                }
            }
        }
    }

    /// <summary>
    /// The same slot handler as ItemSlotHandler1, with its own skin, colour, texts and row. Any
    /// change to the shared logic has to be made in all five handler classes.
    /// </summary>
    private sealed class ItemSlotHandler4
    {
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public InventoryRow item;
        public KeyEventHandler keyDownHandler;

        /// <summary>
        /// Detaches, clears, hides and draws in the same order as ItemSlotHandler1.OnTick.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            item.script.KeyDown -= keyDownHandler;
            if (menuCategory == "inventory")
            {
                // The one-slot clear for the selected row, gated by the same 150 ms cooldown.
                if (item.itemExists && selectedInventory == item.thisItemId && Game.IsKeyPressed(item.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    if (item.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        item.thisItemId = 0;
                    }
                }
                // Marks this row gone whenever the delete key is down and the row is not the
                // selected one, and restarts the shared cooldown.
                if (Game.IsKeyPressed(item.itemDeleteKey) && selectedInventory != item.thisItemId && item.itemExists)
                {
                    item.itemExists = false;
                    clickInterval = Game.GameTime + 150;
                }



                // Only here is OnKeyDown reattached. A row that is not selected stays detached
                // after the detach at the start of the tick.
                if ((menuCategory == "inventory" && selectedInventory == item.thisItemId) && item.itemExists)
                {
                    item.script.KeyDown += keyDownHandler ?? (keyDownHandler = new KeyEventHandler(OnKeyDown));
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
                // The opaque grey box marks unselected rows, and the selected row above is drawn
                // without one.
                if (menuCategory == "inventory" && selectedInventory != item.thisItemId && item.itemExists)
                {
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
            }
        }

        /// <summary>
        /// Return sets the skin from this row. The delete key clears the whole inventory and its
        /// saved slots.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                if (item.itemExists)
                    skin = skinName;
            }
            // The same whole-inventory reset as ItemSlotHandler1, gated by the item count and the
            // cooldown.
            if (e.KeyCode == item.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                if (itemsInInventory >= 1)
                {
                    clickInterval = Game.GameTime + 150;
                    itemsInInventory = 0;
                    selectedInventory = 0;
                    deleteSelectedInventoryItem = true;
                    emptySlotsInInventory = 8;
                    // The saved slots are emptied with the count, as the data file stores them.
                    EmptySavedInventorySlots();
                    // Hides this row at once. Its itemExists is false from the next tick on, so
                    // OnTick neither draws nor reattaches it.
                    item.itemExists = false;
                }
            }
        }
    }

    /// <summary>
    /// A fifth copy of the slot handler, which must stay in step with ItemSlotHandler1 through
    /// ItemSlotHandler4.
    /// </summary>
    private sealed class ItemSlotHandler5
    {
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public InventoryRow item;
        public KeyEventHandler keyDownHandler;

        /// <summary>
        /// Runs the same tick steps as the other handlers for this row.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            item.script.KeyDown -= keyDownHandler;
            if (menuCategory == "inventory")
            {
                // Clears one saved slot for this selected row when the delete key is down after
                // the cooldown.
                if (item.itemExists && selectedInventory == item.thisItemId && Game.IsKeyPressed(item.itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    if (item.thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        item.thisItemId = 0;
                    }
                    if (item.thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        item.thisItemId = 0;
                    }
                }
                // Any present row that is not selected is marked gone while the delete key is
                // down, and the shared cooldown moves 150 ms ahead.
                if (Game.IsKeyPressed(item.itemDeleteKey) && selectedInventory != item.thisItemId && item.itemExists)
                {
                    item.itemExists = false;
                    clickInterval = Game.GameTime + 150;
                }



                // The selected, present row is the only one that reattaches OnKeyDown and is drawn
                // without the grey box.
                if ((menuCategory == "inventory" && selectedInventory == item.thisItemId) && item.itemExists)
                {
                    item.script.KeyDown += keyDownHandler ?? (keyDownHandler = new KeyEventHandler(OnKeyDown));
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
                // Unselected present rows are drawn over the opaque 370 by 50 box.
                if (menuCategory == "inventory" && selectedInventory != item.thisItemId && item.itemExists)
                {
                    UIContainer inventoryItemSlot = new UIContainer(item.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));
                    inventoryItemSlot.Draw();

                    UIContainer itemColorContainer = new UIContainer(new Point(inventoryItemSlot.Position.X - 10, inventoryItemSlot.Position.Y), new Size(10, 50), itemPrice);
                    itemColorContainer.Draw();

                    UIText itemTypeName = new UIText(typeName, new Point(inventoryItemSlot.Position.X + 10, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemTypeName.Draw();

                    UIText itemNameText = new UIText(itemName, new Point(inventoryItemSlot.Position.X + 120, inventoryItemSlot.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    itemNameText.Draw();
                }
            }
        }

        /// <summary>
        /// Reacts to Return and the delete key only while attached for the current tick.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
            {
                if (item.itemExists)
                    skin = skinName;
            }
            // Resets every shared inventory count, the selection and the saved slots when at least
            // one item is counted and the cooldown has passed.
            if (e.KeyCode == item.itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime)
            {
                if (itemsInInventory >= 1)
                {
                    clickInterval = Game.GameTime + 150;
                    itemsInInventory = 0;
                    selectedInventory = 0;
                    deleteSelectedInventoryItem = true;
                    emptySlotsInInventory = 8;
                    // The saved slots are emptied with the count, as the data file stores them.
                    EmptySavedInventorySlots();
                    // Marks this row gone so that the next tick neither draws it nor reattaches
                    // its handler.
                    item.itemExists = false;
                }
            }
        }
    }
}
