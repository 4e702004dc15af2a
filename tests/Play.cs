using System;
using System.IO;
using Rage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace enRAGEd_Trucking.Tests
{
    /// <summary>
    /// Drives the plugin in the stand-in host as a player would, and gives back what the host printed.
    /// </summary>
    static class Play
    {
        public const string Depot = "goto 281 -3066 5.8";

        /// <summary>
        /// Loads the plugin afresh, then runs the commands.
        /// </summary>
        public static string Run(params string[] Commands)
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            return Capture(() => Host.Load(typeof(EntryPoint).Assembly)) + Do(Commands);
        }

        /// <summary>
        /// Runs more commands in the running game.
        /// </summary>
        public static string Do(params string[] Commands)
        {
            return Capture(() => Array.ForEach(Commands, Host.Execute));
        }

        static string Capture(Action Action)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }
    }
}
