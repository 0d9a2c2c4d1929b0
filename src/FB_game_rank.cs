/*
 * Each tick this lowers FB.titleProgress as a penalty, but only while players are enabled, the
 * player is on foot no more than 5 units above the ground, titles are on and the mode is
 * "classic". There are two kinds of penalty: one for a low kill count for the current title, and
 * one repeating every two minutes for low ammo in the current weapon. Four public static fields
 * carry the penalty state between ticks. Setting restartAll clears that state on the next tick.
 */
using System;
using GTA;
using System.Windows.Forms;

public class FB_game_rank : Script
{
    Ped playerPed = Game.Player.Character;
    Player player = Game.Player;
    public FB_game_rank()
    {
        // Tick drives all of the penalty logic. The KeyDown handler is registered but its body is
        // empty.
        Tick += Events;
        KeyDown += OnKeyDown;
    }
    /// <summary>
    /// When set, the next tick clears itself and the three fields below. That allows one new kill
    /// penalty and a fresh two-minute ammo timer.
    /// </summary>
    public static bool restartAll;
    /// <summary>
    /// Holds a Game.GameTime deadline in milliseconds, not a length of time. A value of 0 means the
    /// timer is not armed yet.
    /// </summary>
    public static long ammoPenaltyInterval;
    public static bool killPenaltyApplied;
    public static bool ammoTimerArmed;
    void Events (object sender, EventArgs e)
    {
        // The reset runs before the checks in the same tick, so the tick that resets can already
        // apply a penalty.
        if (restartAll)
        {
            restartAll = false;
            ammoPenaltyInterval = 0;
            killPenaltyApplied = false;
            ammoTimerArmed = false;
        }

        // If any of these conditions fails, nothing happens this tick, and neither flag nor the
        // deadline changes.
        if (FB_game.enablePlayers && Game.Player.Character.CurrentVehicle == null && Game.Player.Character.HeightAboveGround <= 5f && FB.enableTitles && FB_game.selectedGamemode == "classic")
        {
            // The brackets are checked from lowest title up, and killPenaltyApplied stops after the
            // first match, so at most one kill penalty applies per reset. Example: title 4 with 7 kills
            // fails the title ≤3 and ≤5 checks and matches title ≤8, kills ≤7, losing 3. Titles
            // above 24 are never penalised here.
            if (!killPenaltyApplied && FB.title <= 3 && FB_game.playersAlive <= 20 && !(FB_game.playersKilled > 5))
            {
                // If no bracket matches, this flag stays false and the checks repeat on every
                // later tick. A penalty can still land later, for example once playersAlive drops
                // to 20.
                killPenaltyApplied = true;
                FB.titleProgress = FB.titleProgress - 3;
            }
            if (!killPenaltyApplied && FB.title <= 5 && FB_game.playersAlive <= 20 && !(FB_game.playersKilled > 6))
            {
                killPenaltyApplied = true;
                FB.titleProgress = FB.titleProgress - 3;
            }
            if (!killPenaltyApplied && FB.title <= 8 && FB_game.playersAlive <= 20 && !(FB_game.playersKilled > 7))
            {
                killPenaltyApplied = true;
                FB.titleProgress = FB.titleProgress - 3;
            }
            if (!killPenaltyApplied && FB.title <= 12 && FB_game.playersAlive <= 20 && !(FB_game.playersKilled > 8))
            {
                killPenaltyApplied = true;
                // The deduction grows with the bracket: 3, 3, 3, 4, 4, 5, 6, 7 and 8 points from
                // the lowest title bracket up.
                FB.titleProgress = FB.titleProgress - 4;
            }
            if (!killPenaltyApplied && FB.title <= 16 && FB_game.playersAlive <= 20 && !(FB_game.playersKilled > 9))
            {
                killPenaltyApplied = true;
                FB.titleProgress = FB.titleProgress - 4;
            }
            if (!killPenaltyApplied && FB.title <= 18 && FB_game.playersAlive <= 20 && !(FB_game.playersKilled > 10))
            {
                killPenaltyApplied = true;
                FB.titleProgress = FB.titleProgress - 5;
            }
            if (!killPenaltyApplied && FB.title <= 20 && FB_game.playersAlive <= 20 && !(FB_game.playersKilled > 11))
            {
                killPenaltyApplied = true;
                FB.titleProgress = FB.titleProgress - 6;
            }
            if (!killPenaltyApplied && FB.title <= 22 && FB_game.playersAlive <= 20 && !(FB_game.playersKilled > 12))
            {
                killPenaltyApplied = true;
                FB.titleProgress = FB.titleProgress - 7;
            }
            if (!killPenaltyApplied && FB.title <= 24 && FB_game.playersAlive <= 20 && !(FB_game.playersKilled > 13))
            {
                killPenaltyApplied = true;
                FB.titleProgress = FB.titleProgress - 8;
            }
            // ammoTimerArmed arms the timer once per reset, 120000 ms (2 minutes) ahead. The ammo
            // checks below run on every pass once it is armed.
            if (!ammoTimerArmed)
            {
                ammoTimerArmed = true;
                // A deadline already set before the flag was cleared is kept. Only restartAll
                // zeroes it.
                if (ammoPenaltyInterval == 0)
                {
                    ammoPenaltyInterval = Game.GameTime + 120000;
                }
            }
            // The checks run from lowest ammo limit up. The first match moves the deadline 2
            // minutes ahead, so the later checks in this pass fail, and each expiry costs at most
            // 2 points. Example: title 8 with 60 ammo fails here because the title is above 5,
            // then matches the ≤70 check. If nothing matches, the deadline stays in the past and
            // the checks retry every tick. Titles above 24, or ammo above 140, never match.
            if (ammoPenaltyInterval != 0 && ammoPenaltyInterval < Game.GameTime && Game.Player.Character.Weapons.Current.Ammo <= 50 && !(FB.title > 5))
            {
                ammoPenaltyInterval = Game.GameTime + 120000;
                FB.titleProgress = FB.titleProgress - 2;
            }
            if (ammoPenaltyInterval != 0 && ammoPenaltyInterval < Game.GameTime && Game.Player.Character.Weapons.Current.Ammo <= 70 && !(FB.title > 10))
            {
                ammoPenaltyInterval = Game.GameTime + 120000;
                FB.titleProgress = FB.titleProgress - 2;
            }
            if (ammoPenaltyInterval != 0 && ammoPenaltyInterval < Game.GameTime && Game.Player.Character.Weapons.Current.Ammo <= 90 && !(FB.title > 15))
            {
                ammoPenaltyInterval = Game.GameTime + 120000;
                FB.titleProgress = FB.titleProgress - 2;
            }
            if (ammoPenaltyInterval != 0 && ammoPenaltyInterval < Game.GameTime && Game.Player.Character.Weapons.Current.Ammo <= 120 && !(FB.title > 20))
            {
                ammoPenaltyInterval = Game.GameTime + 120000;
                FB.titleProgress = FB.titleProgress - 2;
            }
            if (ammoPenaltyInterval != 0 && ammoPenaltyInterval < Game.GameTime && Game.Player.Character.Weapons.Current.Ammo <= 140 && !(FB.title > 24))
            {
                ammoPenaltyInterval = Game.GameTime + 120000;
                FB.titleProgress = FB.titleProgress - 2;
            }
        }
    }
    void OnKeyDown(object sender, KeyEventArgs e)
    {
    }
}
