using System;
using System.Collections.Generic;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// A tempalte group is a folder within the collection of templates
    /// or resources. There are many types, usually with one per general
    /// aspect of the released product, or one per folder on the disk.
    /// </summary>
    public interface ITemplateGroup : IBaseTemplate
    {
        string Name { get; }
        List<IBaseTemplate> Templates { get; set; }
        void LoadTemplates();
        string Path { get; }
        void Clear();
        ITemplate Create(string caption);
        ITemplate FindByName(string name);
        List<ITemplate> GetTemplates(Predicate<ITemplate> filter);
        bool Expanded { get; }
        string TooltipPath { get; }
        string HelpPath { get; }
        ITemplate ExampleTemplate { get; }
    }
}
