using System.Collections.Generic;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// Makes apps without a window (to load templates or draw their pictures) for the
    /// document types registered with it: each type's box flavors, files and file format.
    /// </summary>
    public static class FactoryNoGUI
    {
        private class Kind
        {
            public IFlavorFactory Flavors;
            public ScriptFileFactory Files;
            public FileFormatDetails Header;
        }

        private static readonly Dictionary<string, Kind> kinds = new Dictionary<string, Kind>();
        private static string first;

        public static void Register(string documentType, IFlavorFactory flavors, ScriptFileFactory files, FileFormatDetails header)
        {
            kinds[documentType] = new Kind { Flavors = flavors, Files = files, Header = header };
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
            return new MasterApp(kind.Flavors, kind.Files, kind.Header);
        }
    }
}
