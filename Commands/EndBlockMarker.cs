/*
 * Command that does nothing; marks where a block of commands ends.
 */
namespace Ixrorio.Commands
{
	sealed class EndBlockMarker : NoOpCommand
	{
		public EndBlockMarker()
        {
        }
	}
}
