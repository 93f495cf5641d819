/*
 * Builds the flavor for a node: a Note for notes, a MapNode for map nodes and a Custom for every
 * other kind, handing out box, edge and fill defaults created once in the constructor.
 */
using System.Drawing;

using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.SimpleModel;
using DesignByContract;

namespace Ixrorio.bCisive {
	public class bCisiveFlavorFactory : IFlavorFactory {
		public bCisiveFlavorFactory() {
        	_defaultBoxStyle = new BoxStyle(Color.Black, OutlineStyle.RightAngled, 1, false);
			_defaultEdgeStyle = new EdgeStyle(EdgeLayout.Vertical, EdgePointer.Triangle_Hollow, EdgePointer.Empty, true);
        	_defaultFillStyle = new FillStyle(Color.White, false);
		}
		
		/// <summary>
		/// Layout number given to every non-note flavor; subclasses can override it.
		/// </summary>
		protected virtual int LayoutType {
			get {
				return 5;
			}
		}

        /// <summary>
        /// DBC.Require rejects a null node. Notes get only the fill style and its Default; every
        /// other kind also gets edge and box defaults and LayoutType.
        /// </summary>
        public IFlavor Create(INode node, NodeFlavor flavor) {
        	DBC.Require(node != null);
        	
            IFlavor result = null;
            if(flavor == NodeFlavor.Note) {
            	result = new Note(node);
            }else {
				if (flavor == NodeFlavor.MapNode) {
	                result = new MapNode(node, _defaultBoxStyle, _defaultEdgeStyle);
	            }else {
	                result = new Custom(node, _defaultBoxStyle, _defaultEdgeStyle);
	            }
	            result.EdgeStyle.Default = _defaultEdgeStyle;
		        result.BoxStyle.Default = _defaultBoxStyle;

				result.LayoutType = LayoutType;
            }
            result.FillStyle = _defaultFillStyle;
            result.FillStyle.Default = _defaultFillStyle;
            return result;
        }

		#region Private members
		protected IBoxStyle _defaultBoxStyle;
		protected IFillStyle _defaultFillStyle;
		protected IEdgeStyle _defaultEdgeStyle;
		#endregion
	}
}
