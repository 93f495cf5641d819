using System.Collections.Generic;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
    /// <summary>A group of custom box types and the templates that make them.</summary>
    public class CustomGroup
    {
        private readonly Dictionary<string, ITemplate> templates = new Dictionary<string, ITemplate>();
        private readonly List<string> customTypes = new List<string>();

        public CustomGroup(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public List<string> CustomTypes
        {
            get { return customTypes; }
        }

        internal Dictionary<string, ITemplate> Templates
        {
            get { return templates; }
        }
    }

    /// <summary>
    /// The custom types of boxes that templates register: a group name and a type name lead
    /// to the template that makes such a box.
    /// </summary>
    public static class CustomGroupManager
    {
        private static readonly Dictionary<string, CustomGroup> groups = new Dictionary<string, CustomGroup>();

        public static IEnumerable<CustomGroup> Groups
        {
            get { return groups.Values; }
        }

        public static void Register(string group, string type, ITemplate template)
        {
            CustomGroup g;
            if (!groups.TryGetValue(group, out g))
                groups[group] = g = new CustomGroup(group);
            if (!g.CustomTypes.Contains(type))
                g.CustomTypes.Add(type);
            g.Templates[type] = template;
        }

        public static bool Contains(string group)
        {
            return group != null && groups.ContainsKey(group);
        }

        public static bool Contains(string group, string type)
        {
            return Contains(group) && type != null && groups[group].Templates.ContainsKey(type);
        }

        public static CustomGroup GetGroup(string group)
        {
            return groups[group];
        }

        public static ITemplate GetTemplate(string group, string type)
        {
            return groups[group].Templates[type];
        }
    }
}
