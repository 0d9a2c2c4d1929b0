// Stand-in for the game's script API (GTA namespace): the world, the game clock and keys, the
// cameras and the HUD elements, with only the members that the mod calls. What the HUD draws in a
// frame is recorded for the host to print.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GTA.Math;

namespace GTA
{
    public enum Font { ChaletComprimeCologne = 4 }
    public enum CameraShake { Hand }
    public enum Language { American, Russian }
    public enum MarkerType { VerticalCylinder = 1 }
    public enum Control { }

    public abstract class Script
    {
        [ThreadStatic] internal static Script running;
        internal readonly SemaphoreSlim resume = new SemaphoreSlim(0), yielded = new SemaphoreSlim(0);
        internal readonly Queue<KeyEventArgs> keys = new Queue<KeyEventArgs>();
        internal int wakeAt;
        internal bool stopping;

        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;
        public event EventHandler Aborted;

        /// <summary>Hands the frame back to the host; the script goes on once the game clock has run ms further.</summary>
        public static void Wait(int ms)
        {
            var script = running;
            script.wakeAt = Game.GameTime + System.Math.Max(ms, 1);
            script.yielded.Release();
            script.resume.Wait();
            // A script that the host stops while it waits ends there.
            if (script.stopping) Thread.CurrentThread.Abort();
        }

        /// <summary>The script's own thread: one pass of its key events and Tick for each frame the host gives it.</summary>
        internal void Run()
        {
            running = this;
            try
            {
                while (true)
                {
                    resume.Wait();
                    if (stopping) break;
                    try
                    {
                        while (keys.Count > 0)
                        {
                            var key = keys.Dequeue();
                            KeyDown?.Invoke(this, key);
                        }
                        Tick?.Invoke(this, EventArgs.Empty);
                    }
                    catch (Exception e) when (!(e is ThreadAbortException))
                    {
                        Console.Error.WriteLine("[" + GetType().Name + "] " + e);
                    }
                    yielded.Release();
                }
            }
            catch (ThreadAbortException)
            {
                Thread.ResetAbort();
            }
            Aborted?.Invoke(this, EventArgs.Empty);
            yielded.Release();
        }
    }

    public static class Game
    {
        static readonly HashSet<Keys> held = new HashSet<Keys>();
        static readonly Dictionary<Keys, int> pressedUntil = new Dictionary<Keys, int>();

        public static Language Language { get; internal set; } = Language.American;
        public static Player Player { get; } = new Player();
        public static int GameTime { get; internal set; }
        public static float LastFrameTime { get; internal set; }
        internal static int Frame;

        public static bool IsKeyPressed(Keys key) => held.Contains(key) || pressedUntil.TryGetValue(key, out int frame) && Frame <= frame;

        internal static void Press(Keys key) => pressedUntil[key] = Frame + 1;
        internal static void Hold(Keys key, bool down) { if (down) held.Add(key); else held.Remove(key); }
    }

    public static class World
    {
        internal static readonly List<Entity> Entities = new List<Entity>();
        internal static System.Random Random = new System.Random();
        internal const float GroundZ = 0f;
        static readonly Dictionary<string, int> groups = new Dictionary<string, int>();
        internal static readonly Dictionary<Tuple<int, int>, Relationship> Relationships = new Dictionary<Tuple<int, int>, Relationship>();

        internal static IEnumerable<Ped> Peds => Entities.OfType<Ped>();

        static T Add<T>(T entity) where T : Entity
        {
            Entities.Add(entity);
            return entity;
        }

        internal static void Remove(Entity entity) => Entities.Remove(entity);

        public static Ped CreatePed(Model model, Vector3 position) => Add(new Ped(model, position));
        public static Ped CreatePed(Model model, Vector3 position, float heading)
        {
            var ped = CreatePed(model, position);
            ped.Heading = heading;
            return ped;
        }
        /// <summary>
        /// This stub always creates the same model, unlike the game, which picks a random
        /// pedestrian model.
        /// </summary>
        public static Ped CreateRandomPed(Vector3 position) => CreatePed(new Model("a_m_y_hipster_01"), position);
        public static Prop CreateProp(Model model, Vector3 position, bool dynamic, bool placeOnGround) =>
            Add(new Prop(model, placeOnGround ? new Vector3(position.X, position.Y, GroundZ) : position));
        public static Prop CreateProp(Model model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround)
        {
            var prop = CreateProp(model, position, dynamic, placeOnGround);
            prop.Rotation = rotation;
            return prop;
        }
        public static Vehicle CreateVehicle(Model model, Vector3 position) => Add(new Vehicle(model, position));
        public static Camera CreateCamera(Vector3 position, Vector3 rotation, float fov) => new Camera(position, rotation, fov);

