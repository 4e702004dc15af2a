using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

using Rage;
using Rage.Native;

namespace enRAGEd_Trucking.Classes {
    /// <summary>
    ///     Adapter to handle key pressing seamlessly
    /// </summary>
    public static class Keyboard {

        /// <summary>
        ///     Represents an Action
        /// </summary>
        public enum EAction {
            /// <summary>
            ///     Normal R key
            /// </summary>
            ActivateMod = 0,

            /// <summary>
            ///     Open Company Menu
            /// </summary>
            CompanyMenu,

            /// <summary>
            ///     Open main menu
            /// </summary>
            MainMenu,

            /// <summary>
            ///     Attach a trailer
            /// </summary>
            AttachTrailer,

            /// <summary>
            ///     Load or Unload the trailer (depending on distance)
            /// </summary>
            LoadUnload,

            /// <summary>
            ///     Cancel a 'load'
            /// </summary>
            CancelLoad,

            /// <summary>
            ///     Repair your rig
            /// </summary>
            RepairShop,

            /// <summary>
            ///     See the info about your 'load'
            /// </summary>
            SeeLoadInfo,
        }

        /// <summary>
        ///     Key wrapper
        /// </summary>
        public struct EControl {
            
            /// <summary>
            ///     Main key
            /// </summary>
            public Keys Key { get;  private set; }

            /// <summary>
            ///     Modifier (can be left unspecified)
            /// </summary>
            public Keys Modifier { get; private set; }

            /// <summary>
            ///     Whether control is being pressed/held
            /// </summary>
            public bool IsActive { get; set; }

            /// <summary>
            ///     Create a new control
            /// </summary>
            /// <param name="Key">Main key</param>
            /// <param name="Mod">Modifier</param>
            public EControl(Keys Key, Keys Mod) : this() {
                
                // The chained this() above is required: a struct constructor can assign
                // auto-properties only after its fields are default-initialised, and without it
                // this does not compile.
                this.Key = Key;
                this.Modifier = Mod;
                this.IsActive = false;
            }
        }
        
        /// <summary>
        ///     Mapping of <see cref="EAction"/> and <see cref="EControl"/>,
        ///     i.e. what key behavior should result into which event
        /// </summary>
        public static Dictionary<EAction, EControl> Controls;

        /// <summary>
        ///     Load the configuration from <see cref="PATHS.KEYBOARD"/>
        /// </summary>
        public static void LoadConfig() {

            // The map is replaced by whatever the deserializer returns. Lookups below index it by
            // action, so an action missing from the file throws KeyNotFoundException when queried.
            Controls = Serialization.DeserializeControls();
        }

        /// <summary>
        ///     Save the current control configuration
        /// </summary>
        public static void SaveConfig() {
            Serialization.SerializeControls(Controls);
        }

        /// <summary>
        ///     Get a <see cref="EAction"/> status given a control
        /// </summary>
        /// <param name="Action">Action to query.</param>
        /// <returns>Status (<see cref="EControl.IsActive"/>) of the action</returns>
        public static bool GetControlStatus(EAction Action) {

            /* If there's no modifier, return true only if the key is pressed */
            if (Controls[Action].Modifier == Keys.None) {

                // IsKeyDown reacts to the key going down, while the modifier only has to be held
                // (IsKeyDownRightNow). E.g. LShiftKey + R: holding LShift, then pressing R,
                // returns true.
                if (Game.IsKeyDown(Controls[Action].Key))
                    return true;
            }
            else {
                /* If there is one, return true if the key is pressed and the modifier IsKeyDownRightNow */
                if (Controls[Action].Modifier != Keys.None)

                    if (Game.IsKeyDownRightNow(Controls[Action].Modifier))
                        if (Game.IsKeyDown(Controls[Action].Key))
                            return true;
            }

            /* Otherwise return false */
            return false;
        }

        /// <summary>
        ///     Get a text description of a control 
        /// </summary>
        /// <param name="Action">Action to describe</param>
        /// <returns>Something like "X + Y" depending on the control</returns>
        public static string GetControlDescription(EAction Action) {

            // Built from Keys.ToString, so Modifier LShiftKey with Key R reads "LShiftKey + R".
            if (Controls[Action].Modifier == Keys.None)
                return Controls[Action].Key.ToString();
            else
                return Controls[Action].Modifier.ToString() + " + " + Controls[Action].Key.ToString();

        }

       
        /// <summary>
        ///     Asynchronously run a keyboard process
        /// </summary>
        public static void Process() {

            /* Reset key status first */
            Reset();

            /* For every control, query the system --> async = no lag */
            foreach (var ctrl in Controls) {
                // Only bindings without a modifier are refreshed here. The others stay IsActive =
                // false after Reset, and GetControlStatus is what checks them.
                if (ctrl.Value.Modifier == Keys.None)
                    GameFiber.StartNew(delegate {
                        // EControl is a struct and the indexer returns a copy, so the copy is
                        // changed and then written back. Setting IsActive on Controls[...]
                        // directly does not compile.
                        EControl temp = ctrl.Value;
                        if (Game.IsKeyDown(ctrl.Value.Key))
                            temp.IsActive = true;

                        Controls[ctrl.Key] = temp;
                    });
            }
        }
        
        /// <summary>
        ///     Reset keyboard status
        /// </summary>
        static void Reset() {
            EControl xControl;
            // Keys are copied to a list first because assigning through the indexer changes the
            // dictionary version, which would make the running foreach throw.
            foreach (var key in new List<EAction>(Controls.Keys)) {
                xControl = Controls[key];
                xControl.IsActive = false;
                Controls[key] = xControl;
            }
        }
    }

    /// <summary>
    ///     Serializable/XML friendly wrapper for <see cref="Keyboard.Controls"/>
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlType(TypeName = "Control")]
    public class ControlsSerializeAdapter {

        /// <summary>
        ///     The Action
        /// </summary>
        public Keyboard.EAction Action;
        
        /// <summary>
        ///     The main key
        /// </summary>
        public Keys Key;

        /// <summary>
        ///     The modifier (can be empty/unused)
        /// </summary>
        public Keys Modifier;

        /// <summary>
        ///     Create a new XML adapter
        /// </summary>
        /// <param name="Action">The action</param>
        /// <param name="Key">The key</param>
        /// <param name="Mod">Its modifier</param>
        public ControlsSerializeAdapter(Keyboard.EAction Action, Keys Key, Keys Mod) {
            this.Action = Action;
            this.Key = Key;
            this.Modifier = Mod;
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build each &lt;Control&gt;
        /// element.
        /// </summary>
        public ControlsSerializeAdapter() { }
    }
}
