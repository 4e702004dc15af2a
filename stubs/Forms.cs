// Stand-in for Rage.Forms and the Gwen controls of RAGE Plugin Hook's SDK: a window is built from its
// Windows Forms template and kept as data for the console host; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Gwen.Control;

namespace Gwen
{
    /// <summary>
    /// Named by the plugin only through an alias.
    /// </summary>
    public class Font { }
}

namespace Gwen.Control
{
    public delegate void GwenEventHandler<in T>(Base sender, T arguments) where T : EventArgs;

    public class ClickedEventArgs : EventArgs { }

    public class ItemSelectedEventArgs : EventArgs { }

    public class Base
    {
        public string Name { get; internal set; }
        public object UserData { get; set; }
        public bool IsDisabled { get; private set; }

        public void Disable() { IsDisabled = true; }
    }

    public class Label : Base
    {
        public string Text { get; set; }

        public void SetText(string Text) { this.Text = Text; }
    }

    public class Button : Label
    {
        public event GwenEventHandler<ClickedEventArgs> Clicked;

        /// <summary>
        /// A disabled button does not answer.
        /// </summary>
        internal void Click()
        {
            if (!IsDisabled && Clicked != null)
                Clicked(this, new ClickedEventArgs());
        }
    }

    public class ComboBox : Base
    {
        internal readonly List<Label> Items = new List<Label>();

        public Label SelectedItem { get; private set; }

        public event GwenEventHandler<ItemSelectedEventArgs> ItemSelected;

        public Label AddItem(string Label, string Name, object UserData)
        {
            Label item = new Label { Text = Label, Name = Name, UserData = UserData };
            Items.Add(item);
            return item;
        }

        public void DeleteAll() { Items.Clear(); }

        /// <summary>
        /// As in Gwen, selecting an item fires ItemSelected, whether code or the user selects it.
        /// </summary>
        public void SelectByText(string Text)
        {
            Label item = Items.Find(i => i.Text == Text);
            if (item == null)
                return;
            SelectedItem = item;
            if (ItemSelected != null)
                ItemSelected(this, new ItemSelectedEventArgs());
        }
    }

    public class WindowControl : Base
    {
        public bool IsVisible { get; internal set; }

        /// <summary>
        /// What the window's X does.
        /// </summary>
        public void Close() { IsVisible = false; }
    }
}

namespace Rage.Forms
{
    public class GwenForm
    {
        internal static readonly List<GwenForm> Shown = new List<GwenForm>();

        readonly Type template;
        internal readonly List<Base> Controls = new List<Base>();
        internal string Title;

        public Point Position { get; set; }
        public Size Size { get; private set; }
        public WindowControl Window { get; } = new WindowControl();

        public GwenForm(Type Template) { template = Template; }

        /// <summary>
        /// Builds a Gwen control for each control of the template, with its text, and sets the
        /// field of the same name to it.
        /// </summary>
        public virtual void InitializeLayout()
        {
            using (System.Windows.Forms.Form form = (System.Windows.Forms.Form)Activator.CreateInstance(template))
            {
                Title = form.Text;
                Size = form.ClientSize;
                foreach (System.Windows.Forms.Control control in form.Controls)
                {
                    Base gwen;
                    if (control is System.Windows.Forms.ComboBox)
                        gwen = new ComboBox();
                    else if (control is System.Windows.Forms.Button)
                        gwen = new Button { Text = control.Text };
                    else
                        gwen = new Label { Text = control.Text };
                    gwen.Name = control.Name;
                    Controls.Add(gwen);
                    FieldInfo field = GetType().GetField(control.Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                    if (field != null)
                        field.SetValue(this, gwen);
                }
            }
        }

        /// <summary>
        /// Runs InitializeLayout after the subclass constructor, then shows the window.
        /// </summary>
        public void Show()
        {
            InitializeLayout();
            Window.IsVisible = true;
            Shown.Add(this);
        }
    }
}
