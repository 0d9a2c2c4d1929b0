using System;
using System.Drawing;
using System.Windows.Forms;

using GTA;
using GTA.Native;
using GTA.Math;
using Control = GTA.Control;

public partial class FB : GTA.Script
{
    private sealed class InventorySkinItem1
    {
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public FB.InventoryRow slot;
        public KeyEventHandler keyHandler;

        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            slot.script.KeyDown -= keyHandler;
            if (FB.menuCategory == "inventory")//if you select the inventory
            {
                // Only the selected item can clear its inventory slot here. The delete key must
                // also be held while the cooldown in FB.clickInterval has run out, because
                // FB.clickInterval holds a Game.GameTime value in milliseconds.
                if (slot.itemExists && FB.selectedInventory == slot.thisItemId && Game.IsKeyPressed(slot.itemDeleteKey) && FB.clickInterval < Game.GameTime)//if the item is selected and the delete key is pressed, its slot will be empty
                {
                    // The eight checks run in order, and each matching one sets thisItemId to 0.
                    // After that no later check can match, so one key press clears at most one
                    // slot (the slot's position goes to 0 and its content goes to -1).
                    if (slot.thisItemId == 1)
                    {
                        FB.inventorySlot1position = 0;
                        FB.inventorySlot1 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 2)
                    {
                        FB.inventorySlot2position = 0;
                        FB.inventorySlot2 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 3)
                    {
                        FB.inventorySlot3position = 0;
                        FB.inventorySlot3 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 4)
                    {
                        FB.inventorySlot4position = 0;
                        FB.inventorySlot4 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 5)
                    {
                        FB.inventorySlot5position = 0;
                        FB.inventorySlot5 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 6)
                    {
                        FB.inventorySlot6position = 0;
                        FB.inventorySlot6 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 7)
                    {
                        FB.inventorySlot7position = 0;
                        FB.inventorySlot7 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 8)
                    {
                        FB.inventorySlot8position = 0;
                        FB.inventorySlot8 = -1;
                        slot.thisItemId = 0;
                    }
                }
                // This check runs after the slot-clearing block in the same tick. Once thisItemId
                // has been set to 0 there, the item counts as not selected unless
                // FB.selectedInventory is also 0. It is then hidden in the same tick, and the 150
                // ms cooldown starts.
                if ((Game.IsKeyPressed(slot.itemDeleteKey) && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if you're removing an item while not selecting it, it will get removed after the button is pressed
                {
                    slot.itemExists = false;
                    // The cooldown blocks further key actions for 150 ms. For example, at GameTime
                    // 10000 nothing acts again until GameTime is past 10150.
                    FB.clickInterval = Game.GameTime + 150;
                }
                if ((FB.menuCategory == "inventory" && FB.selectedInventory == slot.thisItemId) & slot.itemExists)//if the item is selected
                {
                    // The handler is created once and kept in keyHandler, so every tick passes the same
                    // delegate instance to KeyDown.
                    slot.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // Alpha 0 and size 0x0 make the box invisible. A selected item therefore shows
                    // only its price bar and texts, without the grey background that unselected
                    // items get.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(0, 0), Color.FromArgb(000, 80, 80, 80));//draws an empty, transparent background
                    itembox.Draw();
                    // The bar is 10 wide and starts 10 left of the box, so it ends exactly at the
                    // box's left edge. Its height of 50 matches the 370x50 background of
                    // unselected items.
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    // The type text starts 10 right of the box edge and the name text starts 120
                    // right of it, so type names wider than about 110 will run into the name.
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
                if ((FB.menuCategory == "inventory" && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if the item is not selected
                {
                    // Unselected items get an opaque grey (alpha 255) background, 370 wide and 50
                    // high, which is the same height as the price bar.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));//draws the background with the size x:370 y:50
                    itembox.Draw();
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
            }
        }

        /// <summary>
        /// Enter equips the item only if it still exists. The delete key empties the whole
        /// inventory and not just this item.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)//pressing enter equips the item and sets FB.skin
        {
            // Enter is not checked against the selection here, because this handler is only added
            // to KeyDown while the item is selected.
            if (e.KeyCode == Keys.Return && FB.menuCategory == "inventory" && FB.clickInterval < Game.GameTime)
            {
                if (slot.itemExists) FB.skin = skinName;
            }
            // At least one item must be counted in the inventory, so deleting does nothing on an
            // empty inventory. The 150 ms cooldown also applies.
            if (e.KeyCode == slot.itemDeleteKey && FB.itemsInInventory >= 1 && FB.clickInterval < Game.GameTime)
            {
                FB.clickInterval = Game.GameTime + 150;
                // The counters are reset to their empty state: no items, nothing selected, and all
                // 8 slots free. FB.deleteSelectedInventoryItem is set so that other code can react
                // to the delete.
                FB.itemsInInventory = 0;
                FB.selectedInventory = 0;
                FB.deleteSelectedInventoryItem = true;
                FB.emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                FB.EmptySavedInventorySlots();
                slot.itemExists = false;
            }
        }
    }

    private sealed class InventorySkinItem2
    {
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public FB.InventoryRow slot;
        public KeyEventHandler keyHandler;

        /// <summary>
        /// This runs every tick while the inventory is open. It handles deleting and drawing for
        /// the item in slot, and an item with itemExists false is neither drawn nor deletable.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            slot.script.KeyDown -= keyHandler;
            if (FB.menuCategory == "inventory")//if you select the inventory
            {
                // Only the selected, existing item clears its slot, and only while the delete key
                // is held and the cooldown has passed.
                if (slot.itemExists && FB.selectedInventory == slot.thisItemId && Game.IsKeyPressed(slot.itemDeleteKey) && FB.clickInterval < Game.GameTime)//if the item is selected and the delete key is pressed, its slot will be empty
                {
                    // Each match sets thisItemId to 0, so the later checks cannot match and at
                    // most one slot is cleared per tick.
                    if (slot.thisItemId == 1)
                    {
                        FB.inventorySlot1position = 0;
                        FB.inventorySlot1 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 2)
                    {
                        FB.inventorySlot2position = 0;
                        FB.inventorySlot2 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 3)
                    {
                        FB.inventorySlot3position = 0;
                        FB.inventorySlot3 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 4)
                    {
                        FB.inventorySlot4position = 0;
                        FB.inventorySlot4 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 5)
                    {
                        FB.inventorySlot5position = 0;
                        FB.inventorySlot5 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 6)
                    {
                        FB.inventorySlot6position = 0;
                        FB.inventorySlot6 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 7)
                    {
                        FB.inventorySlot7position = 0;
                        FB.inventorySlot7 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 8)
                    {
                        FB.inventorySlot8position = 0;
                        FB.inventorySlot8 = -1;
                        slot.thisItemId = 0;
                    }
                }
                // Because this runs after the slot clearing, an item whose thisItemId was just set
                // to 0 is hidden here in the same tick, unless FB.selectedInventory is 0. The
                // cooldown then runs for 150 ms.
                if ((Game.IsKeyPressed(slot.itemDeleteKey) && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if you're removing an item while not selecting it, it will get removed after the button is pressed
                {
                    slot.itemExists = false;
                    FB.clickInterval = Game.GameTime + 150;
                }
                if ((FB.menuCategory == "inventory" && FB.selectedInventory == slot.thisItemId) & slot.itemExists)//if the item is selected
                {
                    // keyHandler is created once and then reused for every later subscription.
                    slot.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // This transparent 0x0 box only serves as the anchor point for the bar and the
                    // texts of the selected item.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(0, 0), Color.FromArgb(000, 80, 80, 80));//draws an empty, transparent background
                    itembox.Draw();
                    // This 10x50 bar lies directly left of the box, coloured with itemPrice.
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
                if ((FB.menuCategory == "inventory" && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if the item is not selected
                {
                    // This is the opaque 370x50 grey background for unselected items.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));//draws the background with the size x:370 y:50
                    itembox.Draw();
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
            }
        }

        /// <summary>
        /// Enter equips skinName if the item exists. The delete key resets every inventory counter.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)//pressing enter equips the item and sets FB.skin
        {
            if (e.KeyCode == Keys.Return && FB.menuCategory == "inventory" && FB.clickInterval < Game.GameTime)
            {
                if (slot.itemExists) FB.skin = skinName;
            }
            // This requires at least one counted item, and it restarts the 150 ms cooldown.
            if (e.KeyCode == slot.itemDeleteKey && FB.itemsInInventory >= 1 && FB.clickInterval < Game.GameTime)
            {
                FB.clickInterval = Game.GameTime + 150;
                FB.itemsInInventory = 0;
                FB.selectedInventory = 0;
                FB.deleteSelectedInventoryItem = true;
                // 8 is the slot count, matching inventorySlot1 to inventorySlot8.
                FB.emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                FB.EmptySavedInventorySlots();
                slot.itemExists = false;
            }
        }
    }

    private sealed class InventorySkinItem3
    {
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public FB.InventoryRow slot;
        public KeyEventHandler keyHandler;

        /// <summary>
        /// This is a per-tick delete and draw for slot, and it does nothing while itemExists is
        /// false.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            slot.script.KeyDown -= keyHandler;
            if (FB.menuCategory == "inventory")//if you select the inventory
            {
                if (slot.itemExists && FB.selectedInventory == slot.thisItemId && Game.IsKeyPressed(slot.itemDeleteKey) && FB.clickInterval < Game.GameTime)//if the item is selected and the delete key is pressed, its slot will be empty
                {
                    // Setting thisItemId to 0 stops the remaining checks, so at most one slot is
                    // cleared per tick.
                    if (slot.thisItemId == 1)
                    {
                        FB.inventorySlot1position = 0;
                        FB.inventorySlot1 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 2)
                    {
                        FB.inventorySlot2position = 0;
                        FB.inventorySlot2 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 3)
                    {
                        FB.inventorySlot3position = 0;
                        FB.inventorySlot3 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 4)
                    {
                        FB.inventorySlot4position = 0;
                        FB.inventorySlot4 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 5)
                    {
                        FB.inventorySlot5position = 0;
                        FB.inventorySlot5 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 6)
                    {
                        FB.inventorySlot6position = 0;
                        FB.inventorySlot6 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 7)
                    {
                        FB.inventorySlot7position = 0;
                        FB.inventorySlot7 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 8)
                    {
                        FB.inventorySlot8position = 0;
                        FB.inventorySlot8 = -1;
                        slot.thisItemId = 0;
                    }
                }
                // This runs after the slot clearing, so a just-cleared item is hidden in the same
                // tick unless FB.selectedInventory is 0.
                if ((Game.IsKeyPressed(slot.itemDeleteKey) && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if you're removing an item while not selecting it, it will get removed after the button is pressed
                {
                    slot.itemExists = false;
                    FB.clickInterval = Game.GameTime + 150;
                }
                if ((FB.menuCategory == "inventory" && FB.selectedInventory == slot.thisItemId) & slot.itemExists)//if the item is selected
                {
                    // The same delegate is created once and reused.
                    slot.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // This invisible anchor means the selected item shows no grey background.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(0, 0), Color.FromArgb(000, 80, 80, 80));//draws an empty, transparent background
                    itembox.Draw();
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
                if ((FB.menuCategory == "inventory" && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if the item is not selected
                {
                    // This is the opaque 370x50 background of unselected items.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));//draws the background with the size x:370 y:50
                    itembox.Draw();
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
            }
        }

        /// <summary>
        /// Enter equips skinName. The delete key empties the whole inventory, if it holds at least
        /// one item, and starts a 150 ms cooldown.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)//pressing enter equips the item and sets FB.skin
        {
            if (e.KeyCode == Keys.Return && FB.menuCategory == "inventory" && FB.clickInterval < Game.GameTime)
            {
                if (slot.itemExists) FB.skin = skinName;
            }
            if (e.KeyCode == slot.itemDeleteKey && FB.itemsInInventory >= 1 && FB.clickInterval < Game.GameTime)
            {
                FB.clickInterval = Game.GameTime + 150;
                FB.itemsInInventory = 0;
                FB.selectedInventory = 0;
                FB.deleteSelectedInventoryItem = true;
                // All 8 slots count as free after the reset.
                FB.emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                FB.EmptySavedInventorySlots();
                slot.itemExists = false;
            }
        }
    }

    private sealed class InventorySkinItem4
    {
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public FB.InventoryRow slot;
        public KeyEventHandler keyHandler;

        /// <summary>
        /// This is a per-tick delete and draw for slot, and it is skipped once itemExists is false.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            slot.script.KeyDown -= keyHandler;
            if (FB.menuCategory == "inventory")//if you select the inventory
            {
                if (slot.itemExists && FB.selectedInventory == slot.thisItemId && Game.IsKeyPressed(slot.itemDeleteKey) && FB.clickInterval < Game.GameTime)//if the item is selected and the delete key is pressed, its slot will be empty
                {
                    // The first match zeroes thisItemId, so only one slot is cleared.
                    if (slot.thisItemId == 1)
                    {
                        FB.inventorySlot1position = 0;
                        FB.inventorySlot1 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 2)
                    {
                        FB.inventorySlot2position = 0;
                        FB.inventorySlot2 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 3)
                    {
                        FB.inventorySlot3position = 0;
                        FB.inventorySlot3 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 4)
                    {
                        FB.inventorySlot4position = 0;
                        FB.inventorySlot4 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 5)
                    {
                        FB.inventorySlot5position = 0;
                        FB.inventorySlot5 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 6)
                    {
                        FB.inventorySlot6position = 0;
                        FB.inventorySlot6 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 7)
                    {
                        FB.inventorySlot7position = 0;
                        FB.inventorySlot7 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 8)
                    {
                        FB.inventorySlot8position = 0;
                        FB.inventorySlot8 = -1;
                        slot.thisItemId = 0;
                    }
                }
                // A just-cleared item is hidden here in the same tick unless FB.selectedInventory
                // is 0.
                if ((Game.IsKeyPressed(slot.itemDeleteKey) && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if you're removing an item while not selecting it, it will get removed after the button is pressed
                {
                    slot.itemExists = false;
                    FB.clickInterval = Game.GameTime + 150;
                }
                if ((FB.menuCategory == "inventory" && FB.selectedInventory == slot.thisItemId) & slot.itemExists)//if the item is selected
                {
                    // The delegate is created once and reused.
                    slot.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // This is an invisible anchor with no background for the selected item.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(0, 0), Color.FromArgb(000, 80, 80, 80));//draws an empty, transparent background
                    itembox.Draw();
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
                if ((FB.menuCategory == "inventory" && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if the item is not selected
                {
                    // This is the opaque 370x50 background of unselected items.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));//draws the background with the size x:370 y:50
                    itembox.Draw();
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
            }
        }

        /// <summary>
        /// Enter equips skinName. The delete key resets all counters when at least one item is
        /// counted.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)//pressing enter equips the item and sets FB.skin
        {
            if (e.KeyCode == Keys.Return && FB.menuCategory == "inventory" && FB.clickInterval < Game.GameTime)
            {
                if (slot.itemExists) FB.skin = skinName;
            }
            if (e.KeyCode == slot.itemDeleteKey && FB.itemsInInventory >= 1 && FB.clickInterval < Game.GameTime)
            {
                FB.clickInterval = Game.GameTime + 150;
                FB.itemsInInventory = 0;
                FB.selectedInventory = 0;
                FB.deleteSelectedInventoryItem = true;
                FB.emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                FB.EmptySavedInventorySlots();
                slot.itemExists = false;
            }
        }
    }

    private sealed class InventorySkinItem5
    {
        public string skinName;
        public Color itemPrice;
        public string typeName;
        public string itemName;
        public FB.InventoryRow slot;
        public KeyEventHandler keyHandler;

        /// <summary>
        /// This is a per-tick delete and draw for slot, skipped once itemExists is false.
        /// </summary>
        internal void OnTick(object sender, EventArgs e)
        {
            // Only the selected row keeps its handler on KeyDown: the block below adds it back.
            slot.script.KeyDown -= keyHandler;
            if (FB.menuCategory == "inventory")//if you select the inventory
            {
                if (slot.itemExists && FB.selectedInventory == slot.thisItemId && Game.IsKeyPressed(slot.itemDeleteKey) && FB.clickInterval < Game.GameTime)//if the item is selected and the delete key is pressed, its slot will be empty
                {
                    // The first match zeroes thisItemId, so only one slot is cleared.
                    if (slot.thisItemId == 1)
                    {
                        FB.inventorySlot1position = 0;
                        FB.inventorySlot1 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 2)
                    {
                        FB.inventorySlot2position = 0;
                        FB.inventorySlot2 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 3)
                    {
                        FB.inventorySlot3position = 0;
                        FB.inventorySlot3 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 4)
                    {
                        FB.inventorySlot4position = 0;
                        FB.inventorySlot4 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 5)
                    {
                        FB.inventorySlot5position = 0;
                        FB.inventorySlot5 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 6)
                    {
                        FB.inventorySlot6position = 0;
                        FB.inventorySlot6 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 7)
                    {
                        FB.inventorySlot7position = 0;
                        FB.inventorySlot7 = -1;
                        slot.thisItemId = 0;
                    }
                    if (slot.thisItemId == 8)
                    {
                        FB.inventorySlot8position = 0;
                        FB.inventorySlot8 = -1;
                        slot.thisItemId = 0;
                    }
                }
                // A just-cleared item is hidden here in the same tick unless FB.selectedInventory
                // is 0.
                if ((Game.IsKeyPressed(slot.itemDeleteKey) && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if you're removing an item while not selecting it, it will get removed after the button is pressed
                {
                    slot.itemExists = false;
                    FB.clickInterval = Game.GameTime + 150;
                }
                if ((FB.menuCategory == "inventory" && FB.selectedInventory == slot.thisItemId) & slot.itemExists)//if the item is selected
                {
                    // The delegate is created once and reused.
                    slot.script.KeyDown += keyHandler ?? (keyHandler = new KeyEventHandler(OnKeyDown));
                    // This is an invisible anchor with no background for the selected item.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(0, 0), Color.FromArgb(000, 80, 80, 80));//draws an empty, transparent background
                    itembox.Draw();
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
                if ((FB.menuCategory == "inventory" && !(FB.selectedInventory == slot.thisItemId)) & slot.itemExists)//if the item is not selected
                {
                    // This is the opaque 370x50 background of unselected items.
                    UIContainer itembox = new UIContainer(slot.itemPosition, new Size(370, 50), Color.FromArgb(255, 80, 80, 80));//draws the background with the size x:370 y:50
                    itembox.Draw();
                    UIContainer itemrarity = new UIContainer(new Point(itembox.Position.X - 10, itembox.Position.Y), new Size(10, 50), itemPrice);//draws the rarity box left of the item box, in the color of the value
                    itemrarity.Draw();
                    UIText texttype = new UIText(typeName, new Point(itembox.Position.X + 10, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    texttype.Draw();
                    UIText text = new UIText(itemName, new Point(itembox.Position.X + 120, itembox.Position.Y + 5), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();
                }
            }
        }

        /// <summary>
        /// Enter equips skinName. The delete key resets all counters when at least one item is
        /// counted.
        /// </summary>
        internal void OnKeyDown(object sender, KeyEventArgs e)//pressing enter equips the item and sets FB.skin
        {
            if (e.KeyCode == Keys.Return && FB.menuCategory == "inventory" && FB.clickInterval < Game.GameTime)
            {
                if (slot.itemExists) FB.skin = skinName;
            }
            if (e.KeyCode == slot.itemDeleteKey && FB.itemsInInventory >= 1 && FB.clickInterval < Game.GameTime)
            {
                FB.clickInterval = Game.GameTime + 150;
                FB.itemsInInventory = 0;
                FB.selectedInventory = 0;
                FB.deleteSelectedInventoryItem = true;
                FB.emptySlotsInInventory = 8;
                // The saved slots are emptied with the count, as the data file stores them.
                FB.EmptySavedInventorySlots();
                slot.itemExists = false;
            }
        }
    }
}
