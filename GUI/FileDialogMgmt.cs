using System;
using System.Collections;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.GUI
{
    /// <summary>
    /// The program's file dialogs and messages: each remembers what the user chose (the file,
    /// its folder, the filter and the answer) for the caller to read afterwards.
    /// </summary>
    public class FileDialogMgmt : IFileDialogMgmt
    {
        private const string ImageFilter = "Images (*.png;*.jpg;*.jpeg;*.gif;*.bmp)|*.png;*.jpg;*.jpeg;*.gif;*.bmp|All files (*.*)|*.*";
        private static readonly ImageFormat[] ImageFormats = { ImageFormat.Png, ImageFormat.Jpeg, ImageFormat.Bmp, ImageFormat.Gif };

        private readonly IWin32Window owner;

        public FileDialogMgmt(IWin32Window owner)
        {
            this.owner = owner;
        }

        public string LastFilename { get; private set; }
        public string LastDirectory { get; private set; }
        public string LastPath { get; private set; }
        public IxrorioDialogResult LastDialogResult { get; private set; }
        public int LastFilterSelected { get; private set; }
        public ImageFormat LastImageFilterSelected { get; private set; }

        private void Run(FileDialog dialog, string dir, string filename, string filter, int selected)
        {
            using (dialog)
            {
                if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                    dialog.InitialDirectory = dir;
                dialog.FileName = filename ?? string.Empty;
                dialog.Filter = filter.Contains("|") ? filter : filter.TrimStart('*', '.').ToUpperInvariant() + " (*." + filter.TrimStart('*', '.') + ")|*." + filter.TrimStart('*', '.');
                dialog.FilterIndex = selected;
                bool ok = dialog.ShowDialog(owner) == DialogResult.OK;
                LastDialogResult = ok ? IxrorioDialogResult.AcceptedParameters : IxrorioDialogResult.UserCancelled;
                if (!ok)
                    return;
                LastPath = dialog.FileName;
                LastFilename = Path.GetFileName(LastPath);
                LastDirectory = Path.GetDirectoryName(LastPath);
                LastFilterSelected = dialog.FilterIndex;
            }
        }

        public void ShowFileOpenDialog(string dir, string filename, string filter)
        {
            Run(new OpenFileDialog(), dir, filename, filter, 1);
        }

        public void ShowFileSaveAsDialog(string dir, string filename, string filter)
        {
            ShowFileSaveAsDialog(dir, filename, filter, 1);
        }

        public void ShowFileSaveAsDialog(string dir, string filename, string filter, int selected)
        {
            Run(new SaveFileDialog(), dir, filename, filter, selected);
        }

        public void ShowFileOpenImageDialog(string dir, string fileName)
        {
            Run(new OpenFileDialog(), dir, fileName, ImageFilter, 1);
        }

        public void ShowFileSaveImageDialog(string dir, string fileName)
        {
            Run(new SaveFileDialog(), dir, fileName, "PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp|GIF (*.gif)|*.gif", 1);
            if (LastDialogResult == IxrorioDialogResult.AcceptedParameters)
                LastImageFilterSelected = ImageFormats[Math.Max(0, Math.Min(ImageFormats.Length, LastFilterSelected) - 1)];
        }

        /// <summary>Asks whether to save the changes to the document: Save, Ignore or UserCancelled.</summary>
        public void ShowSaveOnCloseDialog(string filename)
        {
            DialogResult answer = MessageBox.Show(owner, "Save the changes to " + filename + "?", Constants.PRODUCT_NAME, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            LastDialogResult = answer == DialogResult.Yes ? IxrorioDialogResult.Save : answer == DialogResult.No ? IxrorioDialogResult.Ignore : IxrorioDialogResult.UserCancelled;
        }

        /// <summary>Asks whether to go back to the saved document: Save (revert) or Ignore.</summary>
        public void ShowRevertToSavedDialog()
        {
            DialogResult answer = MessageBox.Show(owner, "The document is open already. Go back to the saved version?", Constants.PRODUCT_NAME, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            LastDialogResult = answer == DialogResult.Yes ? IxrorioDialogResult.Save : IxrorioDialogResult.Ignore;
        }

        public void ShowException(Exception exception, params string[] args)
        {
            MessageBox.Show(owner, exception.Message + Environment.NewLine + string.Join(Environment.NewLine, args), Constants.PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Shows the message (a format with the args) and asks to go on: OK, or UserCancelled.</summary>
        public IxrorioDialogResult ShowError(string name, params string[] args)
        {
            DialogResult answer = MessageBox.Show(owner, Format(name, args), Constants.PRODUCT_NAME, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            LastDialogResult = answer == DialogResult.OK ? IxrorioDialogResult.OK : IxrorioDialogResult.UserCancelled;
            return LastDialogResult;
        }

        public void ShowWarning(string name, params string[] args)
        {
            MessageBox.Show(owner, Format(name, args), Constants.PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ShowInformation(string name, params string[] args)
        {
            MessageBox.Show(owner, Format(name, args), Constants.PRODUCT_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>A message with its arguments: in its {n} places, or after it when it has none.</summary>
        private static string Format(string name, string[] args)
        {
            return name.Contains("{0}") ? string.Format(name, args) : name + (args.Length == 0 ? string.Empty : Environment.NewLine + string.Join(Environment.NewLine, args));
        }

        public IIxrorioDialog GetErrorDialog(string name)
        {
            return null;
        }

        /// <summary>Lets the user pick one of the entries; null when cancelled.</summary>
        public string ShowSelectorDialog(string title, IEnumerable e)
        {
            using (Form form = new Form { Text = title, Width = 320, Height = 300, StartPosition = FormStartPosition.CenterParent })
            {
                ListBox list = new ListBox { Dock = DockStyle.Fill };
                foreach (object item in e)
                    list.Items.Add(item);
                Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                list.DoubleClick += delegate { form.DialogResult = DialogResult.OK; };
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog(owner) == DialogResult.OK && list.SelectedItem != null ? list.SelectedItem.ToString() : null;
            }
        }
    }
}
