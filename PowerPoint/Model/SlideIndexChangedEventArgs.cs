namespace Ixrorio.PowerPoint.Model
{
	using System;
	
	/// <summary>
	/// Event the provides slide index details.
	/// </summary>
	public class SlideIndexChangedEventArgs : EventArgs
	{
        /// <summary>
        /// The new the index.
        /// </summary>
		public int Index;

        /// <summary>
        /// The previous index.
        /// </summary>
        public int PreviousIndex;
	    public Slide Slide;

        /// <summary>
		/// Initializes a new instance of the <see cref="SlideIndexChangedEventArgs"/> class.
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="previousIndex">Index of the previous.</param>
		public SlideIndexChangedEventArgs(int index, int previousIndex, Slide slide)
		{
			Index = index;
			PreviousIndex = previousIndex;
	        Slide = slide;
		}
	}
}
