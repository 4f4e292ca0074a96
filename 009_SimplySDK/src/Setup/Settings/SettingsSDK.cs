/*
 * Builds one settings model and a page object for each settings area, giving callers a single
 * entry point. The company system, vendor options and vendor duty pages wrap sub-models of the
 * shared SettingsModel, so their changes land in it. The five names pages are built with no
 * arguments. Each gets its own NameTerminologyModel from the base constructor rather than one
 * taken from SettingsModel. Save passes everything through the model's OK handler.
 */
using Simply.Domain.Setup;
using SimplySDK.Setup.Settings.Customer;
using SimplySDK.Setup.Settings.Company;
using SimplySDK.Setup.Settings.Vendor;
using SimplySDK.Setup.Settings.Inventory;
using SimplySDK.Setup.Settings.Payroll;
using SimplySDK.Setup.Settings.Projects;
using System.ComponentModel;

namespace SimplySDK.Setup.Settings
{
    public class SettingsSDK
    {
        private SettingsModel       m_model = null;
        private CompanySystemSDK    m_csSDK = null;
        private VendorOptionsSDK    m_voSDK = null;
        private VendorDutySDK       m_vdSDK = null;
        private VendorNamesSDK      m_vnSDK = null;
        private CustomerNamesSDK    m_cnSDK = null;
        private PayrollNamesSDK     m_pnSDK = null;
        private InventoryNamesSDK   m_inSDK = null;
        private ProjectsNamesSDK    m_pjnSDK = null;


        public SettingsSDK()
        {
            m_model = new SettingsModel();
            // These three pages wrap sub-models of m_model, so they must be created after m_model
            // exists.
            m_csSDK = new CompanySystemSDK( m_model.CompanySystemModel );
            m_voSDK = new VendorOptionsSDK( m_model.VendorOptionsModel );
            m_vdSDK = new VendorDutySDK( m_model.VendorDutyModel );
            // Each names page constructs its own NameTerminologyModel here.
            m_vnSDK = new VendorNamesSDK();
            m_cnSDK = new CustomerNamesSDK();
            m_pnSDK = new PayrollNamesSDK();
            m_inSDK = new InventoryNamesSDK();
            m_pjnSDK = new ProjectsNamesSDK();
        }

        public SettingsModel SettingsModel
        {
            get { return m_model; }
        }

        public CompanySystemSDK CompanySystemPage
        {
            get { return m_csSDK; }
        }

        public VendorOptionsSDK VendorOptionsPage
        {
            get { return m_voSDK; }
        }

        public VendorDutySDK VendorDutyPage
        {
            get { return m_vdSDK; }
        }

        public VendorNamesSDK VendorNamesPage
        {
            get { return m_vnSDK; }
        }

        public CustomerNamesSDK CustomerNamesPage
        {
            get { return m_cnSDK; }
        }

        public PayrollNamesSDK PayrollNamesPage
        {
            get { return m_pnSDK; }
        }

        public InventoryNamesSDK InventoryNamesPage
        {
            get { return m_inSDK; }
        }

        public ProjectsNamesSDK ProjectsNamesPage
        {
            get { return m_pjnSDK; }
        }

        public void Save()
        {
            CancelEventArgs args = new CancelEventArgs();
            // Calls the model's OK handler with a null sender and a fresh CancelEventArgs. The
            // Cancel flag is not read afterward, so Save reports nothing about the outcome.
            m_model.OnOKClicked(null, args);
        }
    }
}
