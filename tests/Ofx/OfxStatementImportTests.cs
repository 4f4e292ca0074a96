using System;
using System.Collections.Generic;
using System.IO;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.ConnectionManagerService;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Ofx
{
    /// <summary>
    /// Online-banking statement import: OfxFileReader reads an OFX statement, the reader's Account
    /// (OnlineBankingUtil) finds the online-banking account by the statement's transit and account
    /// numbers, and the lines are stored as the code stores downloaded statements: one heading per
    /// account (tStmtDwn, found again through AccountDataService.HasStatementDownloadData) and its lines
    /// (tSDLine), read back through the online-banking report list. Storing is the host program's step
    /// (Import); the test does it with the project's entities.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class OfxStatementImportTests
    {
        private const string Transit = "00123";
        private const string BankAcct = "4455667";
        private static readonly AcctNum Chequing = new AcctNum(10600000);

        [Fact]
        public void StatementIsReadAndStoredForItsBankAccountAndASecondImportAddsNothing()
        {
            WithCompany((dir, alert) =>
            {
                string file = Path.Combine(dir, "statement.ofx");
                File.WriteAllText(file, Statement(Transit, BankAcct));

                Assert.Equal(2, Import(file));
                Assert.Empty(alert.Stops);
                Assert.Equal(0, Import(file));

                int headerId = 0;
                Assert.True(AccountDataService.HasStatementDownloadData(Chequing, ref headerId));
                StmtDwnLdHeading heading = new StmtDwnLdHeading(headerId);
                Assert.True(heading.Load());
                Assert.Equal(new DateTime(2026, 1, 5), heading.Start);
                Assert.Equal(new DateTime(2026, 1, 10), heading.End);

                OnlineBankingRptDataList lines = new OnlineBankingRptDataList();
                lines.Load(headerId, heading.Start, heading.End, null, null);
                Assert.Equal(2, lines.Count);
                OnlineBankingRptData cheque = lines[0].FITID == "F1" ? lines[0] : lines[1];
                OnlineBankingRptData deposit = lines[0].FITID == "F1" ? lines[1] : lines[0];
                Assert.Equal(-125.5, cheque.Amount);
                Assert.Equal(125.5, cheque.AmountDebit);
                Assert.Equal("101", cheque.ChkRefNum);
                Assert.Equal("Office rent Unit 4", cheque.Desc);
                Assert.Equal((short)OFXTRNTYPE_CLASS.OFXTRNTYPE_CHEQUE, cheque.TrnType);
                Assert.Equal(900.0, deposit.AmountCredit);
                Assert.Equal((short)OFXTRNTYPE_CLASS.OFXTRNTYPE_DEP, deposit.TrnType);
                Assert.Equal(new DateTime(2026, 1, 10), deposit.Posted);
            });
        }

        [Fact]
        public void NonOfxFileAndAnotherAccountsStatementAreRefused()
        {
            WithCompany((dir, alert) =>
            {
                string notOfx = Path.Combine(dir, "notes.txt");
                File.WriteAllText(notOfx, "Date,Amount\n2026-01-05,-125.50\n");
                OfxFileReader reader = new OfxFileReader();
                reader.FileName = notOfx;
                reader.OfxParseFile();
                Assert.Equal(new[] { SimplyMessageId.OfxInvalidResponse }, alert.Stops.ToArray());
                Assert.Equal(0, reader.Transactions.Count);

                // A statement cut off before its closing tag is not read either.
                string cut = Path.Combine(dir, "cut.ofx");
                string text = Statement(Transit, BankAcct);
                File.WriteAllText(cut, text.Substring(0, text.IndexOf("</BANKTRANLIST>")));
                reader.FileName = cut;
                reader.OfxParseFile();
                Assert.Equal(SimplyMessageId.OfxInvalidResponse, alert.Stops[1]);
                Assert.Equal(0, reader.Transactions.Count);

                // Another bank's account: read, but no online-banking account of these books is its.
                string other = Path.Combine(dir, "other.ofx");
                File.WriteAllText(other, Statement(Transit, "9999999"));
                reader.FileName = other;
                reader.OfxParseFile();
                Assert.Equal(2, reader.Transactions.Count);
                Assert.Null(reader.Account);
            });
        }

        /// <summary>
        /// The host's import step: reads the file, finds the statement's account, and stores the lines
        /// not stored yet (a line is one bank transaction, known by its FITID) under the account's
        /// heading, whose period grows to cover them. Returns the number of lines stored.
        /// </summary>
        private static int Import(string file)
        {
            OfxFileReader reader = new OfxFileReader();
            reader.FileName = file;
            reader.OfxParseFile();
            Account account = reader.Account;
            Assert.NotNull(account);

            int headerId = 0;
            StmtDwnLdHeading heading;
            if (AccountDataService.HasStatementDownloadData(account.AcctNum, ref headerId))
            {
                heading = new StmtDwnLdHeading(headerId);
                Assert.True(heading.Load());
            }
            else
            {
                heading = new StmtDwnLdHeading();
                heading.Id = heading.LockNextPID();
                heading.AcctNum = account.AcctNum;
            }
            HashSet<string> stored = new HashSet<string>();
            if (heading.Start.HasValue)
            {
                OnlineBankingRptDataList lines = new OnlineBankingRptDataList();
                lines.Load(heading.Id, heading.Start, heading.End, null, null);
                foreach (OnlineBankingRptData line in lines)
                    stored.Add(line.FITID);
            }

            int added = 0;
            foreach (OfxTransaction trans in reader.Transactions)
            {
                if (!stored.Add(trans.FITID))
                    continue;
                StatementDownloadDetailLine line = new StatementDownloadDetailLine();
                line.Id = line.LockNextPID();
                line.SDHdrId = heading.Id;
                line.Posted = trans.Posted;
                line.Amount = trans.Amount;
                line.FITID = trans.FITID;
                line.TrnType = trans.TrnType;
                line.ChkRefNum = trans.ChkRefNum;
                line.Desc = trans.Desc;
                line.Save();
                added++;
                if (!heading.Start.HasValue || trans.Posted < heading.Start)
                    heading.Start = trans.Posted;
                if (!heading.End.HasValue || trans.Posted > heading.End)
                    heading.End = trans.Posted;
            }
            heading.Save();
            return added;
        }

        /// <summary>A one-statement OFX (SGML) file for the bank account: a cheque and a deposit.</summary>
        private static string Statement(string transit, string acct)
        {
            return "OFXHEADER:100\nDATA:OFXSGML\nVERSION:102\n\n<OFX>\n<BANKMSGSRSV1>\n<STMTTRNRS>\n<TRNUID>1\n" +
                   "<STMTRS>\n<CURDEF>CAD\n<BANKACCTFROM>\n<BANKID>" + transit + "\n<ACCTID>" + acct + "\n<ACCTTYPE>CHECKING\n</BANKACCTFROM>\n" +
                   "<BANKTRANLIST>\n<DTSTART>20260101\n<DTEND>20260131\n" +
                   "<STMTTRN>\n<TRNTYPE>CHECK\n<DTPOSTED>20260105\n<TRNAMT>-125.50\n<FITID>F1\n<CHECKNUM>101\n<NAME>Office rent\n<MEMO>Unit 4\n</STMTTRN>\n" +
                   "<STMTTRN>\n<TRNTYPE>DEP\n<DTPOSTED>20260110120000[-5:EST]\n<TRNAMT>900.00\n<FITID>F2\n<NAME>Customer deposit\n</STMTTRN>\n" +
                   "</BANKTRANLIST>\n<LEDGERBAL><BALAMT>774.50<DTASOF>20260131</LEDGERBAL>\n</STMTRS>\n</STMTTRNRS>\n</BANKMSGSRSV1>\n</OFX>\n";
        }

        /// <summary>
        /// A new company holding the chart's account ranges and one chequing account set up for online
        /// banking with transit 00123 and account 4455667; alerts are recorded.
        /// </summary>
        private static void WithCompany(Action<string, RecordingAlert> body)
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                IAlert before = SimplySystem.Instance.AlertInstance;
                RecordingAlert alert = new RecordingAlert();
                try
                {
                    SimplySystem.Instance.SetDALSingletons();
                    // No host program: lists and settings are read from the database (as the SDK does).
                    ListRecMgr.SetLoadFromDatabaseFlag(true);
                    CompanySetting.SetLoadFromDatabaseFlag(true);
                    CompanySettingCollection.SetLoadFromDatabaseFlag(true);
                    CompShared.Instance.SessionDate = new DateTime(2026, 1, 31);
                    SimplySystem.Instance.AlertInstance = alert;
                    short group = 1;
                    foreach (int start in new[] { 10000000, 20000000, 30000000, 40000000, 50000000 })
                    {
                        AccountRange range = new AccountRange();
                        range.Id = group;
                        range.AccountGroup = AccountGroup.CreateAccountGroupByID(group++);
                        range.StartAcctNum = new AcctNum(start);
                        range.EndAcctNum = new AcctNum(start + 9999999);
                        range.Save();
                    }
                    Account account = new Account();
                    account.ID = 1;
                    account.AcctNum = Chequing;
                    account.Name = "Chequing";
                    account.UseOnLineBanking = true;
                    account.BankTransitNumber = new BankID(Transit);
                    account.BankAcctNumber = new BankAccount(BankAcct);
                    account.Save();
                    // The ranges are read once per company; they were read while the rows above were saved.
                    AccountRanges.Instance.PurgeSetting();
                    body(company.Folder, alert);
                }
                finally
                {
                    // The lists and settings read for this company go with it.
                    SimplySystem.Instance.FireCompanyClosedEvent();
                    ListRecMgr.SetLoadFromDatabaseFlag(false);
                    CompanySetting.SetLoadFromDatabaseFlag(false);
                    CompanySettingCollection.SetLoadFromDatabaseFlag(false);
                    if (before != null)
                        SimplySystem.Instance.AlertInstance = before;
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }

        private static string SchemaDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        /// <summary>Records the message ids of stop alerts; answers nothing else.</summary>
        private sealed class RecordingAlert : AlertBase
        {
            public readonly List<SimplyMessageId> Stops = new List<SimplyMessageId>();
            public override void StopAlert(SimplyMessage message) { Stops.Add(message.MessageId); }
            public override void InfoAlert(SimplyMessage message) { }
            public override bool StopAlertNotShow(SimplyMessage message) { Stops.Add(message.MessageId); return false; }
            public override void AdviceAlert(SimplyMessage message) { }
            public override AlertResult WarnAlert(SimplyMessage message) { return AlertResult.OK; }
            public override AlertResult AskAlert(SimplyMessage message) { return AlertResult.NOTHING; }
            public override AlertResult AskAlertAdvice(SimplyMessage message) { return AlertResult.NOTHING; }
            public override AlertResult YNCAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult AskSaveAlert() { return AlertResult.CANCEL; }
            public override int CustomAlert(SimplyCustomMessage message) { return 0; }
            public override AlertResult YesAllNoAlert(SimplyMessage message) { return AlertResult.NOTHING; }
            public override AlertResult IgnoreRetryAlert(SimplyMessage message) { return AlertResult.IGNORE; }
            public override AlertResult RetryCancelAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult ContinueAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult BackupAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult SetReadyAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult TestPrintAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService) { Stops.Add(message.MessageId); }
        }
    }
}
