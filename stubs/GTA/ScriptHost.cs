// Stand-in for the game's script host: loads the mod, creates each of its scripts on a thread of
// its own, ticks them once a frame on the game clock, passes keys, and runs the commands that a
// player and the game would give (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GTA.Math;

namespace GTA
{
    public sealed class ScriptHost : MarshalByRefObject
    {
        /// <summary>Game time that one frame takes, in ms.</summary>
        public const int FrameMs = 20;
        readonly List<Script> scripts = new List<Script>();
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        public ScriptHost()
        {
            Game.Player.character = World.CreatePed(new Model("player_zero"), new Vector3(100f, 100f, World.GroundZ));
        }

        public override object InitializeLifetimeService() => null;

        public void Load(string assemblyPath)
        {
            foreach (var type in Assembly.LoadFrom(assemblyPath).GetTypes())
            {
                if (!type.IsSubclassOf(typeof(Script)) || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null) continue;
                var script = (Script)Activator.CreateInstance(type);
                scripts.Add(script);
                new Thread(script.Run) { IsBackground = true, Name = type.Name }.Start();
            }
        }

        void Frame()
        {
            Game.Frame++;
            Game.GameTime += FrameMs;
            // Every frame takes a fixed 20 ms of game time here, so LastFrameTime is always 0.02
            // s, while in the game it follows the real frame rate.
            Game.LastFrameTime = FrameMs / 1000f;
            UI.Drawing = new List<string>();
            // Vehicles go forward at their speed, peds on foot come down to the ground at a
            // parachute's pace, and peds that the mod gave up on are cleared once dead.
            foreach (var vehicle in World.GetAllVehicles().Where(v => v.Speed != 0))
                vehicle.Position = vehicle.GetOffsetInWorldCoords(new Vector3(0, vehicle.Speed * FrameMs / 1000f, 0));
            foreach (var ped in World.GetAllPeds().Where(p => p.CurrentVehicle == null && !p.FreezePosition && p.HeightAboveGround > 0))
                ped.Position = new Vector3(ped.Position.X, ped.Position.Y, System.Math.Max(World.GroundZ, ped.Position.Z - 6f * FrameMs / 1000f));
            World.Entities.RemoveAll(e => e.noLongerNeeded && e.IsDead);
            foreach (var script in scripts.Where(s => s.wakeAt <= Game.GameTime))
            {
                script.resume.Release();
                script.yielded.Wait();
            }
            UI.LastFrame = UI.Drawing;
        }

        /// <summary>Runs one command line and returns what it prints.</summary>
        public string Execute(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#")) return "";
            switch (words[0].ToLowerInvariant())
            {
                case "press":
                    var key = Key(words[1]);
                    Game.Press(key);
                    foreach (var script in scripts) script.keys.Enqueue(new KeyEventArgs(key));
                    Frame();
                    return "";
                case "hold":
                case "release":
                    Game.Hold(Key(words[1]), words[0] == "hold");
                    return "";
                case "wait":
                    for (int end = Game.GameTime + int.Parse(words[1]); Game.GameTime < end;) Frame();
                    return "";
                case "seed":
                    World.Random = new System.Random(int.Parse(words[1]));
                    return "";
                case "move":
                    Game.Player.Character.Position = Point(words, 1);
                    return "";
                case "prop":
                    var model = int.TryParse(words[1], out int hash) ? new Model(hash) : new Model(words[1]);
                    return "prop " + World.CreateProp(model, Point(words, 2), false, false).Handle;
                case "aim":
                case "shoot":
                case "kill":
                    return Attack(words[0], int.Parse(words[1]));
                case "screen":
                    return string.Join("\n", UI.LastFrame);
                case "player":
                    return Describe(Game.Player.Character) + "\n" + Weapons(Game.Player.Character);
                case "peds":
                    return string.Join("\n", World.Peds.Select(Describe));
                case "props":
                    return string.Join("\n", World.GetAllProps().Select(p => string.Format(inv, "prop {0} {1} at {2}", p.Handle, p.Model, p.Position)));
                case "quit":
                    Quit();
                    return "";
                default:
                    return "unknown command: " + words[0];
            }
        }

        public void Quit()
        {
            foreach (var script in scripts)
            {
                script.stopping = true;
                script.resume.Release();
                script.yielded.Wait();
            }
            scripts.Clear();
        }

        static Keys Key(string name) => (Keys)Enum.Parse(typeof(Keys), name, true);

        static Vector3 Point(string[] words, int at)
        {
            float F(int i) => float.Parse(words[i], inv);
            return new Vector3(F(at), F(at + 1), words.Length > at + 2 ? F(at + 2) : World.GroundZ);
        }

        /// <summary>The player aims at a ped; shooting also fires one round into it, killing sets its health to 0.</summary>
        static string Attack(string how, int handle)
        {
            var ped = World.Peds.FirstOrDefault(p => p.Handle == handle);
            if (ped == null) return "no ped " + handle;
            var player = Game.Player;
            player.target = ped;
            if (how == "shoot")
            {
                var weapon = player.Character.Weapons.Current;
                if (weapon.Hash != WeaponHash.Unarmed)
                {
                    if (weapon.Ammo <= 0) return "no ammo";
                    weapon.Ammo--;
                    if (weapon.AmmoInClip > 0) weapon.AmmoInClip--;
                }
                player.Character.shotFrame = Game.Frame + 1;
                // A shot takes a fixed 5 health unarmed or 30 with any weapon in this stub,
                // whereas in the game the damage depends on the weapon and where it hits.
                ped.Health -= weapon.Hash == WeaponHash.Unarmed ? 5 : 30;
            }
            if (how == "kill") ped.Health = 0;
            if (ped.Health <= 0) ped.killer = player.Character;
            return "";
        }

        static string Describe(Ped ped)
        {
            var s = new StringBuilder();
            s.AppendFormat(inv, "ped {0} {1} at {2} health {3}/{4}", ped.Handle, ped.Model, ped.Position, ped.Health, ped.MaxHealth);
            if (ped.IsDead) s.Append(" dead");
            if (ped.Weapons.Current.Hash != WeaponHash.Unarmed) s.Append(" armed " + ped.Weapons.Current.Hash);
            if (ped != Game.Player.Character && World.Relationships.TryGetValue(Tuple.Create(ped.RelationshipGroup, Game.Player.Character.RelationshipGroup), out var r) && r == Relationship.Hate) s.Append(" hostile");
            if (ped.CurrentVehicle != null) s.Append(" in vehicle " + ped.CurrentVehicle.Model);
            if (ped == Game.Player.Character) s.Append(Game.Player.CanControlCharacter ? " control on" : " control off").Append(ped.FreezePosition ? " frozen" : "");
            return s.ToString();
        }

        static string Weapons(Ped ped) =>
            "weapons: " + string.Join(", ", ped.Weapons.All.Select(w => string.Format("{0} {1}{2}", w.Hash, w.Ammo, w == ped.Weapons.Current ? " (current)" : "")));
    }
}
