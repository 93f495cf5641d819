/*
 * Sealed exception with the same three constructors, so a catch on this exact type singles it out.
 */
using System; 
 
internal sealed class SecondAppException : BaseAppException 
{ 
    internal SecondAppException()
    { 
    } 
 
    internal SecondAppException(string message) : base(message) 
    { 
    } 
 
    internal SecondAppException(string message, Exception innerException) : base(message, innerException) 
    { 
    } 
} 
