/*
 * Declares a parameterless delegate type that returns nothing.
 */
namespace Ixrorio.TemplateConverter {
	public delegate void PropertiesUpdatedHandler ();
}
