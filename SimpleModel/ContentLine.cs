/*
 * One line of a document script: an assignment "var = method(params)", a call "method(params)",
 * a comment or a blank line. P adds a parameter as written (a variable, a number, True/False), Q
 * adds a text parameter as a quoted script string. ToString gives the line as the script engine
 * reads it, indented by SetIndent levels.
 */
using System.Collections.Generic;
using Ixrorio.AppAndViews;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    public class ContentLine : IContentLine
    {
        private LineType lineType;
        private List<string> parameters = new List<string>();
        private string variableName;
        private string methodName;
        private string text = string.Empty;
        private int indent;

        private ContentLine(LineType lineType)
        {
            this.lineType = lineType;
        }

        public static ContentLine Assign(string variableName, string methodName)
        {
            ContentLine result = new ContentLine(LineType.Assignment);
            result.variableName = variableName;
            result.methodName = methodName;
            return result;
        }

        public static ContentLine Call(string methodName)
        {
            ContentLine result = new ContentLine(LineType.Call);
            result.methodName = methodName;
            return result;
        }

        public static ContentLine Comment(string text)
        {
            ContentLine result = new ContentLine(LineType.Comment);
            result.text = text;
            return result;
        }

        /// <summary>A line written as it is: the slides' lines, which the presentation writes itself.</summary>
        public static ContentLine Line(string text)
        {
            ContentLine result = new ContentLine(LineType.Unknown);
            result.text = text;
            return result;
        }

        /// <summary>Adds a parameter written as it is.</summary>
        public ContentLine P(string parameter)
        {
            parameters.Add(parameter);
            return this;
        }

        /// <summary>Adds a text parameter, quoted and escaped.</summary>
        public ContentLine Q(string value)
        {
            parameters.Add(Constants.QuoteText(value ?? string.Empty));
            return this;
        }

        public LineType LineType { get { return lineType; } }

        public List<string> Parameters { get { return parameters; } }

        public string VariableName
        {
            get { return variableName; }
            set { variableName = value; }
        }

        public string MethodName
        {
            get { return methodName; }
            set { methodName = value; }
        }

        public void SetIndent(int i)
        {
            indent = i;
        }

        public bool HasMethod
        {
            get { return !string.IsNullOrEmpty(methodName); }
        }

        public override string ToString()
        {
            string body;
            switch (lineType)
            {
                case LineType.Assignment:
                    body = variableName + " = " + methodName + "(" + string.Join(", ", parameters.ToArray()) + ")";
                    break;
                case LineType.Call:
                    body = methodName + "(" + string.Join(", ", parameters.ToArray()) + ")";
                    break;
                case LineType.Comment:
                    body = "# " + text;
                    break;
                default:
                    body = text;
                    break;
            }
            return new string(' ', 4 * indent) + body;
        }
    }
}
