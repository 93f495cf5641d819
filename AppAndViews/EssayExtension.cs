namespace Ixrorio.AppAndViews
{
    /// <summary>
    /// The file extension of essay templates.
    /// </summary>
    public static class EssayExtension
    {
        public const string ESSAY_EXT = ".essay";
    }
}
