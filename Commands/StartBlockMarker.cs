/*
 * Command that does nothing; marks where a block of commands begins.
 */
namespace Ixrorio.Commands
{
	sealed class StartBlockMarker : NoOpCommand
	{
		public StartBlockMarker()
        {
        }
	}
}
