// Stand-in for the Microsoft Agent ActiveX control (AxAgentObjects.AxAgent), which Mono cannot host:
// a plain control that draws nothing and takes the designer's OcxState.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxAgentObjects
{
    public class AxAgent : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
