/*
 * Declares one string property, Script, that can be read and set.
 */
namespace Ixrorio.SimpleModel.Commands
{
	public interface IScriptable
	{
		string Script {get; set;}
	}
}
