/*
 * Describes one script line by its kind, parameters, target variable and called method; style and
 * hyperlink types append or return these.
 */
using System.Collections.Generic;

namespace Ixrorio.SimpleModel.Interfaces
{
    public enum LineType
    {
        Blank,
        Comment,
        If,
        Else,
        Assignment,
        Call,
        Unknown
    }

    public interface IContentLine
    {
        LineType LineType { get;}
        List<string> Parameters { get;}
        string VariableName { get; set;}
        string MethodName { get; set; }

        void SetIndent(int i);

        bool HasMethod { get; }
    }
}
