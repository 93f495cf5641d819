/*
 * Defines the note flavor of a node. Its display name comes from resources and it reports FSNote.
 * It accepts only an Undefined rating, cannot attach as parent or child, and returns no
 * paste-below target.
 */
using Ixrorio.SimpleModel.Interfaces;
using Resources = Ixrorio.SimpleModel.Resources.SimpleModel;


namespace Ixrorio.SimpleModel
{
	public class Note : Flavor
	{
		public Note(INode node)
			: base(node)
		{
		}

		public override string Name
        {
            get { return Resources.NodeDescriptions.NOTE; }
        }

        public override NodeFlavor AsEnum
        {
            get { return NodeFlavor.FSNote; }
        }

        public override bool Valid(Rating rating)
		{
			return rating == Rating.Undefined;
		}

		public override bool CanAttachAsChild(NodeFlavor childFlavor)
		{
			return false;
		}
		public override bool CanAttachAsParent(NodeFlavor parentFlavor)
		{
			return false;
		}

		public override INode GetPasteBelowTarget()
		{
			return null;
		}
	}
}
