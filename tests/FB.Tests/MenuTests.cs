/*
 * Tests of the main menu, driven by host key commands: the start key shows a splash and then the
 * menu scene, the tabs open their pages, the settings switch language and options, the shop sells
 * skins, and exit or quit give the player back. Tabs are reached with Right presses from the first
 * tab and opened with Return, while Back closes a page; checks read drawn texts, the player line
 * and the prop list.
 */
using GTA;
using GTA.Math;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartKeyOpensTheMenuAfterTheSplash()
    {
        using (var game = new ModSession())
        {
            string splash = game.Do("press F6", "wait 100", "screen");
            // The splash is drawn with an alpha at 640,290.
            Assert.Contains("text \"5BATTLEGROUNDS\" at 640,290 alpha", splash);
            // After 16 s the menu shows a new profile, and the player stands at the menu spot with
            // control off and frozen.
            string menu = game.Do("wait 16000", "screen", "player");
            Assert.Contains("RANK 1", menu);
            Assert.Contains("EXP 0/50", menu);
            Assert.Contains("0 BP", menu);
            Assert.Contains("0 FG", menu);
            Assert.Contains("INVENTORY", menu);
            Assert.Contains("at -2350.44 1339.24 335.44", menu);
            Assert.Contains("control off frozen", menu);
        }
    }

    [Fact]
    public void TabsOpenAndCloseTheirPages()
    {
        using (var game = new ModSession())
        {
            game.OpenMenu();
            string start = game.Do("press Return", "wait 200", "press Down", "screen");
            // On the start page, Down selects the second of two gamemodes, ARCADE.
            Assert.Contains("SELECTED GAMEMODE 2/2", start);
            Assert.Contains("ARCADE", start);
            string profile = game.Do("press Back", "wait 200", "press Right", "press Return", "wait 200", "screen");
            Assert.Contains("TIME IN GAME", profile);
            Assert.Contains("TOTAL KILLS", profile);
            Assert.Contains("WITHOUT RANK", profile);
            // From the profile tab, three more Right presses reach the inventory tab.
            string inventory = game.Do("press Back", "wait 200", "press Right", "press Right", "press Right", "press Return", "wait 200", "screen");
            Assert.Contains("EMPTY SLOTS 8/8", inventory);
            Assert.Contains("SELECTED ITEM 0/0", inventory);
            Assert.DoesNotContain("TIME IN GAME", game.Do("press Back", "wait 200", "screen"));
        }
    }

    [Fact]
    public void SettingsChangeWhatTheyShow()
    {
        using (var game = new ModSession())
        {
            game.OpenMenu();
            game.Do("press Right", "press Right", "press Right", "press Return", "wait 200");
            // The first setting switches the language, so later texts read in Russian ("LANGUAGE:
            // RUSSIAN").
            Assert.Contains("ЯЗЫК: РУССКИЙ", game.Do("press Return", "wait 200", "screen"));
            // Each Down and Return changes the next option: hits shown no, start key F7, autosave
            // only in menu, crosshair shown no.
            string after = game.Do("press Down", "press Return", "wait 200", "press Down", "press Return", "wait 200",
                "press Down", "press Return", "wait 200", "press Down", "press Return", "wait 200", "screen");
            Assert.Contains("ПОКАЗЫВАТЬ ПОПАДАНИЯ: НЕТ", after);
            Assert.Contains("КЛАВИША ЗАПУСКА: F7", after);
            Assert.Contains("АВТО СОХРАНЕНИЕ: ТОЛЬКО В МЕНЮ", after);
            Assert.Contains("ПОКАЗЫВАТЬ ПРИЦЕЛ: НЕТ", after);
            Assert.Contains("НАСТРОЙКИ", after);
        }
    }

    [Fact]
    public void ShopSellsARandomSkinForAThousandBattlePoints()
    {
        using (var game = new ModSession())
        {
            game.OpenMenu();
            // With 0 BP the purchase is refused.
            string refused = game.Do("press Right", "press Right", "press Return", "wait 200", "press Return", "wait 100", "screen");
            Assert.Contains("YOU CANT PURCHASE THIS PRODUCT", refused);
            game.Run(() => FB.battlePoints = 1500);
            // With 1500 BP a skin costing 1000 leaves 500 and one item.
            string bought = game.Do("wait 4200", "press Return", "wait 100", "screen");
            Assert.Contains("YOU SUCCESSFULLY PURCHASED PRODUCT", bought);
            Assert.Contains("500 BP", bought);
            Assert.Equal(1, game.Run(() => FB.itemsInInventory));
        }
    }

    [Fact]
    public void ExitAndAbortRestoreThePlayerAndReopeningRebuildsTheScene()
    {
        using (var game = new ModSession())
        {
            game.OpenMenu();
            // Five Right presses reach the exit tab; Return puts the player back where the host
            // placed it, with full health and control, and the menu's dirt piles are removed.
            string exited = game.Do("press Right", "press Right", "press Right", "press Right", "press Right", "wait 200", "press Return", "wait 100", "screen", "player");
            Assert.DoesNotContain("RANK", exited);
            Assert.Contains("at 100 100 0 health 200/200 control on", exited);
            Assert.DoesNotContain("prop_pile_dirt", game.Do("props"));
            // Reopening creates the dirt piles again and makes the menu camera active.
            Assert.Contains("RANK 1", game.OpenMenu());
            string props = game.Do("props");
            Assert.Contains("prop_pile_dirt_07", props);
            Assert.Contains("prop_pile_dirt_03", props);
            Assert.True(game.Run(() => FB.menuCam.IsActive));
            game.Do("quit");
            // The host's quit stops the scripts, and the player is back as before.
            Assert.Contains("at 100 100 0 health 200/200 control on", game.Do("player"));
        }
    }

    [Fact]
    public void LMovesThePlayerBehindThePeds()
    {
        using (var game = new ModSession())
        {
            game.Run(() => World.CreatePed(new Model("a_m_y_hipster_01"), new Vector3(10, 20, 5), 90f).Health);
            // The ped stands at x 10, z 5 with heading 90; one frame after L the player is at x
            // 12.5 on the ground, 2.5 m off along x.
            Assert.Contains("at 12.5 20 0", game.Do("press L", "player"));
        }
    }
}
