using System.Collections.Generic;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// Makes apps without a window (to load templates or draw their pictures) for the
    /// document types registered with it: each type's box flavors, files, file format and the
    /// parts its map views draw with.
    /// </summary>
    public static class FactoryNoGUI
    {
        private class Kind
        {
            public IFlavorFactory Flavors;
            public ScriptFileFactory Files;
            public FileFormatDetails Header;
            public IFernViewParts ViewParts;
        }

        private static readonly Dictionary<string, Kind> kinds = new Dictionary<string, Kind>();
        private static string first;

        public static void Register(string documentType, IFlavorFactory flavors, ScriptFileFactory files, FileFormatDetails header, IFernViewParts viewParts)
        {
            kinds[documentType] = new Kind { Flavors = flavors, Files = files, Header = header, ViewParts = viewParts };
            if (first == null)
                first = documentType;
        }

        /// <summary>An app of the document type registered first.</summary>
        public static MasterApp CreateMasterApp()
        {
            return CreateMasterApp(first);
        }

        public static MasterApp CreateMasterApp(string documentType)
        {
            DBC.Require(documentType != null && kinds.ContainsKey(documentType), "Unknown document type " + documentType);
            Kind kind = kinds[documentType];
            return new MasterApp(kind.Flavors, kind.Files, kind.Header) { ViewParts = kind.ViewParts };
        }

        /// <summary>A map view of the app, not shown in a window, made its current view.</summary>
        public static FernView CreateAndAddFernView(MasterApp app)
        {
            MockFernView view = new MockFernView(app, app.ViewParts);
            view.MakeCurrent();
            return view;
        }
    }
}
