/*
 * Spawns frozen pickup props for ammunition and medical items, and runs each one from a closure
 * attached to the FB_game_loot script's Tick event. Each constructor creates its prop, raises the
 * shared FB_game.debugLootCount, and subscribes a handler. On every tick the handler claims or
 * releases the shared FB_game.currentNearLootId slot using its random id. While it holds the slot
 * and the player is within 2.5 units, it draws an "E" prompt with a localized label and grants the
 * item on an E press. A handler ends by deleting its prop, decrementing the counter, recording a
 * reason and unsubscribing itself, either on pickup or once the player is at least
 * FB_game.deleteLootDistance away. Ammo pickups add rounds to the player's ped, while medical
 * pickups stack into or replace the single slot held in FB_game.medName and FB_game.medCount.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using System.Media; using System.Drawing; using System.Reflection; using GTA; using GTA.Native; using GTA.Math; using System.Windows.Forms; using System.Xml;

public partial class FB_game_loot : Script
{
}

/// <summary>
/// Ammo loot labelled for M249 ammo, drawn with the w_am_case model. Picking it up passes ammoCount
/// rounds to ADD_AMMO_TO_PED for the weapon hash given in the handler.
/// </summary>
class fb_loot_tommy_warehouse
{
  /// <summary>
  /// Copied from FB.modVersion when the loot is created.
  /// </summary>
  public string modVersion;
  public FB_game_loot fb_game_loot;
  /// <summary>
  /// Number of rounds handed to ADD_AMMO_TO_PED on pickup, set to 9999 here.
  /// </summary>
  public int ammoCount;
  /// <summary>
  /// Local time at which this loot was constructed.
  /// </summary>
  public DateTime createTime;
 
  /// <summary>
  /// Random id this loot writes into FB_game.currentNearLootId to claim the prompt. A value of 0 in
  /// that shared field means no loot currently holds it.
  /// </summary>
  public int currentItemNearId;

  /// <summary>
  /// The prop is placed at pos with its Z raised by 1.0 and turned to heading. Everything after
  /// construction happens inside the Tick closure.
  /// </summary>
  public fb_loot_tommy_warehouse(FB_game_loot script, Vector3 pos, float heading)
  {
    fb_game_loot = script;
    modVersion = FB.modVersion;

    ammoCount = 9999;

    createTime = DateTime.Now;

    Random rnd = new Random();
    // Random.Next's upper bound is exclusive, so the id falls in 0 to 999999998. A new Random is
    // built for each loot instance.
    int id = rnd.Next(0, 999999999);
    currentItemNearId = id;
    
    // Created as a world prop from the model name. The Prop reference is captured by the closure
    // below and never reassigned.
    Prop loot = World.CreateProp("w_am_case", new Vector3(pos.X, pos.Y, pos.Z+1.0f), false, false);
    loot.FreezePosition = true;
    loot.Heading = heading;
    // Captured local shared by every run of the closure. It turns false as soon as the prop is
    // deleted, so the remaining checks in that run see the loot as gone.
    bool exists = true;

    // Incremented here and decremented on both deletion paths in the handler, so it counts the
    // loot from these classes that still has a live prop.
    FB_game.debugLootCount++;

    // The handler is declared as null first so the lambda can refer to itself and unsubscribe with
    // Tick -= handler when the loot is removed.
    EventHandler handler = null;
    handler = delegate
    {
      // Claims the prompt slot only if no loot holds it (id 0), no loot has set isPlayerInLooting,
      // and the player is within 2.5 units. The first loot to run its check in a tick wins when
      // several are in range.
      if (!FB_game.isPlayerInLooting && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == 0)
      {
        FB_game.currentNearLootId = currentItemNearId;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot!=null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.50f && exists)
      {
        FB_game.currentNearLootId = 0;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot == null)
      {
        FB_game.currentNearLootId = 0;
      }

      // A heading of exactly 0, for example when the constructor was given 0, is replaced by a
      // random heading from 0 to 360 through the native call. This happens on the first tick.
      if (loot != null && loot.Heading == 0)
      {
        loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.0f, 360.0f);
      }

      // The prompt is drawn only for the loot holding the slot, and only while the player stays
      // within the same 2.5-unit radius used to claim it.
      if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == currentItemNearId)
      {
        // Draws the key letter centered at screen center plus 15 pixels. That is the middle of the
        // 30-pixel square drawn below.
        UIElement loot_tooltip = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
        loot_tooltip.Draw();
        // Flags read by other code. This handler sets isPlayerInLooting to true and never clears
        // it. The first two loot classes refuse to claim the slot while this flag is set.
        FB_game.isPlayerInLooting = true;
        FB_game.isPlayerInLootingPosition = loot.Position;

        string name = "PICK UP M249 AMMO";
        // The label is English unless FB.modLanguage is exactly "russian".
        if (FB.modLanguage == "russian")
          name = "ПОДОБРАТЬ ПАТРОНЫ ДЛЯ M249";

        UIElement loot_item_name = new UIText(name, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
        loot_item_name.Draw();

        // A 200-alpha black 30x30 square starting at screen center sits behind the key letter. A
        // 200x30 dark panel starting 30 pixels right of center sits behind the label, which is
        // drawn at +35, 5 pixels inside it.
        UIContainer tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
        tooltip_bkg.Draw();
        UIContainer loot_tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
        loot_tooltip_bkg.Draw();

        // IsKeyPressed reads the key's current state, so holding E would fire on many ticks. The
        // pickupLootInterval check blocks that. After a pickup at GameTime 10000, the interval
        // becomes 10250, so no loot can be collected until GameTime passes 10250.
        if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
        {
            // Gives the player's ped ammoCount rounds for the weapon identified by the hash
            // constant.
            Function.Call(Hash.ADD_AMMO_TO_PED, Game.Player.Character, (uint)707472275, ammoCount);

            // The pickup path deletes the prop, fixes the counter, records the reason, frees the
            // shared slot and starts the 250 ms pickup gap, in that order.
            loot.Delete();
            FB_game.debugLootCount--;
            FB_game.debugLootDeleteReason = "LOOT PICK UPED";
            FB_game.currentNearLootId = 0;
            FB_game.pickUpLootInterval = Game.GameTime + 250;
            exists = false;
            // Unsubscribing stops any further ticks for this loot. The return skips the distance
            // check below, which would otherwise delete the already removed prop a second time.
            fb_game_loot.Tick -= handler;
            return;
          
        }
      }

      // Despawns the loot once the player is at least FB_game.deleteLootDistance away, whether or
      // not it holds the prompt slot. This path does not reset currentNearLootId itself.
      if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
      {           
        loot.Delete();
        FB_game.debugLootCount--;
        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
        exists = false;
        fb_game_loot.Tick -= handler;
      }
    };

    fb_game_loot.Tick += handler;

  }
}

/// <summary>
/// Loot labelled "2 BARRETT", drawn with the prop_ld_case_01 model, that adds ammoCount rounds for
/// its own weapon hash. Its claim logic matches the M249 crate, including the isPlayerInLooting
/// check.
/// </summary>
class fb_loot_tommy_warehouse_pistol
{
  public string modVersion;
  public FB_game_loot fb_game_loot;
  public int ammoCount;
  public DateTime createTime;

  public int currentItemNearId;

  public fb_loot_tommy_warehouse_pistol(FB_game_loot script, Vector3 pos, float heading)
  {
    fb_game_loot = script;
    modVersion = FB.modVersion;

    // One round is passed to ADD_AMMO_TO_PED on pickup.
    ammoCount = 1;

    createTime = DateTime.Now;

    Random rnd = new Random();
    int id = rnd.Next(0, 999999999);
    currentItemNearId = id;

    // Raised 1.0 above pos, like the ammo crates.
    Prop loot = World.CreateProp("prop_ld_case_01", new Vector3(pos.X, pos.Y, pos.Z + 1.0f), false, false);
    loot.FreezePosition = true;
    loot.Heading = heading;
    bool exists = true;

    FB_game.debugLootCount++;

    EventHandler handler = null;
    handler = delegate
    {
      // Claim requires the slot to be free, isPlayerInLooting to be false and the player within
      // 2.5 units.
      if (!FB_game.isPlayerInLooting && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == 0)
      {
        FB_game.currentNearLootId = currentItemNearId;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.50f && exists)
      {
        FB_game.currentNearLootId = 0;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot == null)
      {
        FB_game.currentNearLootId = 0;
      }

      if (loot != null && loot.Heading == 0)
      {
        loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.0f, 360.0f);
      }

      if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == currentItemNearId)
      {
        UIElement loot_tooltip = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
        loot_tooltip.Draw();
        FB_game.isPlayerInLooting = true;
        FB_game.isPlayerInLootingPosition = loot.Position;

        // Localized label. The Russian text is chosen only when FB.modLanguage equals "russian".
        string name = "PICK UP 2 BARRETT";
        if (FB.modLanguage == "russian")
          name = "ПОДБРАТЬ 2 BARRETT";

        UIElement loot_item_name = new UIText(name, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
        loot_item_name.Draw();

        UIContainer tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
        tooltip_bkg.Draw();
        UIContainer loot_tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
        loot_tooltip_bkg.Draw();

        if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
        {
          // Adds ammoCount rounds for the weapon identified by this hash constant.
          Function.Call(Hash.ADD_AMMO_TO_PED, Game.Player.Character, (uint)3220176749, ammoCount);

          loot.Delete();
          FB_game.debugLootCount--;
          FB_game.debugLootDeleteReason = "LOOT PICK UPED";
          FB_game.currentNearLootId = 0;
          FB_game.pickUpLootInterval = Game.GameTime + 250;
          exists = false;
          fb_game_loot.Tick -= handler;
          return;

        }
      }

      // Same distance despawn as the other loot: delete, decrement, record the reason,
      // unsubscribe.
      if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
      {
        loot.Delete();
        FB_game.debugLootCount--;
        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
        exists = false;
        fb_game_loot.Tick -= handler;
      }
    };

    fb_game_loot.Tick += handler;

  }
}

/// <summary>
/// Ammo loot labelled 7.62MM, using the w_am_case model and 9999 rounds. Its claim test differs
/// from the first two classes in the way noted below.
/// </summary>
class fb_loot_tommy_warehouse_rifle
{
  public string modVersion;
  public FB_game_loot fb_game_loot;
  public int ammoCount;
  public DateTime createTime;

  public int currentItemNearId;

  public fb_loot_tommy_warehouse_rifle(FB_game_loot script, Vector3 pos, float heading)
  {
    fb_game_loot = script;
    modVersion = FB.modVersion;

    ammoCount = 9999;

    createTime = DateTime.Now;

    Random rnd = new Random();
    int id = rnd.Next(0, 999999999);
    currentItemNearId = id;

    Prop loot = World.CreateProp("w_am_case", new Vector3(pos.X, pos.Y, pos.Z + 1.0f), false, false);
    loot.FreezePosition = true;
    loot.Heading = heading;
    bool exists = true;

    FB_game.debugLootCount++;

    EventHandler handler = null;
    handler = delegate
    {
      // Unlike the first two classes, claiming does not check isPlayerInLooting, so this loot can
      // take a free slot even after another loot has set that flag. The loot != null test is also
      // part of the claim.
      if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists)
      {
        FB_game.currentNearLootId = currentItemNearId;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.50f && exists)
      {
        FB_game.currentNearLootId = 0;
      }

      if (loot != null && loot.Heading == 0)
      {
        loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.0f, 360.0f);
      }

      if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == currentItemNearId)
      {
        UIElement loot_tooltip = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
        loot_tooltip.Draw();
        FB_game.isPlayerInLooting = true;
        FB_game.isPlayerInLootingPosition = loot.Position;

        string name = "PICK UP 7.62MM";
        if (FB.modLanguage == "russian")
          name = "ПОДОБРАТЬ 7.62MM";

        UIElement loot_item_name = new UIText(name, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
        loot_item_name.Draw();

        UIContainer tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
        tooltip_bkg.Draw();
        UIContainer loot_tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
        loot_tooltip_bkg.Draw();

        if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
        {
          // Rounds go to the weapon identified by this hash constant.
          Function.Call(Hash.ADD_AMMO_TO_PED, Game.Player.Character, (uint)2634544996, ammoCount);

          loot.Delete();
          FB_game.debugLootCount--;
          FB_game.debugLootDeleteReason = "LOOT PICK UPED";
          FB_game.currentNearLootId = 0;
          FB_game.pickUpLootInterval = Game.GameTime + 250;
          exists = false;
          fb_game_loot.Tick -= handler;
          return;

        }
      }

      if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
      {
        loot.Delete();
        FB_game.debugLootCount--;
        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
        exists = false;
        fb_game_loot.Tick -= handler;
      }
    };

    fb_game_loot.Tick += handler;

  }
}

/// <summary>
/// Ammo loot labelled 12 GAUGE. It follows the 7.62MM class: w_am_case model, 9999 rounds, and no
/// isPlayerInLooting check when claiming.
/// </summary>
class fb_loot_tommy_warehouse_shotgun
{
  public string modVersion;
  public FB_game_loot fb_game_loot;
  public int ammoCount;
  public DateTime createTime;

  public int currentItemNearId;

  public fb_loot_tommy_warehouse_shotgun(FB_game_loot script, Vector3 pos, float heading)
  {
    fb_game_loot = script;
    modVersion = FB.modVersion;

    ammoCount = 9999;

    createTime = DateTime.Now;

    Random rnd = new Random();
    int id = rnd.Next(0, 999999999);
    currentItemNearId = id;

    Prop loot = World.CreateProp("w_am_case", new Vector3(pos.X, pos.Y, pos.Z + 1.0f), false, false);
    loot.FreezePosition = true;
    loot.Heading = heading;
    bool exists = true;

    FB_game.debugLootCount++;

    EventHandler handler = null;
    handler = delegate
    {
      // Claims a free slot when in range, regardless of isPlayerInLooting.
      if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists)
      {
        FB_game.currentNearLootId = currentItemNearId;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.50f && exists)
      {
        FB_game.currentNearLootId = 0;
      }

      if (loot != null && loot.Heading == 0)
      {
        loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.0f, 360.0f);
      }

      if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == currentItemNearId)
      {
        UIElement loot_tooltip = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
        loot_tooltip.Draw();
        FB_game.isPlayerInLooting = true;
        FB_game.isPlayerInLootingPosition = loot.Position;

        string name = "PICK UP 12 GAUGE";
        if (FB.modLanguage == "russian")
          name = "ПОДОБРАТЬ 12 GAUGE";

        UIElement loot_item_name = new UIText(name, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
        loot_item_name.Draw();

        UIContainer tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
        tooltip_bkg.Draw();
        UIContainer loot_tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
        loot_tooltip_bkg.Draw();

        if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime)
        {
          // Rounds go to the weapon identified by this hash constant.
          Function.Call(Hash.ADD_AMMO_TO_PED, Game.Player.Character, (uint)487013001, ammoCount);

          loot.Delete();
          FB_game.debugLootCount--;
          FB_game.debugLootDeleteReason = "LOOT PICK UPED";
          FB_game.currentNearLootId = 0;
          FB_game.pickUpLootInterval = Game.GameTime + 250;
          exists = false;
          fb_game_loot.Tick -= handler;
          return;

        }
      }

      if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
      {
        loot.Delete();
        FB_game.debugLootCount--;
        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
        exists = false;
        fb_game_loot.Tick -= handler;
      }
    };

    fb_game_loot.Tick += handler;

  }
}

/// <summary>
/// Medical loot for the small first aid kit. Instead of adding ammo, picking it up fills the single
/// med slot described by FB_game.medName and FB_game.medCount.
/// </summary>
class fb_loot_first_aid_kit_small
{
  public string modVersion;
  public FB_game_loot fb_game_loot;
  public int ammoCount;
  public DateTime createTime;

  public int currentItemNearId;

  public fb_loot_first_aid_kit_small(FB_game_loot script, Vector3 pos, float heading)
  {
    fb_game_loot = script;
    modVersion = FB.modVersion;

    // The pickup below changes medCount by its own rules and does not read this value.
    ammoCount = 1;

    createTime = DateTime.Now;

    Random rnd = new Random();
    int id = rnd.Next(0, 999999999);
    currentItemNearId = id;

   // Uses the prop_price_board_01 model, raised only 0.3 above pos instead of the 1.0 used for
   // ammo crates.
   Prop loot = World.CreateProp("prop_price_board_01", new Vector3(pos.X, pos.Y, pos.Z + 0.3f), false, false);
    loot.FreezePosition = true;
    loot.Heading = heading;
    bool exists = true;

    FB_game.debugLootCount++;

    EventHandler handler = null;
    handler = delegate
    {
      if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists)
      {
        FB_game.currentNearLootId = currentItemNearId;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.50f && exists)
      {
        FB_game.currentNearLootId = 0;
      }

      if (loot != null && loot.Heading == 0)
      {
        loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.0f, 360.0f);
      }

      if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == currentItemNearId)
      {
        UIElement loot_tooltip = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
        loot_tooltip.Draw();
        FB_game.isPlayerInLooting = true;
        FB_game.isPlayerInLootingPosition = loot.Position;

        string name = "PICK UP FIRST AID KIT";
        if (FB.modLanguage == "russian")
          name = "ПОДОБРАТЬ АПТЕЧКУ";

        UIElement loot_item_name = new UIText(name, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
        loot_item_name.Draw();

        UIContainer tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
        tooltip_bkg.Draw();
        UIContainer loot_tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
        loot_tooltip_bkg.Draw();

        // Beyond the key and interval checks, medical pickups also wait until FB_game.useMed is
        // false, so nothing can be collected while that flag is set.
        if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime && FB_game.useMed == false)
        {
          // Stacks if the slot already holds this kit under either language's name. A kit stored
          // while the game was in English still stacks after switching to Russian. Example:
          // medCount 2 becomes 3.
          if (FB_game.medName == "SMALL FIRST AID KIT" || FB_game.medName == "МАЛЕНЬКАЯ АПТЕЧКА")
          {
            FB_game.medCount++;
          }

          // Any other slot content is replaced rather than kept alongside. Holding 3 painkillers
          // and picking this kit up sets medName to the kit's name in the current language and
          // medCount to 1. The two conditions are complementary, so exactly one branch runs.
          if (FB_game.medName != "SMALL FIRST AID KIT" && FB_game.medName != "МАЛЕНЬКАЯ АПТЕЧКА")
          {
            FB_game.medName = "SMALL FIRST AID KIT";
            if (FB.modLanguage == "russian")
              FB_game.medName = "МАЛЕНЬКАЯ АПТЕЧКА";
            FB_game.medCount = 1;
          }

          // Cleanup matches the ammo pickups: delete the prop, fix the counter, free the slot,
          // start the 250 ms gap, unsubscribe.
          loot.Delete();
          FB_game.debugLootCount--;
          FB_game.debugLootDeleteReason = "LOOT PICK UPED";
          FB_game.currentNearLootId = 0;
          FB_game.pickUpLootInterval = Game.GameTime + 250;
          exists = false;
          fb_game_loot.Tick -= handler;
          return;

        }
      }

      if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
      {
        loot.Delete();
        FB_game.debugLootCount--;
        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
        exists = false;
        fb_game_loot.Tick -= handler;
      }
    };

    fb_game_loot.Tick += handler;

  }
}

/// <summary>
/// Medical loot for the big first aid kit, with the same slot rules as the small kit but its own
/// names.
/// </summary>
class fb_loot_first_aid_kit_big
{
  public string modVersion;
  public FB_game_loot fb_game_loot;
  public int ammoCount;
  public DateTime createTime;

  public int currentItemNearId;

  public fb_loot_first_aid_kit_big(FB_game_loot script, Vector3 pos, float heading)
  {
    fb_game_loot = script;
    modVersion = FB.modVersion;

    ammoCount = 1;

    createTime = DateTime.Now;

    Random rnd = new Random();
    int id = rnd.Next(0, 999999999);
    currentItemNearId = id;

    // Uses the prop_price_board_02 model, raised 0.4 above pos.
    Prop loot = World.CreateProp("prop_price_board_02", new Vector3(pos.X, pos.Y, pos.Z + 0.4f), false, false);
    loot.FreezePosition = true;
    loot.Heading = heading;
    bool exists = true;

    FB_game.debugLootCount++;

    EventHandler handler = null;
    handler = delegate
    {
      if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists)
      {
        FB_game.currentNearLootId = currentItemNearId;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.50f && exists)
      {
        FB_game.currentNearLootId = 0;
      }

      if (loot != null && loot.Heading == 0)
      {
        loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.0f, 360.0f);
      }

      if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == currentItemNearId)
      {
        UIElement loot_tooltip = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
        loot_tooltip.Draw();
        FB_game.isPlayerInLooting = true;
        FB_game.isPlayerInLootingPosition = loot.Position;

        string name = "PICK UP FIRST AID KIT";
        if (FB.modLanguage == "russian")
          name = "ПОДОБРАТЬ АПТЕЧКУ";

        UIElement loot_item_name = new UIText(name, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
        loot_item_name.Draw();

        UIContainer tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
        tooltip_bkg.Draw();
        UIContainer loot_tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
        loot_tooltip_bkg.Draw();

        // Pickup also requires FB_game.useMed to be false.
        if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime && FB_game.useMed == false)
        {
          // Stacks only onto a slot already holding the big kit in either language. A small kit in
          // the slot does not count and is replaced with one big kit.
          if (FB_game.medName == "BIG FIRST AID KIT" || FB_game.medName == "БОЛЬШАЯ АПТЕЧКА")
          {
            FB_game.medCount++;
          }

          if (FB_game.medName != "BIG FIRST AID KIT" && FB_game.medName != "БОЛЬШАЯ АПТЕЧКА")
          {
            FB_game.medName = "BIG FIRST AID KIT";
            if (FB.modLanguage == "russian")
              FB_game.medName = "БОЛЬШАЯ АПТЕЧКА";
            FB_game.medCount = 1;
          }

          loot.Delete();
          FB_game.debugLootCount--;
          FB_game.debugLootDeleteReason = "LOOT PICK UPED";
          FB_game.currentNearLootId = 0;
          FB_game.pickUpLootInterval = Game.GameTime + 250;
          exists = false;
          fb_game_loot.Tick -= handler;
          return;

        }
      }

      if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
      {
        loot.Delete();
        FB_game.debugLootCount--;
        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
        exists = false;
        fb_game_loot.Tick -= handler;
      }
    };

    fb_game_loot.Tick += handler;

  }
}

/// <summary>
/// Medical loot for painkillers, stored in the shared med slot under the PAINKILLER name or its
/// Russian form.
/// </summary>
class fb_loot_painkiller
{
  public string modVersion;
  public FB_game_loot fb_game_loot;
  public int ammoCount;
  public DateTime createTime;

  public int currentItemNearId;

  public fb_loot_painkiller(FB_game_loot script, Vector3 pos, float heading)
  {
    fb_game_loot = script;
    modVersion = FB.modVersion;

    ammoCount = 1;

    createTime = DateTime.Now;

    Random rnd = new Random();
    int id = rnd.Next(0, 999999999);
    currentItemNearId = id;

    // Uses the prop_price_board_03 model, raised 0.4 above pos.
    Prop loot = World.CreateProp("prop_price_board_03", new Vector3(pos.X, pos.Y, pos.Z + 0.4f), false, false);
    loot.FreezePosition = true;
    loot.Heading = heading;
    bool exists = true;

    FB_game.debugLootCount++;

    EventHandler handler = null;
    handler = delegate
    {
      if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists)
      {
        FB_game.currentNearLootId = currentItemNearId;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.50f && exists)
      {
        FB_game.currentNearLootId = 0;
      }

      if (loot != null && loot.Heading == 0)
      {
        loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.0f, 360.0f);
      }

      if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == currentItemNearId)
      {
        UIElement loot_tooltip = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
        loot_tooltip.Draw();
        FB_game.isPlayerInLooting = true;
        FB_game.isPlayerInLootingPosition = loot.Position;

        string name = "PICK UP PAINKILLER";
        if (FB.modLanguage == "russian")
          name = "ПОДОБРАТЬ ТАБЛЕТКИ";

        UIElement loot_item_name = new UIText(name, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
        loot_item_name.Draw();

        UIContainer tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
        tooltip_bkg.Draw();
        UIContainer loot_tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
        loot_tooltip_bkg.Draw();

        // Blocked while FB_game.useMed is set, like the other medical loot.
        if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime && FB_game.useMed == false)
        {
          // Matching either language's painkiller name increments the count. Otherwise the branch
          // below discards the held item and sets the count to 1.
          if (FB_game.medName == "PAINKILLER" || FB_game.medName == "ТАБЛЕТКИ")
          {
            FB_game.medCount++;
          }

          if (FB_game.medName != "PAINKILLER" && FB_game.medName != "ТАБЛЕТКИ")
          {
            FB_game.medName = "PAINKILLER";
            if (FB.modLanguage == "russian")
              FB_game.medName = "ТАБЛЕТКИ";
            FB_game.medCount = 1;
          }

          loot.Delete();
          FB_game.debugLootCount--;
          FB_game.debugLootDeleteReason = "LOOT PICK UPED";
          FB_game.currentNearLootId = 0;
          FB_game.pickUpLootInterval = Game.GameTime + 250;
          exists = false;
          fb_game_loot.Tick -= handler;
          return;

        }
      }

      if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance&& exists)
      {
        loot.Delete();
        FB_game.debugLootCount--;
        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
        exists = false;
        fb_game_loot.Tick -= handler;
      }
    };

    fb_game_loot.Tick += handler;

  }
}

/// <summary>
/// Medical loot for energy drinks, sharing the single med slot with the kits and painkillers.
/// </summary>
class fb_loot_energy_drink
{
  public string modVersion;
  public FB_game_loot fb_game_loot;
  public int ammoCount;
  public DateTime createTime;

  public int currentItemNearId;

  public fb_loot_energy_drink(FB_game_loot script, Vector3 pos, float heading)
  {
    fb_game_loot = script;
    modVersion = FB.modVersion;

    ammoCount = 1;

    createTime = DateTime.Now;

    Random rnd = new Random();
    int id = rnd.Next(0, 999999999);
    currentItemNearId = id;

    // Uses the prop_price_board_05 model, raised 0.4 above pos.
    Prop loot = World.CreateProp("prop_price_board_05", new Vector3(pos.X, pos.Y, pos.Z + 0.4f), false, false);
    loot.FreezePosition = true;
    loot.Heading = heading;
    bool exists = true;

    FB_game.debugLootCount++;

    EventHandler handler = null;
    handler = delegate
    {
      if (FB_game.currentNearLootId == 0 && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists)
      {
        FB_game.currentNearLootId = currentItemNearId;
      }
      else if (FB_game.currentNearLootId == currentItemNearId && loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) > 2.50f && exists)
      {
        FB_game.currentNearLootId = 0;
      }

      if (loot != null && loot.Heading == 0)
      {
        loot.Heading = Function.Call<float>(Hash.GET_RANDOM_FLOAT_IN_RANGE, 0.0f, 360.0f);
      }

      if (loot != null && Game.Player.Character.Position.DistanceTo(loot.Position) <= 2.50f && exists && FB_game.currentNearLootId == currentItemNearId)
      {
        UIElement loot_tooltip = new UIText("E", new Point(UI.WIDTH / 2 + 15, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, true, true, true);
        loot_tooltip.Draw();
        FB_game.isPlayerInLooting = true;
        FB_game.isPlayerInLootingPosition = loot.Position;

        string name = "PICK UP ENERGY DRINK";
        if (FB.modLanguage == "russian")
          name = "ПОДОБРАТЬ ЭНЕРГЕТИК";

        UIElement loot_item_name = new UIText(name, new Point(UI.WIDTH / 2 + 35, UI.HEIGHT / 2), 0.6f, Color.White, GTA.Font.ChaletComprimeCologne, false, true, true);
        loot_item_name.Draw();

        UIContainer tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2, UI.HEIGHT / 2), new Size(30, 30), Color.FromArgb(200, 0, 0, 0));
        tooltip_bkg.Draw();
        UIContainer loot_tooltip_bkg = new UIContainer(new Point(UI.WIDTH / 2 + 30, UI.HEIGHT / 2), new Size(200, 30), Color.FromArgb(200, 25, 25, 25));
        loot_tooltip_bkg.Draw();

        // Needs E pressed, a live prop, the pickup gap elapsed and FB_game.useMed false.
        if (Game.IsKeyPressed(Keys.E) && exists && FB_game.pickUpLootInterval < Game.GameTime && FB_game.useMed == false)
        {
          // Stacks onto energy drinks already held under either name. Any other item in the slot
          // is overwritten with a count of 1.
          if (FB_game.medName == "ENERGY DRINK" || FB_game.medName == "ЭНЕРГЕТИК")
          {
            FB_game.medCount++;
          }

          if (FB_game.medName != "ENERGY DRINK" && FB_game.medName != "ЭНЕРГЕТИК")
          {
            FB_game.medName = "ENERGY DRINK";
            if (FB.modLanguage == "russian")
              FB_game.medName = "ЭНЕРГЕТИК";
            FB_game.medCount = 1;
          }

          loot.Delete();
          FB_game.debugLootCount--;
          FB_game.debugLootDeleteReason = "LOOT PICK UPED";
          FB_game.currentNearLootId = 0;
          FB_game.pickUpLootInterval = Game.GameTime + 250;
          exists = false;
          fb_game_loot.Tick -= handler;
          return;

        }
      }

      // Despawn by distance, ending this loot's handler for good.
      if (loot != null && loot.Position.DistanceTo(Game.Player.Character.Position) >= FB_game.deleteLootDistance && exists)
      {
        loot.Delete();
        FB_game.debugLootCount--;
        FB_game.debugLootDeleteReason = "TOO LONG DISTANCE FROM LOOT POSITION";
        exists = false;
        fb_game_loot.Tick -= handler;
      }
    };

    fb_game_loot.Tick += handler;

  }
}
