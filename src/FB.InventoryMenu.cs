/*
 * Draws one row of an inventory list and handles that row's keys while the inventory category is
 * open. inventoryMenu is called for each row with its slot id, existence flag, colour and labels.
 * It reads and writes shared fields such as selectedInventory, clickInterval, the inventorySlotN
 * pairs and the inventory counters. The selected row gets a KeyDown handler for picking the skin
 * or clearing the inventory. Every existing row is then drawn, and only unselected rows get a grey
 * background.
 */
using System.Drawing;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;

public partial class FB : Script
{
    
        private void inventoryMenu(bool itemExists, int thisItemId, Keys itemDeleteKey, Point itemPosition, Color itemPrice, string typeName, string itemName, string skinName, FB script, ref KeyEventHandler keyHandler)
        {
            // Runs once per item row per frame; thisItemId, itemExists and the item fields
            // describe the row being drawn. Only the selected row keeps its handler on KeyDown:
            // the last call's handler is taken off here and the selected row adds its own below.
            script.KeyDown -= keyHandler;
            if (menuCategory == "inventory")
            {
                // Holding the delete key on the selected, existing row, once clickInterval has
                // passed, clears only that row's slot: position 0 and slot id -1 mark it empty.
                if ((itemExists && selectedInventory == thisItemId) && Game.IsKeyPressed(itemDeleteKey) && clickInterval < Game.GameTime)
                {
                    if (thisItemId == 1)
                    {
                        inventorySlot1position = 0;
                        inventorySlot1 = -1;
                        // Each block sets thisItemId to 0, so the later slot checks cannot match
                        // again. For the rest of this call, the selection tests below then compare
                        // selectedInventory with 0.
                        thisItemId = 0;
                    }
                    if (thisItemId == 2)
                    {
                        inventorySlot2position = 0;
                        inventorySlot2 = -1;
                        thisItemId = 0;
                    }
                    if (thisItemId == 3)
                    {
                        inventorySlot3position = 0;
                        inventorySlot3 = -1;
                        thisItemId = 0;
                    }
                    if (thisItemId == 4)
                    {
                        inventorySlot4position = 0;
                        inventorySlot4 = -1;
                        thisItemId = 0;
                    }
                    if (thisItemId == 5)
                    {
                        inventorySlot5position = 0;
                        inventorySlot5 = -1;
                        thisItemId = 0;
                    }
                    if (thisItemId == 6)
                    {
                        inventorySlot6position = 0;
                        inventorySlot6 = -1;
                        thisItemId = 0;
                    }
                    if (thisItemId == 7)
                    {
                        inventorySlot7position = 0;
                        inventorySlot7 = -1;
                        thisItemId = 0;
                    }
                    if (thisItemId == 8)
                    {
                        inventorySlot8position = 0;
                        inventorySlot8 = -1;
                        thisItemId = 0;
                    }
                }

                // Holding delete while another row is selected hides this row for the rest of this
                // call, since itemExists is a local copy. It also moves clickInterval 150 past
                // Game.GameTime, so clears and handler actions wait until that time passes.
                if ((Game.IsKeyPressed(itemDeleteKey) && selectedInventory != thisItemId) && itemExists)
                {
                    itemExists = false;
                    clickInterval = Game.GameTime + 150;
                }

                if ((menuCategory == "inventory" && selectedInventory == thisItemId) && itemExists)
                {
                    // This handler runs when script raises KeyDown, apart from the per-frame
                    // checks, until the next call takes it off.
                    script.KeyDown += keyHandler = delegate (object sender, KeyEventArgs e)
                    {
                        // Return sets the current skin to this row's skinName once clickInterval
                        // has passed. The itemExists tested here is the captured value from this
                        // call.
                        if (e.KeyCode == Keys.Return && menuCategory == "inventory" && clickInterval < Game.GameTime)
                        {
                            if (itemExists)
                                skin = skinName;
                        }
                        // The delete key here resets the whole inventory, not just this row. The
                        // count and selection drop to 0, all 8 slots count as empty, and
                        // deleteSelectedInventoryItem is set.
                        if (e.KeyCode == itemDeleteKey && itemsInInventory >= 1 && clickInterval < Game.GameTime && itemsInInventory >= 1)
                        {
                            // Moving clickInterval ahead first blocks the per-frame checks and
                            // this handler from acting again for 150 of Game.GameTime.
                            clickInterval = Game.GameTime + 150;
                            itemsInInventory = 0;
                            selectedInventory = 0;
                            deleteSelectedInventoryItem = true;
                            emptySlotsInInventory = 8;
                            // The saved slots are emptied with the count, as the data file stores them.
                            EmptySavedInventorySlots();
                            itemExists = false;
                        }
                    };

                    // The selected row's container has zero size and zero alpha, so no background
                    // shows. It only supplies the anchor position for the bar and labels.
                    UIContainer pictureBox1 = new UIContainer(itemPosition, new Size(0, 0), Color.FromArgb(0, 80, 80, 80));
                    pictureBox1.Draw();

                    // A 10 by 50 bar in the itemPrice colour sits just left of the row. For
                    // example, a row at (100, 200) gets its bar at (90, 200).
                    UIContainer pictureBox2 = new UIContainer(new Point((pictureBox1.Position.X - 10), (pictureBox1.Position.Y)), new Size(10, 50), itemPrice);
                    pictureBox2.Draw();

                    // The type name is drawn 10 right and 5 down from the anchor, and the item
                    // name 120 right, both in opaque white.
                    UIElement text = new UIText(typeName, new Point((pictureBox1.Position.X + 10), (pictureBox1.Position.Y + 5)), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();

                    UIElement text2 = new UIText(itemName, new Point((pictureBox1.Position.X + 120), (pictureBox1.Position.Y + 5)), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }

                if ((menuCategory == "inventory" && selectedInventory != thisItemId) && itemExists)
                {
                    // Unselected rows get an opaque grey 370 by 50 background and are otherwise
                    // drawn like the selected row.
                    UIContainer pictureBox1 = new UIContainer(itemPosition, new Size((370), 50), Color.FromArgb(255, 80, 80, 80));
                    pictureBox1.Draw();

                    UIContainer pictureBox2 = new UIContainer(new Point((pictureBox1.Position.X - 10), (pictureBox1.Position.Y)), new Size(10, 50), itemPrice);
                    pictureBox2.Draw();

                    UIElement text = new UIText(typeName, new Point((pictureBox1.Position.X + 10), (pictureBox1.Position.Y + 5)), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text.Draw();

                    UIElement text2 = new UIText(itemName, new Point((pictureBox1.Position.X + 120), (pictureBox1.Position.Y + 5)), 0.8f, Color.FromArgb(255, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                    text2.Draw();
                }
            }
        }
    }
