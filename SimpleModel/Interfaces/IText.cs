/*
 * Text and Name, with the generic form adding a model manager typed to T.
 */
namespace Ixrorio.SimpleModel.Interfaces
{
    public interface IText {
        string Text { get; set; }
        string Name{ get; set; }
    }

    public interface IText<T> : IText { 
        IModelManager<T> ModelManager{ get; set; }
    }
}
