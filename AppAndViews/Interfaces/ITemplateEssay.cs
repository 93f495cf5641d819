using System;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews.Interfaces
{
    /// <summary>
    /// Used as template for application . Every type of event, document etc has 
    /// its own event template that lies within a template group.
    /// </summary>
    public interface ITemplateEssay : ITemplate
    {
        INode GetPathMatch(INode node);
        Uri TemplateUri { get; }
        Uri GetGuidance(INode node);
        string MapSignature { get; }
        bool Matches(INode branch);
        void UpdatePreview(System.Windows.Forms.WebBrowser wb, INode node, string updatedText, string guidance);

        /// <summary>
        /// Force the templates to be regenerated. Used when the template
        /// might look the same as it was last time, but was loaded in a new
        /// instance, clearing all stored templates in taht instance.
        /// </summary>
        void ForceRegenerate();
    }
}
