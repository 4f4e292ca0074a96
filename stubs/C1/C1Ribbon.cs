// Stand-in for the outside ribbon form (C1.Win.C1Ribbon.C1RibbonForm) as the message
// center (012) uses it: an ordinary WinForms Form whose BackgroundColor is its BackColor.
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
    public class C1RibbonForm : Form
    {
        public Color BackgroundColor
        {
            get { return this.BackColor; }
            set { this.BackColor = value; }
        }
    }
}
