/*
 * Supplies the user-facing wording that differs between an accounting mode and a non-accounting
 * mode, so callers ask one object for a label, message or resource key instead of branching on the
 * preference themselves. The abstract TerminologyBridge declares the getters, two private nested
 * subclasses implement them, and the static Create method picks one from
 * UserPreference.Instance.AcctTerms and caches one instance per mode in static fields. Most
 * getters look text up through SimplyLanguage.Instance.GetString with a table and a key on every
 * read. The rest hand back a bare key, a table name, or a value read from VersionInfo,
 * VersionFactoryDomainData or CompOther, and the caller resolves those itself.
 */
using System.Text;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Abstract base in which every member except Create and the two static fields is an abstract
	/// getter. Both nested classes must override each one, so adding a term means declaring it here
	/// and overriding it in AccountingTerms and NonAccountingTerms, or the build fails. The only
	/// instances handed out by code shown here come from Create.
	/// </summary>
	public abstract class TerminologyBridge
	{
		#region private nested classes

		/// <summary>
		/// Accounting-mode wording, returned by Create when UserPreference.Instance.AcctTerms is
		/// true. The class has no fields, so one cached instance can serve every caller. Each
		/// getter either repeats a language-table lookup on every access or returns a fixed string
		/// that the caller must resolve.
		/// </summary>
		private class AccountingTerms : TerminologyBridge
		{

			#region TerminologyBridge overrides

			/// <summary>
			/// DataTypes.Internal_2.ToLegacy.InEntityApp.APBusinessLogic.JournalEntryRebuiltMsgID = "ALRT_JOURNALREBUILD"
			/// </summary>
			public override string JournalEntryRebuiltMsg
			{
				get
				{
					// Nothing is cached: each read calls GetString again with the Alert table. The
					// non-accounting override reads the same table with the key ending in _NA, so
					// only the key separates the two modes here.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_JOURNALREBUILD");
				}
			}
			
			/// <summary>
			/// DataTypes.Internal_2.ToLegacy.InEntityApp.APBusinessLogic.CostChangeMessage4SalesID = "ALRT_JOURNMOD"
			/// </summary>
			public override string CostChangeMessage4Sales
			{
				get
				{
					// This getter and CostChangeMessage4FIFOSales both read the Alert table and
					// differ only in key. Choosing between them is left to the caller, since
					// neither getter inspects any costing setting.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_JOURNMOD");
				}
			}
			
			/// <summary>
			/// DataTypes.Internal_2.ToLegacy.InEntityApp.APBusinessLogic.CostChangeMessage4FIFOSalesID = "ALRT_JOURNMOD_FIFO_A"
			/// </summary>
			public override string CostChangeMessage4FIFOSales
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_JOURNMOD_FIFO_A");
				}
			}
			
			/// <summary>
			/// DataTypes.Internal_2.ToLegacy.InEntityApp.APBusinessLogic.ITJournalTerm = "INVACTJOURNAL";
			/// </summary>
			public override string ITJournalTerm
			{
				get
				{
					// Reads the Invact table rather than Lingo, where most name getters look. The
					// non-accounting override reads INVACTTRANS from the same Invact table, so a
					// new translation for either mode belongs in that table.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Invact, "INVACTJOURNAL");
				}
			}
			
			/// <summary>
			/// GUI.Resources.GUILanguage.ShortcutCustomizeJournalStringID = "TERM_A_JOURNAL"
			/// </summary>
			public override string JournalToCustomize
			{
				get
				{
					// For a term taken from the Lingo table, the two classes usually differ only
					// by the A or N in the key, as with TERM_A_JOURNAL here and TERM_N_JOURNAL in
					// NonAccountingTerms. A new Lingo term therefore needs both keys present in
					// the table.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_JOURNAL");
				}
			}
						
			/// <summary>
			/// GUI.Resources.GUILanguage.ShortcutGeneralLedgerNameStringID = "TERM_A_GL"
			/// </summary>
			public override string GeneralLedgerName
			{
				get
				{
					// Reads the plain ledger name from Lingo. GeneralLedgerNameForDrillDown below
					// reads a separate key from a different table, so changing this text does not
					// change the drill-down wording.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_GL");
				}
			}

			/// <summary>
			/// GUI.Resources.GUILanguage.ShortcutGeneralLedgerNameForDrillDownStringID = "TERM_A_GLFORDRILLDOWN"
			/// </summary>
			public override string GeneralLedgerNameForDrillDown
			{
				get
				{
                    // Reads the NET_Lingo table, not Lingo, in both classes. A key added for this
                    // getter has to go into NET_Lingo or the lookup will not find it.
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_Lingo, "TERM_A_GLFORDRILLDOWN");
				}
			}

			/// <summary>
			/// Read from NET_Shortcuts. The non-accounting override uses SC_N_GEN_LED from the same
			/// table, so both keys have to exist there.
			/// </summary>
			public override string SC_GeneralLedgerName
			{
				get
				{
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_Shortcuts, "SC_GEN_LED");
				}
			}
						
			/// <summary>
			/// GUI.Resources.GUILanguage.APEntry_PostJournalAcctStringID = "TERM_A_POSTBTN"
			/// </summary>
			public override string PostJournalString
			{
				get
				{
					// Lingo key with the A marker. Its counterpart in NonAccountingTerms is
					// TERM_N_POSTBTN. JourPostBtnText further down reads a different key from the
					// Misc table, so the two post-button strings are maintained separately.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_POSTBTN");
				}
			}

			/// <summary>
			/// GUI.Resources.GUILanguage.DispTransDetailMenuStatusAcctTermStringID = "STAT_JOMU_DISP"
			/// </summary>
			public override string DispTransDetailMenuStatusString
			{
				get
				{
					// Accounting mode takes this status text from the Status table. The
					// non-accounting override reads a Lingo key instead, so the table changes
					// between modes, not only the key.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Status, "STAT_JOMU_DISP");
				}
			}

			/// <summary>
			/// Toolbar tooltip key. The non-accounting override reads TB_TIP_ADJNACT from the same
			/// Toolbar table.
			/// </summary>
			public override string AdjustGenJournalToolTip
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Toolbar, "TB_TIP_ADJACCT");
				}
			}

			/// <summary>
			/// The AR and AP variants both read the Alert table. This one uses the key containing
			/// CEN, the next uses the one containing VEN, and each mode adds its own _A or _NA
			/// ending.
			/// </summary>
			public override string AdjustARToNegativeInventMessage
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_INVADJNEGERR_CEN_A");
				}
			}

			public override string AdjustAPToNegativeInventMessage
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_INVADJNEGERR_VEN_A");
				}
			}

			/// <summary>
			/// Reads NET_Adjust, while the non-accounting override reads ADJ_MENUTRANS from the
			/// Adjust table. The two modes therefore draw this menu text from different tables.
			/// </summary>
			public override string AdjustGenJournalMenuItemString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_Adjust, "ADJ_MENUENTRY");
				}
			}

			/// <summary>
			/// The single and multiple confirmation keys differ only by a trailing S
			/// (ALRT_TRANSCONFIRM_A versus ALRT_TRANSCONFIRM_AS). The caller decides which to use;
			/// nothing here counts transactions.
			/// </summary>
			public override string SingleTransactionConfirmString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_TRANSCONFIRM_A");
				}
			}

			public override string MultipleTransactionConfirmString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_TRANSCONFIRM_AS");
				}
			}

            /// <summary>
            /// Plural and singular labels come from the Misc table: MISC_JENTRIES and MISC_JENTRY
            /// here, MISC_TRANSNUMS and MISC_TRANSNUM in non-accounting mode. The caller chooses by
            /// count.
            /// </summary>
            public override string MultipleJournalNumberString
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Misc, "MISC_JENTRIES");
                }
            }
            public override string SingleJournalNumberString
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Misc, "MISC_JENTRY");
                }
            }

			/// <summary>
			/// The look-up command takes its wording from three tables: this tooltip from Toolbar,
			/// the menu item from Menu and the status line from Status. A rename has to touch all
			/// three keys in both modes.
			/// </summary>
			public override string LookupGenJournalToolTip
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Toolbar, "TB_TIP_LUGENENTRY");
				}
			}

			public override string LookupGenJournalMenuItemString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Menu, "LU_GENENTRY");
				}
			}

			public override string LookupGenJournalMenuStatusString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Status, "STAT_GJ_A_LKUP");
				}
			}

			public override string CustomizeJournalToolTip
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Toolbar, "TB_TIP_CUST");
				}
			}

			/// <summary>
			/// Reads from the Journal table, as do the group and dialog titles below. The
			/// non-accounting override uses GJLOOKUP from the same table.
			/// </summary>
			public override string GJLookupPostfix
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJLOOKUPACCT");
				}
			}

			/// <summary>
			/// Here TransactionNumberTitle and TransactionNumberLabel both read ITLKJNUM from
			/// Invtrack. In non-accounting mode they read different keys from different tables
			/// (Invtrack and Genledre). Both getters are needed even though their text is identical
			/// in this mode.
			/// </summary>
			public override string TransactionNumberTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Invtrack, "ITLKJNUM");
				}
			}

			public override string TransactionNumberLabel
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Invtrack, "ITLKJNUM");
				}
			}

			/// <summary>
			/// AdjustGJEntryGroupTitle and GJAdjustingTitle read the same key, and so do
			/// LookupGJEntryGroupTitle and GJLookupTitle, in both classes. Changing the key in one
			/// getter without its twin would make the two surfaces show different text.
			/// </summary>
			public override string AdjustGJEntryGroupTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJADJUSTENTRY");
				}
			}

			public override string LookupGJEntryGroupTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJLOOKUPENTRY");
				}
			}

			public override string GJLookupDialogTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJSELECTENTRY");
				}
			}

			public override string GJLookupTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJLOOKUPENTRY");
				}
			}

			public override string GJAdjustingTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJADJUSTENTRY");
				}
			}

			/// <summary>
			/// The five journal-name getters here all read TERM_A_ keys from Lingo. In
			/// non-accounting mode the sales and purchase names come from VersionFactoryDomainData
			/// instead.
			/// </summary>
			public override string GeneralJournalName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_GNJ");
				}
			}

			public override string SalesJournalName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_SLJ");
				}
			}

			public override string PurchaseJournalName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_PUJ");
				}
			}

			public override string PaymentsJournalName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_PYJ");
				}
			}

			public override string ReceiptsJournalName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_RCJ");
				}
			}

			/// <summary>
			/// This and the drill-down ids that follow return bare resource keys, not text, and the
			/// caller resolves them. This key is the same string GeneralJournalName passes to the
			/// Lingo table above. Which table the caller uses is not decided in this class.
			/// </summary>
			public override string GeneralJournalDrillDownStrId
			{
				get
				{
					return "TERM_A_GNJ";
				}
			}

			/// <summary>
			/// Returned as a key only. No getter in this class looks up TERM_A_BRJ itself.
			/// </summary>
			public override string BankRecDrillDownStrId
			{
				get
				{
					return "TERM_A_BRJ";
				}
			}

			public override string JournalEntryGoneStringId
			{
				get
				{
					// This key has no TERM_A_ prefix, while the non-accounting override returns
					// TERM_N_ITJENTRYGONE. A caller therefore cannot derive one mode's key from
					// the other by swapping a letter.
					return "ITJENTRYGONE";
				}
			}

			public override string HistoricalJEntryGoneStringId
			{
				get
				{
					// The historical and historical-cash keys both end in _VIA_REPORT and share
					// the TERM_A_ prefix. Their non-accounting counterparts use TERM_N_ with the
					// same endings.
					return "TERM_A_ITJENTRY_VIA_REPORT";
				}
			}

			public override string HistoricalCashJEntryGoneStringId
			{
				get
				{
					return "TERM_A_ITUNPAIDENTRY_VIA_REPORT";
				}
			}

			public override string DepositSlipDrillDownStrId
			{
				get
				{
					// As with the purchase, payment, sales and receipt ids below, this returns a
					// TERM_A_ key. PurchaseDrillDownStrId and the other journal ids return exactly
					// the keys that the matching *JournalName getters pass to Lingo.
					return "TERM_A_DSLIP";
				}
			}

			public override string PurchaseDrillDownStrId
			{
				get
				{
					return "TERM_A_PUJ";
				}
			}

			public override string PaymentDrillDownStrId
			{
				get
				{
					return "TERM_A_PYJ";
				}
			}

			public override string SalesDrillDownStrId
			{
				get
				{
					return "TERM_A_SLJ";
				}
			}

			public override string ReceiptDrillDownStrId
			{
				get
				{
					return "TERM_A_RCJ";
				}
			}

			public override string PayrollDrillDownStrId
			{
				get
				{
					// Returns the payroll key. No getter in this class reads TERM_A_PMJ from a
					// table itself.
					return "TERM_A_PMJ";
				}
			}

			/// <summary>
			/// This is the one getter in AccountingTerms that branches.
			/// CompOther.Instance.UseInvLocations is read on every access, so changing that setting
			/// changes the result without creating a new instance. For example, with the setting
			/// true it returns "TERM_A_ADJ_TRF", and with it false it returns "TERM_A_ADJ". The
			/// non-accounting override returns TERM_N_ADJ_REP and does not consult the setting.
			/// </summary>
			public override string AdjustmentsDrillDownStrId
			{
				get
				{
					if (CompOther.Instance.UseInvLocations)
					{ return "TERM_A_ADJ_TRF"; }
					else
					{ return "TERM_A_ADJ"; }
				}
			}

			/// <summary>
			/// Basic and Pro variants differ only by the 2 at the end of the key, a pattern the
			/// item-assembly ids and titles below follow as well.
			/// </summary>
			public override string InventoryBasicDrillDownStrId
			{
				get
				{
					return "TERM_A_TRJ";
				}
			}

			public override string InventoryProDrillDownStrId
			{
				get
				{
					return "TERM_A_TRJ2";
				}
			}

			/// <summary>
			/// This id and GeneralJourJournalDrillDownFileId form a pair: a key and the name of the
			/// table holding it. JourEntriesGeneralReportTitle reads GENJOUR from the Bookrep
			/// table, and the file id below returns "Bookrep". In non-accounting mode the pair
			/// becomes TERM_N_GNJ_OPT with "Lingo", so changing either half alone breaks the
			/// lookup.
			/// </summary>
			public override string GeneralJourJournalDrillDownStrId
			{
				get
				{
					return "GENJOUR";
				}
			}

			/// <summary>
			/// Table name, not text. It has to name the table that actually contains the key
			/// returned by GeneralJourJournalDrillDownStrId.
			/// </summary>
			public override string GeneralJourJournalDrillDownFileId
			{
				get
				{
					return "Bookrep";
				}
			}

			public override string GenJourReportTitle
			{
				get
				{
					// In accounting mode the GenJour and InMem report titles come from the Curjent
					// table. In non-accounting mode they come from Lingo keys ending in _REP.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "GENJENTRY");
                }
			}

			public override string InMemGenJourReportExportFile
			{
				get
				{
					// Reads the same Expfiles key as JourEntriesGeneralReportExportFileName, in
					// both classes. The two export names therefore stay identical as long as both
					// getters are changed together.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Expfiles, "GENJOUR_FILE");
				}
			}

			public override string InMemPurchaseJourReportTitle
			{
				get
				{
					// Each InMem title reads a *JENTRY key from Curjent. Only the journal part of
					// the key changes from one getter to the next.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "PURJENTRY");
				}
			}

			public override string InMemSalesJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "SALEJENTRY");
				}
			}

			public override string InMemPaymentJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "PAYJENTRY");
				}
			}

			public override string InMemReceiptJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "RECJENTRY");
				}
			}

			public override string InMemPayrollJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "EMPJENTRY");
				}
			}

			public override string InMemItemAssemblyJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "TRANJENTRY");
				}
			}

			public override string InMemItemAssemblyProPremJourReportTitle
			{
				get
				{
					// The ProPrem title key is the basic assembly key with a 2 appended, matching
					// InventoryProDrillDownStrId.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "TRANJENTRY2");
				}
			}

			public override string InMemAutopayrollJourReportTitle
			{
				get
				{
					// The automatic payroll title reads PRLJENTRY, a separate key from the
					// EMPJENTRY that InMemPayrollJourReportTitle reads.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "PRLJENTRY");
				}
			}

			public override string InMemInventAdjJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "ADJJENTRY");
				}
			}

			public override string InMemInventDepositSlipReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "DSLIPENTRY");
				}
			}

			public override string InMemAcctRecJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "BRECJENTRY");
				}
			}

			public override string VendorPurchTitle
			{
				get
				{
					// VendorPurchTitle, VendorPurchTitleForNavButton and Shortcuts_APEntryText all
					// read COMPPAYM from Compwind in this mode. In non-accounting mode the first
					// two read two different Lingo keys and the shortcut reads RptCenter, which is
					// why three getters exist.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Compwind, "COMPPAYM");
				}
			}

			public override string VendorPurchTitleForNavButton
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Compwind, "COMPPAYM");
				}
			}

			public override string CustSalesTitle
			{
				get
				{
					// The customer side mirrors the vendor side. CustSalesTitle,
					// CustSalesTitleForNavButton and Shortcuts_AREntryText share COMPRECM here but
					// split apart in non-accounting mode.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Compwind, "COMPRECM");
				}
			}

			public override string CustSalesTitleForNavButton
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Compwind, "COMPRECM");
				}
			}

			public override string RcEntryPostString
			{
				get
				{
					// Receipt-entry wording for posting. The non-accounting override reads
					// RCPROCESSED, and the sort label below switches to RCSORTBYPROCESSDATE in the
					// same way.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Rcentry, "RCPOSTED");
				}
			}

			public override string RcEntrySortByPostString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Rcentry, "RCSORTBYPOSTDATE");
				}
			}

			public override string ProjectLedgerName
			{
				get
				{
					// Lingo key with the A marker. The non-accounting counterpart is TERM_N_JL.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_JL");
				}
			}

			public override string VendAgedSumOverReportTitle
			{
				get
				{
					// The six aged-overdue titles here read the Vencenag table. The vendor keys
					// start with VEN and the customer keys with CEN. The Shortcuts_* aged getters
					// further down reuse four of these keys.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "VENAGESUMOVER");
				}
			}

			public override string VendAgedDetOverReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "VENAGEDETOVER");
				}
			}

			public override string CustAgedSumOverReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "CENAGESUMOVER");
				}
			}

			public override string CustAgedDetOverReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "CENAGEDETOVER");
				}
			}

			public override string VendAgedOverReportOptionTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "VENAGEREPOVER");
				}
			}

			public override string CustAgedOverReportOptionTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "CENAGEREPOVER");
				}
			}

			public override string NoReverseSerailNumberSalesInvoiceWithPosQty
			{
				get
				{
					// Returns a bare key for the caller to resolve. The four serial-number getters
					// differ by the AR or AP and POS or NEG parts of their keys. The
					// non-accounting overrides replace REVERSE with VOID and keep the remaining
					// parts.
					return ("SNUM_REVERSE_AR_POS");
				}
			}

			public override string NoReverseSerailNumberSalesInvoiceWithNegQty
			{
				get
				{
					return ("SNUM_REVERSE_AR_NEG");
				}
			}

			public override string NoReverseSerailNumberPurchaseInvoiceWithPosQty
			{
				get
				{
					return ("SNUM_REVERSE_AP_POS");
				}
			}

			public override string NoReverseSerailNumberPurchaseInvoiceWithNegQty
			{
				get
				{
					return ("SNUM_REVERSE_AP_NEG");
				}
			}


			public override string AddlInfoPopupStatusText
			{
				get
				{
					// Status-table key with the _A ending. The non-accounting override reads the
					// _NA key from the same table.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Status, "STAT_USRDEF_POPFLAG_A");
				}
			}

			/// <summary>
			/// Journal # for Chequ Log Report
			/// </summary>
			public override string ChqLogReportJourNumColHeader
			{
				get
				{
					// The two column headers read the Chqlog table, while the two column names
					// below read rpt_options. Header and column name are separate keys, so
					// renaming one does not rename the other.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Chqlog, "CHQLOGJE");
				}
			}

			/// <summary>
			/// Journal Date for Chequ Log Report
			/// </summary>
			public override string ChqLogReportJourDateColHeader
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Chqlog, "CHQLOGJEDATE");
				}
			}

			/// <summary>
			/// Journal# (column name) for Cheque Log Report
			/// </summary>
			public override string ChqLogReportJourNumColName
			{
				get
				{
					// Reads rpt_options. The non-accounting keys for these columns add NA to the
					// end.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.rpt_options, "RPTCOL_CHQLOG_JNUM");
				}
			}

			/// <summary>
			/// Journal Date (column name) for Cheque Log Report
			/// </summary>
			public override string ChqLogReportJourDateColName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.rpt_options, "RPTOPTN_CHQLOG_JDATE");
				}
			}

			/// <summary>
			/// Column Header REGLTranNumberColHeader
			/// </summary>
			public override string GeneralLedgerReportTransNumColName
			{
				get
				{
					// Reads rpt_options like the cheque-log column names. In non-accounting mode
					// this getter reads the same key as ChqLogReportJourNumColName there.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.rpt_options, "RPTOPTN_CHQLOG_JNUM");
				}
			}

			/// <summary>
			/// General Ledger Report Title
			/// </summary>
			public override string GeneralLedgerReportTitle
			{
				get
				{
					// Accounting mode takes this title from Genledre. The non-accounting override
					// reads TERM_N_REPGLNAME from Lingo instead.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Genledre, "GLRREPNAM");
				}
			}

			/// <summary>
			/// Accounting Footer
			/// </summary>
			public override string GeneralLegerReportAEFooter
			{
				get
				{
					// JourEntriesReportAEPostedFootnote reads this same Curjent key. The
					// non-accounting pair both read ACCTENTRYFOOT, so the footer and footnote
					// match within each mode.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "ACCTENTRYFOOT_TERM");
				}
			}

			/// <summary>
			/// General Ledger Report Data column
			/// </summary>
			public override string GeneralLedgerNameShort
			{
				get
				{
					// Same Compwind key as GeneralEntryText. That getter appends three dots to it,
					// while this one returns it unchanged.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Compwind, "COMPGENJ");
				}
			}

			/// <summary>
			/// Over here the words TransNumber can have a literal replaced in localization into JournalNumber.
			/// </summary>
			public override string REGLTranNumberColHeader
			{
				get
				{
					// Reads the regl table. Non-accounting mode uses REGLTRANNUM from the same
					// table.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.regl, "REGLJRNNUM");
				}
			}

			/// <summary>
			/// Journal Entries All Title
			/// </summary>
			public override string JourEntriesAllReportTitle
			{
				get
				{
					// Lingo key for the all-entries title. Non-accounting mode reads
					// TERM_N_ALL_JE.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_JE");
				}
			}


			/// <summary>
			/// Journal Entries General Title"
			/// </summary>
			public override string JourEntriesGeneralReportTitle
			{
				get
				{
					// In accounting mode the JourEntries*ReportTitle getters read *JOUR keys from
					// Bookrep. GENJOUR is also the string GeneralJourJournalDrillDownStrId
					// returns, and that getter's file id names Bookrep.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "GENJOUR");
				}
			}

			/// <summary>
			/// Journal Entries AccountRec Title"
			/// </summary>
			public override string JourEntriesAcctRecReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "BANKRECJOUR");
				}
			}

			/// <summary>
			/// Journal Entries Deposit Slip Title"
			/// </summary>
			public override string JourEntriesDepositSlipReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "DSLIPJOUR");
				}
			}

			/// <summary>
			/// Journal Entries Purchase Title"
			/// </summary>
			public override string JourEntriesPurchasesReportTitle
			{
				get
				{
					// PurchaseJournalTitleTerm below reads this same Bookrep key, so the purchases
					// report title and the purchase title term share one translation in this mode.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "PURJOUR");
				}
			}

			/// <summary>
			/// Journal Entries Payments Title"
			/// </summary>
			public override string JourEntriesPaymentsReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "PAYJOUR");
				}
			}

			/// <summary>
			/// Journal Entries Sales Title
			/// </summary>
			public override string JourEntriesSalesReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "SALEJOUR");
				}
			}

            /// <summary>
            /// In this mode the purchase title term reuses PURJOUR, and all four sales title terms
            /// read SALEJOUR. In non-accounting mode they draw on four different keys across
            /// Compwind, Bookrep and Lingo.
            /// </summary>
            public override string PurchaseJournalTitleTerm
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "PURJOUR");
                }
            }
            public override string SalesInvoiceJournalTitleTerm
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "SALEJOUR");
                }
            }
            public override string SalesQuoteJournalTitleTerm
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "SALEJOUR");
                }
            }
            public override string SalesOrderJournalTitleTerm
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "SALEJOUR");
                }
            }
            public override string SalesJournalTitleTerm
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "SALEJOUR");
                }
            }
			/// <summary>
			/// Journal Entries Receipts Title"
			/// </summary>
			public override string JourEntriesReceiptsReportTitle
			{
				get
				{
					// Receipts report title from Bookrep. Non-accounting mode reads TERM_N_RCJ_OPT
					// from Lingo.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "RECJOUR");
				}
			}

			/// <summary>
			/// Journal Entries Payroll Title"
			/// </summary>
			public override string JourEntriesPayrollReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "EMPJOUR");
				}
			}

			/// <summary>
			/// Journal Entries Auto Payroll Title"
			/// </summary>
			public override string JourEntriesAutoPayrollReportTitle
			{
				get
				{
					// Automatic payroll uses AUTOPRJOUR, a different key from the EMPJOUR the
					// payroll title reads.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "AUTOPRJOUR");
				}
			}

			/// <summary>
			/// Journal Entries Item Assembly Title"
			/// </summary>
			public override string JourEntriesItemAssemblyeportTitle
			{
				get
				{
					// TRANJOUR is also what ItemAssemblyDrillDownStrId returns, paired with the
					// Bookrep file name below. The title and the drill-down therefore resolve to
					// the same string.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "TRANJOUR");
				}
			}

			/// <summary>
			/// Journal Entries Item Assembly Projects Title"
			/// </summary>
			public override string JourEntriesItemAssemblyProPremReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "TRANJOUR2");
				}
			}

			/// <summary>
			/// Bare key paired with ItemAssemblyDrillDownStrFileName. The ProPrem id uses the same
			/// table with a 2 appended.
			/// </summary>
			public override string ItemAssemblyDrillDownStrId
			{
				get
				{
					return "TRANJOUR";
				}
			}

			public override string ItemAssemblyProPremDrillDownStrId
			{
				get
				{
					return "TRANJOUR2";
				}
			}

			/// <summary>
			/// Names the table holding the two item-assembly drill-down ids: Bookrep here, Lingo in
			/// non-accounting mode. It has to change whenever those ids move to another table.
			/// </summary>
			public override string ItemAssemblyDrillDownStrFileName
			{
				get
				{
					return ("Bookrep");
				}
			}

			public override string SCInventAdjReport
			{
				get
				{
					// Reads the RptCenter table. The non-accounting override reads a key from the
					// same table.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERMISC_DISP_A_ADJ");
				}
			}

			/// <summary>
			/// Journal Entries Inventory ADjustments Title"
			/// </summary>
			public override string JourEntriesInventAdjReportTitle
			{
				get
				{
					// Inventory-adjustments title from Bookrep. Non-accounting mode reads
					// TERM_N_ADJ_OPT from Lingo.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "ADJJOUR");
				}
			}

			public override string JourEntriesGeneralReportExportFileName
			{
				get
				{
					// Export file names come from the Expfiles table. The non-accounting keys
					// insert _NA before _FILE.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Expfiles, "GENJOUR_FILE");
				}
			}

			public override string JourEntriesAllReportExportFileName
			{
				get
				{
					// The all-entries export key follows the same pattern: ALLJE_FILE here,
					// ALLJE_NA_FILE in non-accounting mode.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Expfiles, "ALLJE_FILE");
				}
			}

			public override string JourEntriesReportJournalDisplayString
			{
				get
				{
					// Lingo key used as the journal display string in the entries report.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_CNT_JRN");
				}			
			}

			public override string JourEntriesReportAEPostedFootnote
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "ACCTENTRYFOOT_TERM");
				}
			}

			public override string JourEntries
			{
				get
				{
					// Menu wording for journal entries. Non-accounting mode reads TERM_N_MENU_JE
					// from Lingo.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_MENU_JE");
				}
			}

			public override string CustomizeJournal
			{
				get
				{
					// Reads Lingo here. The non-accounting override reads SETUP_TRANSWINDOW from
					// net_Homewindow, so the source table differs by mode.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_JOURNALS");
				}
			}

			public override string CashFlowProjReportGeneralJourType
			{
				get
				{
					// The cash-flow labels read the Cashflow table. Non-accounting mode uses
					// CF_TYPE_GEN_N and CF_N_TOTGEN.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Cashflow, "CF_TYPE_GEN");
				}
			}

			public override string CashFlowProjSummaryReportGeneralJour
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Cashflow, "CF_TOTGEN");
				}
			}

			public override string JEMenuStatusStringFile
			{
				get
				{
					// Returns a table name, not text. The non-accounting override returns
					// "NET_Status". Reading this together with the *EntryReportStatusString keys
					// below from the same instance keeps the table and the keys in one mode.
					return "Status";
				}
			}

			public override string AllGeneralEntryReportStatusString
			{
				get
				{
					// Bare STAT_HWMU_ keys that the caller resolves. In non-accounting mode each
					// key is replaced by a different STAT_HWMU_ key.
					return "STAT_HWMU_DJOU";
				}
			}

			public override string GeneralEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_DJGJ";
				}
			}

			public override string AcctRecEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_DJBR";
				}
			}

			public override string DepositSlipEntryReportStatusString
			{
				get
				{
					// The only status key in this group that ends in _ACCTTERMS.
					return "STAT_HWMU_DSLIP_ACCTTERMS";
				}
			}

			public override string PurchaseEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_DJPU";
				}
			}

			public override string PaymentEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_DJPM";
				}
			}

			public override string SalesEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_DJSL";
				}
			}

			public override string ReceiptEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_DJRC";
				}
			}

			public override string PayrollEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_DJPY";
				}
			}

			public override string AssemblyEntryReportStatusString
			{
				get
				{
                    // The only status string in this group that does not come from a literal. It
                    // is read from VersionInfo.Instance on each access, so its value is decided
                    // there, not in this class. The non-accounting override reads the NonacctTerm
                    // property of VersionInfo instead.
                    return VersionInfo.Instance.GetAssemblyJEReportAcctTermStatusString;
				}
			}

			public override string AdjustEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_DJAD";
				}
			}

			public override string APEntryText
			{
				get
				{
					// The three dots are appended in code, outside the language table, so every
					// language shows the same ASCII "...". The value from net_Homewindow should
					// not carry dots of its own.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Homewindow, "REPORT_PAYABLE") + "...";
				}
			}

			public override string AREntryText
			{
				get
				{
					// Same pattern as APEntryText: the REPORT_REC lookup plus a literal "...".
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Homewindow, "REPORT_REC") + "...";
				}
			}

			public override string LineDiscNotShowString
			{
				get
				{
					// Journal-table key with an _ACCTERM ending. The non-accounting override reads
					// SJ_DISCNOTSHOW.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "SJ_DISCNOTSHOW_ACCTERM");
				}				
			}

			public override string Shortcuts_APEntryText
			{
                // Same Compwind key as VendorPurchTitle in this mode. The non-accounting override
                // reads an RptCenter key instead.
                get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Compwind, "COMPPAYM"); }
			}

			public override string Shortcuts_AREntryText
			{
                get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Compwind, "COMPRECM"); }
			}

			public override string ReportTitleALLText
			{
				// The report-title getters read net_ReportType keys of the form REPORT_DISP_*.
				// Their non-accounting overrides insert N, as in REPORT_N_DISP_ALL.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_ALL"); }
			}

			public override string ReportTitleGNJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_GNJ"); }
			}

			public override string ReportTitleBRJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_BRJ"); }
			}

			public override string ReportTitleDSLIPText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_DSLIP"); }
			}

			public override string ReportTitlePUJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_PUJ"); }
			}

			public override string ReportTitlePYJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_PYJ"); }
			}

			public override string ReportTitleSLJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_SLJ"); }
			}

			public override string ReportTitleRCJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_RCJ"); }
			}

			public override string ReportTitlePRJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_PRJ"); }
			}

			public override string ReportTitleBOMText
			{
				// ReportTitleBOMText, ShortcutBOMText and ReportListBOMText read three separate
				// keys, and the shortcut text comes from RptCenter, not net_ReportType. Each has
				// to be maintained on its own.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_BOM"); }
			}

			public override string ShortcutBOMText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERMISC_DISP_A_TRJ"); }
			}

			public override string ReportListBOMText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_BOM1"); }
			}

			public override string ReportTitleITMASSEMText
			{
				// This key does not follow the REPORT_DISP_ form of its neighbours. The
				// non-accounting override reads REPORT_N_DISP_ITMASSEM.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_ITEMASSM"); }
			}

			public override string ReportTitleINVADJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_DISP_INVADJ"); }
			}

			public override string ReportTitleAPAgedText
			{
				// The aged-report titles read REPORT_VENDOVER and REPORT_CUSTOVER. The
				// non-accounting overrides add N to the end of each.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_VENDOVER"); }
			}

			public override string ReportTitleARAgedText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_CUSTOVER"); }
			}

			public override string GeneralEntryText
			{
				// The Compwind text is joined with a literal "..." through string.Concat, which
				// gives the same result as the + used in APEntryText. It reads the key
				// GeneralLedgerNameShort reads. The non-accounting override returns its Lingo text
				// with nothing appended.
				get { return string.Concat(SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.CompWind, "COMPGENJ"), "..."); }
			}

			public override string GLEntryText
			{
				// The GL entry text reads Lingo, and the view-report text below reads
				// NET_Homewindow. The two differ in table as well as key.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_REPGL"); }
			}

			public override string ViewGLReportText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_Homewindow, "GEN_A_DISPGL"); }
			}

			public override string VendorAgedOverdueText
			{
				// Lingo keys for the aged-overdue texts. The non-accounting overrides use
				// TERM_N_REPOVERV and TERM_N_REPOVERC.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_REPOVERV"); }
			}

			public override string CustomerAgedOverdueText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_REPOVERC"); }
			}

			public override string Shortcuts_VendorAOverDetText
			{
				// In this mode the four aged shortcut texts reuse the Vencenag report-title keys.
				// In non-accounting mode they switch to RptCenter keys, so the shortcuts and
				// titles diverge there.
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "VENAGEDETOVER")); }
			}

			public override string Shortcuts_CustomerAOverDetText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "CENAGEDETOVER")); }
			}

			public override string Shortcuts_VendorAOverSumText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "VENAGESUMOVER")); }
			}

			public override string Shortcuts_CustomerAOverSumText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Vencenag, "CENAGESUMOVER")); }
			}

			public override string Shortcuts_CustomerSettingsText
			{
				// Settings shortcuts read net_Shortcuts. The non-accounting keys insert N, as in
				// CS_N_SET and VP_N_SET.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Shortcuts, "CS_SET"); }
			}

			public override string Shortcuts_VendorSettingsText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Shortcuts, "VP_SET"); }
			}

			public override string UnpaidPurchaseByAgingText
			{
				// The six unpaid and sales-due texts read TERM_A_GR_* keys from Lingo. The
				// non-accounting overrides swap A for N and keep the rest of each key.
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_GR_VAGE")); }
			}

			public override string UnpaidPurchaseByVendorText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_GR_VPAY")); }
			}

			public override string UnpaidSalesByAgingText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_GR_CAGE")); }
			}

			public override string UnpaidSalesByCustomerText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_GR_CPAY")); }
			}

			public override string UnpaidSaleSalesDueText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_GR_SVR")); }
			}

			public override string SalesDueUnpaidPurchaseText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_GR_RVP")); }
			}

			public override string EnterPayableHistoryInfoText
			{
				// Setup texts from net_Homewindow. The non-accounting keys append _NTERM.
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Homewindow, "SETUP_READY_VEN")); }
			}

			public override string EnterReceivableHistoryInfoText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Homewindow, "SETUP_READY_CEN")); }
			}

			public override string PayableBusinessAdviceStatusString
			{
				// The six business-advice, management-report and finish-history getters return
				// bare keys. Each non-accounting override returns the same key with _NTERM
				// appended, for example STAT_HWMU_GAAP and STAT_HWMU_GAAP_NTERM.
				get { return ("STAT_HWMU_GAAP"); }
			}

			public override string ReceivableBusinessAdviceStatusString
			{
				get { return ("STAT_HWMU_GAAR"); }
			}

			public override string PayableMgmtReportStatusString
			{
				get { return ("STAT_HWMU_ERAP"); }
			}

			public override string ReceivableMgmtReportStatusString
			{
				get { return ("STAT_HWMU_ERAR"); }
			}

			public override string PayableFinishHistoryStatusString
			{
				get { return ("STAT_HWMU_RYAP"); }
			}

			public override string ReceivableFinishHistoryStatusString
			{
				get { return ("STAT_HWMU_RYAR"); }
			}

            public override string RecordSalesString
            {
                // Bare key, resolved elsewhere. The non-accounting version ends in _N instead of
                // _A.
                get { return ("H_HW_record_sales_A"); }
            }

			public override string JourPostBtnText
			{
				// Reads the Misc table and is separate from PostJournalString, which reads Lingo.
				// Non-accounting mode uses POSTNONACCTBUTSTR.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Misc, "POSTBUTSTR"); }			
			}

			public override string TransactionRemovalAlertMsgID
			{
				get
				{
					// Bare alert ids: this one and PaidOrderReversedMsgID end in _REV here and in
					// _VOID in non-accounting mode.
					return "ALRTINVLEDNOTSAVED_REV";
				}
			}

			public override string PaidOrderReversedMsgID
			{
				get
				{
					return "ALRTNOTREVFOREIGNORDER_REV";
				}
			}

			public override string RptSecurityGeneralJournalEntries
			{
				get
				{
					// The report-security labels read NET_SECURITY. The non-accounting keys insert
					// N after RPT_SECURITY_.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_GJ");
				}
			}

			public override string RptSecurityAcctRecJournal
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_ACCTRECJE");
				}
			}

			public override string RptSecurityDSJournal
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_DSJE");
				}
			}

			public override string RptSecurityAllJournalEntries
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_ALLJE");
				}
			}

			public override string RptSecurityGeneralLedger
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_GL");
				}
			}

			#endregion
		}

		/// <summary>
		/// Non-accounting wording, returned by Create when UserPreference.Instance.AcctTerms is
		/// false. Like AccountingTerms it has no fields, and its getters use the same mix of
		/// lookups, bare keys and values read from other singletons. The main differences are its
		/// keys, the tables some keys come from, and three getters that delegate to
		/// VersionFactoryDomainData.
		/// </summary>
		private class NonAccountingTerms : TerminologyBridge
		{
			#region TerminologyBridge overrides

			/// <summary>
			/// DataTypes.Internal_2.ToLegacy.InEntityApp.APBusinessLogic.JournalEntryRebuiltMsgID = "ALRT_JOURNALREBUILD_NA"
			/// </summary>
			public override string JournalEntryRebuiltMsg
			{
				get
				{
					// Same Alert table as the accounting override. Only the _NA key differs, so
					// both keys must exist there.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_JOURNALREBUILD_NA");
				}
			}
			
			/// <summary>
			/// DataTypes.Internal_2.ToLegacy.InEntityApp.APBusinessLogic.CostChangeMessage4SalesID = "ALRT_JOURNMOD_NA"
			/// </summary>
			public override string CostChangeMessage4Sales
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_JOURNMOD_NA");
				}
			}
			
			/// <summary>
			/// DataTypes.Internal_2.ToLegacy.InEntityApp.APBusinessLogic.CostChangeMessage4FIFOSalesID = "ALRT_JOURNMOD_FIFO_NA"
			/// </summary>
			public override string CostChangeMessage4FIFOSales
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_JOURNMOD_FIFO_NA");
				}
			}
			
			/// <summary>
			/// DataTypes.Internal_2.ToLegacy.InEntityApp.APBusinessLogic.ITJournalTerm = "INVACTTRANS";
			/// </summary>
			public override string ITJournalTerm
			{
				get
				{
					// Same Invact table as the accounting override, with INVACTTRANS as the key.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Invact, "INVACTTRANS");
				}
			}
			
			/// <summary>
			/// GUI.Resources.GUILanguage.ShortcutCustomizeJournalStringID = "TERM_N_JOURNAL"
			/// </summary>
			public override string JournalToCustomize
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_JOURNAL");
				}
			}
						
			/// <summary>
			/// GUI.Resources.GUILanguage.ShortcutGeneralLedgerNameStringID = "TERM_N_GL"
			/// </summary>
			public override string GeneralLedgerName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GL");
				}
			}

			/// <summary>
			/// GUI.Resources.GUILanguage.ShortcutGeneralLedgerNameForDrillDownStringID = "TERM_N_GLFORDRILLDOWN"
			/// </summary>
			public override string GeneralLedgerNameForDrillDown
			{
				get
				{
                    // Reads NET_Lingo like the accounting version. The key carries the N marker.
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_Lingo, "TERM_N_GLFORDRILLDOWN");
				}
			}

			public override string SC_GeneralLedgerName
			{
				get
				{
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_Shortcuts, "SC_N_GEN_LED");
				}
			}
						
			/// <summary>
			/// GUI.Resources.GUILanguage.APEntry_PostJournalAcctStringID = "TERM_N_POSTBTN"
			/// </summary>
			public override string PostJournalString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_POSTBTN");
				}
			}
			/// <summary>
			/// GUI.Resources.GUILanguage.DispTransDetailMenuStatusNonAcctTermStringID = "TERM_N_DETAIL"
			/// </summary>
			public override string DispTransDetailMenuStatusString
			{
				get
				{
					// This status text comes from Lingo, while the accounting override reads the
					// Status table. The two modes therefore keep this string in different tables.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_DETAIL");
				}
			}

			public override string AdjustGenJournalToolTip
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Toolbar, "TB_TIP_ADJNACT");
				}
			}

			public override string AdjustARToNegativeInventMessage
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_INVADJNEGERR_CEN_NA");
				}
			}

			public override string AdjustAPToNegativeInventMessage
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_INVADJNEGERR_VEN_NA");
				}
			}

			public override string AdjustGenJournalMenuItemString
			{
				get
				{
					// Reads the Adjust table, not the NET_Adjust table the accounting override
					// uses.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Adjust, "ADJ_MENUTRANS");
				}
			}

			public override string SingleTransactionConfirmString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_TRANSCONFIRM_N");
				}
			}

			public override string MultipleTransactionConfirmString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Alert, "ALRT_TRANSCONFIRM_NS");
				}
			}

            public override string MultipleJournalNumberString
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Misc, "MISC_TRANSNUMS");
                }
            }
            public override string SingleJournalNumberString
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Misc, "MISC_TRANSNUM");
                }
            }

			public override string LookupGenJournalToolTip
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Toolbar, "TB_TIP_LUGENTRAN");
				}
			}

			public override string LookupGenJournalMenuItemString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Menu, "LU_GENTRTANS");
				}
			}

			public override string LookupGenJournalMenuStatusString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Status, "STAT_GJ_N_LKUP");
				}
			}

			public override string CustomizeJournalToolTip
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Toolbar, "TB_TIP_N_CUST");
				}
			}

			public override string GJLookupPostfix
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJLOOKUP");
				}
			}

			public override string TransactionNumberTitle
			{
				get
				{
					// The title comes from Invtrack, but TransactionNumberLabel below comes from
					// Genledre. In this mode the two getters produce different text.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Invtrack, "ITLKJNUM_NA");
				}
			}

			public override string TransactionNumberLabel
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Genledre, "GLTRANSNUMBER");
				}
			}

			public override string AdjustGJEntryGroupTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJADJUSTTRAN");
				}
			}

			public override string LookupGJEntryGroupTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJLOOKUPTRANS");
				}
			}

			public override string GJLookupDialogTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJSELECTTRAN");
				}
			}

			public override string GJLookupTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJLOOKUPTRANS");
				}
			}

			public override string GJAdjustingTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "GJADJUSTTRAN");
				}
			}

			public override string GeneralJournalName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GNJ");
				}
			}

			public override string SalesJournalName
			{
                get
                {
                    // Not a language lookup here. The value is whatever
                    // VersionFactoryDomainData.Instance supplies on each read, so this class does
                    // not fix it.
                    return VersionFactoryDomainData.Instance.SalesJournalName;
                }
			}

			public override string PurchaseJournalName
			{
                get
                {
                    // PurchaseJournalTitleTerm reads the same VersionFactoryDomainData property,
                    // so in this mode the two getters return the same value for the same state.
                    return VersionFactoryDomainData.Instance.PurchaseJournalName;
                }
			}

			public override string PaymentsJournalName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PYJ");
				}
			}

			public override string ReceiptsJournalName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_RCJ");
				}
			}

			public override string GeneralJournalDrillDownStrId
			{
				get
				{
					// Each drill-down id in this class ending in _REP is the same key that the
					// matching InMem report-title getter below reads from Lingo. For example,
					// PurchaseDrillDownStrId returns TERM_N_PUJ_REP, and
					// InMemPurchaseJourReportTitle looks up TERM_N_PUJ_REP.
					return "TERM_N_GNJ_REP";
				}
			}

			public override string BankRecDrillDownStrId
			{
				get
				{
					return "TERM_N_BRJ_REP";
				}
			}

			public override string JournalEntryGoneStringId
			{
				get
				{
					// Carries the TERM_N_ prefix, unlike the accounting key, which has none.
					return "TERM_N_ITJENTRYGONE";
				}
			}

			public override string HistoricalJEntryGoneStringId
			{
				get
				{
					return "TERM_N_ITJENTRY_VIA_REPORT";
				}
			}

			public override string HistoricalCashJEntryGoneStringId
			{
				get
				{
					return "TERM_N_ITUNPAIDENTRY_VIA_REPORT";
				}
			}

			public override string DepositSlipDrillDownStrId
			{
				get
				{
					return "TERM_N_DSLIP_REP";
				}
			}

			public override string PurchaseDrillDownStrId
			{
				get
				{
					return "TERM_N_PUJ_REP";
				}
			}

			public override string PaymentDrillDownStrId
			{
				get
				{
					return "TERM_N_PYJ_REP";
				}
			}

			public override string SalesDrillDownStrId
			{
				get
				{
					return "TERM_N_SLJ_REP";
				}
			}

			public override string ReceiptDrillDownStrId
			{
				get
				{
					return "TERM_N_RCJ_REP";
				}
			}

			public override string PayrollDrillDownStrId
			{
				get
				{
					return "TERM_N_PMJ_REP";
				}
			}

			public override string AdjustmentsDrillDownStrId
			{
				get
				{
					// No branch on CompOther.Instance.UseInvLocations here. The same key is
					// returned whatever that setting is.
					return "TERM_N_ADJ_REP";
				}
			}

			public override string InventoryBasicDrillDownStrId
			{
				get
				{
					return "TERM_N_TRJ_REP";
				}
			}

			public override string InventoryProDrillDownStrId
			{
				get
				{
					return "TERM_N_TRJ2_REP";
				}
			}

			public override string GeneralJourJournalDrillDownStrId
			{
				get
				{
					// Paired with GeneralJourJournalDrillDownFileId below. TERM_N_GNJ_OPT is the
					// key JourEntriesGeneralReportTitle reads from Lingo, and the file id returns
					// "Lingo".
					return "TERM_N_GNJ_OPT";
				}
			}

			public override string GeneralJourJournalDrillDownFileId
			{
				get
				{
                    // Names the Lingo table, where the _OPT key above lives.
                    return "Lingo";
				}
			}

			public override string GenJourReportTitle
			{
				get
				{
					// In this mode the report titles come from Lingo _REP keys rather than
					// Curjent.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GNJ_REP");
                }
			}

			public override string InMemGenJourReportExportFile
			{
				get
				{
					// Same Expfiles key as JourEntriesGeneralReportExportFileName in this class.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Expfiles, "GENJOUR_NA_FILE");
				}
			}

			public override string InMemPurchaseJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PUJ_REP");
				}
			}

			public override string InMemSalesJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_SLJ_REP");
				}
			}

			public override string InMemPaymentJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PYJ_REP");
				}
			}

			public override string InMemReceiptJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_RCJ_REP");
				}
			}

			public override string InMemPayrollJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PMJ_REP");
				}
			}

			public override string InMemItemAssemblyJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_TRJ_REP");
				}
			}

			public override string InMemItemAssemblyProPremJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_TRJ2_REP");
				}
			}

			public override string InMemAutopayrollJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PRJ_REP");
				}
			}

			public override string InMemInventAdjJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_ADJ_REP");
				}
			}

			public override string InMemInventDepositSlipReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_DSLIP_REP");
				}
			}

			public override string InMemAcctRecJourReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_BRJ_REP");
				}
			}

			public override string VendorPurchTitle
			{
				get
				{
					// The entry title and the nav-button text read two different Lingo keys,
					// TERM_N_SET_PAY and TERM_N_PAY, where the accounting mode reads one key for
					// both.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_SET_PAY");
				}
			}

			public override string VendorPurchTitleForNavButton
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PAY");
				}
			}

			public override string CustSalesTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_SET_REC");
				}
			}

			public override string CustSalesTitleForNavButton
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REC");
				}
			}

			public override string RcEntryPostString
			{
				get
				{
					// The receipt-entry wording switches to RCPROCESSED and RCSORTBYPROCESSDATE
					// from the same Rcentry table.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Rcentry, "RCPROCESSED");
				}
			}

			public override string RcEntrySortByPostString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Rcentry, "RCSORTBYPROCESSDATE");
				}
			}

			public override string ProjectLedgerName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_JL");
				}
			}

			public override string VendAgedSumOverReportTitle
			{
				get
				{
					// The aged titles read TERM_N_REPOV* keys from Lingo instead of the Vencenag
					// table.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPOVVS");
				}
			}

			public override string VendAgedDetOverReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPOVVD");
				}
			}

			public override string CustAgedSumOverReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPOVCS");
				}
			}

			public override string CustAgedDetOverReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPOVCD");
				}
			}

			public override string VendAgedOverReportOptionTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPOVERV");
				}
			}

			public override string CustAgedOverReportOptionTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPOVERC");
				}
			}

			public override string NoReverseSerailNumberSalesInvoiceWithPosQty
			{
				get
				{
					// The serial-number keys use VOID where the accounting ones use REVERSE. The
					// AR or AP and POS or NEG parts are unchanged.
					return ("SNUM_VOID_AR_POS");
				}
			}

			public override string NoReverseSerailNumberSalesInvoiceWithNegQty
			{
				get
				{
					return ("SNUM_VOID_AR_NEG");
				}
			}

			public override string NoReverseSerailNumberPurchaseInvoiceWithPosQty
			{
				get
				{
					return ("SNUM_VOID_AP_POS");
				}
			}

			public override string NoReverseSerailNumberPurchaseInvoiceWithNegQty
			{
				get
				{
					return ("SNUM_VOID_AP_NEG");
				}
			}

			public override string AddlInfoPopupStatusText
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Status, "STAT_USRDEF_POPFLAG_NA");
				}
			}

			/// <summary>
			/// Journal # for Chequ Log Report
			/// </summary>
			public override string ChqLogReportJourNumColHeader
			{
				get
				{
					// The cheque-log header keys in the Chqlog table add NA to the accounting
					// keys.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Chqlog, "CHQLOGJENA");
				}
			}

			/// <summary>
			/// Journal Date for Chequ Log Report
			/// </summary>
			public override string ChqLogReportJourDateColHeader
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Chqlog, "CHQLOGJEDATENA");
				}
			}

			/// <summary>
			/// Journal# (column name) for Cheque Log Report
			/// </summary>
			public override string ChqLogReportJourNumColName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.rpt_options, "RPTCOL_CHQLOG_JNUMNA");
				}
			}

			/// <summary>
			/// Journal Date (column name) for Cheque Log Report
			/// </summary>
			public override string ChqLogReportJourDateColName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.rpt_options, "RPTCOL_CHQLOG_JDATENA");
				}
			}

			/// <summary>
			/// Column Header REGLTranNumberColHeader
			/// </summary>
			public override string GeneralLedgerReportTransNumColName
			{
				get
				{
					// Reads the same rpt_options key as ChqLogReportJourNumColName in this class.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.rpt_options, "RPTCOL_CHQLOG_JNUMNA");
				}
			}

			/// <summary>
			/// General Ledger Report Title
			/// </summary>
			public override string GeneralLedgerReportTitle
			{
				get
				{
					// Lingo key, where the accounting override reads the Genledre table.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPGLNAME");
				}
			}

			/// <summary>
			/// Accounting Footer
			/// </summary>
			public override string GeneralLegerReportAEFooter
			{
				get
				{
					// Same key JourEntriesReportAEPostedFootnote reads in this class.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "ACCTENTRYFOOT");
				}
			}

			/// <summary>
			/// General Ledger Report Data column
			/// </summary>
			public override string GeneralLedgerNameShort
			{
				get
				{
					// Lingo key, where the accounting override reads COMPGENJ from Compwind.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GNJ_SHORT");
				}
			}

			/// <summary>
			/// Over here the words TransNumber can have a literal replaced in localization into JournalNumber.
			/// </summary>
			public override string REGLTranNumberColHeader
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.regl, "REGLTRANNUM");
				}
			}

			/// <summary>
			/// Journal Entries All Title
			/// </summary>
			public override string JourEntriesAllReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_ALL_JE");
				}
			}


			/// <summary>
			/// Journal Entries General Title"
			/// </summary>
			public override string JourEntriesGeneralReportTitle
			{
				get
				{
					// The JourEntries*ReportTitle getters in this class read TERM_N_*_OPT keys
					// from Lingo. GeneralJourJournalDrillDownStrId and the item-assembly
					// drill-down ids return keys of this same form.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GNJ_OPT");
				}
			}

			/// <summary>
			/// Journal Entries AccountRec Title"
			/// </summary>
			public override string JourEntriesAcctRecReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_BRJ_OPT");
				}
			}

			/// <summary>
			/// Journal Entries Deposit Slip Title"
			/// </summary>
			public override string JourEntriesDepositSlipReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_DSLIP_OPT");
				}
			}

			/// <summary>
			/// Journal Entries Purchase Title"
			/// </summary>
			public override string JourEntriesPurchasesReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PUJ_OPT");
				}
			}

			/// <summary>
			/// Journal Entries Payments Title"
			/// </summary>
			public override string JourEntriesPaymentsReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PYJ_OPT");
				}
			}

			/// <summary>
			/// Journal Entries Sales Title
			/// </summary>
			public override string JourEntriesSalesReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_SLJ_OPT");
				}
			}

            public override string PurchaseJournalTitleTerm
            {
                get
                {
                   // Same source as PurchaseJournalName in this class, not a language-table key.
                   return VersionFactoryDomainData.Instance.PurchaseJournalName;
                }
            }
            public override string SalesInvoiceJournalTitleTerm
            {
                get
                {
                    // Unlike the accounting mode, the four sales title terms here read different
                    // keys: Compwind for the invoice, Bookrep for the quote and order, and Lingo
                    // for the journal.
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Compwind, "COMPSALL");
                }
            }
            public override string SalesQuoteJournalTitleTerm
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "SALEJOURQUOTE");
                }
            }
            public override string SalesOrderJournalTitleTerm
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Bookrep, "SALEJOURORDER");
                }
            }
            public override string SalesJournalTitleTerm
            {
                get
                {
                    return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_SLJ");
                }
            }
			/// <summary>
			/// Journal Entries Receipts Title"
			/// </summary>
			public override string JourEntriesReceiptsReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_RCJ_OPT");
				}
			}

			/// <summary>
			/// Journal Entries Payroll Title"
			/// </summary>
			public override string JourEntriesPayrollReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PMJ_OPT");
				}
			}

			/// <summary>
			/// Journal Entries Auto Payroll Title"
			/// </summary>
			public override string JourEntriesAutoPayrollReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_PRJ_OPT");
				}
			}

			/// <summary>
			/// Journal Entries Item Assembly Title"
			/// </summary>
			public override string JourEntriesItemAssemblyeportTitle
			{
				get
				{
					// TERM_N_TRJ_OPT is also what ItemAssemblyDrillDownStrId returns, so the title
					// and the drill-down resolve to the same Lingo string.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_TRJ_OPT");
                }
			}

			/// <summary>
			/// Journal Entries Item Assembly Projects Title"
			/// </summary>
			public override string JourEntriesItemAssemblyProPremReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_TRJ2_OPT");
				}
			}

			public override string ItemAssemblyDrillDownStrId
			{
				get
				{
                    // Paired with ItemAssemblyDrillDownStrFileName, which names Lingo in this
                    // mode.
                    return "TERM_N_TRJ_OPT";
				}
			}

			public override string ItemAssemblyProPremDrillDownStrId
			{
				get
				{
					return "TERM_N_TRJ2_OPT";
				}
			}

			public override string ItemAssemblyDrillDownStrFileName
			{
				get
				{
                    // Table name for the item-assembly drill-down ids. It has to stay Lingo while
                    // those ids are Lingo keys.
                    return ("Lingo");
				}
			}

			public override string SCInventAdjReport
			{
				get
				{
					// RptCenter key, the same table the accounting override uses.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERNAME_DISP_ADJ");
				}
			}

			/// <summary>
			/// Journal Entries Inventory ADjustments Title"
			/// </summary>
			public override string JourEntriesInventAdjReportTitle
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_ADJ_OPT");
				}
			}

			public override string JourEntriesGeneralReportExportFileName
			{
				get
				{
					// The Expfiles export keys in this mode carry _NA before _FILE.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Expfiles, "GENJOUR_NA_FILE");
				}
			}

			public override string JourEntriesAllReportExportFileName
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Expfiles, "ALLJE_NA_FILE");
				}
			}

			public override string JourEntriesReportJournalDisplayString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_A_ALL_JE");
				}
			}

			public override string JourEntriesReportAEPostedFootnote
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Curjent, "ACCTENTRYFOOT");
				}
			}

			public override string JourEntries
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_MENU_JE");
				}
			}

			public override string CustomizeJournal
			{
				get
				{
					// Reads net_Homewindow, where the accounting override reads Lingo.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Homewindow, "SETUP_TRANSWINDOW");
				}
			}

			public override string CashFlowProjReportGeneralJourType
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Cashflow, "CF_TYPE_GEN_N");
				}
			}

			public override string CashFlowProjSummaryReportGeneralJour
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Cashflow, "CF_N_TOTGEN");
				}
			}

			public override string JEMenuStatusStringFile
			{
				get
				{
					// Names NET_Status as the table for the status keys in this mode.
					return "NET_Status";
				}
			}

			public override string AllGeneralEntryReportStatusString
			{
				get
				{
					// Bare keys whose names differ from the accounting set and are not derived
					// from it by a suffix.
					return "STAT_HWMU_ALLJE";
				}
			}

			public override string GeneralEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_GENJE";
				}
			}

			public override string AcctRecEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_BRJE";
				}
			}

			public override string DepositSlipEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_DSJE";
				}
			}

			public override string PurchaseEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_PURJE";
				}
			}

			public override string PaymentEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_PMTJE";
				}
			}

			public override string SalesEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_SALEJE";
				}
			}

			public override string ReceiptEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_RCPTJE";
				}
			}

			public override string PayrollEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_PRLJE";
				}
			}

			public override string AssemblyEntryReportStatusString
			{
				get
				{
                    // Read from VersionInfo.Instance on each access. It is the NonacctTerm
                    // counterpart of the property the accounting override reads.
                    return VersionInfo.Instance.GetAssemblyJEReportNonacctTermStatusString;
				}
			}

			public override string AdjustEntryReportStatusString
			{
				get
				{
					return "STAT_HWMU_ADJJE";
				}
			}

			public override string APEntryText
			{
				get
				{
					// The three dots are appended to the Lingo text in code, as in the accounting
					// override.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_MENU_PAY") + "...";
				}
			}

			public override string AREntryText
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_MENU_REC") + "...";
				}
			}

			public override string LineDiscNotShowString
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Journal, "SJ_DISCNOTSHOW");
				}
			}

			public override string Shortcuts_APEntryText
			{
				// The AP and AR shortcut texts here read RptCenter keys, where the accounting mode
				// reads Compwind.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERNAMEGRP_SUPPLIERS"); }
			}

			public override string Shortcuts_AREntryText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERNAMEGRP_CUSTOMERS"); }
			}

			public override string ReportTitleALLText
			{
				// Report-title keys with N inserted after REPORT_.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_ALL"); }
			}

			public override string ReportTitleGNJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_GNJ"); }
			}

			public override string ReportTitleBRJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_BRJ"); }
			}

			public override string ReportTitleDSLIPText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_DSLIP"); }
			}

			public override string ReportTitlePUJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_PUJ"); }
			}

			public override string ReportTitlePYJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_PYJ"); }
			}

			public override string ReportTitleSLJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_SLJ"); }
			}

			public override string ReportTitleRCJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_RCJ"); }
			}

			public override string ReportTitlePRJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_PRJ"); }
			}

			public override string ReportTitleBOMText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_BOM"); }
			}

			public override string ShortcutBOMText
			{
				// RptCenter key for the BOM shortcut, kept apart from the two net_ReportType BOM
				// keys.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERNAME_DISP_TRJ"); }
			}

			public override string ReportListBOMText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_BOM1"); }
			}

			public override string ReportTitleITMASSEMText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_ITMASSEM"); }
			}

			public override string ReportTitleINVADJText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_N_DISP_INVADJ"); }
			}

			public override string ReportTitleAPAgedText
			{
				// The aged-report keys add N to the end, as in REPORT_VENDOVERN.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_VENDOVERN"); }
			}

			public override string ReportTitleARAgedText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_ReportType, "REPORT_CUSTOVERN"); }
			}

			public override string GeneralEntryText
			{
				// Returns the Lingo text as it is, with no "..." appended as in the accounting
				// override.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GNJ_JE"); }
			}

			public override string GLEntryText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPGL"); }
			}

			public override string ViewGLReportText
			{
				// NET_Homewindow key with an NA marker.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_Homewindow, "GEN_NA_DISPGL"); }
			}

			public override string VendorAgedOverdueText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPOVERV"); }
			}

			public override string CustomerAgedOverdueText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_REPOVERC"); }
			}

			public override string Shortcuts_VendorAOverDetText
			{
				// The four aged shortcut texts read RptCenter keys in this mode, not the Vencenag
				// titles.
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERNAME_VENDOVERDET")); }
			}

			public override string Shortcuts_CustomerAOverDetText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERNAME_CUSTOVERDET")); }
			}

			public override string Shortcuts_VendorAOverSumText
			{
                get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERNAME_VENDOVER")); }
			}

			public override string Shortcuts_CustomerAOverSumText
			{
                get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.RptCenter, "RPTCENTERNAME_CUSTOVER")); }
			}

			public override string Shortcuts_CustomerSettingsText
			{
				// Settings shortcut keys from net_Shortcuts, with N inserted.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Shortcuts, "CS_N_SET"); }
			}

			public override string Shortcuts_VendorSettingsText
			{
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Shortcuts, "VP_N_SET"); }
			}

			public override string UnpaidPurchaseByAgingText
			{
				// TERM_N_GR_* keys from Lingo, one for each accounting TERM_A_GR_* key.
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GR_VAGE")); }
			}

			public override string UnpaidPurchaseByVendorText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GR_VPAY")); }
			}

			public override string UnpaidSalesByAgingText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GR_CAGE")); }
			}

			public override string UnpaidSalesByCustomerText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GR_CPAY")); }
			}

			public override string UnpaidSaleSalesDueText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GR_SVR")); }
			}

			public override string SalesDueUnpaidPurchaseText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Lingo, "TERM_N_GR_RVP")); }
			}

			public override string EnterPayableHistoryInfoText
			{
				// Setup texts with _NTERM appended to the accounting keys.
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Homewindow, "SETUP_READY_VEN_NTERM")); }
			}

			public override string EnterReceivableHistoryInfoText
			{
				get { return (SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.net_Homewindow, "SETUP_READY_CEN_NTERM")); }
			}

			public override string PayableBusinessAdviceStatusString
			{
				// Bare status keys with _NTERM appended to the accounting keys.
				get { return ("STAT_HWMU_GAAP_NTERM"); }
			}

			public override string ReceivableBusinessAdviceStatusString
			{
				get { return ("STAT_HWMU_GAAR_NTERM"); }
			}

			public override string PayableMgmtReportStatusString
			{
				get { return ("STAT_HWMU_ERAP_NTERM"); }
			}

			public override string ReceivableMgmtReportStatusString
			{
				get { return ("STAT_HWMU_ERAR_NTERM"); }
			}

			public override string PayableFinishHistoryStatusString
			{
				get { return ("STAT_HWMU_RYAP_NTERM"); }
			}

			public override string ReceivableFinishHistoryStatusString
			{
				get { return ("STAT_HWMU_RYAR_NTERM"); }
			}

            public override string RecordSalesString
            {
                // Bare key ending in _N.
                get { return ("H_HW_record_sales_N"); }
            }

			public override string JourPostBtnText
			{
				// Misc-table key for the post button in this mode.
				get { return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.Misc, "POSTNONACCTBUTSTR"); }
			}

			public override string TransactionRemovalAlertMsgID
			{
				get
				{
					// Alert ids end in _VOID here, matching PaidOrderReversedMsgID below.
					return "ALRTINVLEDNOTSAVED_VOID";
				}
			}

			public override string PaidOrderReversedMsgID
			{
				get
				{
					return "ALRTNOTREVFOREIGNORDER_VOID";
				}
			}

			public override string RptSecurityGeneralJournalEntries
			{
				get
				{
					// NET_SECURITY keys with N inserted after RPT_SECURITY_.
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_N_GJ");
				}
			}

			public override string RptSecurityAcctRecJournal
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_N_ACCTRECJE");
				}
			}

			public override string RptSecurityDSJournal
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_N_DSJE");
				}
			}

			public override string RptSecurityAllJournalEntries
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_N_ALLJE");
				}
			}

			public override string RptSecurityGeneralLedger
			{
				get
				{
					return SimplyLanguage.Instance.GetString(SimplyLanguage.eLANGUAGETABLEID.NET_SECURITY, "RPT_SECURITY_N_GL");
				}
			}

			#endregion
		}

		#endregion

		#region Private members
		/// <summary>
		/// Cached accounting instance. It is built on the first Create call made while AcctTerms is
		/// true and reused afterwards, and it stays null if that mode is never requested.
		/// </summary>
		private static AccountingTerms m_acctTerms;
		/// <summary>
		/// Cached non-accounting instance, built the first time Create runs with AcctTerms false.
		/// Both fields can be set at once if the preference changes during a session.
		/// </summary>
		private static NonAccountingTerms m_nonAcctTerms;
		#endregion

		#region Public properties

		#region Non common usage related properties

		/// <summary>
		/// Bare alert id that the caller resolves: ALRTNOTREVFOREIGNORDER_REV in accounting mode,
		/// ALRTNOTREVFOREIGNORDER_VOID in non-accounting mode.
		/// </summary>
		public abstract string PaidOrderReversedMsgID
		{
			get;
		}

		public abstract string JournalEntryRebuiltMsg
		{
			get;
		}

		public abstract string CostChangeMessage4Sales
		{
			get;
		}

		public abstract string CostChangeMessage4FIFOSales
		{
			get;
		}

		/// <summary>
		/// Both overrides read the Invact table; only the key differs.
		/// </summary>
		public abstract string ITJournalTerm
		{
			get;
		}

		#endregion

		#region Repeated Common Usage Stuff Starts from here.

		/// <summary>
		/// Getters from here on follow the same rule as those above: each is abstract, and both
		/// nested classes must override it.
		/// </summary>
		public abstract string JournalToCustomize
		{
			get;
		}
						
		public abstract string GeneralLedgerName
		{
			get;
		}

		/// <summary>
		/// Both overrides read NET_Lingo rather than Lingo.
		/// </summary>
		public abstract string GeneralLedgerNameForDrillDown
		{
			get;
		}

		public abstract string SC_GeneralLedgerName
		{
			get;
		}
						
		public abstract string PostJournalString
		{
			get;
		}

		public abstract string DispTransDetailMenuStatusString
		{
			get;
		}

		public abstract string AdjustGenJournalToolTip
		{
			get;
		}

		public abstract string AdjustARToNegativeInventMessage
		{
			get;
		}

		public abstract string AdjustAPToNegativeInventMessage
		{
			get;
		}

		public abstract string AdjustGenJournalMenuItemString
		{
			get;
		}

		public abstract string SingleTransactionConfirmString
		{
			get;
		}

		public abstract string MultipleTransactionConfirmString
		{
			get;
		}

        public abstract string MultipleJournalNumberString
        {
            get;
        }

        public abstract string SingleJournalNumberString
        {
            get;
        }

		public abstract string LookupGenJournalToolTip
		{
			get;
		}

		public abstract string LookupGenJournalMenuItemString
		{
			get;
		}

		public abstract string LookupGenJournalMenuStatusString
		{
			get;
		}

		public abstract string CustomizeJournalToolTip
		{
			get;
		}

		/// <summary>
		/// Both overrides read the Journal table.
		/// </summary>
		public abstract string GJLookupPostfix
		{
			get;
		}

		public abstract string TransactionNumberTitle
		{
			get;
		}

		public abstract string TransactionNumberLabel
		{
			get;
		}

		public abstract string AdjustGJEntryGroupTitle
		{
			get;
		}

		public abstract string LookupGJEntryGroupTitle
		{
			get;
		}

		public abstract string GJLookupDialogTitle
		{
			get;
		}

		public abstract string GJLookupTitle
		{
			get;
		}

		public abstract string GJAdjustingTitle
		{
			get;
		}

		/// <summary>
		/// General Journal
		/// </summary>
		public abstract string GeneralJournalName
		{
			get;
		}

		/// <summary>
		/// Sales (Journal / Invoice / Quote / Order )
		/// </summary>
		public abstract string SalesJournalName
		{
			get;
		}

		/// <summary>
		/// Purchase (Journal / Invoice / PO)
		/// </summary>
		public abstract string PurchaseJournalName
		{
			get;
		}

		/// <summary>
		/// Cash Payment (Journal / Bill)
		/// </summary>
		public abstract string PaymentsJournalName
		{
			get;
		}

		/// <summary>
		/// CashReceipts (Journal / Payment)
		/// </summary>
		public abstract string ReceiptsJournalName
		{
			get;
		}

		/// <summary>
		/// The *DrillDownStrId getters return keys, not display text. The caller resolves them, and
		/// in accounting mode AdjustmentsDrillDownStrId also depends on
		/// CompOther.Instance.UseInvLocations.
		/// </summary>
		public abstract string GeneralJournalDrillDownStrId
		{
			get;
		}

		public abstract string BankRecDrillDownStrId
		{
			get;
		}

		public abstract string JournalEntryGoneStringId
		{
			get;
		}

		public abstract string HistoricalJEntryGoneStringId
		{
			get;
		}

		public abstract string HistoricalCashJEntryGoneStringId
		{
			get;
		}

		public abstract string DepositSlipDrillDownStrId
		{
			get;
		}

		public abstract string PurchaseDrillDownStrId
		{
			get;
		}

		public abstract string PaymentDrillDownStrId
		{
			get;
		}

		public abstract string SalesDrillDownStrId
		{
			get;
		}

		public abstract string ReceiptDrillDownStrId
		{
			get;
		}

		public abstract string PayrollDrillDownStrId
		{
			get;
		}

		/// <summary>
		/// The accounting override returns one of two keys depending on
		/// CompOther.Instance.UseInvLocations. The non-accounting override returns a single fixed
		/// key.
		/// </summary>
		public abstract string AdjustmentsDrillDownStrId
		{
			get;
		}

		public abstract string InventoryBasicDrillDownStrId
		{
			get;
		}

		public abstract string InventoryProDrillDownStrId
		{
			get;
		}

		public abstract string GeneralJourJournalDrillDownStrId
		{
			get;
		}

		/// <summary>
		/// Returns a table name: Bookrep in accounting mode, Lingo in non-accounting mode. It must
		/// name the table holding the key returned by GeneralJourJournalDrillDownStrId on the same
		/// instance.
		/// </summary>
		public abstract string GeneralJourJournalDrillDownFileId
		{
			get;
		}

		public abstract string GenJourReportTitle
		{
			get;
		}

		/// <summary>
		/// In both overrides this reads the same Expfiles key as
		/// JourEntriesGeneralReportExportFileName.
		/// </summary>
		public abstract string InMemGenJourReportExportFile
		{
			get;
		}

		public abstract string InMemPurchaseJourReportTitle
		{
			get;
		}

		public abstract string InMemSalesJourReportTitle
		{
			get;
		}

		public abstract string InMemPaymentJourReportTitle
		{
			get;
		}

		public abstract string InMemReceiptJourReportTitle
		{
			get;
		}

		public abstract string InMemPayrollJourReportTitle
		{
			get;
		}

		public abstract string InMemItemAssemblyJourReportTitle
		{
			get;
		}

		public abstract string InMemItemAssemblyProPremJourReportTitle
		{
			get;
		}

		public abstract string InMemInventAdjJourReportTitle
		{
			get;
		}

		public abstract string InMemInventDepositSlipReportTitle
		{
			get;
		}

		public abstract string InMemAcctRecJourReportTitle
		{
			get;
		}

		public abstract string InMemAutopayrollJourReportTitle
		{
			get;
		}

		/// <summary>
		///  Cash Payment Entry / Payment Entry
		/// </summary>
		public abstract string VendorPurchTitle
		{
			get;
		}

		/// <summary>
		///  Cash Payment Entry / Payment Entry
		/// </summary>
		public abstract string VendorPurchTitleForNavButton
		{
			get;
		}

		/// <summary>
		///  Cash Receipt Entry / Receipt Entry
		/// </summary>
		public abstract string CustSalesTitle
		{
			get;
		}

		/// <summary>
		///  Cash Receipt Entry / Receipt Entry
		/// </summary>
		public abstract string CustSalesTitleForNavButton
		{
			get;
		}

		/// <summary>
		/// {Receipt Entry} Posted ON 		
		/// </summary>
		public abstract string RcEntryPostString
		{
			get;
		}

		/// <summary>
		/// {Receipt Entry} sort by Posted Date		
		/// </summary>
		public abstract string RcEntrySortByPostString
		{
			get;
		}

		/// <summary>
		/// Projects
		/// </summary>
		public abstract string ProjectLedgerName
		{
			get;
		}

		public abstract string VendAgedSumOverReportTitle
		{
			get;
		}

		public abstract string VendAgedDetOverReportTitle
		{
			get;
		}

		public abstract string CustAgedSumOverReportTitle
		{
			get;
		}

		public abstract string CustAgedDetOverReportTitle
		{
			get;
		}

		public abstract string VendAgedOverReportOptionTitle
		{
			get;
		}

		public abstract string CustAgedOverReportOptionTitle
		{
			get;
		}

		/// <summary>
		/// The four NoReverse getters return bare keys, with REVERSE in accounting mode and VOID in
		/// non-accounting mode.
		/// </summary>
		public abstract string NoReverseSerailNumberSalesInvoiceWithPosQty
		{
			get;
		}

		public abstract string NoReverseSerailNumberSalesInvoiceWithNegQty
		{
			get;
		}

		public abstract string NoReverseSerailNumberPurchaseInvoiceWithPosQty
		{
			get;
		}

		public abstract string NoReverseSerailNumberPurchaseInvoiceWithNegQty
		{
			get;
		}

		public abstract string AddlInfoPopupStatusText
		{
			get;
		}

		/// <summary>
		/// Journal # for Chequ Log Report
		/// </summary>
		public abstract string ChqLogReportJourNumColHeader
		{
			get;
		}

		/// <summary>
		/// Journal Date for Chequ Log Report
		/// </summary>
		public abstract string ChqLogReportJourDateColHeader
		{
			get;
		}

		/// <summary>
		/// Journal# (column name) for Cheque Log Report
		/// </summary>
		public abstract string ChqLogReportJourNumColName
		{
			get;
		}

		/// <summary>
		/// Journal Date (column name) for Cheque Log Report
		/// </summary>
		public abstract string ChqLogReportJourDateColName
		{
			get;
		}

		/// <summary>
		/// Column Header REGLTranNumberColHeader
		/// </summary>
		public abstract string GeneralLedgerReportTransNumColName
		{
			get;
		}

		/// <summary>
		/// General Ledger Report Title
		/// </summary>
		public abstract string GeneralLedgerReportTitle
		{
			get;
		}

		/// <summary>
		/// Accounting Footer
		/// </summary>
		public abstract string GeneralLegerReportAEFooter
		{
			get;
		}

		/// <summary>
		/// General Ledger Report Data column
		/// </summary>
		public abstract string GeneralLedgerNameShort
		{
			get;
		}

		/// <summary>
		/// Over here the words TransNumber can have a literal replaced in localization into JournalNumber.
		/// </summary>
		public abstract string REGLTranNumberColHeader
		{
			get;
		}

		/// <summary>
		/// Journal Entries All Title
		/// </summary>
		public abstract string JourEntriesAllReportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries General Title"
		/// </summary>
		public abstract string JourEntriesGeneralReportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries AccountRec Title"
		/// </summary>
		public abstract string JourEntriesAcctRecReportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries Deposit Slip Title"
		/// </summary>
		public abstract string JourEntriesDepositSlipReportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries Purchase Title"
		/// </summary>
		public abstract string JourEntriesPurchasesReportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries Payments Title"
		/// </summary>
		public abstract string JourEntriesPaymentsReportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries Sales Title
		/// </summary>
		public abstract string JourEntriesSalesReportTitle
		{
			get;
        }

        public abstract string PurchaseJournalTitleTerm
        {
            get;
        }

        public abstract string SalesInvoiceJournalTitleTerm
        {
            get;
        }

        public abstract string SalesQuoteJournalTitleTerm
        {
            get;
        }

        public abstract string SalesOrderJournalTitleTerm
        {
            get;
        }

        public abstract string SalesJournalTitleTerm
        {
            get;
        }

		/// <summary>
		/// Journal Entries Receipts Title"
		/// </summary>
		public abstract string JourEntriesReceiptsReportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries Payroll Title"
		/// </summary>
		public abstract string JourEntriesPayrollReportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries Auto Payroll Title"
		/// </summary>
		public abstract string JourEntriesAutoPayrollReportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries Item Assembly Title"
		/// </summary>
		public abstract string JourEntriesItemAssemblyeportTitle
		{
			get;
		}

		/// <summary>
		/// Journal Entries Item Assembly Projects Title"
		/// </summary>
		public abstract string JourEntriesItemAssemblyProPremReportTitle
		{
			get;
		}

		public abstract string ItemAssemblyDrillDownStrId
		{
			get;
		}

		public abstract string ItemAssemblyProPremDrillDownStrId
		{
			get;
		}

		/// <summary>
		/// Returns a table name, paired with ItemAssemblyDrillDownStrId and
		/// ItemAssemblyProPremDrillDownStrId on the same instance.
		/// </summary>
		public abstract string ItemAssemblyDrillDownStrFileName
		{
			get;
		}

		public abstract string SCInventAdjReport
		{
			get;
		}

		/// <summary>
		/// Journal Entries Inventory ADjustments Title"
		/// </summary>
		public abstract string JourEntriesInventAdjReportTitle
		{
			get;
		}

		public abstract string JourEntriesGeneralReportExportFileName
		{
			get;
		}

		public abstract string JourEntriesAllReportExportFileName
		{
			get;
		}

		public abstract string JourEntriesReportJournalDisplayString
		{
			get;
		}

		public abstract string JourEntriesReportAEPostedFootnote
		{
			get;
		}

		public abstract string JourEntries
		{
			get;
		}

		public abstract string CustomizeJournal
		{
			get;
		}

		public abstract string CashFlowProjReportGeneralJourType
		{
			get;
		}

		public abstract string CashFlowProjSummaryReportGeneralJour
		{
			get;
		}

		/// <summary>
		/// Returns a table name, Status or NET_Status, not display text.
		/// </summary>
		public abstract string JEMenuStatusStringFile
		{
			get;
		}

		public abstract string AllGeneralEntryReportStatusString
		{
			get;
		}

		public abstract string GeneralEntryReportStatusString
		{
			get;
		}

		public abstract string AcctRecEntryReportStatusString
		{
			get;
		}

		public abstract string DepositSlipEntryReportStatusString
		{
			get;
		}

		public abstract string PurchaseEntryReportStatusString
		{
			get;
		}

		public abstract string PaymentEntryReportStatusString
		{
			get;
		}

		public abstract string SalesEntryReportStatusString
		{
			get;
		}

		public abstract string ReceiptEntryReportStatusString
		{
			get;
		}

		public abstract string PayrollEntryReportStatusString
		{
			get;
		}

		/// <summary>
		/// Both overrides delegate to VersionInfo.Instance rather than returning a literal like the
		/// other status keys.
		/// </summary>
		public abstract string AssemblyEntryReportStatusString
		{
			get;
		}

		public abstract string AdjustEntryReportStatusString
		{
			get;
		}

		public abstract string APEntryText
		{
			get;
		}

		public abstract string AREntryText
		{
			get;
		}

		public abstract string LineDiscNotShowString
		{
			get;
		}

		public abstract string Shortcuts_APEntryText
		{
			get;
		}

		public abstract string Shortcuts_AREntryText
		{
			get;
		}

		public abstract string ReportTitleALLText
		{
			get;
		}

		public abstract string ReportTitleGNJText
		{
			get;
		}

		public abstract string ReportTitleBRJText
		{
			get;
		}

		public abstract string ReportTitleDSLIPText
		{
			get;
		}

		public abstract string ReportTitlePUJText
		{
			get;
		}

		public abstract string ReportTitlePYJText
		{
			get;
		}

		public abstract string ReportTitleSLJText
		{
			get;
		}

		public abstract string ReportTitleRCJText
		{
			get;
		}

		public abstract string ReportTitlePRJText
		{
			get;
		}

		public abstract string ReportTitleBOMText
		{
			get;
		}

		public abstract string ShortcutBOMText
		{
			get;
		}

		public abstract string ReportListBOMText
		{
			get;
		}

		public abstract string ReportTitleITMASSEMText
		{
			get;
		}

		public abstract string ReportTitleINVADJText
		{
			get;
		}

		public abstract string ReportTitleAPAgedText
		{
			get;
		}

		public abstract string ReportTitleARAgedText
		{
			get;
		}

		public abstract string GeneralEntryText
		{
			get;
		}

		public abstract string GLEntryText
		{
			get;
		}

		public abstract string ViewGLReportText
		{
			get;
		}

		public abstract string VendorAgedOverdueText
		{
			get;
		}

		public abstract string CustomerAgedOverdueText
		{
			get;
		}

		public abstract string Shortcuts_VendorAOverDetText
		{
			get;
		}

		public abstract string Shortcuts_CustomerAOverDetText
		{
			get;
		}

		public abstract string Shortcuts_VendorAOverSumText
		{
			get;
		}

		public abstract string Shortcuts_CustomerAOverSumText
		{
			get;
		}

		public abstract string Shortcuts_CustomerSettingsText
		{
			get;
		}

		public abstract string Shortcuts_VendorSettingsText
		{
			get;
		}

		public abstract string UnpaidPurchaseByAgingText
		{
			get;
		}

		public abstract string UnpaidPurchaseByVendorText
		{
			get;
		}

		public abstract string UnpaidSalesByAgingText
		{
			get;
		}

		public abstract string UnpaidSalesByCustomerText
		{
			get;
		}

		public abstract string UnpaidSaleSalesDueText
		{
			get;
		}

		public abstract string SalesDueUnpaidPurchaseText
		{
			get;
		}

		public abstract string EnterPayableHistoryInfoText
		{
			get;
		}

		public abstract string EnterReceivableHistoryInfoText
		{
			get;
		}

		/// <summary>
		/// Both overrides return bare keys, with _NTERM appended in non-accounting mode.
		/// </summary>
		public abstract string PayableBusinessAdviceStatusString
		{
			get;
		}

		public abstract string ReceivableBusinessAdviceStatusString
		{
			get;
		}

		public abstract string PayableMgmtReportStatusString
		{
			get;
		}

		public abstract string ReceivableMgmtReportStatusString
		{
			get;
		}

		public abstract string PayableFinishHistoryStatusString
		{
			get;
		}

		public abstract string ReceivableFinishHistoryStatusString
		{
			get;
		}

        public abstract string RecordSalesString
        {
            get;
        }

		public abstract string JourPostBtnText
		{
			get;
		}

		/// <summary>
		/// Bare alert id: _REV in accounting mode, _VOID in non-accounting mode.
		/// </summary>
		public abstract string TransactionRemovalAlertMsgID
		{
			get;
		}

        /// <summary>
        /// Returns the shared instance for the mode that UserPreference.Instance.AcctTerms selects
        /// at the moment of the call. The preference is read on every call, so after it changes the
        /// next Create returns the other instance, while objects handed out earlier keep their old
        /// wording. For example, with AcctTerms true the first two calls return the same
        /// AccountingTerms object; with it set false, the third call builds and returns a
        /// NonAccountingTerms.
        /// </summary>
        public static TerminologyBridge Create()
        {
            if (UserPreference.Instance.AcctTerms)
            {
                // The null check builds the accounting instance on first demand and reuses it on
                // every later accounting call.
                if (m_acctTerms == null)
                    m_acctTerms = new AccountingTerms();
                        
	            return m_acctTerms;
            }

            // Reached only when AcctTerms is false, because the accounting branch above returns
            // early. The non-accounting instance is built lazily in the same way.
            if (m_nonAcctTerms == null)
                m_nonAcctTerms = new NonAccountingTerms();
                        
	        return m_nonAcctTerms;
        }

		/// <summary>
		/// Both overrides read the NET_SECURITY table. The non-accounting keys insert N after
		/// RPT_SECURITY_.
		/// </summary>
		public abstract string RptSecurityGeneralJournalEntries
		{
			get;
		}

		public abstract string RptSecurityAcctRecJournal
		{
			get;
		}

		public abstract string RptSecurityDSJournal
		{
			get;
		}

		public abstract string RptSecurityAllJournalEntries
		{
			get;
		}

		public abstract string RptSecurityGeneralLedger
		{
			get;
		}

		#endregion

		#endregion

	}
}
