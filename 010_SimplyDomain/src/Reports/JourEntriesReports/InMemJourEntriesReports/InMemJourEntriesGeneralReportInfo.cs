using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Reports;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{
    //=======================================================================================
    public class InMemJourEntriesGeneralReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesGeneralReportInfo(ReportOptionsModel option)
            : base(   option,
                TerminologyBridge.Create().InMemGenJourReportExportFile,
                TerminologyBridge.Create().GenJourReportTitle, 521, 
                SIMPLY_BOOK_ID.GENJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemJourEntriesPurchasesReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesPurchasesReportInfo(ReportOptionsModel option)
            : base(option, 
                   SimplyLanguage.Instance.GetString("Expfiles", "PURJOUR_FILE"), 
                   TerminologyBridge.Create().InMemPurchaseJourReportTitle, 523, 
                   SIMPLY_BOOK_ID.PURJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemUnpaidJourEntriesPurchasesReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemUnpaidJourEntriesPurchasesReportInfo(ReportOptionsModel option)
            : base(option, 
                   SimplyLanguage.Instance.GetString("Expfiles", "UNPAIDPAY_FILE"), 
                   TerminologyBridge.Create().InMemPurchaseJourReportTitle, 523, 
                   SIMPLY_BOOK_ID.PURJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemJourEntriesSalesReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesSalesReportInfo(ReportOptionsModel option)
            : base(option, 
                   SimplyLanguage.Instance.GetString("Expfiles", "SALEJOUR_FILE"), 
                   TerminologyBridge.Create().InMemSalesJourReportTitle, 524,
                   SIMPLY_BOOK_ID.SALEJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemUnpaidJourEntriesSalesReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemUnpaidJourEntriesSalesReportInfo(ReportOptionsModel option)
            : base(option, 
                   SimplyLanguage.Instance.GetString("Expfiles", "UNPAIDREC_FILE"), 
                   TerminologyBridge.Create().InMemSalesJourReportTitle, 524,
                   SIMPLY_BOOK_ID.SALEJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemJourEntriesPaymentReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesPaymentReportInfo(ReportOptionsModel option)
            : base(option, 
                   SimplyLanguage.Instance.GetString("Expfiles", "PAYJOUR_FILE"),
                   TerminologyBridge.Create().InMemPaymentJourReportTitle, 525,
                   SIMPLY_BOOK_ID.PAYJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemJourEntriesReceiptReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesReceiptReportInfo(ReportOptionsModel option)
            : base(option, 
                   SimplyLanguage.Instance.GetString("Expfiles", "RECJOUR_FILE"), 
                   TerminologyBridge.Create().InMemReceiptJourReportTitle, 526,
                   SIMPLY_BOOK_ID.RECJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemJourEntriesPayrollReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesPayrollReportInfo(ReportOptionsModel option)
            : base(option, 
                   SimplyLanguage.Instance.GetString("Expfiles", "EMPJOUR_FILE"), 
                   TerminologyBridge.Create().InMemPayrollJourReportTitle, 527,
                   SIMPLY_BOOK_ID.EMPJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemJourEntriesAutoPayrollReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesAutoPayrollReportInfo(ReportOptionsModel option)
            : base(option,
                   SimplyLanguage.Instance.GetString("Expfiles", "EMPJOUR_FILE"),
                   TerminologyBridge.Create().InMemAutopayrollJourReportTitle, 530,
                   SIMPLY_BOOK_ID.AUTOPAYJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemJourEntriesItemAssemblyReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesItemAssemblyReportInfo(ReportOptionsModel option)
            : base(   option, 
                SimplyLanguage.Instance.GetString("Expfiles", "TRANJOUR_FILE"), 
                TerminologyBridge.Create().InMemItemAssemblyJourReportTitle, 528,
                SIMPLY_BOOK_ID.TRANJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemJourEntriesItemAssemblyProPremReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesItemAssemblyProPremReportInfo(ReportOptionsModel option)
            : base(option,
                SimplyLanguage.Instance.GetString("Expfiles", "TRANJOUR_FILE"),
                TerminologyBridge.Create().InMemItemAssemblyProPremJourReportTitle, 528,
                SIMPLY_BOOK_ID.TRANJOUR)
        {
        }
    }
    
    //=======================================================================================
    public class InMemJourEntriesInventAdjReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesInventAdjReportInfo(ReportOptionsModel option)
            : base(option, 
                   SimplyLanguage.Instance.GetString("Expfiles", "ADJJOUR_FILE"), 
                   TerminologyBridge.Create().InMemInventAdjJourReportTitle, 529,
                   SIMPLY_BOOK_ID.ADJJOUR)
        {
        }
    }

    //=======================================================================================
    public class InMemJourEntriesDepositSlipReportInfo
        : InMemJourEntriesReportInfoBase
    {
        //=======================================================================================
        public InMemJourEntriesDepositSlipReportInfo(ReportOptionsModel option)
            : base(option, 
                   SimplyLanguage.Instance.GetString("Expfiles", "DSLIPJOUR_FILE"), 
                   TerminologyBridge.Create().InMemInventDepositSlipReportTitle, 531,
                   SIMPLY_BOOK_ID.DEPOSITJOUR)
        {
        }
    }

}