        public static Ped[] GetAllPeds() => Peds.ToArray();
        public static Prop[] GetAllProps() => Entities.OfType<Prop>().ToArray();
        public static Vehicle[] GetAllVehicles() => Entities.OfType<Vehicle>().ToArray();
        public static Prop[] GetNearbyProps(Vector3 position, float radius) => Entities.OfType<Prop>().Where(p => p.Position.DistanceTo(position) <= radius).ToArray();
        public static Ped GetClosestPed(Vector3 position, float radius) =>
            Peds.Where(p => p.Position.DistanceTo(position) <= radius).OrderBy(p => p.Position.DistanceTo(position)).FirstOrDefault();

        /// <summary>
        /// Both overloads always give 0 in this stub, unlike the game, which gives the terrain
        /// height at that point.
        /// </summary>
        public static float GetGroundHeight(Vector2 position) => GroundZ;
        public static float GetGroundHeight(Vector3 position) => GroundZ;
        /// <summary>
        /// This stub keeps X and Y and sets Z to 0, unlike the game, which finds a point on a
        /// nearby street.
        /// </summary>
        public static Vector3 GetNextPositionOnStreet(Vector3 position) => new Vector3(position.X, position.Y, GroundZ);

        public static int AddRelationshipGroup(string groupName)
        {
            if (!groups.TryGetValue(groupName, out int id)) groups[groupName] = id = new Model(groupName).Hash;
            return id;
        }
        public static void SetRelationshipBetweenGroups(Relationship relationship, int group1, int group2) =>
            Relationships[Tuple.Create(group1, group2)] = relationship;
        /// <summary>
        /// This draws nothing in this stub, unlike the game, which renders the marker for the
        /// frame.
        /// </summary>
        public static void DrawMarker(MarkerType type, Vector3 pos, Vector3 dir, Vector3 rot, Vector3 scale, Color color) { }
    }

    public sealed class Camera
    {
        internal Vector3 Position;
        internal Vector3 Rotation;
        internal Camera(Vector3 position, Vector3 rotation, float fov) { Position = position; Rotation = rotation; }

        public bool IsActive { get; set; }
        public void Destroy() => IsActive = false;
        /// <summary>
        /// This does nothing in this stub, unlike the game, which shakes the camera.
        /// </summary>
        public void Shake(CameraShake shakeType, float amplitude) { }
        /// <summary>
        /// This does nothing in this stub, unlike the game, which blends the view to the other
        /// camera over the given time.
        /// </summary>
        public void InterpTo(Camera to, int duration, bool easePosition, bool easeRotation) { }
        public Vector3 GetOffsetInWorldCoords(Vector3 offset) => Position.Offset(Rotation.Z, offset);
    }

    /// <summary>The gameplay camera, which stays at the player.</summary>
    public static class GameplayCamera
    {
        /// <summary>
        /// This stub places the camera exactly at the player's ped, unlike the game, whose gameplay
        /// camera usually sits behind the player.
        /// </summary>
        public static Vector3 Position => Game.Player.Character.Position;
        public static Vector3 Rotation => new Vector3(0f, 0f, Game.Player.Character.Heading);
        /// <summary>
        /// This is fixed at 50 in this stub, unlike the game, which reports the camera's current
        /// field of view.
        /// </summary>
        public static float FieldOfView => 50f;
        public static bool IsFirstPersonAimCamActive => false;
        public static Vector3 GetOffsetInWorldCoords(Vector3 offset) => Position.Offset(Rotation.Z, offset);
    }

    public static class UI
    {
        public const int WIDTH = 1280;
        public const int HEIGHT = 720;

        /// <summary>What was drawn in the frame that is being built, and in the last whole frame.</summary>
        internal static List<string> Drawing = new List<string>(), LastFrame = new List<string>();

        public static void ShowSubtitle(string message) => Drawing.Add(string.Format("subtitle \"{0}\"", message));
    }

    public interface UIElement
    {
        void Draw();
    }

    public class UIRectangle : UIElement
    {
        public UIRectangle(Point position, Size size, Color color) { Position = position; Size = size; }

        public Point Position { get; }
        public Size Size { get; }

        /// <summary>
        /// This stub neither draws nor records anything, unlike the game, which draws the
        /// rectangle. Only UIText shows up in UI.Drawing.
        /// </summary>
        public void Draw() { }
    }

    public class UIContainer : UIRectangle
    {
        public UIContainer(Point position, Size size, Color color) : base(position, size, color) { }
    }

    public class UIText : UIElement
    {
        readonly string caption;
        readonly Point position;
        readonly Color color;

        /// <summary>
        /// The scale, font, centering, shadow and outline arguments are ignored in this stub. The
        /// game uses them when drawing the text.
        /// </summary>
        public UIText(string caption, Point position, float scale, Color color, Font font, bool centered, bool shadow, bool outline = false)
        {
            this.caption = caption;
            this.position = position;
            this.color = color;
        }

        public void Draw()
        {
            UI.Drawing.Add(string.Format("text \"{0}\" at {1},{2}", caption, position.X, position.Y) + (color.A < 255 ? " alpha " + color.A : ""));
        }
    }
}

namespace GTA.NaturalMotion
{
    // The mod only imports this namespace; nothing in it is called.
    internal static class Namespace { }
}
