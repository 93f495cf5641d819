using System;

namespace Ixrorio.Exceptions
{
    /// <summary>
    /// The base of the program's own exceptions.
    /// </summary>
    public class IxrorioException : Exception
    {
        public IxrorioException()
        {
        }

        public IxrorioException(string message) : base(message)
        {
        }
    }
}
