/*
 * Each method here subscribes its own anonymous Tick handler, and that handler keeps its state in
 * captured locals and removes itself when its job ends, so many copies can run side by side, one
 * per ped or per message. EnemyAI makes a ped chase the player and hit whoever stands in reach.
 * When the ped dies, strays too far or the round is down to one player, EnemyAI ends the ped and,
 * if the player was the killer, starts DrawKillsMessage and DrawKillCrosshairMessage and raises
 * shared FB_game counters. EntityAI damages a ped outside the zone circle and, for the player,
 * pulses a blue full-screen tint. The Draw methods show timed on-screen text and shift the shared
 * FB aim, kill and title statistics.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class FB_game_loot : Script
{
    private void EnemyAI(Ped ped)
    {
        // handler starts as null so the delegate can name itself and later unsubscribe from Tick.
        EventHandler handler = null;
        // These are game times in milliseconds before which the next run order and the next melee
        // hit are held back; 0 lets both happen on the first tick.
        long taskInterval = 0;
        long attackInterval = 0;
        handler =
        delegate (object sender, EventArgs e)
        {
            if (ped != null)
            {
                // The run-to order is renewed at most every 500 ms and only out of combat, so it
                // follows the player's current position without reissuing a task each frame.
                if (!ped.IsInCombat && taskInterval < Game.GameTime)
                {
                    ped.Task.RunTo(Game.Player.Character.Position);
                    taskInterval = Game.GameTime + 500;
                }
                // Looks for any ped within 0.5 units of a point one unit in front of this enemy,
                // which acts as its melee reach: such a ped is at most 1.5 units from the enemy.
                Ped closestPlayer = World.GetClosestPed(ped.GetOffsetInWorldCoords(new Vector3(0, 1, 0)), 0.5f);
                // The found ped can be any ped, not only the player. A hit needs the 1.5 unit
                // check, a LodDistance other than 999 and the 300 ms cooldown to have passed, so a
                // target kept in reach loses 15 health per hit, e.g. 45 after three hits spread
                // over at least 600 ms.
                if (closestPlayer != null && closestPlayer.LodDistance != 999 && closestPlayer.Position.DistanceTo(ped.Position) < 1.5f && attackInterval < Game.GameTime)
                {
                    attackInterval = Game.GameTime + 300;
                    closestPlayer.Health = closestPlayer.Health - 15;
                }
                // The hit marker is started only while the player is firing at this exact ped and
                // the ped's health is above the int the native returns for the current weapon's
                // hash code.
                if (Game.Player.Character.IsShooting && Game.Player.GetTargetedEntity() == ped && ped.Health > Function.Call<int>(Hash.GET_WEAPON_DAMAGE_TYPE, Game.Player.Character.Weapons.Current.Hash.GetHashCode()))
                {
                    if (FB.drawHitOrKillMessages)
                    {
                        DrawHitCrosshairMessage(ped);
                    }
                }
                // The ped leaves this AI when it is dead, when it is 650 or more units in 2D from
                // a point 80 units ahead of the camera, or when at most one player is left.
                if (ped.IsDead || ped.Position.DistanceTo2D(GameplayCamera.GetOffsetInWorldCoords(new GTA.Math.Vector3(0, 80, 0))) >= 650f || (ped != null && FB_game.playersAlive <= 1))
                {
                    // Rewards are given only when the player is recorded as the killer. Peds that
                    // die otherwise, or are removed by distance or by the round end, still lower
                    // playersAlive below.
                    if (ped.GetKiller() == Game.Player.Character)
                    {
                        DrawKillsMessage();
                        if (FB.drawHitOrKillMessages) DrawKillCrosshairMessage();
                        FB_game.playersKilled++;
                        // Experience and battle points grow by random amounts from the native,
                        // drawn between 2 and 5 and between 10 and 25.
                        FB_game.expEarned = FB_game.expEarned + Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 2, 5);
                        FB_game.battlePointsEarned = FB_game.battlePointsEarned + Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 25);
                        // fiveGoldEarned goes from 0 to 1 at the 15th kill and is not raised again
                        // here, because the check requires it to be 0.
                        if (FB_game.playersKilled >= 15 && FB_game.fiveGoldEarned == 0)
                        {
                            FB_game.fiveGoldEarned++;
                        }
                    }
                    // The counter never drops below 1, so once the playersAlive <= 1 test above is
                    // true it stays true and ends every remaining enemy handler on its next tick.
                    if (FB_game.playersAlive > 1)
                        FB_game.playersAlive--;
                    ped.MarkAsNoLongerNeeded();
                    // Forcing health to 0 kills a ped that was removed only by distance or by the
                    // round end, so it stops acting too.
                    ped.Health = 0;
                    ped.CanRagdoll = true;
                    // Without this removal the handler would keep running on the dead ped and
                    // count its kill again on every tick.
                    Tick -= handler;
                }
            }
        };
        Tick += handler;
    }

    /// <summary>
    /// outsizeOfZoneDamage is taken from health on each 100 ms damage step.
    /// markAsNoLongerNeededIfEntityDead decides whether the ped is released once its health reaches
    /// 0.
    /// </summary>
    private void EntityAI(Ped ped, int outsizeOfZoneDamage, bool markAsNoLongerNeededIfEntityDead)
    {
        EventHandler handler = null;
        long damageTimer = 0;
        // The overlay alpha moves between 90 and 150. A direction of "left" lowers it and "right"
        // raises it, so the pulse starts by fading from 150.
        int screenEffectAlpha = 150;
        long screenEffectTimer = 0;
        string screenEffectDirectory = "left";
        handler =
        delegate (object sender, EventArgs e)
        {

            if (ped.Health >= 1)
            {
                // The edge is half of currentZoneRadius plus a 4.5 unit margin. At 200, for
                // example, the ped takes damage beyond 104.5 units from zoneCenter in 2D.
                if (Vector3.Distance2D(ped.Position, FB_game.zoneCenter) > FB_game.currentZoneRadius / 2f + 4.5f)
                {
                    if (damageTimer < Game.GameTime)
                    {
                        // While the zone is 2 or larger, a ped in a plane takes no damage. Below
                        // 2, every ped outside the edge is hurt, planes included.
                        if (FB_game.currentZoneRadius >= 2f)
                        {
                            if (ped.IsInVehicle() && ped.CurrentVehicle.ClassType != VehicleClass.Planes)
                            {
                                // damageTimer moves forward only when a damage step applies, so a
                                // ped spared in a plane is checked again on every tick.
                                damageTimer = Game.GameTime + 100;
                                if (!ped.IsInvincible)
                                {
                                    ped.Health = ped.Health - outsizeOfZoneDamage;
                                }
                            }
                            if (!ped.IsInVehicle())
                            {
                                damageTimer = Game.GameTime + 100;
                                if (!ped.IsInvincible)
                                {
                                    ped.Health = ped.Health - outsizeOfZoneDamage;
                                }
                            }
                        }
                        else
                        {
                            damageTimer = Game.GameTime + 100;
                            if (!ped.IsInvincible)
                            {
                                ped.Health = ped.Health - outsizeOfZoneDamage;
                            }
                        }
                    }
                }
                // The overlay test uses the camera position rather than the ped's. The overlay is
                // drawn every frame while outside and never while in a plane.
                if (ped == Game.Player.Character && GameplayCamera.Position.DistanceTo2D(FB_game.zoneCenter) > FB_game.currentZoneRadius / 2f + 4.5f && !ped.IsInVehicle())
                {
                    UIContainer containerSpawnUI = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(screenEffectAlpha, 0, 51, 153));
                    containerSpawnUI.Draw();
                    // Alpha changes by one at most every 10 ms, so a full swing from 150 to 90
                    // takes 60 steps, at least about 0.6 s, before it climbs back.
                    if (screenEffectTimer < Game.GameTime)
                    {
                        // Both directions are checked in one pass, so when "right" reaches 150 and
                        // flips to "left", the left branch starts lowering alpha on that same
                        // tick.
                        if (screenEffectDirectory == "right" && screenEffectAlpha != 150)
                        {
                            screenEffectTimer = Game.GameTime + 10;
                            screenEffectAlpha++;
                        }
                        else if (screenEffectDirectory == "right" && screenEffectAlpha == 150)
                        {
                            screenEffectDirectory = "left";
                        }
                        if (screenEffectDirectory == "left" && screenEffectAlpha != 90)
                        {
                            screenEffectTimer = Game.GameTime + 10;
                            screenEffectAlpha--;
                        }
                        else if (screenEffectDirectory == "left" && screenEffectAlpha == 90)
                        {
                            screenEffectDirectory = "right";
                        }
                    }
                }
                else if (ped == Game.Player.Character && GameplayCamera.Position.DistanceTo2D(FB_game.zoneCenter) > FB_game.currentZoneRadius / 2f + 4.5f && ped.IsInVehicle() && ped.CurrentVehicle.ClassType != VehicleClass.Planes)
                {
                    UIContainer containerSpawnUI = new UIContainer(new Point(0, 0), new Size(UI.WIDTH, UI.HEIGHT), Color.FromArgb(screenEffectAlpha, 0, 51, 153));
                    containerSpawnUI.Draw();
                    if (screenEffectTimer < Game.GameTime)
                    {
                        if (screenEffectDirectory == "right" && screenEffectAlpha != 150)
                        {
                            screenEffectTimer = Game.GameTime + 10;
                            screenEffectAlpha++;
                        }
                        else if (screenEffectDirectory == "right" && screenEffectAlpha == 150)
                        {
                            screenEffectDirectory = "left";
                        }
                        if (screenEffectDirectory == "left" && screenEffectAlpha != 90)
                        {
                            screenEffectTimer = Game.GameTime + 10;
                            screenEffectAlpha--;
                        }
                        else if (screenEffectDirectory == "left" && screenEffectAlpha == 90)
                        {
                            screenEffectDirectory = "right";
                        }
                    }
                }
            }
            // This runs after the damage above, so a ped brought to 0 on this tick is handled at
            // once. Disabling the zone also ends the handler, and a new EntityAI call is needed to
            // resume.
            if (ped.Health <= 0)
            {
                if (markAsNoLongerNeededIfEntityDead)
                {
                    ped.MarkAsNoLongerNeeded();
                }
                Tick -= handler;
            }
            else if (FB_game.enableZone == false)
            {
                Tick -= handler;
            }
        };
        Tick += handler;
    }

    public void DrawHitCrosshairMessage(Ped ped)
    {
        EventHandler handler = null;
        // The marker lasts 500 ms from the call. A second hit during that time starts another
        // handler alongside this one.
        long timer = Game.GameTime + 500;
        bool aimPercentAdded = false;
        handler =
            delegate (object sender, EventArgs e)
            {
                // The marker is drawn only while the target is alive. Once it dies, the kill
                // marker takes over and this handler is removed.
                if (ped != null && ped.Health >= 1)
                {
                    if (timer > Game.GameTime)
                    {
                        string drawMessage = "HIT";
                        if (FB.modLanguage == "russian") drawMessage = "ПОПАДАНИЕ";
                        UIElement uiElement = new UIText(drawMessage, new Point(UI.WIDTH / 2, UI.HEIGHT / 2), 0.7f, Color.FromArgb(200, 255, 255, 255), GTA.Font.ChaletComprimeCologne, false, true, true);
                        uiElement.Draw();
                        // aimPercent drops by 0.1 only once per marker, on its first drawn frame,
                        // not on every frame.
                        if (aimPercentAdded == false)
                        {
                            aimPercentAdded = true;
                            FB.aimPercent = FB.aimPercent - 0.1;
                        }
                    }
                    else
                    {
                        Tick -= handler;
                    }
                }
                else
                {
                    Tick -= handler;
                }
            };
        Tick += handler;
    }

    public void DrawKillCrosshairMessage()
    {
        EventHandler handler = null;
        // The red text stays for 1000 ms and then the handler removes itself. Unlike the hit
        // marker, it does not depend on any ped.
        long timer = Game.GameTime + 1000;
        handler =
        delegate (object sender, EventArgs e)
        {
            if (timer > Game.GameTime)
            {
                string drawMessage = "KILLED";
                if (FB.modLanguage == "russian") drawMessage = "УБИТ";
                UIElement uiElement = new UIText(drawMessage, new Point(UI.WIDTH / 2, UI.HEIGHT / 2), 0.7f, Color.FromArgb(200, 230, 0, 0), GTA.Font.ChaletComprimeCologne, false, true, true);
                uiElement.Draw();
            }
            else
            {
                Tick -= handler;
            }
        };
        Tick += handler;
    }

    public void DrawKillsMessage()
    {
        EventHandler handler = null;

        // The text starts fully opaque with up false. timer2 holds the fade for 3000 ms, after
        // which alpha falls by one at most every 3 ms, so 255 steps take at least about 0.77 s
        // before the handler ends at alpha 0.
        int alpha = 255;
        long timer = Game.GameTime + 3;
        bool up = false;
        long timer2 = Game.GameTime + 1000 + 2000;
        bool aimPercentAdded = false;
        bool totalKillAdded = false;
        handler =
        delegate (object sender, EventArgs e)
        {
            // The count is read on every frame, so a kill made while this text is showing updates
            // the number it displays.
            string drawMessage = "KILLS  " + FB_game.playersKilled;
            if (FB.modLanguage == "russian") drawMessage = "УБИЙСТВ " + FB_game.playersKilled;
            UIElement uiElement = new UIText(drawMessage, new Point(UI.WIDTH / 2, UI.HEIGHT - 175), 0.8f, Color.FromArgb(alpha, 230, 0, 0), GTA.Font.ChaletComprimeCologne, true, true, true);
            uiElement.Draw();
            if (timer < Game.GameTime & up == true)
            {
                timer = Game.GameTime + 3;
                if (alpha != 255)
                {
                    alpha++;
                }
                else
                {
                    up = false;
                    timer2 = Game.GameTime + 2000;
                }
            }
            if (timer < Game.GameTime && up == false && timer2 < Game.GameTime)
            {
                timer = Game.GameTime + 3;
                if (alpha != 0)
                {
                    alpha--;
                }
                else
                {
                    Tick -= handler;
                    return;
                }
            }
            // Only the first matching band applies, once per message, and lower values get larger
            // boosts. For example, 35 falls in the 40 band and becomes 40, 85 becomes 86, and any
            // value up to 999 gains 0.5.
            if (aimPercentAdded == false && FB.aimPercent <= 10.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 6.0;
            }
            if (aimPercentAdded == false && FB.aimPercent <= 20.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 6.0;
            }
            if (aimPercentAdded == false && FB.aimPercent <= 30.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 5.0;
            }
            if (aimPercentAdded == false && FB.aimPercent <= 40.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 5.0;
            }
            if (aimPercentAdded == false && FB.aimPercent <= 50.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 4.0;
            }
            if (aimPercentAdded == false && FB.aimPercent <= 60.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 4.0;
            }
            if (aimPercentAdded == false && FB.aimPercent <= 70.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 3.0;
            }
            if (aimPercentAdded == false && FB.aimPercent <= 80.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 2.0;
            }
            if (aimPercentAdded == false && FB.aimPercent <= 90.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 1.0;
            }
            if (aimPercentAdded == false && FB.aimPercent <= 999.0)
            {
                aimPercentAdded = true;
                FB.aimPercent = FB.aimPercent + 0.5;
            }
            // totalKills and titleProgress rise once per message, on its first tick. The title
            // index picks the step, from 6 for titles 0 to 5 down to 2 for titles 18 to 24, and
            // any other title value adds nothing.
            if (totalKillAdded == false)
            {
                totalKillAdded = true;
                FB.totalKills = FB.totalKills + 1;
                if (FB.enableTitles && (FB.title == 0 || FB.title == 1 || FB.title == 2))
                {
                    FB.titleProgress = FB.titleProgress + 6;
                }
                if (FB.enableTitles && (FB.title == 3 || FB.title == 4 || FB.title == 5))
                {
                    FB.titleProgress = FB.titleProgress + 6;
                }
                if (FB.enableTitles && (FB.title == 6 || FB.title == 7 || FB.title == 8))
                {
                    FB.titleProgress = FB.titleProgress + 5;
                }
                if (FB.enableTitles && (FB.title == 9 || FB.title == 10 || FB.title == 11))
                {
                    FB.titleProgress = FB.titleProgress + 4;
                }
                if (FB.enableTitles && (FB.title == 12 || FB.title == 13 || FB.title == 14))
                {
                    FB.titleProgress = FB.titleProgress + 4;
                }
                if (FB.enableTitles && (FB.title == 15 || FB.title == 16 || FB.title == 17))
                {
                    FB.titleProgress = FB.titleProgress + 3;
                }
                if (FB.enableTitles && (FB.title == 18 || FB.title == 19 || FB.title == 20))
                {
                    FB.titleProgress = FB.titleProgress + 2;
                }
                if (FB.enableTitles && (FB.title == 21 || FB.title == 22 || FB.title == 23))
                {
                    FB.titleProgress = FB.titleProgress + 2;
                }
                if (FB.enableTitles && FB.title == 24)
                {
                    FB.titleProgress = FB.titleProgress + 2;
                }
            }
        };
        Tick += handler;
    }
}
