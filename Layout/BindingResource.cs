using System.Collections.Generic;

namespace Ixrorio.Layout
{
    /// <summary>
    /// Messages of the layout engine, looked up by key; an unknown key is returned as it is.
    /// </summary>
    public static class BindingResource
    {
        private static readonly Dictionary<string, string> messages = new Dictionary<string, string>
        {
            { "Exception_Layout_EmptyNodes", "The layout needs at least one node." },
        };

        public static string Get(string key)
        {
            string result;
            return messages.TryGetValue(key, out result) ? result : key;
        }
    }
}
