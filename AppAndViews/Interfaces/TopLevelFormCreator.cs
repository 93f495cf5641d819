/*
 * Delegate that builds and returns a Form from an IInstanceManager and a path string.
 */
using System.Windows.Forms;

namespace Ixrorio.AppAndViews.Interfaces
{
	public delegate Form TopLevelFormCreator(IInstanceManager windowManager,
	                                         string path);
}
