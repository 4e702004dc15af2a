// Stand-in for Rage.Native of RAGE Plugin Hook's SDK: answers the game natives that the plugin calls,
// over the stand-in's world; any other native is refused.
using System;
using System.Dynamic;
using System.Text.RegularExpressions;

namespace Rage.Native
{
    public static class NativeFunction
    {
        internal static uint LastCheckpoint;

        /// <summary>
        /// Natives by their names in Pascal case: DeleteCheckpoint is DELETE_CHECKPOINT.
        /// </summary>
        public static dynamic Natives { get; } = new NativeInvoker();

        public static T CallByName<T>(string Name, params object[] Arguments)
        {
            return (T)Convert.ChangeType(Call(Name, Arguments), typeof(T));
        }

        static Vector3 Point(object[] Arguments, int First)
        {
            return new Vector3(Convert.ToSingle(Arguments[First]), Convert.ToSingle(Arguments[First + 1]), Convert.ToSingle(Arguments[First + 2]));
        }

        /// <summary>
        /// The game's hash of a name (Jenkins one-at-a-time over the lower-case name).
        /// </summary>
        internal static uint Hash(string Name)
        {
            uint hash = 0;
            foreach (char c in Name.ToLowerInvariant())
            {
                hash += c;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            return hash + (hash << 15);
        }

        static object Call(string Name, object[] Arguments)
        {
            switch (Name)
            {
                case "CALCULATE_TRAVEL_DISTANCE_BETWEEN_POINTS":
                    // No roads here: the straight line between the points, in metres.
                    return Vector3.Distance(Point(Arguments, 0), Point(Arguments, 3));
                case "CREATE_CHECKPOINT":
                    World.Checkpoints.Add(++LastCheckpoint, Point(Arguments, 1));
                    return LastCheckpoint;
                case "DELETE_CHECKPOINT":
                    return World.Checkpoints.Remove(Convert.ToUInt32(Arguments[0]));
                case "GET_HASH_KEY":
                    return Hash((string)Arguments[0]);
                case "STAT_GET_INT":
                    int value;
                    World.Stats.TryGetValue(Convert.ToUInt32(Arguments[0]), out value);
                    Arguments[1] = value;
                    return true;
                case "STAT_SET_INT":
                    World.Stats[Convert.ToUInt32(Arguments[0])] = Convert.ToInt32(Arguments[1]);
                    return true;
                case "SET_VEHICLE_COLOURS":
                case "FLASH_MINIMAP_DISPLAY":
                    // Nothing is drawn here.
                    return null;
            }
            throw new NotSupportedException("The stand-in does not answer the native " + Name);
        }

        class NativeInvoker : DynamicObject
        {
            public override bool TryInvokeMember(InvokeMemberBinder Binder, object[] Arguments, out object Result)
            {
                Result = Call(Regex.Replace(Binder.Name, "(?<=[a-z0-9])(?=[A-Z])", "_").ToUpperInvariant(), Arguments);
                return true;
            }
        }
    }
}
