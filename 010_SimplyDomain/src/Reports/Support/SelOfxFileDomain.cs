/*
 * File-selection settings for importing an OFX file: the title and filter come from the ofx string
 * table, and the chosen file is not validated.
 */
using System.Text;
using System.Windows.Forms;
using Simply.Domain.Utility;


namespace Simply.Domain.Reports.Support
{
    public class SelOfxFileDomain : SelFileDomain
    {

        public SelOfxFileDomain()
        {
            Title = SimplyLanguage.Instance.GetString("ofx", "OFX_IMPORTTITLE");
            Filter = SimplyLanguage.Instance.GetString("ofx", "OFX_IMPORTFILTER");
        }

        /// <summary>
        /// Accepts any selected file.
        /// </summary>
        public override bool IsFileValid()
        {
            // no check
            return true;
        }
    }
}
