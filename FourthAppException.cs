/*
 * Sealed exception on the shared base. The two-argument constructor keeps the underlying cause
 * available through InnerException.
 */
using System; 
 
internal sealed class FourthAppException : BaseAppException 
{ 
    internal FourthAppException()
    { 
    } 
 
    internal FourthAppException(string message) : base(message) 
    { 
    } 
 
    internal FourthAppException(string message, Exception innerException) : base(message, innerException) 
    { 
    } 
} 
