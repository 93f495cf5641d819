/*
 * Reads the Minto-deductive flag from a node's tags, and holds that tag key and the notes text
 * strings.
 */
using System;

namespace Ixrorio.SimpleModel.Interfaces {
    public class Minto {
        public static bool IsMintoDeductive(INode node) {
            bool result = false;
            if(node != null) {
            object tag = node.GetTag(SimpleModelConstants.TAG_EDITORSEMANTICS_MINTODEDUCTIVE_KEY);
                // A string tag is parsed and stored back as a bool, so later calls take the bool
                // branch. A null node, missing tag or other type yields false. Boolean.Parse
                // throws on text other than true or false.
                if (tag is string) {
                    result = Boolean.Parse((string) tag);
                    node.SetTag(SimpleModelConstants.TAG_EDITORSEMANTICS_MINTODEDUCTIVE_KEY, result);
                }
                else if(tag is bool) {
                    result = (bool) tag;
                }
            }
            return result;
        }
    }

    public class SimpleModelConstants
    {
        internal const string TAG_EDITORSEMANTICS_MINTODEDUCTIVE_KEY = "TAG_EDITORSEMANTICS_MINTODEDUCTIVE_KEY";

        public static string NOTES_DEFAULT_TEXT = "Notes: ";
        public static string NOTES_NO_SELECTION_TEXT = "Notes: Select an idea to view/edit the notes"; 
    }
}
