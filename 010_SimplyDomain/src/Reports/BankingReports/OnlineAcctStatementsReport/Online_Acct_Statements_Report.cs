/*
 * Builds an online-banking report over OFX transactions held by the options object's file reader.
 * The options class owns an OfxFileReader and an OfxTempFileReader, keeps the reader's file name
 * in step with the stored option text, and picks report info from its import flag. GetReportData
 * parses the file. For an import report it then reads the temporary file and reports that list;
 * otherwise it reports the parsed file's list. The title, page headers and summary notes read the
 * same file reader that GetReportData parses.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Simply.Domain.Support;
using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.BankingReports.OnlineAcctStatementsReport
{
    public class OnlineAcctStatementsReportBuilder : OnlineBankingReportBuilder
    {
        #region helper methods
        /// <summary>
        /// Uses an `as` cast, so this is null when OptionsModel is another type, and every member
        /// below would then throw on first use.
        /// </summary>
        private OnlineAcctStatementsReportOptions Options
        {
            get { return OptionsModel as OnlineAcctStatementsReportOptions; }
        }

        /// <summary>
        /// Scans every transaction of the file reader for the earliest and latest Posted date.
        /// Dates 5 Mar, 1 Mar and 9 Mar give min 1 Mar and max 9 Mar. A null or empty list sets
        /// both to default(DateTime). A transaction with no Posted value throws at `.Value`.
        /// </summary>
        private void GetRptMaxMinDates(ref DateTime? maxDate, ref DateTime? minDate)
        {
            IBasicList allTransactions = Options.FileReader.Transactions;
            if (allTransactions == null || allTransactions.Count <= 0)
            {
                maxDate = minDate = new DateTime?(new DateTime());
                return;
            }
            // Both bounds start at the first item, so the first loop pass just compares it with
            // itself.
            maxDate = minDate = ((OfxTransaction)allTransactions[0]).Posted;

            foreach (OfxTransaction tran in allTransactions)
            {
                if (maxDate.Value < tran.Posted.Value)
                {
                    maxDate = tran.Posted;
                }
                if (minDate.Value > tran.Posted.Value)
                {
                    minDate = tran.Posted;
                }
            }

        }
        #endregion
        #region ReportBuilder implementation

        /// <summary>
        /// For an import report, the rows come from the temporary file rather than from the parsed
        /// file.
        /// </summary>
        protected override IBasicList GetReportData()
        {
            Options.FileReader.OfxParseFile();
            if (Options.FileReader.IsImpRpt)
            {
                Options.TempFileReader.OfxReadTempFile();
                return Options.TempFileReader.OfxTransactions;
            }
            else
                return Options.FileReader.Transactions;
        }

        /// <summary>
        /// With no transactions, the base title is used without a date range. Otherwise it becomes
        /// "title  min to max", with a localized word for "to". The range comes from
        /// FileReader.Transactions, so it covers the whole parsed file even when the rows come from
        /// the temporary file.
        /// </summary>
        protected override string BuildReportTitle()
        {
            if (Options.FileReader.Transactions.Count == 0)
                return base.BuildReportTitle();

            string reportTitle = Options.ReportTitle;

            //range
            string to = SimplyLanguage.Instance.GetString("Misc", "MISCTO");
            DateTime? maxDate = null;
            DateTime? minDate = null;
            this.GetRptMaxMinDates(ref maxDate, ref minDate);
            DateFormat dateFormat = new DateFormatReport();
            reportTitle += "  " + dateFormat.FormatDate(minDate) + " " + to + " " + dateFormat.FormatDate(maxDate);

            return reportTitle;
        }

        /// <summary>
        /// Copies the rows into a List&lt;object&gt; for ListData and reports progress on a 0–1000
        /// scale. With 4 rows the calls are 250, 500, 750 and 1000. An empty list never enters the
        /// loop, so there is no division by zero. Any item that is not an OfxTransaction fails the
        /// foreach cast.
        /// </summary>
        protected override RawData CreateRawData()
        {
            IBasicList trans = GetReportData();
            
            List<object> objTrans = new List<object>();
            int count = 0;
            foreach (OfxTransaction tran in trans)
            {
                UpdateProgress(++count * 1000 / trans.Count);
                objTrans.Add(tran);
            }
            ListData data = new ListData(objTrans);
            return data;
        }

        /// <summary>
        /// In import mode, the Status column is built as a text column bound to the "Status"
        /// property. Any other column ID, or any call outside import mode, is handled by the base
        /// class.
        /// </summary>
        protected override TableColumn CreateColumnForID(Data.SimplyReportColumn col)
        {
            if (Options.ImportFlag == true)
            {
                bool userSet = false;
                TableColumn c = null;
                switch (col.ID)
                {
                    case (int)OnlineAcctStatementsColumnIDs.Status:
                        c = ConvertToTextColumn(col, "Status");
                        userSet = true;
                        // Clearing the flag makes only the first Status column in an import run a
                        // text column. It also writes the same field that CreateDefaultReportInfo
                        // reads, so later report-info creation takes the non-import branch.
                        Options.ImportFlag = false;
                        break;
                }

                if (userSet)
                    return c;
            }
            return base.CreateColumnForID(col);
        }

        #region create data viewer
        /// <summary>
        /// Runs only for import reports with a viewer. It writes a blank note, a line with the
        /// total transaction count, a line with the unmatched count, and another blank note. The
        /// count lines are indented by ten spaces.
        /// </summary>
        protected override void AddReportNote()
        {
            if (this.Viewer != null && Options.FileReader.IsImpRpt)
            {
                TextualStyle style = CreateTextualStyle(RowType.LabelRow);
                Viewer.AddReportNote("", style);
                long sum = Options.FileReader.Transactions.Count;
                string strLine = "          " + sum.ToString();
                strLine += " " + SimplyLanguage.Instance.GetString("ofx", "OFX_REPORTSUMMARY_LINE1");
                Viewer.AddReportNote(strLine, style);

                long unMatchSum = 0;
                // Unmatched is every file transaction when NoMatched is set. Otherwise it is the
                // file count minus the temporary-file count: 10 and 7 give 3.
                if (this.Options.TempFileReader.NoMatched == true)
                {
                    unMatchSum = this.Options.FileReader.Transactions.Count;
                }
                else
                {
                    unMatchSum = this.Options.FileReader.Transactions.Count - this.Options.TempFileReader.OfxTransactions.Count;
                }
                string unMatchedLine = "          " + unMatchSum.ToString();
                unMatchedLine += " " + SimplyLanguage.Instance.GetString("ofx", "OFX_REPORTSUMMARY_LINE2");
                Viewer.AddReportNote(unMatchedLine, style);

                Viewer.AddReportNote("", style);
            }
        }

        /// <summary>
        /// Import reports get the account name, then transit and account numbers on one line.
        /// Otherwise, a known account gets its display string, with a currency-mismatch message
        /// added when its currency code differs from the file's. An unknown account gets a
        /// not-found message instead. Every path ends with a blank header line.
        /// </summary>
        public override void InitDataViewer(ReportDataViewer viewer)
        {
            string strLine1 = "";
            string strLine2 = "";
            string strLine3 = "";
            base.InitDataViewer(viewer);
            TextualStyle pageHeaderStyle = CreateTextualStyle(RowType.CompanyNameRow);
            if (Options.FileReader.IsImpRpt)
            {
                strLine1 = SimplyLanguage.Instance.GetString("Brec", "BR_ACCOUNT");
                strLine1 = string.Format(strLine1, Options.FileReader.Account.DisplayStringInReport);
                strLine2 = SimplyLanguage.Instance.GetString("ofx", "OFXTITLE_TRANSITNUM");
                strLine2 = string.Format(strLine2, Options.FileReader.Account.BankTransitNumber.BankTransitNumber);
                strLine3 = SimplyLanguage.Instance.GetString("ofx", "OFXTITLE_ACCOUNTNUM");
                strLine3 = string.Format(strLine3, Options.FileReader.Account.BankAcctNumber.BankAccountNumber);

                viewer.AddPageHeader(strLine1, pageHeaderStyle);
                viewer.AddPageHeader(strLine2 + "  " + strLine3, pageHeaderStyle);
            }
            else
            {
                string strLine = "";
                // A null Account means the file's account could not be linked, so the message is
                // built from the raw numbers taken from the file.
                if (Options.FileReader.Account != null)
                {
                    strLine1 = Options.FileReader.Account.DisplayStringInReport;
                    if( ! Options.FileReader.Account.Currency.CurrCode.Equals(Options.FileReader.CurrencyCode))
                    {
                        strLine = SimplyLanguage.Instance.GetString("ofx", "OFXERRORS_WRONGCURRENCYRPT");
                        strLine = string.Format(strLine, Options.FileReader.CurrencyCode, Options.FileReader.Account.Currency.CurrCode);
                        strLine1 += " - " + strLine;
                    }
 
                    viewer.AddPageHeader(strLine1, pageHeaderStyle);
                }
                else
                {
                    // Bank accounts show both transit and account number; for the other case only
                    // the account number is passed.
                    if (Options.FileReader.IsBankAcct)
                    {
                        strLine = SimplyLanguage.Instance.GetString("ofx", "OFXERRORS_ACCTNOTFOUNDRPT");
                        strLine = string.Format(strLine, Options.FileReader.TransitNum, Options.FileReader.BankAcctNum);
                    }
                    else
                    {
                        //creidt card
                        strLine = SimplyLanguage.Instance.GetString("ofx", "OFXERRORS_CCACCTNOTFOUNDRPT");
                        strLine = string.Format(strLine, Options.FileReader.BankAcctNum);

                    }

                    viewer.AddPageHeader(strLine, pageHeaderStyle);
                }
            }
            viewer.AddPageHeader("", pageHeaderStyle);
        }
        #endregion
        #endregion
    }

    #region report option class
    /// <summary>
    /// Holds the OFX readers and the import and web flags for the report. It also maps the stored
    /// option text to the reader's file name.
    /// </summary>
    public class OnlineAcctStatementsReportOptions : Simply.Framework.Domain.Reports.ReportOptionsModel
    {
        private OfxFileReader m_fileReader;
        private OfxTempFileReader m_tempFileReader;
        bool m_fromImport;
        bool m_fromWeb;

        /// <summary>
        /// fromWeb is kept only for imports and forced false otherwise. An import also takes its
        /// file path from the profile and marks the reader as an import report.
        /// </summary>
        public OnlineAcctStatementsReportOptions(bool fromImport, bool fromWeb) : base()
        {
            m_fileReader = new OfxFileReader();
            m_tempFileReader = new OfxTempFileReader();
            m_fromImport = fromImport;

            if (m_fromImport)
            {
                m_fromWeb = fromWeb;
                FileName = Profile.Instance.MatchTranReportFilePath(m_fromWeb);
                this.FileReader.IsImpRpt = true;
            }
            else
            {
                m_fromWeb = false;
            }
        }

        /// <summary>
        /// OK is enabled only while the named file exists on disk.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                return System.IO.File.Exists(FileName);
            }
        }
        public OfxFileReader FileReader
        {
            get { return m_fileReader; }
            set { m_fileReader = value; }
        }

        public OfxTempFileReader TempFileReader
        {
            get { return m_tempFileReader; }
            set { m_tempFileReader = value; }
        }

        /// <summary>
        /// ReportOptions.Text1 holds the file name. Reading it also copies it into the reader when
        /// they differ, so the reader follows changes made to Text1 directly. A null reader
        /// FileName would throw at Equals.
        /// </summary>
        public string FileName
        {
            get
            {
                if (!m_fileReader.FileName.Equals(ReportOptions.Text1))
                {
                    m_fileReader.FileName = ReportOptions.Text1;
                }
                return ReportOptions.Text1;
            }
            set
            {
                // Acts only on a real change. PrePropertySet receives the old value read through
                // the getter. The finally block makes PostPropertySet run even if an assignment
                // throws.
                if (ReportOptions.Text1 != value)
                {
                    PrePropertySet("FileName", FileName, value);
                    try
                    {
                        ReportOptions.Text1 = value;
                        m_fileReader.FileName = value;

                    }
                    finally
                    {
                        PostPropertySet("FileName", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Determine whether is from importt layout
        /// </summary>
        public bool ImportFlag
        {
            // This field is shared with the constructor and CreateDefaultReportInfo. The builder
            // clears it after its first import-mode Status column.
            get { return m_fromImport; }
            set { m_fromImport = value; }
        }

        public bool WebFlag
        {
            get { return m_fromWeb; }
            set { m_fromWeb = value; }

        }
        /// <summary>
        /// Gets a brief description of the report options and/or filter preparation.
        /// </summary>
        /// Each class inheriting from this class must implement its own
        /// version of this property.
        /// <remarks>This property is used by the financial reports. </remarks>
        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("ofx", "OFXSDDOWNTITLE"); }
        }
        /// <summary>
        /// Sets default values for report options and filters.
        /// </summary>
        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
        }

        public override bool ValidateOptions()
        {
            if (!base.ValidateOptions())
            {
                return false;
            }

            return true;
        }

        protected void SaveRecentViewReports(int rptType)
        {
        }

        protected void ReloadSNUserPref()
        {

        }

        /// <summary>
        /// Import runs use the ACCTRECSTAT_FILE layout, with the same title key whether or not the
        /// web flag is set. Other runs use STMTDWNPRVW_FILE with OFXSDDOWNTITLE. Both use the
        /// OnlineStatements report type.
        /// </summary>
        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDefaultReportInfo()
        {
            string titleInfo = string.Empty;
            if (m_fromImport)
            {
                titleInfo = m_fromWeb == true ? "OFXSDBRDETTITLE" : "OFXSDBRDETTITLE";
                return new OnlineAcctStatementsReportInfo<OnlineAcctStatementsReportBuilder, OnlineBankingReportColumns>(this, "Expfiles", "ACCTRECSTAT_FILE", "ofx", titleInfo , (int)ReportType.OnlineStatements);
            }
            titleInfo = "OFXSDDOWNTITLE";
            return new OnlineAcctStatementsReportInfo<OnlineAcctStatementsReportBuilder, OnlineBankingReportColumns>(this, "Expfiles", "STMTDWNPRVW_FILE", "ofx", titleInfo , (int)ReportType.OnlineStatements);
        }

        /// <summary>
        /// Returns an identifier for the type of report.
        /// </summary>
        protected override int CreateReportTypeID()
        {
            return (int)ReportType.OnlineStatements;
        }
    }
    #endregion
}
