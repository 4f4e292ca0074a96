/*
 * Defines the shared options base for list reports, AcctListReportOptionsSDK built on it, and the
 * report class that hands out those options. ListReportOptionsSDK installs no model of its own;
 * each subclass calls SetReportOptionsModel in its constructor. The base's IncludeInactive and
 * InactiveString then read that model through a ListReportOptions cast.
 */
namespace SimplySDK.Reports.ListReports
{
    #region Options
    public class ListReportOptionsSDK : Support.ReportOptionsSDK
    {
        #region Protected Properties

        /// <summary>
        /// The `as` cast gives null unless a subclass has installed a model derived from
        /// ListReportOptions. Every member here depends on that.
        /// </summary>
        protected Simply.Domain.Reports.ListReports.ListReportOptions ListReportOptions
        {
            get
            {
                return ReportOptions as Simply.Domain.Reports.ListReports.ListReportOptions;
            }
        }
        #endregion

        #region Public Interface

        public bool IncludeInactive
        {
            get
            {
                return ListReportOptions.IncludeInactive;
            }
            set
            {
                ListReportOptions.IncludeInactive = value;
            }
        }

        public string InactiveString
        {
            get
            {
                return ListReportOptions.IncludeInactiveText;
            }
        }

        #endregion
    }

	public class AcctListReportOptionsSDK : ListReportOptionsSDK
	{

		#region Constructors
		public AcctListReportOptionsSDK()
			: base()
		{
			SetReportOptionsModel(new Simply.Domain.Reports.ListReports.AcctListReportOptions());
		}

        #endregion

		#region Public Interface

        /// <summary>
        /// Casts ReportOptions to AcctListReportOptions inline on each get and set, so both
        /// accessors depend on the model installed by the constructor.
        /// </summary>
        public bool IncludeHistoricalAccts
        {
           get
            {
                return (ReportOptions as Simply.Domain.Reports.ListReports.AcctListReportOptions).IncludeHistAccounts;
            }
            set
            {
                (ReportOptions as Simply.Domain.Reports.ListReports.AcctListReportOptions).IncludeHistAccounts = value;
            }
        }

        public bool IncludeDepartments
        {
           get
            {
                return (ReportOptions as Simply.Domain.Reports.ListReports.AcctListReportOptions).IncludeDepartments;
            }
            set
            {
                (ReportOptions as Simply.Domain.Reports.ListReports.AcctListReportOptions).IncludeDepartments = value;
            }
        }


		#endregion

	}

    #endregion

    #region Report

    public class AcctListReportSDK : Support.ReportSDK
    {
        /// <summary>
        /// Returns a new AcctListReportOptionsSDK, which installs its own AcctListReportOptions
        /// model.
        /// </summary>
        protected override Support.ReportOptionsSDK CreateReportOptionsSDK()
        {
            return new AcctListReportOptionsSDK();
        }
    }

    #endregion
}
