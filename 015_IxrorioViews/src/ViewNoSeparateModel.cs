using D=Ixrorio.SimpleModel.Interfaces;
namespace Ixrorio.Views
{
	public abstract class ViewNoSeparateModel : ViewNotInteractive
	{
		public ViewNoSeparateModel (Ixrorio.AppAndViews.Interfaces.IMasterApp app,string name)
			:base (app,name)
		{
		}
		public override void Add (D.INode node, Ixrorio.AppAndViews.Interfaces.SelectAfterAdd select, bool atDefaultLocation)
		{
		}
		public override void DeleteItem (D.INode idea)
		{
		}
		public override void Update (D.INode node)
		{
		}
	}
}
