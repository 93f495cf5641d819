using System;
using System.Text.RegularExpressions;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.App.bCisiveFileUpdaters
{
    /// <summary>
    /// 100.01: ratings are written by name; before, svc_node_rating took the rating's number.
    /// </summary>
    public class Update_100_01 : FileFormatConverter
    {
        public override FileFormat Target
        {
            get { return new FileFormat(100, 1); }
        }

        public override string Convert(string script)
        {
            return Regex.Replace(script, @"svc_node_rating\((\d+)\)", delegate(Match m)
            {
                return "svc_node_rating(\"" + Enum.GetName(typeof(Rating), int.Parse(m.Groups[1].Value)) + "\")";
            });
        }
    }

    /// <summary>
    /// 100.03: a box's text is set with svc_node_text; before, it was the node property "Text".
    /// </summary>
    public class Update_100_03 : FileFormatConverter
    {
        public override FileFormat Target
        {
            get { return new FileFormat(100, 3); }
        }

        public override string Convert(string script)
        {
            return Regex.Replace(script, "svc_node_property\\(\"Text\", ", "svc_node_text(");
        }
    }
}
