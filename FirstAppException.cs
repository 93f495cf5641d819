/*
 * Sealed exception on the shared base. Each constructor passes its message and inner cause
 * straight through unchanged.
 */
using System; 
 
internal sealed class FirstAppException : BaseAppException 
{ 
    internal FirstAppException()
    { 
    } 
 
    internal FirstAppException(string message) : base(message) 
    { 
    } 
 
    internal FirstAppException(string message, Exception innerException) : base(message, innerException) 
    { 
    } 
} 
