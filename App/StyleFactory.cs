/*
 * Supplies fixed catalogues of map, box, fill and edge styles, each built once on first request
 * and cached in a static list. The public Get methods are iterators that walk the cached list, so
 * the list is built only when a caller first starts enumerating, not when the method is called,
 * and callers never receive the list itself. Every enumeration yields the same style instances in
 * the order they were added.
 */
using System.Collections.Generic;
using Ixrorio.AppAndViews;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.App
{
	public class StyleFactory
	{
		#region Standard styles

		/// <summary>
		/// Null until getStandardMapStyles first runs. All four fields follow this pattern and
		/// nothing in the class resets them, so the first build lasts for the life of the process.
		/// </summary>
		static List<MapStyle> _standardMapStyles = null;

		static List<BoxStyle> _standardBoxStyles = null;

		static List<FillStyle> _standardFillStyles = null;

		static List<EdgeStyle> _standardEdgeStyles = null;

		#endregion

		#region Public

		/// <summary>
		/// Deferred: the body, including the lazy build, runs on the first MoveNext of the returned
		/// sequence. Wrapping the list in an iterator keeps callers from adding to or removing from
		/// the cache.
		/// </summary>
		public static IEnumerable<MapStyle> GetMapStyles()
		{
			foreach (MapStyle style in getStandardMapStyles()) yield return style;
		}

		public static IEnumerable<BoxStyle> GetBoxStyles()
		{
			foreach (BoxStyle style in getStandardBoxStyles()) yield return style;
		}

		public static IEnumerable<FillStyle> GetFillStyles()
		{
			foreach (FillStyle style in getStandardFillStyles()) yield return style;
		}

		public static IEnumerable<EdgeStyle> GetEdgeStyles()
		{
			foreach (EdgeStyle style in getStandardEdgeStyles()) yield return style;
		}

		#endregion

		#region private

		/// <summary>
		/// Builds seven map styles, each pairing a box, fill and edge style with a node
		/// orientation. These are new instances, separate from those in the box, fill and edge
		/// lists, even where their settings match.
		/// </summary>
		private static List<MapStyle> getStandardMapStyles()
		{
			if (_standardMapStyles == null)
			{
				_standardMapStyles = new List<MapStyle>();
				// Rectangular horizontal single connection
				_standardMapStyles.Add(new MapStyle(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Flat),
					new FillStyle(System.Drawing.Color.White),
					new EdgeStyle(EdgeLayout.Straight, EdgePointer.Pointer, EdgePointer.None, true),
					NodeOrientation.Horizontal));
				// Round vertical single connection
				_standardMapStyles.Add(new MapStyle(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Round),
					new FillStyle(System.Drawing.Color.White),
					new EdgeStyle(EdgeLayout.Angled, EdgePointer.None, EdgePointer.None),
					NodeOrientation.Vertical));
				// Round horizonal single connection decorated
				_standardMapStyles.Add(new MapStyle(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Round, 1, true),
					new FillStyle(System.Drawing.Color.White, true),
					new EdgeStyle(EdgeLayout.Straight, EdgePointer.None, EdgePointer.None),
					NodeOrientation.Horizontal));
				// Round vertical single connection decorated
				_standardMapStyles.Add(new MapStyle(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Round, 1, true),
					new FillStyle(System.Drawing.Color.White, true),
					new EdgeStyle(EdgeLayout.Angled, EdgePointer.None, EdgePointer.None),
					NodeOrientation.Vertical));
				// Round horizontal single connection
				_standardMapStyles.Add(new MapStyle(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Round),
					new FillStyle(System.Drawing.Color.White),
					new EdgeStyle(EdgeLayout.Angled, EdgePointer.None, EdgePointer.None),
					NodeOrientation.Horizontal));
				// Rectangular vertical single connection
				_standardMapStyles.Add(new MapStyle(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Flat),
					new FillStyle(System.Drawing.Color.White),
					new EdgeStyle(EdgeLayout.Straight, EdgePointer.Pointer, EdgePointer.None, true),
					NodeOrientation.Vertical));
				// Round radial single connection decorated
				_standardMapStyles.Add(new MapStyle(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Round),
					new FillStyle(System.Drawing.Color.LightBlue, true),
					new EdgeStyle(EdgeLayout.Forked, EdgePointer.None, EdgePointer.None),
					NodeOrientation.Radial));
			}
			return _standardMapStyles;
		}

		/// <summary>
		/// Builds four black styles, all with third argument 1. It covers both outline kinds with
		/// the last flag true, then both with it false.
		/// </summary>
		private static List<BoxStyle> getStandardBoxStyles()
		{
			if (_standardBoxStyles == null)
			{
				_standardBoxStyles = new List<BoxStyle>();
				_standardBoxStyles.Add(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Round, 1, true));
				_standardBoxStyles.Add(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Flat, 1, true));
				_standardBoxStyles.Add(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Round, 1, false));
				_standardBoxStyles.Add(new BoxStyle(System.Drawing.Color.Black, OutlineStyle.Flat, 1, false));
			}
			return _standardBoxStyles;
		}

		/// <summary>
		/// The first two fills are white, one without the flag and one with it. The next six take
		/// their colours from Services.GetNeutralNodeColor with indexes 1 through 6.
		/// </summary>
		private static List<FillStyle> getStandardFillStyles()
		{
			if (_standardFillStyles == null)
			{
				_standardFillStyles = new List<FillStyle>();
				_standardFillStyles.Add(new FillStyle(System.Drawing.Color.White));
				_standardFillStyles.Add(new FillStyle(System.Drawing.Color.White, true));
				// These colours are read only once, when the list is first built, so the cached
				// styles keep whatever the method returned at that moment.
				_standardFillStyles.Add(new FillStyle(Services.GetNeutralNodeColor(1), true));
				_standardFillStyles.Add(new FillStyle(Services.GetNeutralNodeColor(2), true));
				_standardFillStyles.Add(new FillStyle(Services.GetNeutralNodeColor(3), true));
                _standardFillStyles.Add(new FillStyle(Services.GetNeutralNodeColor(4), true));
                _standardFillStyles.Add(new FillStyle(Services.GetNeutralNodeColor(5), true));
                _standardFillStyles.Add(new FillStyle(Services.GetNeutralNodeColor(6), true));
            }
			return _standardFillStyles;
		}

		/// <summary>
		/// Builds nine styles from three layouts. Each layout appears first with no pointers, then
		/// with a pointer at the first end, then with a pointer at the second end. The fourth
		/// argument is passed as true only on the six pointer entries. Adding in a different order
		/// changes the order callers enumerate.
		/// </summary>
		private static List<EdgeStyle> getStandardEdgeStyles()
		{
			if (_standardEdgeStyles == null)
			{
				_standardEdgeStyles = new List<EdgeStyle>();
				_standardEdgeStyles.Add(new EdgeStyle(EdgeLayout.Straight, EdgePointer.None, EdgePointer.None));
				_standardEdgeStyles.Add(new EdgeStyle(EdgeLayout.Angled, EdgePointer.None, EdgePointer.None));
				_standardEdgeStyles.Add(new EdgeStyle(EdgeLayout.Forked, EdgePointer.None, EdgePointer.None));
				_standardEdgeStyles.Add(new EdgeStyle(EdgeLayout.Straight, EdgePointer.Pointer, EdgePointer.None, true));
				_standardEdgeStyles.Add(new EdgeStyle(EdgeLayout.Angled, EdgePointer.Pointer, EdgePointer.None, true));
				_standardEdgeStyles.Add(new EdgeStyle(EdgeLayout.Forked, EdgePointer.Pointer, EdgePointer.None, true));
				_standardEdgeStyles.Add(new EdgeStyle(EdgeLayout.Straight, EdgePointer.None, EdgePointer.Pointer, true));
				_standardEdgeStyles.Add(new EdgeStyle(EdgeLayout.Angled, EdgePointer.None, EdgePointer.Pointer, true));
				_standardEdgeStyles.Add(new EdgeStyle(EdgeLayout.Forked, EdgePointer.None, EdgePointer.Pointer, true));
			}
			return _standardEdgeStyles;
		}

		#endregion
	}
}
