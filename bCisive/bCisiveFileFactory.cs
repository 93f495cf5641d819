/*
 * Builds bCisiveFile objects for the ScriptFileFactory base, either from content lines with their
 * format header or by handing raw script text to bCisiveFile.FromScript.
 */
using System.Collections.Generic;

using Ixrorio.App;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.SimpleModel;
using Microsoft.VisualBasic;

namespace Ixrorio.bCisive {
    public class bCisiveFileFactory : ScriptFileFactory {
        public bCisiveFileFactory() {
        }

        /// <summary>
        /// Passes the lines and header straight to the bCisiveFile constructor; nothing is parsed
        /// here.
        /// </summary>
        public override ScriptFile FromLinesAndHeader(List<IContentLine> lines, FileFormatDetails header) {
            return new bCisiveFile(lines, header);
        }

        public override ScriptFile FromScript(string script, FileFormatDetails header) {
            return bCisiveFile.FromScript(script, header);
        }

    }
}
