using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace Ixrorio.Actions
{
    /// <summary>
    /// Text editing of the view the actions act on, for the actions' edit transitions.
    /// </summary>
    public interface IEditContext
    {
        bool InEditMode { get; }
        int ExitEditMode();
        void ReenterEditMode();
    }

    /// <summary>
    /// The actions of a window: binds buttons, check boxes, menu items and sliders to them (a
    /// click runs the action; the action's state shows on the item), brings every action up to
    /// date, and runs the action of a shortcut key.
    /// </summary>
    public class ActionList : Component
    {
        private readonly List<Action> actions = new List<Action>();

        public ActionList(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public List<Action> Actions { get { return actions; } }
        public ImageList ImageList { get; set; }
        public bool ShowTextOnToolBar { get; set; }
        public object Tag { get; set; }

        /// <summary>The text editing that edit transitions act on.</summary>
        public IEditContext EditContext { get; set; }

        /// <summary>Binds a button, check box, item or slider to the action.</summary>
        public void SetAction(object item, Action action)
        {
            if (item == null || action == null)
                return;
            action.Items.Add(item);
            Control control = item as Control;
            BaseItem baseItem = item as BaseItem;
            ToolStripItem stripItem = item as ToolStripItem;
            if (item is TrackBar)
                ((TrackBar)item).Scroll += delegate { Run(action, item); };
            else if (control != null)
                control.Click += delegate { Run(action, item); };
            else if (baseItem != null)
                baseItem.Click += delegate { Run(action, item); };
            else if (stripItem != null)
                stripItem.Click += delegate { Run(action, item); };
            action.StateChanged += delegate { Show(action, item); };
            Show(action, item);
        }

        /// <summary>Shows the action's state on a bound item.</summary>
        private static void Show(Action action, object item)
        {
            Control control = item as Control;
            if (control != null)
            {
                control.Enabled = action.Enabled;
                control.Visible = action.Visible;
                if (item is CheckBox && ((CheckBox)item).Checked != action.Checked)
                    ((CheckBox)item).Checked = action.Checked;
                if (item is ButtonX)
                    ((ButtonX)item).Checked = action.Checked;
                if (item is TrackBar && ((TrackBar)item).Value != action.SliderValue)
                    ((TrackBar)item).Value = Math.Max(((TrackBar)item).Minimum, Math.Min(((TrackBar)item).Maximum, action.SliderValue));
            }
            else if (item is BaseItem)
            {
                ((BaseItem)item).Enabled = action.Enabled;
                ((BaseItem)item).Visible = action.Visible;
                if (item is CheckBoxItem)
                    ((CheckBoxItem)item).Checked = action.Checked;
            }
            else if (item is ToolStripItem)
            {
                ((ToolStripItem)item).Enabled = action.Enabled;
                ((ToolStripItem)item).Visible = action.Visible;
                if (item is ToolStripButton)
                    ((ToolStripButton)item).Checked = action.Checked;
            }
        }

        /// <summary>Brings every action up to date.</summary>
        public void UpdateAll()
        {
            foreach (Action action in actions)
                action.Update();
        }

        /// <summary>Runs the action when it is enabled, with its edit transition, and brings the actions up to date.</summary>
        public void Run(Action action, object sender)
        {
            action.Update();
            if (!action.Enabled)
                return;
            bool editing = EditContext != null && EditContext.InEditMode;
            if (editing && action.EditTransition != EditTransition.TakeNoAction)
                EditContext.ExitEditMode();
            action.Execute(sender);
            if (editing && action.EditTransition == EditTransition.SaveTextReEdit && !EditContext.InEditMode)
                EditContext.ReenterEditMode();
            UpdateAll();
        }

        /// <summary>
        /// Runs the first enabled action (in list order) with the pressed keys as a shortcut;
        /// while a box's text is edited, actions that disable their shortcut then are passed by.
        /// </summary>
        public bool ProcessShortcut(Keys keys)
        {
            bool editing = EditContext != null && EditContext.InEditMode;
            foreach (Action action in actions)
            {
                if (!action.HasShortcut(keys) || editing && action.DisableShortcutInEditMode)
                    continue;
                action.Update();
                if (!action.Enabled)
                    continue;
                Run(action, action);
                return true;
            }
            return false;
        }
    }
}
