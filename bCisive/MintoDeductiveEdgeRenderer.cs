/*
 * A straight-edge renderer whose ForceParentArrow override always returns true, which switches on
 * the base renderer's parent-arrow behaviour.
 */
using System.Windows.Forms;
using Ixrorio.Actions;
using Ixrorio.Fern;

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
