/*
 * Holds one object for a drag, checked as non-null and fixed once constructed.
 */
using DesignByContract;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// Contains an object being dragged.
	/// </summary>
	public class DragHolder
	{
		#region creation and destruction

		public DragHolder(object data)
		{
			// Contract precondition: callers must pass a non-null object.
			DBC.Require(data != null);

			Data = data;
		}

		#endregion creation and destruction

		#region properties

		#region public properties

		#region public read-only properties

		/// <summary>
		/// Readonly field, assigned only in the constructor, so the held object never changes
		/// afterward.
		/// </summary>
		public readonly object Data;

		#endregion public read-only properties

		#endregion public properties

		#endregion properties	
	}
}
