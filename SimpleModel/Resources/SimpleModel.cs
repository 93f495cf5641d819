/*
 * Texts of the simple model, reached from Note.cs through the alias Resources.
 */
namespace Ixrorio.SimpleModel.Resources
{
    public static class SimpleModel
    {
    }

    public static class NodeDescriptions
    {
        public const string NOTE = "Note";
    }
}
