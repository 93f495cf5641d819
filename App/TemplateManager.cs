using System;
using System.Collections.Generic;
using System.IO;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// A folder of template files: running each file (a script, with this group as "Group")
    /// adds its templates to the group.
    /// </summary>
    public class TemplateGroup : ITemplateGroup
    {
        private readonly IMasterApp app;
        private readonly IFileDialogMgmt dialogs;
        private readonly string path;

        public TemplateGroup(IMasterApp app, string folder, IFileDialogMgmt dialogs)
        {
            DBC.Require(app != null && folder != null);
            this.app = app;
            this.dialogs = dialogs;
            path = folder.TrimEnd('\\', '/');
            Templates = new List<IBaseTemplate>();
            Expanded = true;
        }

        public string Name { get { return System.IO.Path.GetFileName(path); } }
        public List<IBaseTemplate> Templates { get; set; }
        public string Path { get { return path; } }
        public bool Expanded { get; set; }
        public string TooltipPath { get { return System.IO.Path.Combine(path, "Tooltip.htm"); } }
        public string HelpPath { get { return System.IO.Path.Combine(path, "Help.htm"); } }
        public ITemplate ExampleTemplate { get { return FindByName("Example"); } }

        /// <summary>Runs the group's template files in name order; a file that fails is reported and skipped.</summary>
        public void LoadTemplates()
        {
            Clear();
            if (!Directory.Exists(path))
                return;
            List<string> files = new List<string>();
            foreach (string pattern in new[] { "*" + Constants.TEMPLATE_FILE_EXT, "*" + Constants.RATIONALE_TEMPLATE_FILE_EXT })
                files.AddRange(Directory.GetFiles(path, pattern));
            files.Sort(StringComparer.OrdinalIgnoreCase);
            MasterApp master = app as MasterApp;
            foreach (string file in files)
            {
                try
                {
                    master.ScriptManager.SetVariable("Group", this);
                    master.ScriptManager.SetVariable("View", app.CurrentView);
                    master.ScriptManager.RunScript(File.ReadAllText(file));
                }
                catch (Exception e)
                {
                    if (dialogs != null)
                        dialogs.ShowError("Unable to load the template " + file, e.Message);
                }
            }
        }

        public void Clear()
        {
            Templates.Clear();
        }

        public ITemplate Create(string caption)
        {
            Template template = new Template();
            template.Caption = caption;
            Templates.Add(template);
            return template;
        }

        public ITemplate FindByName(string name)
        {
            foreach (IBaseTemplate t in Templates)
                if (t is ITemplate && ((ITemplate)t).Name == name)
                    return (ITemplate)t;
            return null;
        }

        public List<ITemplate> GetTemplates(Predicate<ITemplate> filter)
        {
            List<ITemplate> result = new List<ITemplate>();
            foreach (IBaseTemplate t in Templates)
                if (t is ITemplate && filter((ITemplate)t))
                    result.Add((ITemplate)t);
            return result;
        }
    }

    /// <summary>
    /// The template groups of a document type: each folder of the program's template folder,
    /// and of the user's installed templates, is a group. Template files run in a headless app
    /// of the document type.
    /// </summary>
    public class TemplateManager : ITemplateManager
    {
        private readonly IFileDialogMgmt dialogs;
        private readonly string resourceFolderName;
        private readonly List<TemplateGroup> groups = new List<TemplateGroup>();
        private MasterApp loader;

        public event GroupReloadedEventHandler GroupReloaded;
        public event EventHandler AllGroupsReloaded;

        public TemplateManager(IFileDialogMgmt dialogs, string resourceFolderName)
        {
            this.dialogs = dialogs;
            this.resourceFolderName = resourceFolderName;
        }

        /// <summary>The folder holding the program's template groups.</summary>
        public string TemplateFolder
        {
            get { return Constants.GetLocalizedResourcePath(@"Templates\"); }
        }

        private MasterApp Loader
        {
            get
            {
                if (loader == null)
                    loader = FactoryNoGUI.CreateMasterApp(resourceFolderName);
                return loader;
            }
        }

        public IEnumerable<IBaseTemplate> Groups
        {
            get { foreach (TemplateGroup g in groups) yield return g; }
        }

        public ITemplateGroup Item(string name)
        {
            return groups.Find(g => g.Name == name);
        }

        void ITemplateManager.LoadGroup(string name)
        {
            LoadGroup(name);
        }

        /// <summary>Loads (again) the group of that folder name.</summary>
        public TemplateGroup LoadGroup(string name)
        {
            return Load(System.IO.Path.Combine(TemplateFolder, name));
        }

        private TemplateGroup Load(string folder)
        {
            TemplateGroup group = new TemplateGroup(Loader, folder, dialogs);
            group.LoadTemplates();
            groups.RemoveAll(g => g.Path == group.Path);
            groups.Add(group);
            return group;
        }

        /// <summary>Loads the groups the user installed.</summary>
        public void LoadCustomGroups()
        {
            if (Directory.Exists(Constants.DIR_USER_TEMPLATE_INSTALLED))
                foreach (string folder in Directory.GetDirectories(Constants.DIR_USER_TEMPLATE_INSTALLED))
                    Load(folder);
        }

        public void ReloadGroups()
        {
            groups.Clear();
            if (Directory.Exists(TemplateFolder))
            {
                string[] folders = Directory.GetDirectories(TemplateFolder);
                Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
                foreach (string folder in folders)
                    Load(folder);
            }
            LoadCustomGroups();
            if (AllGroupsReloaded != null)
                AllGroupsReloaded(this, EventArgs.Empty);
        }

        public void ReloadGroup(string path)
        {
            Load(path);
            if (GroupReloaded != null)
                GroupReloaded(this, new GroupReloadedEventArgs());
        }

        public ITemplate FindTemplate(string templateName)
        {
            foreach (TemplateGroup group in groups)
            {
                ITemplate t = group.FindByName(templateName);
                if (t != null)
                    return t;
            }
            return null;
        }
    }
}
