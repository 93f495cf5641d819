using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern
{
    /// <summary>
    /// Checking the spelling of the boxes: every word the dictionary (a word list, one word a
    /// line, named by the settings) lacks is shown with its box selected, to be changed
    /// (suggestions are the known words one edit away) or ignored.
    /// </summary>
    public partial class FernView
    {
        private static HashSet<string> dictionary;

        private static HashSet<string> Dictionary
        {
            get
            {
                if (dictionary == null)
                    dictionary = new HashSet<string>(File.ReadAllLines(Ixrorio.AppAndViews.Interfaces.Properties.Settings.Default.SpellingDictionary)
                        .Select(w => w.Trim().ToLowerInvariant()));
                return dictionary;
            }
        }

        public void CheckSpelling()
        {
            HashSet<string> ignored = new HashSet<string>();
            foreach (INode node in App.Nodes.ToList())
            {
                int from = 0;
                Match m;
                while ((m = Regex.Match(node.Text.Substring(from), @"\p{L}+('\p{L}+)?")).Success)
                {
                    string word = m.Value.ToLowerInvariant();
                    int at = from + m.Index;
                    from = at + m.Length;
                    if (Dictionary.Contains(word) || ignored.Contains(word))
                        continue;
                    SetSelection(node);
                    using (SpellingDialog dialog = new SpellingDialog(m.Value, Suggest(word)))
                    {
                        DialogResult result = dialog.ShowDialog(canvas);
                        if (result == DialogResult.Cancel)
                            return;
                        if (result == DialogResult.Ignore)
                            ignored.Add(word);
                        else
                        {
                            App.SetText(node, node.Text.Substring(0, at) + dialog.Replacement + node.Text.Substring(at + m.Length));
                            from = at + dialog.Replacement.Length;
                        }
                    }
                }
            }
            MessageBox.Show(canvas, "The spelling check is complete.");
        }

        /// <summary>The known words one deletion, swap, change or insertion away from word.</summary>
        private static List<string> Suggest(string word)
        {
            SortedSet<string> found = new SortedSet<string>();
            for (int i = 0; i <= word.Length; i++)
            {
                if (i < word.Length)
                    found.Add(word.Remove(i, 1));
                if (i < word.Length - 1)
                    found.Add(word.Substring(0, i) + word[i + 1] + word[i] + word.Substring(i + 2));
                for (char c = 'a'; c <= 'z'; c++)
                {
                    if (i < word.Length)
                        found.Add(word.Substring(0, i) + c + word.Substring(i + 1));
                    found.Add(word.Insert(i, c.ToString()));
                }
            }
            return found.Where(Dictionary.Contains).ToList();
        }
    }

    /// <summary>Shows a misspelt word and its suggestions: Change (OK), Ignore, Cancel.</summary>
    public class SpellingDialog : Form
    {
        private readonly TextBox replacement = new TextBox { Dock = DockStyle.Top };

        public SpellingDialog(string word, List<string> suggestions)
        {
            Text = "Spelling";
            Width = 320;
            Height = 260;
            StartPosition = FormStartPosition.CenterParent;
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            list.Items.AddRange(suggestions.ToArray());
            list.SelectedIndexChanged += delegate { replacement.Text = (string)list.SelectedItem; };
            replacement.Text = suggestions.Count > 0 ? suggestions[0] : word;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            foreach (KeyValuePair<string, DialogResult> b in new Dictionary<string, DialogResult> { { "Change", DialogResult.OK }, { "Ignore", DialogResult.Ignore }, { "Cancel", DialogResult.Cancel } })
                buttons.Controls.Add(new Button { Text = b.Key, DialogResult = b.Value });
            Controls.Add(list);
            Controls.Add(replacement);
            Controls.Add(new Label { Text = "Not in the dictionary: " + word, Dock = DockStyle.Top });
            Controls.Add(buttons);
            AcceptButton = (IButtonControl)buttons.Controls[0];
            CancelButton = (IButtonControl)buttons.Controls[2];
        }

        public string Replacement { get { return replacement.Text; } }
    }
}
