/*
 * Base class for the names pages. Each instance builds its own NameTerminologyModel in the
 * constructor and exposes that model's CompName and CompTerm to subclasses, plus the model itself
 * publicly.
 */
using Simply.Domain.Setup.Settings.Customer;
using Simply.Domain.Setup;
using Sage.Simply.Domain.Entities;

namespace SimplySDK.Setup.Settings
{
    public class NamesTerminologySDK
    {
        protected CompName CompName
        {
            get { return m_model.CompName; }
        }

        protected CompTerm CompTerminology
        {
            get { return m_model.CompTerm; }
        }

        public NameTerminologyModel NamesTerminologyModel
        {
            get { return m_model; }
        }

        NameTerminologyModel m_model = null;

        public NamesTerminologySDK()
        {
            m_model = new NameTerminologyModel();
        }
    }
}
