/*
 * Sealed exception on the shared base. The parameterless constructor leaves the message to the
 * framework default.
 */
using System; 
 
internal sealed class ThirdAppException : BaseAppException 
{ 
    internal ThirdAppException()
    { 
    } 
 
    internal ThirdAppException(string message) : base(message) 
    { 
    } 
 
    internal ThirdAppException(string message, Exception innerException) : base(message, innerException) 
    { 
    } 
} 
