using System.Collections.Generic;

namespace Ixrorio.PowerPoint.Model
{
    /// <summary>
    /// A presentation made up of slides
    /// </summary>
    public interface IPresentationComponent
    {
        void Save(string path);
        /// <summary>
        /// Save with a .pdf file extension
        /// </summary>
        void SaveAsPdf(string path);

        /// <summary>
        /// The collection of slides in the presentation
        /// </summary>
        List<ISlideComponent> Slides { get; }

        /// <summary>
        /// Add a slide
        /// </summary>
        ISlideComponent AddEmptySlide();

        ISlideComponent AddEmptySlide(int index);
        /// <summary>
        /// Remove a slide
        /// </summary>
        void RemoveSlide(ISlideComponent ISlideComponent);

        /// <summary>
        /// Set the index of a slide
        /// </summary>
        void SetSlideIndex(ISlideComponent iSlideComponent, int index);

        void SetTheme(string path);
    }
}
