// Stand-in for the outside input-control library (namespace C1.Win.C1Input) as the message center (012) uses
// it: the styled button, here an ordinary WinForms Button.
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public enum VisualStyle
    {
        Custom,
        System,
        Office2007Blue,
        Office2007Black,
        Office2007Silver,
    }

    public class C1Button : Button
    {
        public VisualStyle VisualStyleBaseStyle { get; set; }
    }
}
