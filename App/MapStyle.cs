using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using DesignByContract;

namespace Ixrorio.App
{
	public class MapStyle
	{
		readonly IBoxStyle extBoxStyle;
		readonly IFillStyle extFillStyle;
		readonly IEdgeStyle extEdgeStyle;
		readonly NodeOrientation extOrientation;
		
		/// <summary>
		/// Keeps the passed-in style instances; the properties hand out copies of them
		/// </summary>
		public MapStyle (IBoxStyle boxStyle, IFillStyle fillStyle, IEdgeStyle edgeStyle, NodeOrientation o)
		{
			DBC.Require (boxStyle != null);
			DBC.Require (fillStyle != null);
			DBC.Require (edgeStyle != null);
			
			this.extBoxStyle = boxStyle;
			this.extFillStyle = fillStyle;
			this.extEdgeStyle = edgeStyle;
			this.extOrientation = o;
		}

		/// <summary>
		/// A copy of the box style. (Yes, it *is* a copy.)
		/// </summary>
		/// <value>The box style.</value>
		public IBoxStyle BoxStyle { get {
				return this.extBoxStyle.Clone ();
			}}
		public IFillStyle FillStyle { get {
				return this.extFillStyle.Clone ();
			}}
		public IEdgeStyle EdgeStyle { get {
				return this.extEdgeStyle.Clone ();
			}}
		public NodeOrientation Orientation { get {
				return this.extOrientation;
			}}
	}
}
