/*
 * Exercises online banking on books set up by BankCompany.With. OfxFileReader parses an SGML OFX
 * statement written by Statement and ties it to a chart account by its transit and account number.
 * The tests store the parsed lines as heading and detail entities and read them back through
 * AccountDataService and the report's data list. They also show the account ledger carrying stored
 * statements along when a bank number changes, an account is renumbered, or an account is removed.
 * The matched-lines report reads a binary temp file that Write fills with marshalled header and
 * detail records, whose dates Packed encodes. Failures surface through books.Stops or a swapped
 * alert.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Accounting.Tests.Bank;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain;
using Simply.Domain.Ledgers;
using Simply.Domain.Reports.BankingReports.OnlineAcctStatementsReport;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Xunit;

namespace Accounting.Tests.Ofx
{
    /// <summary>
    /// Online banking: OfxFileReader reads a statement and finds its online-banking account
    /// (OnlineBankingUtil); the online statement report shows a statement file, or, after an import,
    /// the lines the import matched to posted entries. Storing the lines (tStmtDwn, tSDLine), their
    /// duplicate check and the matching were the host program's import step: no code of the project
    /// does them; the host hands its matches over in a temp file (OfxTempFileReader).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class OfxStatementImportTests
    {
        /// <summary>
        /// The parse must raise no stop, must find Chequing from the file's BANKID and ACCTID, and
        /// must keep the file's order of transactions (F1, then F2).
        /// </summary>
        [Fact]
        public void StatementIsReadForItsBankAccountAndItsLinesStoreUnderTheAccountsHeading()
        {
            BankCompany.With(books =>
            {
                OfxFileReader reader = new OfxFileReader();
                // Statement writes the file under the books' folder with BankCompany.Transit as
                // BANKID and the given number as ACCTID.
                reader.FileName = Statement(books.Folder, BankCompany.BankAcct);
                reader.OfxParseFile();
                Assert.Empty(books.Stops);
                Assert.Equal(BankCompany.Chequing, reader.Account.AcctNum.AcctNumAsID);
                OfxTransaction[] trans = reader.Transactions.Cast<OfxTransaction>().ToArray();
                Assert.Equal(new[] { "F1", "F2" }, trans.Select(t => t.FITID).ToArray());
                // A negative TRNAMT keeps its sign in Amount and appears as a positive
                // AmountDebit. The deposit's 900.00 lands in AmountCredit instead.
                Assert.Equal(-125.5, trans[0].Amount);
                Assert.Equal(125.5, trans[0].AmountDebit);
                Assert.Equal("101", trans[0].ChkRefNum);
                // Desc joins NAME and MEMO with a space ("Office rent" + "Unit 4"). CHECKNUM
                // becomes ChkRefNum and TRNTYPE CHECK maps to the cheque class.
                Assert.Equal("Office rent Unit 4", trans[0].Desc);
                Assert.Equal((short)OFXTRNTYPE_CLASS.OFXTRNTYPE_CHEQUE, trans[0].TrnType);
                Assert.Equal(900.0, trans[1].AmountCredit);
                Assert.Equal((short)OFXTRNTYPE_CLASS.OFXTRNTYPE_DEP, trans[1].TrnType);
                // The deposit's DTPOSTED carries a time and a zone suffix, yet Posted compares
                // equal to the bare day, so only the date part is kept.
                Assert.Equal(new DateTime(2026, 1, 10), trans[1].Posted);

                // The host's step: the lines under the account's heading, through the entities.
                StmtDwnLdHeading heading = new StmtDwnLdHeading();
                // The heading spans the first and last posting dates of the parsed lines. It is
                // saved before the lines because each line refers to it through SDHdrId.
                heading.Id = heading.LockNextPID();
                heading.AcctNum = reader.Account.AcctNum;
                heading.Start = trans[0].Posted;
                heading.End = trans[1].Posted;
                heading.Save();
                foreach (OfxTransaction t in trans)
                {
                    StatementDownloadDetailLine line = new StatementDownloadDetailLine();
                    line.Id = line.LockNextPID();
                    line.SDHdrId = heading.Id;
                    line.Posted = t.Posted;
                    line.Amount = t.Amount;
                    line.FITID = t.FITID;
                    line.TrnType = t.TrnType;
                    line.ChkRefNum = t.ChkRefNum;
                    line.Desc = t.Desc;
                    line.Save();
                }
                // HasStatementDownloadData finds the heading stored under the account number and
                // returns its ID through headerId. Load then reads that heading's lines over its
                // span, with the last two arguments passed as null.
                int headerId = 0;
                Assert.True(AccountDataService.HasStatementDownloadData(new AcctNum(BankCompany.Chequing), ref headerId));
                OnlineBankingRptDataList lines = new OnlineBankingRptDataList();
                lines.Load(headerId, heading.Start, heading.End, null, null);
                // Single fails if F1 is absent or stored twice. The stored amount of -125.5 reads
                // back as a positive AmountDebit of 125.5.
                OnlineBankingRptData cheque = lines.Cast<OnlineBankingRptData>().Single(l => l.FITID == "F1");
                Assert.Equal(2, lines.Count);
                Assert.Equal((short)OFXTRNTYPE_CLASS.OFXTRNTYPE_CHEQUE, cheque.TrnType);
                Assert.Equal(125.5, cheque.AmountDebit);
            });
        }

        /// <summary>
        /// The statement writes amounts with a dot. Parsing under de-DE, whose decimal separator is
        /// a comma, must still give -125.5 and 900, so the reader's number parsing does not follow
        /// the thread's culture.
        /// </summary>
        [Fact]
        public void StatementAmountsReadTheSameUnderACommaDecimalCulture()
        {
            BankCompany.With(books =>
            {
                OfxFileReader reader = new OfxFileReader();
                reader.FileName = Statement(books.Folder, BankCompany.BankAcct);
                // The current culture is saved so it can be restored once the parse ends.
                System.Globalization.CultureInfo before = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    reader.OfxParseFile();
                }
                finally
                {
                    // Restoring the culture in finally keeps a failed parse from leaving later
                    // code on this thread under de-DE.
                    System.Threading.Thread.CurrentThread.CurrentCulture = before;
                }
                OfxTransaction[] trans = reader.Transactions.Cast<OfxTransaction>().ToArray();
                Assert.Equal(-125.5, trans[0].Amount);
                Assert.Equal(900.0, trans[1].AmountCredit);
            });
        }

        /// <summary>
        /// A new bank account number on an account holding a stored statement: the account ledger saves it and removes the
        /// statement (heading and lines) of the old number.
        /// </summary>
        [Fact]
        public void ANewBankAccountNumberSavesAndRemovesTheStoredStatement()
        {
            BankCompany.With(books =>
            {
                // One heading and one line are stored directly under Chequing's number, without
                // any parse.
                StmtDwnLdHeading heading = new StmtDwnLdHeading();
                heading.Id = heading.LockNextPID();
                heading.AcctNum = new AcctNum(BankCompany.Chequing);
                heading.Start = heading.End = new DateTime(2026, 1, 5);
                heading.Save();
                StatementDownloadDetailLine line = new StatementDownloadDetailLine();
                line.Id = line.LockNextPID();
                line.SDHdrId = heading.Id;
                line.Posted = heading.Start;
                line.Amount = -125.5;
                line.FITID = "F1";
                line.Save();

                AccountLedgerModel ledger = VersionFactoryDomain.Instance.CreateAccountLedgerModel();
                // Loading by list ID must succeed before the bank number is changed on the loaded
                // Account.
                Assert.True(ledger.LoadLedgerRecByID(BankCompany.ListId(BankCompany.Chequing)));
                ((Account)ledger.Ledger).BankAcctNumber = new BankAccount("9988776");
                // The save must succeed with no stop. Afterwards no heading is found under
                // Chequing's number, so the heading and its line went with the old bank number.
                Assert.True(ledger.SaveCurrentLedger());
                Assert.Empty(books.Stops);
                int headerId = 0;
                Assert.False(AccountDataService.HasStatementDownloadData(new AcctNum(BankCompany.Chequing), ref headerId));
            });
        }

        /// <summary>
        /// A renumbered account holding a stored statement: the account ledger moves the statement's heading to the new number.
        /// </summary>
        [Fact]
        public void ARenumberedAccountTakesItsStoredStatementAlong()
        {
            BankCompany.With(books =>
            {
                StmtDwnLdHeading heading = new StmtDwnLdHeading();
                heading.Id = heading.LockNextPID();
                heading.AcctNum = new AcctNum(BankCompany.Chequing);
                heading.Start = heading.End = new DateTime(2026, 1, 5);
                heading.Save();

                AccountLedgerModel ledger = VersionFactoryDomain.Instance.CreateAccountLedgerModel();
                Assert.True(ledger.LoadLedgerRecByID(BankCompany.ListId(BankCompany.Chequing)));
                // The account number itself must be editable before it is changed on the loaded
                // Account.
                Assert.True(ledger.IsEditableAccountNumber);
                ((Account)ledger.Ledger).AcctNum = new AcctNum(10650000);
                Assert.True(ledger.SaveCurrentLedger());
                Assert.Empty(books.Stops);
                int headerId = 0;
                // Nothing remains under the old number, and the same heading ID is found under
                // 10650000. The heading moved rather than being recreated.
                Assert.False(AccountDataService.HasStatementDownloadData(new AcctNum(BankCompany.Chequing), ref headerId));
                Assert.True(AccountDataService.HasStatementDownloadData(new AcctNum(10650000), ref headerId));
                Assert.Equal(heading.Id, headerId);
            });
        }

        /// <summary>
        /// An online-banking account holding a stored statement, removed right after it is loaded in the account ledger:
        /// the account and its statement are gone.
        /// </summary>
        [Fact]
        public void AnOnlineBankingAccountRemovedRightAfterLoadingTakesItsStoredStatement()
        {
            BankCompany.With(books =>
            {
                // An extra bank account is saved with its ID equal to its stored number, with
                // online banking on, and with the shared transit but its own bank account number.
                Account account = new Account();
                account.ID = 10800000;
                account.AcctNum = new AcctNum(10800000);
                account.Name = "Online savings";
                account.UseOnLineBanking = true;
                account.BankTransitNumber = new BankID(BankCompany.Transit);
                account.BankAcctNumber = new BankAccount("7788990");
                account.AcctClass = AssetAcctGroup.CLASSETBANK;
                account.Save();
                StmtDwnLdHeading heading = new StmtDwnLdHeading();
                heading.Id = heading.LockNextPID();
                heading.AcctNum = account.AcctNum;
                heading.Start = heading.End = new DateTime(2026, 1, 5);
                heading.Save();
                StatementDownloadDetailLine line = new StatementDownloadDetailLine();
                line.Id = line.LockNextPID();
                line.SDHdrId = heading.Id;
                line.Posted = heading.Start;
                line.Amount = -125.5;
                line.FITID = "F1";
                line.Save();
                // the user may edit the accounts (remove needs it)
                User.Instance.GLAccess = (short)AccessRights.BACCESS;

                AccountLedgerModel ledger = VersionFactoryDomain.Instance.CreateAccountLedgerModel();
                Assert.True(ledger.LoadLedgerRecByID(BankCompany.ListId(10800000)));
                // The remove runs straight after the load, with no save or edit in between.
                bool removed = ledger.RemoveCurrentLedger();
                Assert.Empty(books.Stops);
                Assert.True(removed);
                int headerId = 0;
                // Load returning false shows the account record is gone. The second check shows
                // its heading went with it.
                Assert.False(new Account().Load(10800000));
                Assert.False(AccountDataService.HasStatementDownloadData(new AcctNum(10800000), ref headerId));
            });
        }

        /// <summary>
        /// The temp file holds one header record followed by numTrans detail records, linked
        /// through hdrId and sdHdrIdFK. F1 is flagged cleared and F2 flagged delete.
        /// </summary>
        [Fact]
        public void ImportsMatchesAreShownInTheOnlineStatementReport()
        {
            BankCompany.With(books =>
            {
                // The host's import: the heading, then the lines it matched (F1 cleared; F2 deleted).
                string temp = Path.Combine(books.Folder, "match.tmp");
                // File.Create overwrites any earlier temp file. Disposing the writer closes it
                // before the report reads it.
                using (BinaryWriter writer = new BinaryWriter(File.Create(temp)))
                {
                    // The header's start and end use the host's packed date form, and numTrans
                    // matches the two detail records that follow.
                    Write(writer, new WinOfxHeaderStruct { acctNum = BankCompany.Chequing, start = Packed(2026, 1, 1), end = Packed(2026, 1, 31), numTrans = 2, hdrId = 1 });
                    Write(writer, new WinOfxDetailStruct { fitId = "F1", datePosted = Packed(2026, 1, 5), trnType = TRNTYPE.CHECK, trnAmt = -125.5,
                        description = "Office rent Unit 4", cleared = 1, chkRefNum = "101", sddId = 1, sdHdrIdFK = 1 });
                    Write(writer, new WinOfxDetailStruct { fitId = "F2", datePosted = Packed(2026, 1, 10), trnType = TRNTYPE.DEP, trnAmt = 900,
                        description = "Customer deposit", delete = 1, chkRefNum = "", sddId = 2, sdHdrIdFK = 1 });
                }
                // The profile's temp-file path is pointed at this file and restored in finally, so
                // the old path comes back even if the build fails.
                string before = Profile.Instance.OfxTempFile;
                Profile.Instance.OfxTempFile = temp;
                try
                {
                    OnlineAcctStatementsReportOptions options = new OnlineAcctStatementsReportOptions(true, false);
                    // The options are filled from the default template before the statement file
                    // is set on them.
                    options.InitAsDefaultTemplate();
                    options.FileName = Statement(books.Folder, BankCompany.BankAcct);
                    ReportBuilder builder = Build(options);

                    // Only one row reaches the report data: F1, the cleared line, shows as Matched
                    // with its debit of 125.5. F2, marked delete, is not among the rows.
                    OfxTransaction row = (OfxTransaction)builder.Viewer.RawData.GetData(0);
                    Assert.Equal(1, builder.Viewer.RawData.Count());
                    Assert.Equal("F1", row.FITID);
                    Assert.Equal(125.5, row.AmountDebit);
                    Assert.Equal("Matched", row.Status);
                    // The page header names the account by the transit and account number read
                    // from the statement.
                    Assert.Contains("Transit Number: 00123  Account Number: 4455667", builder.Viewer.GetPageHeaderInfo().Select(h => h.Text));
                    // Blank note lines are dropped before comparing. The notes count both
                    // downloaded lines and report F2 as the one not matched.
                    Assert.Equal(new[] { "2 transactions downloaded", "1 transactions not matched" },
                        builder.Viewer.GetNotesInfo().Select(n => n.Text.Trim()).Where(t => t.Length > 0).ToArray());
                }
                finally
                {
                    Profile.Instance.OfxTempFile = before;
                }
            });
        }

        /// <summary>
        /// books.Stops collects each stop message in order, so the first refusal is entry 0 and the
        /// cut file's is entry 1. The same reader and path are reused for both parses.
        /// </summary>
        [Fact]
        public void NonOfxCutAndAnotherAccountsFilesAreRefused()
        {
            BankCompany.With(books =>
            {
                string notOfx = Path.Combine(books.Folder, "notes.txt");
                // Plain comma-separated text with no OFX header is refused with OfxInvalidResponse
                // and yields no transactions.
                File.WriteAllText(notOfx, "Date,Amount\n2026-01-05,-125.50\n");
                OfxFileReader reader = new OfxFileReader();
                reader.FileName = notOfx;
                reader.OfxParseFile();
                Assert.Equal(new[] { SimplyMessageId.OfxInvalidResponse }, books.Stops.ToArray());
                Assert.Equal(0, reader.Transactions.Count);

                // A statement cut off before its closing tag is not read either.
                string text = File.ReadAllText(Statement(books.Folder, BankCompany.BankAcct));
                // The cut keeps both STMTTRN blocks but drops every closing tag after them. Still
                // no transaction is kept, so a partly read file gives nothing.
                File.WriteAllText(notOfx, text.Substring(0, text.IndexOf("</BANKTRANLIST>")));
                reader.OfxParseFile();
                Assert.Equal(SimplyMessageId.OfxInvalidResponse, books.Stops[1]);
                Assert.Equal(0, reader.Transactions.Count);

                // Another bank account's statement: no account of these books is its; the report says so.
                OnlineAcctStatementsReportOptions options = new OnlineAcctStatementsReportOptions(false, false);
                options.InitAsDefaultTemplate();
                // A statement for account 9999999 matches no account in these books.
                // FileReader.Account stays null, and the page header carries the refusal text in
                // place of the account details.
                options.FileName = Statement(books.Folder, "9999999");
                ReportBuilder builder = Build(options);
                Assert.Null(options.FileReader.Account);
                Assert.Contains("No account is set up for online banking with transit number 00123 and account number 9999999.",
                    builder.Viewer.GetPageHeaderInfo().Select(h => h.Text));
            });
        }

        [Fact]
        public void AMissingStatementFileIsRefusedWithItsAlert()
        {
            // This test runs without BankCompany. It swaps the system alert for a RecordingAlert
            // to capture the text shown for a file that cannot be opened.
            Home.RecordingAlert alert = new Home.RecordingAlert();
            IAlert before = SimplySystem.Instance.AlertInstance;
            SimplySystem.Instance.AlertInstance = alert;
            try
            {
                OfxFileReader reader = new OfxFileReader();
                reader.FileName = Path.Combine(Path.GetTempPath(), "no-such-statement.ofx");
                reader.OfxParseFile();
                Assert.Equal(0, reader.Transactions.Count);
                Assert.Equal("The file cannot be opened. Check that it exists.", Assert.Single(alert.Texts));
            }
            finally
            {
                // PutBack in finally restores the previous alert even when an assertion above
                // fails.
                Home.RecordingAlert.PutBack(before);
            }
        }

        /// <summary>
        /// Builds the report the options describe and fails the test unless BuildReport returns
        /// true. It returns the builder so its viewer's data, headers and notes can be inspected.
        /// </summary>
        private static ReportBuilder Build(ReportOptionsModel options)
        {
            Report report = new Report(options);
            ReportBuilder builder = options.CreateReportBuilder();
            Assert.True(builder.BuildReport(report, null));
            return builder;
        }

        /// <summary>A one-statement OFX (SGML) file for the bank account: a cheque and a deposit.</summary>
        private static string Statement(string dir, string acct)
        {
            // In SGML OFX, leaf elements have no closing tags, so each value ends at its newline.
            // The ledger balance 774.50 equals 900.00 minus 125.50.
            string file = Path.Combine(dir, acct + ".ofx");
            File.WriteAllText(file, "OFXHEADER:100\nDATA:OFXSGML\nVERSION:102\n\n<OFX>\n<BANKMSGSRSV1>\n<STMTTRNRS>\n<TRNUID>1\n" +
                "<STMTRS>\n<CURDEF>CAD\n<BANKACCTFROM>\n<BANKID>" + BankCompany.Transit + "\n<ACCTID>" + acct + "\n<ACCTTYPE>CHECKING\n</BANKACCTFROM>\n" +
                "<BANKTRANLIST>\n<DTSTART>20260101\n<DTEND>20260131\n" +
                "<STMTTRN>\n<TRNTYPE>CHECK\n<DTPOSTED>20260105\n<TRNAMT>-125.50\n<FITID>F1\n<CHECKNUM>101\n<NAME>Office rent\n<MEMO>Unit 4\n</STMTTRN>\n" +
                "<STMTTRN>\n<TRNTYPE>DEP\n<DTPOSTED>20260110120000[-5:EST]\n<TRNAMT>900.00\n<FITID>F2\n<NAME>Customer deposit\n</STMTTRN>\n" +
                "</BANKTRANLIST>\n<LEDGERBAL><BALAMT>774.50<DTASOF>20260131</LEDGERBAL>\n</STMTRS>\n</STMTTRNRS>\n</BANKMSGSRSV1>\n</OFX>\n");
            return file;
        }

        /// <summary>The host's packed date: day in bits 0-4, month in 5-8, years since 1900 from bit 9.</summary>
        private static uint Packed(int year, int month, int day)
        {
            // Day needs 5 bits for values up to 31 and month 4 bits for up to 12. For example,
            // year 1901, month 2, day 3 gives (1 << 9) | (2 << 5) | 3 = 512 + 64 + 3 = 579.
            return (uint)(((year - 1900) << 9) | (month << 5) | day);
        }

        /// <summary>
        /// Marshals the struct into unmanaged memory in its declared layout, copies those bytes out
        /// and writes them raw. Each record therefore takes exactly Marshal.SizeOf bytes in the
        /// file, back to back.
        /// </summary>
        private static void Write<T>(BinaryWriter writer, T record) where T : struct
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(T))];
            IntPtr buffer = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                // The false argument skips freeing an old structure, since the buffer is freshly
                // allocated. FreeHGlobal in finally releases it even if marshalling throws.
                Marshal.StructureToPtr(record, buffer, false);
                Marshal.Copy(buffer, bytes, 0, bytes.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            writer.Write(bytes);
        }
    }
}
