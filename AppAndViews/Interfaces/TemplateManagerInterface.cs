using System;
using System.Collections.Generic;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    public delegate void GroupReloadedEventHandler(object sender, GroupReloadedEventArgs args);

    /// <summary>
    /// Provides access to the templates, or resource, of a certain
    /// application. 
    /// </summary>
    public interface ITemplateManager
    {
        ITemplateGroup Item(string name);
        void LoadGroup(string name);
        void LoadCustomGroups();
        IEnumerable<IBaseTemplate> Groups { get; }

        void ReloadGroups();
        
        /// <summary>
        /// Reload a particular group identified by path
        /// </summary>
        /// <param name="path"></param>
        void ReloadGroup(string path);

        event GroupReloadedEventHandler GroupReloaded;

        /// <summary>
        /// Event is fired when all groups are reloaded
        /// </summary>
        event EventHandler AllGroupsReloaded;
        ITemplate FindTemplate(string templateName);
    }
}
