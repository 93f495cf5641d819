/*
 * Defines the bCisive document type on ScriptFile. It builds documents from content lines or a
 * non-empty script, lists the format converters and writes the HTML prelude.
 */
using System.Collections.Generic;
using Ixrorio.App;
using Ixrorio.App.bCisiveFileUpdaters;
using Ixrorio.AppAndViews;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.bCisive
{
    public class bCisiveFile : ScriptFile
    {
        public bCisiveFile(List<IContentLine> lines, FileFormatDetails header) : base(lines, header) { }
        /// <summary>
        /// The private constructor is reached only through FromScript, which checks the script
        /// first.
        /// </summary>
        bCisiveFile(string s, FileFormatDetails h) : base(s, h) { }
        public static bCisiveFile FromScript(string script, FileFormatDetails header)
        {
            DBC.RequireNonEmpty(script);
            return new bCisiveFile(script, header);
        }
        protected override List<FileFormatConverter> GetConverterChain()
        {
            var ret = new List<FileFormatConverter>();
            // Converters are listed in ascending version order, with UpdateHeaderFrom(100, 2)
            // between the 100_01 and 100_03 steps.
            ret.Add(new Update_100_01());
            ret.Add(new UpdateHeaderFrom(100, 2));
            ret.Add(new Update_100_03());
            return ret;
        }
        protected override string GetPreludeForCurrentFormat()
        {
            // Constants.DOWNLOAD_LINK is inserted as-is inside the h3 heading.
            return "<html style=\"background:#fff0f0\"><body style=\"font-family:verdana,'trebuchet ms',sans-serif\">" +
                "<h3>Opening bCisive document:<br><br>" + Constants.DOWNLOAD_LINK + "</h3></body></html>";
        }
    }
}
