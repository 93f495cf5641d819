/*
 * Non-interactive view whose Add, DeleteItem and Update ignore the node they receive, so model
 * changes reported to it change nothing.
 */
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
namespace Ixrorio.Views
{
	public abstract class ViewNoSeparateModel : ViewNotInteractive
	{
		public ViewNoSeparateModel (IMasterApp app,string name)
			:base (app,name)
		{
		}
		public override void Add (INode node, SelectAfterAdd select, bool atDefaultLocation)
		{
		}
		public override void DeleteItem (INode idea)
		{
		}
		public override void Update (INode node)
		{
		}
	}
}
