/*
 * A straight-edge renderer whose ForceParentArrow override always returns true, which switches on
 * the base renderer's parent-arrow behaviour.
 */
using System.Windows.Forms;
using Ixrorio.GUI.Actions;
using Ixrorio.Actions;
using Ixrorio.Fern;
using Ixrorio.Fern.CEO;

namespace Ixrorio.bCisive
{
    public class MintoDeductiveEdgeRenderer: StraightEdgeRenderer {
        public MintoDeductiveEdgeRenderer() {
        }

        protected override bool ForceParentArrow {
            get { return true; }
        }
    }
}
