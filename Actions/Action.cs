using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Ixrorio.Actions
{
    /// <summary>
    /// What an action does to the editing of a box's text when it runs: nothing, save the text
    /// and edit on afterwards, or save the text and stop editing.
    /// </summary>
    public enum EditTransition
    {
        TakeNoAction,
        SaveTextReEdit,
        SaveTextExitEdit
    }

    /// <summary>
    /// A command of the user interface: a name, text, image, shortcut keys and the state of the
    /// buttons and items bound to it (Enabled, Checked, Visible, SliderValue). UpdateAction
    /// lets its owner set the state; ExecuteAction runs it, with the item that fired as sender.
    /// </summary>
    public class Action : Component
    {
        private readonly List<object> items = new List<object>();
        private bool enabled = true;
        private bool isChecked;
        private bool visible = true;
        private int sliderValue;
        private string text;
        private Image image;

        public event EventHandler ExecuteAction;
        public event EventHandler UpdateAction;

        /// <summary>Raised when the state shown by the bound items changes.</summary>
        public event EventHandler StateChanged;

        public Action(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public string ActionName { get; set; }
        public bool ButtonHighlighting { get; set; }
        public bool DisableShortcutInEditMode { get; set; }
        public EditTransition EditTransition { get; set; }
        public Keys ShortcutKey { get; set; }
        public Keys ShortcutKeyAlt { get; set; }
        public SuperTooltipInfo SuperTooltipInfo { get; set; }
        public object Tag { get; set; }

        /// <summary>The buttons, items and sliders bound to this action.</summary>
        public IList<object> Items { get { return items; } }

        public bool Enabled
        {
            get { return enabled; }
            set { Set(ref enabled, value); }
        }

        public bool Checked
        {
            get { return isChecked; }
            set { Set(ref isChecked, value); }
        }

        public bool Visible
        {
            get { return visible; }
            set { Set(ref visible, value); }
        }

        public int SliderValue
        {
            get { return sliderValue; }
            set { Set(ref sliderValue, value); }
        }

        public string Text
        {
            get { return text ?? ActionName; }
            set { Set(ref text, value); }
        }

        public Image Image
        {
            get { return image; }
            set { Set(ref image, value); }
        }

        private void Set<T>(ref T field, T value)
        {
            if (Equals(field, value))
                return;
            field = value;
            if (StateChanged != null)
                StateChanged(this, EventArgs.Empty);
        }

        /// <summary>Lets the owner bring the state up to date.</summary>
        public void Update()
        {
            if (UpdateAction != null)
                UpdateAction(this, EventArgs.Empty);
        }

        /// <summary>Runs the action; sender is the item that fired it.</summary>
        public void Execute(object sender)
        {
            if (ExecuteAction != null)
                ExecuteAction(sender ?? this, EventArgs.Empty);
        }

        /// <summary>Whether one of the shortcut keys is keys.</summary>
        public bool HasShortcut(Keys keys)
        {
            return keys != Keys.None && (ShortcutKey == keys || ShortcutKeyAlt == keys);
        }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>An action that evaluates the selected box.</summary>
    public class EvaluateAction : Action
    {
        public EvaluateAction(IContainer container)
            : base(container)
        {
        }
    }
}
