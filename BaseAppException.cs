/*
 * Common parent that derives from ApplicationException. Its protected constructors let only
 * subclasses create it, and one catch handles all.
 */
using System; 
 
internal class BaseAppException : ApplicationException 
{ 
    protected BaseAppException()
    { 
    } 
 
    protected BaseAppException(string message) : base(message) 
    { 
    } 
 
    protected BaseAppException(string message, Exception innerException) : base(message, innerException) 
    { 
    } 
} 
