/*
 * Checks the key bindings: loading them from the keyboard XML, describing them as text, saving a
 * change and reading it back, and requiring a binding's modifier to be held. It also checks
 * Serialization.LoadAllXML against a temporary folder. The test that writes the shipped keyboard
 * file copies it first and restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using enRAGEd_Trucking.Classes;
using Xunit;

namespace enRAGEd_Trucking.Tests
{
    public class KeyboardTests
    {
        [Fact]
        public void BindingsAreReadFromKeyboardXmlAndSavedBack()
        {
            // Sets the folder so PATHS.KEYBOARD is read from the test output folder, as Play.Run
            // also does.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            string shipped = File.ReadAllText(PATHS.KEYBOARD);
            try
            {
                Keyboard.LoadConfig();
                // Every EAction must have exactly one binding after loading.
                Assert.Equal(Enum.GetValues(typeof(Keyboard.EAction)).Length, Keyboard.Controls.Count);
                Assert.Equal("E", Keyboard.GetControlDescription(Keyboard.EAction.LoadUnload));
                Assert.Equal("LShiftKey + R", Keyboard.GetControlDescription(Keyboard.EAction.RepairShop));

                // EControl takes the key first and the modifier second, while the description puts
                // the modifier first.
                Keyboard.Controls[Keyboard.EAction.MainMenu] = new Keyboard.EControl(Keys.F9, Keys.LControlKey);
                Keyboard.SaveConfig();
                Keyboard.LoadConfig();
                Assert.Equal("LControlKey + F9", Keyboard.GetControlDescription(Keyboard.EAction.MainMenu));
                // Saving one changed binding must leave the other bindings as they were.
                Assert.Equal("E", Keyboard.GetControlDescription(Keyboard.EAction.LoadUnload));
            }
            finally
            {
                File.WriteAllText(PATHS.KEYBOARD, shipped);
            }
        }

        [Fact]
        public void ABindingWithAModifierNeedsTheModifierHeld()
        {
            string[] inTheShop = { Play.Depot, "enter phantom", "goto 300 -3040 5.9" };
            // R alone, or R with Shift pressed after it, must not open the shop; only holding the
            // modifier first works.
            Assert.DoesNotContain("[window]", Play.Run(inTheShop.Concat(new[] { "key R" }).ToArray()));
            Assert.DoesNotContain("[window]", Play.Run(inTheShop.Concat(new[] { "key R+LShiftKey" }).ToArray()));
            Assert.Contains("[window] Repair shop opened", Play.Run(inTheShop.Concat(new[] { "key LShiftKey+R" }).ToArray()));
        }

        [Fact]
        public void LoadAllXMLReadsEveryXmlFileOfTheFolderIntoOneList()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "a.xml"), "<ArrayOfLoad><Load><Name>Steel</Name></Load></ArrayOfLoad>");
            File.WriteAllText(Path.Combine(folder, "b.xml"), "<ArrayOfLoad><Load><Name>Wood</Name></Load><Load><Name>Sand</Name></Load></ArrayOfLoad>");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "not a load");
            // The existing item shows that LoadAllXML replaces the list rather than adding to it.
            List<Load> loads = new List<Load> { new Load { Name = "Old" } };

            Serialization.LoadAllXML(ref loads, folder);

            // The names are sorted because the order in which files are read isn't asserted;
            // notes.txt is skipped.
            Assert.Equal(new[] { "Sand", "Steel", "Wood" }, loads.Select(l => l.Name).OrderBy(n => n));
            Directory.Delete(folder, true);
        }
    }
}
