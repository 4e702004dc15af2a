// Stand-in for the Rage namespaces of RAGE Plugin Hook's SDK: only the members that the plugin calls,
// over a small world that the console host (Host.cs) drives. No map, no physics, no rendering.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Rage.Attributes
{
    /// <summary>
    /// Marks the assembly that the host loads as a plugin.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class PluginAttribute : Attribute
    {
        public string Name { get; }

        public PluginAttribute(string Name) { this.Name = Name; }
    }
}

namespace Rage
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float X, float Y, float Z) { this.X = X; this.Y = Y; this.Z = Z; }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (float)Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));
        }

        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.##}, {1:0.##}, {2:0.##}", X, Y, Z);
        }
    }

    public struct Model
    {
        public string Name { get; }

        public Model(string Name) { this.Name = Name; }
    }

    public interface IHandleable
    {
        bool IsValid();
    }

    public static class ExtensionMethods
    {
        /// <summary>
        /// As in the hook: false for null and for what has been deleted.
        /// </summary>
        public static bool Exists(this IHandleable Handleable)
        {
            return Handleable != null && Handleable.IsValid();
        }
    }

    public class Vehicle : IHandleable
    {
        int health = 1000;

        public Model Model { get; }
        public Vector3 Position { get; set; }
        public float Heading { get; set; }
        /// <summary>
        /// As in the hook, reading it from a deleted vehicle throws.
        /// </summary>
        public int Health
        {
            get
            {
                if (!IsValid())
                    throw new InvalidOperationException("The vehicle has been deleted.");
                return health;
            }
            set { health = value; }
        }
        public int MaxHealth { get; } = 1000;
        public float EngineHealth { get; set; } = 1000f;
        public float FuelTankHealth { get; set; } = 1000f;
        public Vehicle Trailer { get; internal set; }

        public Vehicle(Model Model, Vector3 Position) : this(Model, Position, 0f) { }

        public Vehicle(Model Model, Vector3 Position, float Heading)
        {
            this.Model = Model;
            this.Position = Position;
            this.Heading = Heading;
            World.Vehicles.Add(this);
        }

        public bool IsValid() { return World.Vehicles.Contains(this); }

        public void Delete() { World.Vehicles.Remove(this); }

        public void Repair()
        {
            Health = MaxHealth;
            EngineHealth = FuelTankHealth = 1000f;
        }
    }

    public enum LeaveVehicleFlags { None = 0 }

    public class Ped
    {
        Vector3 position;
        Vehicle vehicle;

        public Model Model { get; } = new Model("PLAYER_ZERO");
        public TaskInvoker Tasks { get; }

        /// <summary>
        /// Null on foot, and once the vehicle is deleted.
        /// </summary>
        public Vehicle CurrentVehicle
        {
            get { return vehicle.Exists() ? vehicle : null; }
            internal set { position = Position; vehicle = value; }
        }

        /// <summary>
        /// In a vehicle the player is where the vehicle is.
        /// </summary>
        public Vector3 Position
        {
            get { return CurrentVehicle != null ? CurrentVehicle.Position : position; }
            internal set { position = value; }
        }

        internal Ped(Vector3 Position)
        {
            position = Position;
            Tasks = new TaskInvoker(this);
        }

        public bool IsInAnyVehicle(bool AtGetIn) { return CurrentVehicle != null; }
    }

    public class TaskInvoker
    {
        readonly Ped ped;

        internal TaskInvoker(Ped Ped) { ped = Ped; }

        public void LeaveVehicle(LeaveVehicleFlags Flags) { ped.CurrentVehicle = null; }
    }

    public class Player
    {
        public string Name { get { return "Player"; } }
        public Ped Character { get; internal set; }
    }

    public enum BlipSprite { Standard = 1, Garage = 357, Repair = 402 }

    public class Blip : IHandleable
    {
        internal static int LastId;

        internal int Id { get; } = ++LastId;
        public Vector3 Position { get; }
        public BlipSprite Sprite { get; set; } = BlipSprite.Standard;
        public float Scale { get; set; } = 1f;
        public int Order { get; set; }
        public Color Color { get; set; }
        public bool IsRouteEnabled { get; set; }
        public int NumberLabel { get; set; }

        public Blip(Vector3 Position)
        {
            this.Position = Position;
            World.Blips.Add(this);
        }

        public bool IsValid() { return World.Blips.Contains(this); }

        public void Delete() { World.Blips.Remove(this); }
    }

    /// <summary>
    /// What the game world holds; the host lays it anew when it loads a plugin.
    /// </summary>
    public static class World
    {
        /// <summary>
        /// The player starts on foot, away from the company depot.
        /// </summary>
        internal static readonly Vector3 Start = new Vector3(200f, -1000f, 29.3f);
        internal static readonly List<Vehicle> Vehicles = new List<Vehicle>();
        internal static readonly List<Blip> Blips = new List<Blip>();
        internal static readonly Dictionary<uint, Vector3> Checkpoints = new Dictionary<uint, Vector3>();
        internal static readonly Dictionary<uint, int> Stats = new Dictionary<uint, int>();

        public static bool KeepAllPathNodesInMemory { get; set; }

        internal static void Reset()
        {
            Vehicles.Clear();
            Blips.Clear();
            Checkpoints.Clear();
            Stats.Clear();
            Blip.LastId = 0;
            Native.NativeFunction.LastCheckpoint = 0;
            Game.LocalPlayer = new Player { Character = new Ped(Start) };
        }
    }

    public static class Game
    {
        internal static readonly HashSet<Keys> Held = new HashSet<Keys>(), Pressed = new HashSet<Keys>();
        static Dictionary<string, string> shownBefore = new Dictionary<string, string>(), shown = new Dictionary<string, string>();
        static Vector3? minimapLock;

        public static Player LocalPlayer { get; internal set; }
        public static Size Resolution { get { return new Size(1920, 1080); } }

        /// <summary>
        /// Prints a text when it was not on screen in the frame before, so one shown every frame
        /// prints once.
        /// </summary>
        static void Show(string Kind, string Text)
        {
            string before;
            if (!shownBefore.TryGetValue(Kind, out before) || before != Text)
                Console.WriteLine("[" + Kind + "] " + Text);
            shown[Kind] = Text;
        }

        public static void DisplaySubtitle(string Text, int Duration) { Show("subtitle", Text); }

        public static void DisplayHelp(string Text, int Duration) { Show("help", Text); }

        public static void DisplayNotification(string Text) { Console.WriteLine("[notification] " + Text); }

        /// <summary>
        /// The key went down this frame.
        /// </summary>
        public static bool IsKeyDown(Keys Key) { return Pressed.Contains(Key); }

        /// <summary>
        /// The key is held.
        /// </summary>
        public static bool IsKeyDownRightNow(Keys Key) { return Held.Contains(Key) || Pressed.Contains(Key); }

        public static void LockMinimapPosition(Vector3 Position)
        {
            minimapLock = Position;
            Console.WriteLine("[minimap] locked at " + Position);
        }

        public static void UnlockMinimapPosition()
        {
            if (minimapLock != null)
                Console.WriteLine("[minimap] unlocked");
            minimapLock = null;
        }

        public static void LockMinimapAngle(float Angle) { }

        public static void UnlockMinimapAngle() { }

        internal static void EndFrame()
        {
            shownBefore = shown;
            shown = new Dictionary<string, string>();
            Held.Clear();
            Pressed.Clear();
        }
    }

    /// <summary>
    /// One fiber runs at a time, each until its next Yield; a frame runs every live fiber once.
    /// </summary>
    public class GameFiber
    {
        static readonly List<GameFiber> fibers = new List<GameFiber>();
        [ThreadStatic] static GameFiber current;

        readonly SemaphoreSlim resume = new SemaphoreSlim(0), paused = new SemaphoreSlim(0);
        bool aborted, finished;

        class AbortException : Exception { }

        GameFiber(ThreadStart Start)
        {
            new Thread(() =>
            {
                current = this;
                resume.Wait();
                try
                {
                    if (!aborted)
                        Start();
                }
                catch (AbortException) { }
                catch (ThreadAbortException) { }
                catch (Exception e)
                {
                    // As the hook logs it: the exception ends this fiber only.
                    Console.WriteLine("[fiber crashed] " + e);
                }
                finished = true;
                paused.Release();
            }) { IsBackground = true }.Start();
        }

        public static GameFiber StartNew(ThreadStart Start)
        {
            GameFiber fiber = new GameFiber(Start);
            fibers.Add(fiber);
            return fiber;
        }

        public static void Yield()
        {
            GameFiber fiber = current;
            fiber.paused.Release();
            fiber.resume.Wait();
            if (fiber.aborted)
                throw new AbortException();
        }

        /// <summary>
        /// Ends the fiber; a fiber that aborts itself runs nothing after the call.
        /// </summary>
        public void Abort()
        {
            aborted = true;
            if (current == this)
                throw new AbortException();
        }

        /// <summary>
        /// Runs every live fiber once; fibers started meanwhile wait for the next frame.
        /// </summary>
        internal static void RunFrame()
        {
            foreach (GameFiber fiber in fibers.ToArray())
            {
                fiber.resume.Release();
                fiber.paused.Wait();
            }
            fibers.RemoveAll(f => f.finished);
        }

        internal static void AbortAll()
        {
            foreach (GameFiber fiber in fibers)
                fiber.aborted = true;
            RunFrame();
        }
    }
}
