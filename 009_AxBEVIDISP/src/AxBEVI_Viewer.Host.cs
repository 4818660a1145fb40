/*
 * The AxHost members that the forms set on the viewer (GetOcx, ContainingControl, OcxState,
 * RightToLeft, Enabled, ImeMode), declared on the wrapper itself and passed on to AxHost. Callers
 * compiled against this assembly then name AxBEVI_Viewer, not AxHost, for them, so the managed
 * viewer stand-in (stubs/AxBEVIDISP, a plain Control) can take this assembly's place in the run
 * folder and answer them.
 */
using System.Windows.Forms;

namespace AxBEVIDISP
{
    public partial class AxBEVI_Viewer
    {
        public new object GetOcx() { return base.GetOcx(); }

        public new ContainerControl ContainingControl { get { return base.ContainingControl; } set { base.ContainingControl = value; } }

        public new State OcxState { get { return base.OcxState; } set { base.OcxState = value; } }

        public new bool RightToLeft { get { return base.RightToLeft; } set { base.RightToLeft = value; } }

        public new bool Enabled { get { return base.Enabled; } set { base.Enabled = value; } }

        public new ImeMode ImeMode { get { return base.ImeMode; } set { base.ImeMode = value; } }
    }
}
