using System.Collections.Generic;
using System.IO;
using System.Text;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.App
{
    /// <summary>
    /// A document saved as a script: a header line that names its file format, a prelude that
    /// a web browser shows when the file is opened in one, and the script that rebuilds the
    /// workspace when it is run. Converters bring a script of an older format up to date.
    /// </summary>
    public abstract class ScriptFile
    {
        /// <summary>How the header line begins; the header is a comment of the script.</summary>
        public const string HeaderPrefix = "#@DocFormat ";

        private FileFormatDetails header;
        private string script;

        protected ScriptFile(List<IContentLine> lines, FileFormatDetails header)
            : this(JoinLines(lines), header)
        {
        }

        protected ScriptFile(string script, FileFormatDetails header)
        {
            DBC.Require(script != null);
            DBC.Require(header != null);
            this.script = script;
            this.header = header;
        }

        public FileFormatDetails Header
        {
            get { return header; }
        }

        public string Script
        {
            get { return script; }
        }

        protected abstract List<FileFormatConverter> GetConverterChain();

        protected abstract string GetPreludeForCurrentFormat();

        /// <summary>
        /// Runs every converter whose format is newer than the script's, oldest first, and
        /// moves the header along.
        /// </summary>
        public ScriptFile ConvertToCurrentFormat()
        {
            foreach (FileFormatConverter converter in GetConverterChain())
            {
                if (header.Format.IsLaterThan(converter.Target))
                    continue;
                script = converter.Convert(script);
                header = new FileFormatDetails(converter.Target, converter.Target, header.Prefix);
            }
            return this;
        }

        /// <summary>The text written to disk: header, prelude (as a string the script skips), script.</summary>
        public string ToFileText()
        {
            return header + "\n'''" + GetPreludeForCurrentFormat() + "'''\n" + script;
        }

        /// <summary>
        /// Splits the text of a file into its header and script. A file without a header is
        /// taken as the oldest format, 100.00.
        /// </summary>
        public static string ReadFileText(string text, out FileFormatDetails header)
        {
            text = text.Replace("\r\n", "\n");
            int end = text.IndexOf('\n');
            string first = end < 0 ? text : text.Substring(0, end);
            header = new FileFormatDetails(first, HeaderPrefix);
            if (!header.Valid)
            {
                header = new FileFormatDetails(100, 0, HeaderPrefix);
                return text;
            }
            string body = end < 0 ? string.Empty : text.Substring(end + 1);
            if (body.StartsWith("'''"))
            {
                int close = body.IndexOf("'''", 3);
                int next = close < 0 ? -1 : body.IndexOf('\n', close);
                body = next < 0 ? string.Empty : body.Substring(next + 1);
            }
            return body;
        }

        private static string JoinLines(List<IContentLine> lines)
        {
            StringBuilder sb = new StringBuilder();
            foreach (IContentLine line in lines)
                sb.Append(line.ToString()).Append('\n');
            return sb.ToString();
        }
    }

    /// <summary>
    /// Makes the script files of one kind of document.
    /// </summary>
    public abstract class ScriptFileFactory
    {
        public abstract ScriptFile FromLinesAndHeader(List<IContentLine> lines, FileFormatDetails header);

        public abstract ScriptFile FromScript(string script, FileFormatDetails header);

        /// <summary>Reads a document from disk.</summary>
        public ScriptFile Load(string path)
        {
            FileFormatDetails header;
            string script = ScriptFile.ReadFileText(File.ReadAllText(path, Encoding.UTF8), out header);
            return FromScript(script.Length == 0 ? "\n" : script, header);
        }
    }

    /// <summary>
    /// One step of the file format's history: brings a script up to the format Target.
    /// </summary>
    public abstract class FileFormatConverter
    {
        public abstract FileFormat Target { get; }

        public abstract string Convert(string script);
    }

    /// <summary>
    /// A step that changed only the format number in the header: the script stays as it is.
    /// </summary>
    public class UpdateHeaderFrom : FileFormatConverter
    {
        private readonly FileFormat target;

        public UpdateHeaderFrom(int major, int minor)
        {
            target = new FileFormat(major, minor);
        }

        public override FileFormat Target
        {
            get { return target; }
        }

        public override string Convert(string script)
        {
            return script;
        }
    }
}
