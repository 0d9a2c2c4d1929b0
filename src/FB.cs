/*
 * Subscribes the script's tick, key-down and abort events to its own methods at construction.
 */
using System.Security.Policy;
using System.Windows.Forms;
using Microsoft;
using GTA;
using GTA.Math;
using GTA.Native;

public partial class FB : Script
{
    /// <summary>
    /// Field initializers run once, when the script object is created.
    /// </summary>
    private Ped playerPed = Game.Player.Character;
    private Player player = Game.Player;

    public FB()
    {
        Tick += Events;
        KeyDown += OnKeyDown;
        Aborted += OnAbort;
    }
}
