namespace Ixrorio.PowerPoint.Model
{
    using System;

    /// <summary>
    /// Defines generic slide event arguments.
    /// </summary>
    public class SlideEventArgs : EventArgs
    {
        public int Index;
        public Slide Slide;

        /// <summary>
        /// Initializes a new instance of the <see cref="SlideEventArgs"/> class.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="slide">The slide.</param>
        public SlideEventArgs(int index, Slide slide)
        {
            Index = index;
            Slide = slide;
        }
    }
}
