/*
 * Tests of the inventory page, driven by menu key presses: each test sets battle points directly,
 * buys random skins in the shop, opens the inventory and checks the drawn rows, counters and
 * messages. Rows are drawn 60 pixels apart from y 95, so the first, second and third bought items
 * sit at 95, 155 and 215. One test reads the saved data file after a reset and a later purchase,
 * then starts a new session from those lines to see what was kept.
 */
using System.IO;
using System.Linq;
using Xunit;

public class InventoryTests
{
    /// <summary>Opens the menu, buys that many random skins in the SHOP and opens the INVENTORY.</summary>
    static string BuyAndOpenInventory(ModSession game, int items)
    {
        game.OpenMenu();
        // Ten thousand points cover ten skins at a thousand each, so even eight purchases never
        // run short.
        game.Run(() => FB.battlePoints = 10000);
        // Two Right presses from the first tab reach the shop tab, and Return opens it.
        game.Do("press Right", "press Right", "press Return", "wait 200");
        for (int i = 0; i < items; i++) game.Do("press Return", "wait 200");
        // After Back the shop tab stays selected, so two more Right presses reach the inventory
        // tab.
        return game.Do("press Back", "wait 200", "press Right", "press Right", "press Return", "wait 200", "screen");
    }

    [Fact]
    public void BoughtItemsShowAsRowsInSlotOrder()
    {
        using (var game = new ModSession())
        {
            string inventory = BuyAndOpenInventory(game, 2);
            // Two purchases fill two of the eight slots, and the selection starts on the first
            // row.
            Assert.Contains("EMPTY SLOTS 6/8", inventory);
            Assert.Contains("SELECTED ITEM 1/2", inventory);
            Assert.Contains("text \"SKIN\" at 900,95", inventory);
            Assert.Contains("text \"SKIN\" at 900,155", inventory);
            // Something is also drawn at x 1010 on each of the two rows.
            Assert.Contains("at 1010,95", inventory);
            Assert.Contains("at 1010,155", inventory);
        }
    }

    [Fact]
    public void ReturnWearsTheSelectedRowsSkin()
    {
        using (var game = new ModSession())
        {
            BuyAndOpenInventory(game, 2);
            // Down moves the selection to the second row.
            Assert.Contains("SELECTED ITEM 2/2", game.Do("press Down", "wait 200", "screen"));
            string player = game.Do("press Return", "wait 200", "player");
            string skin = game.Run(() => FB.skin);
            Assert.NotEqual("player_one", skin);
            // The player's line reads "ped {handle} {model} at ...", so this shows the worn model
            // is the skin.
            Assert.Contains(" " + skin + " at ", player);
            // Up and Return then wear the first row's skin, which is expected to differ from the
            // second's.
            game.Do("press Up", "wait 200", "press Return", "wait 200");
            Assert.NotEqual(skin, game.Run(() => FB.skin));
            Assert.NotEqual("player_one", game.Run(() => FB.skin));
        }
    }

    [Fact]
    public void RResetsTheInventoryHidesTheRowsAndEmptiesTheSavedSlots()
    {
        string[] saved;
        using (var game = new ModSession())
        {
            Assert.Contains("text \"SKIN\" at 900,215", BuyAndOpenInventory(game, 3));
            // R pressed at the tab level resets nothing: reopening still shows five empty slots.
            Assert.Contains("EMPTY SLOTS 5/8", game.Do("press Back", "wait 200", "press R", "wait 200", "press Return", "wait 200", "screen"));
            string cleared = game.Do("press R", "wait 200", "screen");
            Assert.Contains("EMPTY SLOTS 8/8", cleared);
            Assert.Contains("SELECTED ITEM 0/0", cleared);
            Assert.DoesNotContain("text \"SKIN\"", cleared);
            // From the inventory tab two Left presses reach the shop, where one more skin is
            // bought before the data file is read.
            game.Do("press Back", "wait 200", "press Left", "press Left", "press Return", "wait 200", "press Return", "wait 5100");
            saved = File.ReadAllLines(game.DataFile);
        }
        // Only the skin bought after the reset comes back, so R also emptied the saved slots.
        using (var game = ModSession.StartingFrom(saved))
        {
            game.OpenMenu();
            // Four Right presses from the first tab reach the inventory tab.
            string inventory = game.Do("press Right", "press Right", "press Right", "press Right", "press Return", "wait 200", "screen");
            Assert.Contains("EMPTY SLOTS 7/8", inventory);
            Assert.Contains("text \"SKIN\" at 900,95", inventory);
            Assert.DoesNotContain("text \"SKIN\" at 900,155", inventory);
        }
    }

    [Fact]
    public void FullInventoryWarnsOnceAndTheShopRefuses()
    {
        using (var game = new ModSession())
        {
            string full = BuyAndOpenInventory(game, 8);
            Assert.Contains("EMPTY SLOTS 0/8", full);
            Assert.Contains("YOU INVENTORY IS FULL TO DELETE ALL ITEMS PRESS R", full);
            // After 4.2 s the warning is gone, and reopening the inventory does not show it again.
            Assert.DoesNotContain("YOU INVENTORY IS FULL", game.Do("wait 4200", "press Back", "wait 200", "press Return", "wait 200", "screen"));
            string shop = game.Do("press Back", "wait 200", "press Left", "press Left", "press Return", "wait 200", "press Return", "wait 100", "screen");
            Assert.Contains("CLEAR YOUR INVENTORY TO BUY THIS PRODUCT", shop);
            // 10000 less eight skins at 1000 each leaves 2000, and the refused purchase takes
            // nothing.
            Assert.Equal(2000, game.Run(() => FB.battlePoints));
        }
    }
}
