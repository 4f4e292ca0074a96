/*
 * Reads an OFX statement file line by line as SGML-style tags and collects the transactions of one
 * bank or credit card statement into Transactions. OfxParseFile resets the parse flags and feeds
 * each line to OfxParseLine, which passes text containing angle brackets to OfxParseTag.
 * OfxParseTag splits off one tag and its value, updates the nesting flags and the current
 * Transaction, and then recurses for any further tags on the same line. Account blocks are checked
 * with OFXSDCheckAcct, and problems are reported through OFXParseHandleStatus while GoOn is
 * cleared, which empties the collected list. Callers set FileName, AcctNum and CurrencyGL before
 * parsing, and afterwards read Transactions, the account numbers and CurrencyCode.
 */
using System;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Support {
	public class OfxFileReader {
		# region Constants
		private const string OFXTAG_ACCTID = "ACCTID";
		private const string OFXTAG_ACCTTYPE = "ACCTTYPE";
		private const string OFXTAG_AVAILBAL = "AVAILBAL";
		private const string OFXTAG_BALAMT = "BALAMT";
		private const string OFXTAG_BALCLOSE = "BALCLOSE";
		private const string OFXTAG_BALOPEN = "BALOPEN";
		private const string OFXTAG_BANKACCTFROM = "BANKACCTFROM";
		private const string OFXTAG_BANKID = "BANKID";
		private const string OFXTAG_BANKMSGSRQV1 = "BANKMSGSRQV1";
		private const string OFXTAG_BANKMSGSRSV1 = "BANKMSGSRSV1";
		private const string OFXTAG_BANKTRANLIST = "BANKTRANLIST";
		private const string OFXTAG_CHECKNUM = "CHECKNUM";
		private const string OFXTAG_CHKANDDEB = "CHKANDDEB";
		private const string OFXTAG_CLOSING = "CLOSING";
		private const string OFXTAG_CLTCOOKIE = "CLTCOOKIE";
		private const string OFXTAG_CODE = "CODE";
		private const string OFXTAG_CORRECTACTION = "CORRECTACTION";
		private const string OFXTAG_CORRECTFITID = "CORRECTFITID";
		private const string OFXTAG_CURDEF = "CURDEF";
		private const string OFXTAG_DEPANDCREDIT = "DEPANDCREDIT";
		private const string OFXTAG_DTASOF = "DTASOF";
		private const string OFXTAG_DTCLOSE = "DTCLOSE";
		private const string OFXTAG_DTEND = "DTEND";
		private const string OFXTAG_DTOPEN = "DTOPEN";
		private const string OFXTAG_DTPOSTED = "DTPOSTED";
		private const string OFXTAG_DTPOSTEND = "DTPOSTEND";
		private const string OFXTAG_DTPOSTSTART = "DTPOSTSTART";
		private const string OFXTAG_DTSTART = "DTSTART";
		private const string OFXTAG_DTUSER = "DTUSER";
		private const string OFXTAG_FITID = "FITID";
		private const string OFXTAG_INCLUDE = "INCLUDE";
		private const string OFXTAG_INCTRAN = "INCTRAN";
		private const string OFXTAG_LEDGERBAL = "LEDGERBAL";
		private const string OFXTAG_MEMO = "MEMO";
		private const string OFXTAG_NAME = "NAME";
		private const string OFXTAG_OFX = "OFX";
		private const string OFXTAG_REFNUM = "REFNUM";
		private const string OFXTAG_SEVERITY = "SEVERITY";
		private const string OFXTAG_SRVCHG = "SRVCHG";
		private const string OFXTAG_STATUS = "STATUS";
		private const string OFXTAG_STMTENDRQ = "STMTENDRQ";
		private const string OFXTAG_STMTENDRS = "STMTENDRS";
		private const string OFXTAG_STMTENDTRNRQ = "STMTENDTRNRQ";
		private const string OFXTAG_STMTENDTRNRS = "STMTENDTRNRS";
		private const string OFXTAG_STMTRQ = "STMTRQ";
		private const string OFXTAG_STMTRS = "STMTRS";
		private const string OFXTAG_STMTTRN = "STMTTRN";
		private const string OFXTAG_STMTTRNRQ = "STMTTRNRQ";
		private const string OFXTAG_STMTTRNRS = "STMTTRNRS";
		private const string OFXTAG_TAN = "TAN";
		private const string OFXTAG_TOTALFEES = "TOTALFEES";
		private const string OFXTAG_TOTALINT = "TOTALINT";
		private const string OFXTAG_TRNAMT = "TRNAMT";
		private const string OFXTAG_TRNTYPE = "TRNTYPE";
		private const string OFXTAG_TRNUID = "TRNUID";
		private const string OFXTAG_CCACCTFROM = "CCACCTFROM";
		private const string OFXTAG_CCSTMTRS = "CCSTMTRS";
		private const string OFXTAG_CCSTMTTRNRS = "CCSTMTTRNRS";
		private const string OFXTAG_CREDITCARDMSGSRQV1 = "CREDITCARDMSGSRQV1";
		private const string OFXTAG_CREDITCARDMSGSRSV1 = "CREDITCARDMSGSRSV1";

		// Description field length maximum
		private const int DESCLENGTH = 40;
		# endregion

		#region Member Variables

		/// <summary>
		/// Transactions accepted at each closing STMTTRN tag. The list is emptied at the start of
		/// OfxParseFile and again whenever a parse ends with GoOn false.
		/// </summary>
		private IBasicList m_transList;
		/// <summary>
		/// Transaction being filled by the tags between an opening and a closing STMTTRN tag; each
		/// opening tag replaces it with a new one.
		/// </summary>
		private OfxTransaction m_trans;
		private string m_fileName;
		private bool m_isBankAcct;
		private int m_acctNum;
		private string m_bankAcctNum;
		private string m_transitNum;
		private bool m_isImpRecRpt;
		private bool m_isDiffCurr;
		private string m_currCode;
		private string m_currGL;

		/// <summary>
		/// Nesting flags set by opening tags and cleared by closing tags in OfxParseTag; IsOFXTag
		/// stays set until Reset. STMTRS, the account blocks, BANKTRANLIST and STMTTRN only take
		/// effect while their enclosing flag is set.
		/// </summary>
		private bool m_isOFXTag;
		private bool m_isBankMsg;
		private bool m_isCCMsg;
		private bool m_isStmtTranRS;
		private bool m_isStmtRS;
		private bool m_isAcctFrom;
		private bool m_isTransList;
		private bool m_isStmtTrn;
		/// <summary>
		/// When IsViewAny is false, a statement in another currency is rejected and
		/// OFXSDCheckAcct's answer counts. IsDownloadNew rejects an account block that leaves
		/// AcctNum at zero. Reset sets them to true and false.
		/// </summary>
		private bool m_isViewAny;
		private bool m_isDownloadNew;

		/// <summary>
		/// IsFinish stops the read loop in OfxParseFile. GoOn false marks a failed parse, which
		/// makes OfxParseFile empty Transactions. IsAStmtRead is set once a bank account block
		/// passes its checks, so a second BANKACCTFROM fails the parse.
		/// </summary>
		private bool m_isFinish;
		private bool m_goOn;
		private bool m_isAStmtRead;

		#endregion

		# region Internal States
		private bool IsOFXTag {
			get { return m_isOFXTag; }
			set { m_isOFXTag = value; }
		}
		private bool IsBankMsg {
			get { return m_isBankMsg; }
			set { m_isBankMsg = value; }
		}
		private bool IsCCMsg {
			get { return m_isCCMsg; }
			set { m_isCCMsg = value; }
		}
		private bool IsStmtTranRS {
			get { return m_isStmtTranRS; }
			set { m_isStmtTranRS = value; }
		}
		private bool IsStmtRS {
			get { return m_isStmtRS; }
			set { m_isStmtRS = value; }
		}

		private bool IsAcctFrom {
			get { return m_isAcctFrom; }
			set { m_isAcctFrom = value; }
		}
		private bool IsTransList {
			get { return m_isTransList; }
			set { m_isTransList = value; }
		}
		private bool IsStmtTrn {
			get { return m_isStmtTrn; }
			set { m_isStmtTrn = value; }
		}

		private bool IsViewAny {
			get { return m_isViewAny; }
			set { m_isViewAny = value; }
		}
		private bool IsDownloadNew {
			get { return m_isDownloadNew; }
			set { m_isDownloadNew = value; }
		}

		private bool IsFinish {
			get { return m_isFinish; }
			set { m_isFinish = value; }
		}
		private bool GoOn {
			get { return m_goOn; }
			set { m_goOn = value; }
		}
		private bool IsAStmtRead {
			get { return m_isAStmtRead; }
			set { m_isAStmtRead = value; }
		}
		# endregion

		#region Public Accessors

		public IBasicList Transactions {
			get { return m_transList; }
			set { m_transList = value; }
		}
		
		public string FileName {
			get { return m_fileName; }
			set { m_fileName = value; }
		}
		public bool IsBankAcct {
			get { return m_isBankAcct; }
			set { m_isBankAcct = value; }
		}
		public int AcctNum {
			get { return m_acctNum; }
			set { m_acctNum = value; }
		}
		public string BankAcctNum {
			get { return m_bankAcctNum; }
			set { m_bankAcctNum = value; }
		}
		public string TransitNum {
			get { return m_transitNum; }
			set { m_transitNum = value; }
		}
		public bool IsImpRpt {
			get { return m_isImpRecRpt; }
			set { m_isImpRecRpt = value; }
		}
		public bool IsDiffCurrency {
			get { return m_isDiffCurr; }
			set { m_isDiffCurr = value; }
		}
		public string CurrencyCode {
			get { return m_currCode; }
			set { m_currCode = value; }
		}
		public string CurrencyGL {
			get { return m_currGL; }
			set { m_currGL = value; }
		}
		public OfxTransaction Transaction {
			get { return m_trans; }
			set { m_trans = value; }
		}
		/// <summary>
		/// Builds a new Account on each get. It loads the account by AcctNum when that is positive;
		/// otherwise it looks it up from TransitNum and BankAcctNum through OnlineBankingUtil and
		/// returns null when no match is found.
		/// </summary>
		public Account Account {
			get {
				Account a = new Account();
                if (AcctNum > 0)
                {
                    a.Load(new Sage.Simply.Domain.Entities.AcctNum(AcctNum));
				} else {
					if ( OnlineBankingUtil.GetOnlineBankAccount(TransitNum, BankAcctNum, ref a) )
						return a;
                    else
					    a = null;  // no account found
				}
				return a;
			}
		}
		#endregion Public Accessors

		/// <summary>
		/// Error Code Enumeration
		/// </summary>
		private enum OFXERROR {
			STATUS_WRONGACCT,
			STATUS_INVALIDRS,
			STATUS_RSSTRUCTERR,
			STATUS_INFO,
			STATUS_GENERROR,
			STATUS_GENACCTERROR,
			STATUS_CCACCTNOTFOUND,
			STATUS_ACCTNOTFOUND,
			STATUS_ACCTCLOSED,
			STATUS_ACCTNOTAUTH,
			STATUS_DUPREQUEST,
			STATUS_INVALIDSIGNON,
			STATUS_ACCTINUSE,
			STATUS_USERLOCKOUT,
			STATUS_WRONGCURRENCY,
			STATUS_MORETHANONESTMT

		};

		public OfxFileReader() {
			Initialize();
		}

		#region Public Procedures

		/// <summary>
		/// Load default values, initialize the reader
		/// </summary>
		public void Initialize() {
			// Replaces the transaction list and clears every result; the Reset call at the end
			// also clears the parse flags.
			m_trans = new OfxTransaction();
			m_transList = ListUtil.CreateBasicListWithType(typeof(OfxTransaction));

			m_fileName = "";
			m_isBankAcct = false;
			m_acctNum = 0;
			m_bankAcctNum = "";
			m_transitNum = "";
			m_isImpRecRpt = false;
			m_isDiffCurr = false;
			m_currCode = "";
			m_currGL = "";

			Reset();

		}

		// Reset the flags - no reset for results (filename, etc.)
		public void Reset() {
			// Results such as AcctNum, the account numbers and the currencies are left alone, so
			// OfxParseFile runs with the values a caller set beforehand.
			m_isOFXTag = false;
			m_isBankMsg = false;
			m_isCCMsg = false;
			m_isStmtTranRS = false;
			m_isStmtRS = false;
			m_isAcctFrom = false;
			m_isTransList = false;
			m_isStmtTrn = false;
			m_isViewAny = true;
			m_isFinish = false;
			m_isDownloadNew = false;
			m_goOn = true;
			m_isAStmtRead = false;
		}

		/// <summary>
		/// Parse an OFX FI response file.
		/// </summary>
		public void OfxParseFile() {
			string line = string.Empty;

			Reset();
			Transactions.Clear();

			// A missing file stops with an alert and GoOn false, and Transactions stays empty from
			// the Clear above.
			if ( !System.IO.File.Exists(FileName) ) {
				GoOn = false;
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Error, "Alert", "ALRTCANTOPEN"));
				return;
			}

			// The file is decoded as ASCII. Reading ends at end of file or as soon as a tag sets
			// IsFinish, which is either the closing OFX tag or an error.
			using (System.IO.StreamReader OfxFile = new System.IO.StreamReader(FileName, System.Text.Encoding.ASCII)) {
				while ( ((line = OfxFile.ReadLine()) != null) && (!IsFinish) ) {
					OfxParseLine(line);
				}

				// Reaching end of file with neither a closing OFX tag nor an error means the
				// response structure is incomplete.
				if ( !IsFinish ) {
					GoOn = false;
					OFXParseHandleStatus(OFXERROR.STATUS_RSSTRUCTERR, "", "", "", "");
				}

			}

			// On any failure, none of the transactions collected so far is returned.
			if ( !GoOn ) {
				Transactions.Clear();
			}

		}

		# region OFX File Parsing
		private void OfxParseLine(string line) {
			// Lines without angle brackets, such as key:value header lines, are skipped.
			if (line.IndexOf("<") != -1 || line.IndexOf(">") != -1) {
				line = MiscDll.StripBlanks(line);
				OfxParseTag(line);
			}
		}
		private void OfxParseTag(string line) {
			DateTime? postedDate = new DateTime?();
			bool isClosingTag = false;
			bool hasMoreOnLine = false;
			string tag = "";
			string remainder = "";

			int openPos = line.IndexOf("<");
			int closePos = line.IndexOf(">");
			int slashPos = line.IndexOf("/");
			int bangPos = line.IndexOf("!");

			// Markup starting with "<!" is skipped together with the rest of its line.
			if ( bangPos == 1 )
				return;

			// A tag is a closing tag only when the slash comes right after '<'. For "</STMTTRN>",
			// openPos = 0, slashPos = 1 and closePos = 9, so the tag is Substring(2, 7) = "STMTTRN".
			if ( slashPos - openPos != 1 ) {
				tag = line.Substring(openPos + 1, (closePos - openPos - 1));
			} else {
				tag = line.Substring(openPos + 2, (closePos - slashPos - 1));
				isClosingTag = true;
			}

			// Text after '>' is the tag's value, or further tags. A tag at the end of the line
			// leaves remainder empty.
			if ( line.Length > closePos + 1 ) {
				remainder = line.Substring(closePos + 1);
				remainder = MiscDll.StripBlanks(remainder);
			}
			tag = tag.ToUpper();
			openPos = remainder.IndexOf("<");
			closePos = remainder.IndexOf(">");
			// When more markup follows, the text before it stays as this tag's value, and the rest
			// is parsed after the switch. For "<NAME>Shop</NAME>", remainder "Shop</NAME>" splits
			// into the value "Shop" and the line "</NAME>". For "<STMTTRN><TRNTYPE>DEBIT", the
			// value is empty and "<TRNTYPE>DEBIT" follows.
			if ( openPos != -1 || closePos != -1 ) {
				line = remainder.Substring(openPos);
				remainder = remainder.Substring(0, openPos);
				hasMoreOnLine = true;
			}

			// Tags not listed, such as the status and balance tags, fall to default and only pass
			// on any markup that follows them.
			switch ( tag ) {
				case OFXTAG_OFX:
					// A closing OFX tag with no opening one before it is reported as a statement
					// error and fails the parse. Otherwise the closing tag ends the read
					// successfully.
					if ( !isClosingTag )
						IsOFXTag = true;
					else {
						if ( !IsOFXTag ) {
							GoOn = false;
							IsFinish = true;
							OFXParseHandleStatus(OFXERROR.STATUS_MORETHANONESTMT, "", "", "", "");
						} else {
							IsFinish = true;
						}
					}

					break;
				case OFXTAG_BANKMSGSRSV1:
				case OFXTAG_CREDITCARDMSGSRSV1:
					IsBankMsg = (!isClosingTag);
					break;

				case OFXTAG_STMTTRNRS:
				case OFXTAG_CCSTMTTRNRS:
					IsStmtTranRS = (!isClosingTag);
					// The currency test runs at the closing response tag, after CURDEF has set
					// CurrencyCode. When the company uses multiple currencies, it flags a
					// statement whose currency differs from CurrencyGL, and it rejects that
					// statement only when IsViewAny is false.
					if ( IsBankMsg ) {
						IsDiffCurrency = false;
						if ( isClosingTag && CompOther.Instance.UseMultiCurr && CurrencyCode.Length != 0 && string.Compare(CurrencyCode, CurrencyGL) != 0 ) {
							IsDiffCurrency = true;
							if ( !IsViewAny ) {
								OFXParseHandleStatus(OFXERROR.STATUS_WRONGCURRENCY, CurrencyCode, CurrencyGL, "", "");
								this.AcctNum = 0;
								IsFinish = true;
								GoOn = false;
							}
						}
					}
					break;
				case OFXTAG_STMTRS:
				case OFXTAG_CCSTMTRS:
					// Statement blocks count only inside a transaction response, so account and
					// transaction tags anywhere else are ignored.
					if ( IsStmtTranRS ) {
						IsStmtRS = (!isClosingTag);
					}
					break;
				case OFXTAG_BANKACCTFROM:
					if ( IsStmtRS ) {
						IsAcctFrom = (!isClosingTag);
						IsBankAcct = true;
						// A file may hold only one bank statement: an account block after one that
						// passed fails the parse. The numbers are cleared so that BANKID and
						// ACCTID inside this block fill them fresh.
						if ( !isClosingTag ) {
							if ( IsAStmtRead ) {
								OFXParseHandleStatus(OFXERROR.STATUS_MORETHANONESTMT, "", "", "", "");
								IsFinish = true;
								GoOn = false;
							}
							TransitNum = "";
							BankAcctNum = "";
						} else {
							// At the closing tag, TransitNum and BankAcctNum hold the values read
							// inside the block. They are checked together with the current AcctNum
							// and CurrencyGL.
							if ( !OFXSDCheckAcct(AcctNum, CurrencyGL, true, TransitNum, BankAcctNum, IsViewAny) ) {
								OFXParseHandleStatus(OFXERROR.STATUS_ACCTNOTFOUND, TransitNum, BankAcctNum, "", "");
								IsFinish = true;
								GoOn = false;
							} else if ( IsDownloadNew && AcctNum == 0 ) {
								OFXParseHandleStatus(OFXERROR.STATUS_WRONGACCT, TransitNum, BankAcctNum, "", "");
								IsFinish = true;
								GoOn = false;
							} else {
								IsAStmtRead = true;
							}
						}
					}
					break;
				case OFXTAG_CCACCTFROM:
					if ( IsStmtRS ) {
						IsAcctFrom = (!isClosingTag);
						// Credit card blocks have no bank id, so only BankAcctNum is cleared and
						// checked. Unlike the bank block, a second card statement is not rejected
						// here.
						IsBankAcct = false;
						if ( !isClosingTag ) {
							BankAcctNum = "";
						} else {
							if ( !OFXSDCheckAcct(AcctNum, CurrencyGL, false, "", BankAcctNum, IsViewAny) ) {
								OFXParseHandleStatus(OFXERROR.STATUS_CCACCTNOTFOUND, BankAcctNum, "", "", "");
								IsFinish = true;
								GoOn = false;
							} else {
								if ( IsDownloadNew && AcctNum == 0 ) {
									OFXParseHandleStatus(OFXERROR.STATUS_WRONGACCT, BankAcctNum, "", "", "");
									IsFinish = true;
									GoOn = false;
								} else {
									IsAStmtRead = true;
								}
							}
						}
					}
					break;
				// ACCTID and BANKID are stored wherever they appear. The account blocks clear them
				// first, so the values checked come from inside the block.
				case OFXTAG_ACCTID:
					BankAcctNum = remainder;
					break;
				case OFXTAG_BANKID:
					TransitNum = remainder;
					break;
				case OFXTAG_BANKTRANLIST:
					if ( IsStmtRS ) {
						IsTransList = (!isClosingTag);
					}
					break;

				case OFXTAG_STMTTRN:
					if ( IsTransList ) {
						IsStmtTrn = (!isClosingTag);
						// An opening STMTTRN tag starts a fresh transaction. At the closing tag,
						// the transaction is kept only if it has a transaction type and a posted
						// date; otherwise it is dropped.
						if ( !isClosingTag ) {
							Transaction = new OfxTransaction();
						} else {
							if ( Transaction.TrnType == OFXTRNTYPE.NONE || Transaction.Posted == null ) {
								Transaction = new OfxTransaction();
							} else {
								Transactions.Add(Transaction);
							}
						}
					}

					break;
				case OFXTAG_TRNTYPE:
					Transaction.TrnTypeString = remainder.ToUpper();
					if ( Transaction.TrnTypeString.Equals("CHECK") ) {
						Transaction.TrnTypeString = "CHEQUE";
					}
					break;

				case OFXTAG_DTPOSTED:
					// A date that fails to parse leaves Posted as it was. If Posted is still null
					// at the closing STMTTRN tag, the transaction is dropped.
					if ( OFXParseDate(remainder, ref postedDate) ) {
						Transaction.Posted = postedDate;
					}
					break;

				case OFXTAG_FITID:
					Transaction.FITID = remainder;
					break;

				case OFXTAG_TRNAMT:
					// OFX marks the decimals with a period or a comma, whatever the machine's culture,
					// so the amount is read as invariant text with a period. Text that cannot be
					// parsed throws, and nothing in this method catches it.
					Transaction.Amount = Convert.ToDouble(remainder.Replace(',', '.'), System.Globalization.NumberFormatInfo.InvariantInfo);
					// The debit/credit split needs TRNTYPE to come before TRNAMT; when the type
					// comes later, only Amount is set. IsDebit chooses the side from the type and
					// amount, and the stored value is the absolute amount, so -12.50 becomes a
					// debit or a credit of 12.50.
					if ( !Transaction.TrnTypeString.Equals("") ) {
						if ( !ReportOnlineBankingUtil.IsDebit((OFXTRNTYPE_CLASS)Transaction.TrnType, Transaction.Amount) )
							Transaction.AmountCredit = MiscDll.Fabs(Transaction.Amount);
						else
							Transaction.AmountDebit = MiscDll.Fabs(Transaction.Amount);
					}
					break;

				case OFXTAG_MEMO:
				case OFXTAG_NAME:
					// NAME and MEMO are joined with a space and capped at DESCLENGTH characters.
					// With Desc "ABC", a space makes its length 4, which leaves room for 36, so a
					// 50-character memo adds only its first 36 characters for a total of 40. At 39
					// characters, only the space fits.
					if ( Transaction.Desc.Length > 0 && Transaction.Desc.Length < DESCLENGTH ) {
						Transaction.Desc += " ";
					}
					if ( (DESCLENGTH - Transaction.Desc.Length) > 0 ) {
						if ( remainder.Length > (DESCLENGTH - Transaction.Desc.Length) ) {
							Transaction.Desc += remainder.Substring(0, (DESCLENGTH - Transaction.Desc.Length));
						} else {
							Transaction.Desc += remainder;
						}
					}
					break;

				case OFXTAG_CHECKNUM:
					// Bank statements take the reference from CHECKNUM and card statements from
					// REFNUM; IsBankAcct is set by the account block read earlier.
					if ( IsBankAcct ) {
						Transaction.ChkRefNum = remainder;
					}
					break;

				case OFXTAG_REFNUM:
					if ( !IsBankAcct ) {
						Transaction.ChkRefNum = remainder;
					}
					break;

				case OFXTAG_CURDEF:
					// CurrencyCode is compared with CurrencyGL when the transaction response
					// closes.
					CurrencyCode = remainder;
					break;

				default:
					break;
			}

			// Parses the markup split off from this line, so several tags on one line are handled
			// left to right. This runs even after a tag has set IsFinish.
			if ( hasMoreOnLine && line.Length > 0 ) {
				OfxParseLine(line);
			}
		}
		# endregion


		#endregion Public Methods

		#region Private OFX Validation Procedures

		/// <summary>
		/// Review a particular condition and generate a message.  Procedure will
		/// return <c>true</c> if the code is informational only and no message was shown.  The selection of
		/// the required message is based upon the passed <c>OFXERROR code</c>.  The other
		/// parameters are added to the client message.  This procedure will act differently
		/// because of whether the reader is being called directly from the interface or from
		/// an external procedure in, for example, the Bank Feeds.
		/// </summary>
		/// <param name="code"><c>OFXERROR enum</c> code value, i.e, STATUS_WRONGACCT = 0, etc.</param>
		/// <param name="extraInfo1">addition string value to send to user interface</param>
		/// <param name="extraInfo2">addition string value to send to user interface</param>
		/// <param name="extraInfo3">addition string value to send to user interface</param>
		/// <param name="extraInfo4">addition string value to send to user interface</param>
		/// <returns>bool</returns>
		private bool OFXParseHandleStatus(OFXERROR code, string extraInfo1, string extraInfo2, string extraInfo3, string extraInfo4) {
			// Maps the code to a resource key and a message id. STATUS_INFO shows nothing and
			// returns true; every other code raises a stop alert and returns false. The two
			// account-not-found codes send the looked-up "ofx" text with number 1310, and the rest
			// send the "ofx" section and key.
			SimplyMessageId msgType = SimplyMessageId.Unknown;
			string resourceString = "";
			bool isInfo = false;

			bool isOptionHandledByCaller = false;
			int msgNumber = 0;
			switch ( code ) {
				case OFXERROR.STATUS_WRONGACCT:
					resourceString = "OFXERRORS_WRONGACCT";
					msgType = SimplyMessageId.OfxWrongAcct;
					break;
				case OFXERROR.STATUS_INVALIDRS:
					resourceString = "OFXERRORS_INVALIDRS";
					msgType = SimplyMessageId.OfxInvalidResponse;
					break;
				case OFXERROR.STATUS_RSSTRUCTERR:
					resourceString = "OFXERRORS_RSSTRUCTERR";
					msgType = SimplyMessageId.OfxInvalidResponse;
					break;
				case OFXERROR.STATUS_INFO:
					isInfo = true;
					break;
				case OFXERROR.STATUS_GENERROR:
					resourceString = "OFXERRORS_GENERROR";
					msgType = SimplyMessageId.OfxGenError;
					break;
				case OFXERROR.STATUS_GENACCTERROR:
					resourceString = "OFXERRORS_GENACCTERROR";
					msgType = SimplyMessageId.OfxGenError;
					break;
				case OFXERROR.STATUS_CCACCTNOTFOUND:
					isOptionHandledByCaller = true;
					msgNumber = 1310;
					resourceString = "OFXERRORS_CCACCTNOTFOUND";
					msgType = SimplyMessageId.OfxAcctNotFound;
					break;
				case OFXERROR.STATUS_ACCTNOTFOUND:
					isOptionHandledByCaller = true;
					msgNumber = 1310;
					resourceString = "OFXERRORS_ACCTNOTFOUND";
					msgType = SimplyMessageId.OfxAcctNotFound;
					break;
				case OFXERROR.STATUS_ACCTCLOSED:
					resourceString = "OFXERRORS_ACCTCLOSED";
					msgType = SimplyMessageId.OfxAcctClosed;
					break;
				case OFXERROR.STATUS_ACCTNOTAUTH:
					resourceString = "OFXERRORS_ACCTNOTAUTH";
					msgType = SimplyMessageId.OfxAcctNotAuth;
					break;
				case OFXERROR.STATUS_DUPREQUEST:
					resourceString = "OFXERRORS_DUPREQUEST";
					msgType = SimplyMessageId.OfxDupRequest;
					break;
				case OFXERROR.STATUS_INVALIDSIGNON:
					resourceString = "OFXERRORS_INVALIDSIGNON";
					msgType = SimplyMessageId.OfxInvalidSignOn;
					break;
				case OFXERROR.STATUS_ACCTINUSE:
					resourceString = "OFXERRORS_ACCTINUSE";
					msgType = SimplyMessageId.OfxAcctInUse;
					break;
				case OFXERROR.STATUS_USERLOCKOUT:
					resourceString = "OFXERRORS_USERLOCKOUT";
					msgType = SimplyMessageId.OfxInvalidSignOn;
					break;
				case OFXERROR.STATUS_WRONGCURRENCY:
					resourceString = "OFXERRORS_WRONGCURRENCY";
					msgType = SimplyMessageId.OfxWrongCurrency;
					break;
				case OFXERROR.STATUS_MORETHANONESTMT:
					resourceString = "OFXERRORS_ONLYTONESTMT";
					msgType = SimplyMessageId.OfxOnlyOneStmt;
					break;
				default:
					resourceString = "OFXERRORS_GENERROR";
					msgType = SimplyMessageId.OfxGenError;
					break;
			}

			if ( !isInfo ) {
				string tmpMsg = string.Format(resourceString, extraInfo1, extraInfo2, extraInfo3, extraInfo4);
				if ( !isOptionHandledByCaller ) {
					SimplySystem.Instance.AlertInstance.StopAlert(
							new SimplyMessage(msgType, "ofx", resourceString));
				} else {    // The UI that handles the message is built in the handler
					// Send message so the caller has the text available
					string tmpTxt = SimplyLanguage.Instance.GetString("ofx", resourceString);

					SimplySystem.Instance.AlertInstance.StopAlert(
							new SimplyMessage(msgType, tmpTxt, msgNumber));
				}
			}
			return isInfo;
		}

		/// <summary>
		/// Test whether an account is suitable to be linked by the OFX import.  Check currency,
		/// account activity, account number, etc.
		/// </summary>
		/// <param name="acctNum">c# Account number - not sage.simply (compatibility)</param>
		/// <param name="currDef">c# Default currency code</param>
		/// <param name="isBankAcct">[0] is credit, [1] is bank account</param>
		/// <param name="transitNum">transit number</param>
		/// <param name="bankAcctNum">account number</param>
		/// <param name="isViewAny">0 = POST, 1 = POST+VIEW</param>
		/// <returns>true if the Simply account is valid and suitable</returns>
		private bool OFXSDCheckAcct(int acctNum, string currDef, bool isBankAcct, string transitNum, string bankAcctNum, bool isViewAny) {
			// Asks AccountRanges.OLBAcctSetup whether the bank or card numbers match a usable
			// account; the account number and currency it returns by ref stay in locals. The
			// currDef argument is set to an empty string before the call. With isViewAny true, the
			// method returns true whatever the lookup reported; otherwise it returns true only
			// when the lookup succeeded and marked the account acceptable.
			AccountRanges ar = new AccountRanges();
			bool isAcceptable = false;
			currDef = "";
			Sage.Simply.Domain.Entities.AcctNum wrapAcctNum = new Sage.Simply.Domain.Entities.AcctNum(acctNum);
			bool result = AccountRanges.Instance.OLBAcctSetup(isBankAcct, transitNum, bankAcctNum, ref wrapAcctNum, ref isAcceptable, ref currDef);
			// If View any is an option it must pass these tests
			if ( isViewAny ) {
				isAcceptable = true;
				result = true;
			}

			return (result ? isAcceptable : false);
		}
		#endregion methods for ofx validation

		#region Pre-Import OFX Methods

		#region Date Routines
		/// <summary>
		/// Read the 1st 8 characters in a string, and if they're numeric, treat them
		/// as a YYYYMMDD date.  Return true if the date works and enter the date in the
		/// nullable date passed in the 2nd param.
		/// </summary>
		/// <param name="data">Data string to validate and read as a date (uses first 8 position)</param>
		/// <param name="dt">Nullable date to recieve the processed string as a date</param>
		/// <returns>true if the process was successfull - data string converted to a date</returns>
		public static bool OFXParseDate(string data, ref DateTime? dt) {
			// Only the first eight characters are parsed, so time and zone suffixes after yyyyMMdd
			// are ignored. A shorter, null or non-date value is caught and returns false, with dt
			// unchanged.
			try {
				dt = DateTime.ParseExact(data.Substring(0, 8), "yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo);
				return true;
			}
			catch {
				return false;
			}
		}
		#endregion Date Routines

		#endregion Pre-Import Methods

	}	// Final Block
}	// Final Block
