// Stand-in for RAGE Plugin Hook itself, as a console program: it loads the plugin, runs its fibers a
// frame after each typed command, and prints what the game would show. Not the hook and not a game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Keys = System.Windows.Forms.Keys;
using Gwen.Control;
using Rage.Attributes;
using Rage.Forms;

namespace Rage
{
    public static class Host
    {
        static Type entryPoint;
        static readonly HashSet<Vehicle> vehiclesShown = new HashSet<Vehicle>();
        static readonly HashSet<int> blipsShown = new HashSet<int>();
        static readonly HashSet<uint> checkpointsShown = new HashSet<uint>();
        static readonly HashSet<GwenForm> windowsShown = new HashSet<GwenForm>();

        /// <summary>
        /// mono RagePluginHook.exe PLUGIN.dll, then one command a line.
        /// </summary>
        public static void Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: RagePluginHook.exe PLUGIN.dll");
                return;
            }
            Load(Assembly.LoadFrom(args[0]));
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                Execute(line);
        }

        /// <summary>
        /// As the hook does: lays the world anew, then runs Main of the class EntryPoint of the
        /// assembly marked as a plugin in a fiber, for one frame.
        /// </summary>
        public static void Load(Assembly Plugin)
        {
            GameFiber.AbortAll();
            Game.EndFrame();
            GwenForm.Shown.Clear();
            vehiclesShown.Clear();
            blipsShown.Clear();
            checkpointsShown.Clear();
            windowsShown.Clear();
            World.Reset();
            PluginAttribute plugin = Plugin.GetCustomAttribute<PluginAttribute>();
            entryPoint = Plugin.GetTypes().First(t => t.Name == "EntryPoint");
            Console.WriteLine("Loaded plugin " + plugin.Name);
            GameFiber.StartNew((ThreadStart)Delegate.CreateDelegate(typeof(ThreadStart), entryPoint.GetMethod("Main")));
            RunFrames(1);
        }

        /// <summary>
        /// Calls OnUnload, then ends the plugin's fibers, as the hook does.
        /// </summary>
        public static void Unload()
        {
            MethodInfo onUnload = entryPoint.GetMethod("OnUnload");
            if (onUnload != null)
                onUnload.Invoke(null, new object[] { false });
            GameFiber.AbortAll();
            Report();
        }

        public static void Execute(string Line)
        {
            string[] words = Line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int frames = 1;
            Ped player = Game.LocalPlayer.Character;
            Vehicle vehicle = player.CurrentVehicle;
            try
            {
                switch (words.Length > 0 ? words[0] : "wait")
                {
                    case "wait":
                        frames = words.Length > 1 ? int.Parse(words[1]) : 1;
                        break;
                    case "goto":
                        Vector3 to = new Vector3(Number(words[1]), Number(words[2]), Number(words[3]));
                        player.Position = to;
                        if (vehicle != null)
                        {
                            vehicle.Position = to;
                            if (vehicle.Trailer.Exists())
                                vehicle.Trailer.Position = to;
                        }
                        break;
                    case "spawn":
                        new Vehicle(new Model(words[1].ToUpperInvariant()), player.Position);
                        break;
                    case "enter":
                        player.CurrentVehicle = Nearest(words[1]);
                        break;
                    case "leave":
                        player.Tasks.LeaveVehicle(LeaveVehicleFlags.None);
                        break;
                    case "hitch":
                        // As if the truck had backed up to the trailer.
                        Vehicle trailer = Nearest(words[1]);
                        trailer.Position = vehicle.Position;
                        vehicle.Trailer = trailer;
                        break;
                    case "damage":
                        Vehicle damaged = words.Length > 2 && words[2] == "trailer" ? vehicle.Trailer : vehicle;
                        damaged.Health -= int.Parse(words[1]);
                        break;
                    // Keys given as "key LShiftKey+F5" last only through the first frame of the
                    // run that follows, because Game.EndFrame clears both sets. A wait of more
                    // frames therefore does not keep a modifier held, unlike a real keyboard,
                    // where IsKeyDownRightNow stays true for as long as the key is held down.
                    case "key":
                        string[] keys = words[1].Split('+');
                        foreach (string key in keys.Take(keys.Length - 1))
                            Game.Held.Add((Keys)Enum.Parse(typeof(Keys), key, true));
                        Game.Pressed.Add((Keys)Enum.Parse(typeof(Keys), keys.Last(), true));
                        break;
                    case "ui":
                        foreach (GwenForm form in Windows())
                        {
                            Console.WriteLine("window " + form.Title);
                            foreach (Base control in form.Controls)
                                Console.WriteLine("  " + Describe(control));
                        }
                        break;
                    case "select":
                        ((ComboBox)Control(words[1])).SelectByText(string.Join(" ", words.Skip(2)));
                        break;
                    case "click":
                        ((Button)Control(words[1])).Click();
                        break;
                    case "close":
                        Windows().Last().Window.Close();
                        break;
                    case "show":
                        Show();
                        break;
                    case "unload":
                        Unload();
                        return;
                    default:
                        Console.WriteLine("unknown command: " + words[0]);
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
            RunFrames(frames);
        }

        static float Number(string Word)
        {
            return float.Parse(Word, CultureInfo.InvariantCulture);
        }

        static Vehicle Nearest(string Model)
        {
            Ped player = Game.LocalPlayer.Character;
            return World.Vehicles.Where(v => v.Model.Name == Model.ToUpperInvariant() && v != player.CurrentVehicle)
                .OrderBy(v => Vector3.Distance(v.Position, player.Position)).First();
        }

        static List<GwenForm> Windows()
        {
            return GwenForm.Shown.Where(f => f.Window.IsVisible).ToList();
        }

        static Base Control(string Name)
        {
            return Windows().SelectMany(f => f.Controls).Last(c => c.Name == Name);
        }

        static string Describe(Base Control)
        {
            string text = Control.Name + (Control.IsDisabled ? " (disabled)" : "");
            ComboBox combo = Control as ComboBox;
            if (combo == null)
                return text + ": " + ((Label)Control).Text;
            return text + ": " + string.Join(" | ", combo.Items.Select(i => i == combo.SelectedItem ? "[" + i.Text + "]" : i.Text));
        }

        static string Describe(Blip Blip)
        {
            return "blip " + Blip.Id + " at " + Blip.Position + (Blip.Color.IsEmpty ? "" : " " + Blip.Color.Name)
                + (Blip.NumberLabel != 0 ? " label " + Blip.NumberLabel : "") + (Blip.Sprite != BlipSprite.Standard ? " " + Blip.Sprite : "")
                + (Blip.IsRouteEnabled ? " with route" : "");
        }

        static string Describe(Vehicle Vehicle)
        {
            return Vehicle.Model.Name + " at " + Vehicle.Position + ", health " + Vehicle.Health + "/" + Vehicle.MaxHealth
                + ", engine " + Vehicle.EngineHealth + ", fuel tank " + Vehicle.FuelTankHealth;
        }

        static void Show()
        {
            Ped player = Game.LocalPlayer.Character;
            Console.WriteLine("player at " + player.Position + (player.CurrentVehicle != null ? " in " + Describe(player.CurrentVehicle) : " on foot"));
            if (player.CurrentVehicle != null && player.CurrentVehicle.Trailer.Exists())
                Console.WriteLine("trailer " + Describe(player.CurrentVehicle.Trailer));
            int cash;
            World.Stats.TryGetValue(Native.NativeFunction.Hash("SP0_TOTAL_CASH"), out cash);
            Console.WriteLine("money $" + cash);
            foreach (Vehicle vehicle in World.Vehicles)
                Console.WriteLine("vehicle " + Describe(vehicle));
            foreach (Blip blip in World.Blips)
                Console.WriteLine(Describe(blip));
            foreach (var checkpoint in World.Checkpoints)
                Console.WriteLine("checkpoint " + checkpoint.Key + " at " + checkpoint.Value);
        }

        /// <summary>
        /// Time passes only here, while a typed command is handled: each call runs Count frames and
        /// then stops until the next line of input. In the game, the hook runs the plugin's fibers
        /// on every rendered frame, with no wait for input, so a loop such as the plugin's Main
        /// gets many more passes between two player actions than it does here.
        /// </summary>
        static void RunFrames(int Count)
        {
            for (int i = 0; i < Count; i++)
            {
                GameFiber.RunFrame();
                Game.EndFrame();
            }
            Report();
        }

        /// <summary>
        /// Prints the vehicles, blips, checkpoints and windows that came or went.
        /// </summary>
        static void Report()
        {
            foreach (Vehicle vehicle in World.Vehicles.Where(v => vehiclesShown.Add(v)))
                Console.WriteLine("[+] vehicle " + vehicle.Model.Name + " at " + vehicle.Position);
            foreach (Vehicle vehicle in vehiclesShown.Where(v => !v.Exists()).ToList())
            {
                vehiclesShown.Remove(vehicle);
                Console.WriteLine("[-] vehicle " + vehicle.Model.Name);
            }
            foreach (Blip blip in World.Blips.Where(b => blipsShown.Add(b.Id)))
                Console.WriteLine("[+] " + Describe(blip));
            foreach (int id in blipsShown.Where(id => !World.Blips.Any(b => b.Id == id)).ToList())
            {
                blipsShown.Remove(id);
                Console.WriteLine("[-] blip " + id);
            }
            foreach (var checkpoint in World.Checkpoints.Where(c => checkpointsShown.Add(c.Key)))
                Console.WriteLine("[+] checkpoint " + checkpoint.Key + " at " + checkpoint.Value);
            foreach (uint handle in checkpointsShown.Where(h => !World.Checkpoints.ContainsKey(h)).ToList())
            {
                checkpointsShown.Remove(handle);
                Console.WriteLine("[-] checkpoint " + handle);
            }
            foreach (GwenForm form in Windows().Where(f => windowsShown.Add(f)))
                Console.WriteLine("[window] " + form.Title + " opened (type ui to see it)");
            foreach (GwenForm form in windowsShown.Where(f => !f.Window.IsVisible).ToList())
            {
                windowsShown.Remove(form);
                Console.WriteLine("[window] " + form.Title + " closed");
            }
        }
    }
}
