/*
 * A general journal grid row, nested in the journal model, that holds one account, a debit or
 * credit amount, a comment and a tax line number. Changing the amount or account re-syncs the
 * row's project allocation, copies it into the journal's entry record and marks the row edited.
 * Marking it edited makes the owning journal rebuild its whole entry record. GetAmount turns the
 * two amount columns into the one signed amount that posting, tax checks and allocation read.
 */
using Simply.Domain.Journals.ProjectAlloc;
using System.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals {
	public	partial class GeneralJournalModel {
		
		protected class GeneralJourLine : JourLineToAllocBase {
			public GeneralJourLine(GeneralJournalModel journal) : base(journal) {
				m_comment = "";
				m_acctNum = VersionFactoryDomainData.Instance.CreateAccountNum();
			}

			/// <summary>
			/// Only setting true calls RebuildJournalEntry on the owning journal, so every edit
			/// through Comment, Debit, Credit or AccountNum reaches the entry record at once.
			/// Setting false rebuilds nothing.
			/// </summary>
			public override bool IsEdited { 
				get { return base.IsEdited; }
				set { 
					base.IsEdited = value;
					if (IsEdited) {
						JournalBelong.RebuildJournalEntry();
					}
				}
			}
			protected override IList	LinesCollection { get { return GenJournal.GeneralJourLines; } }

			#region Property
			public	short	GJTaxLineNumber {
				get { return m_GJTaxLineNum; }
				set { m_GJTaxLineNum = value; }
			}

			public	Money	Debit { 
				get { return new Money(m_debit, GenJournal.CurrencyUsed); }
				set { 
					bool change = m_debit != value.Amount;
					// A negative debit moves to the credit side as a positive amount: setting
					// Debit to -50 leaves debit 0 and credit 50. A non-negative value leaves the
					// credit untouched, and the change test compares only against the old debit.
					if (value.IsNegative()) {
						m_credit = -value.Amount;
						m_debit = 0.0;
					} else {
						m_debit = value.Amount;
					}
					if (change) {
						SetProjectAllocRelatedEdit();
					}
				}
			}
			public	Money	Credit { 
				get { return new Money(m_credit, GenJournal.CurrencyUsed); }
				set { 
					bool change = m_credit != value.Amount;
					if (value.IsNegative()) {
						m_debit = -value.Amount;
						m_credit = 0.0;
					} else {
						m_credit = value.Amount;
					}
					if (change) {
						SetProjectAllocRelatedEdit();
					}
				}
			}

			public override	IAcctNum	AccountNum { 
				get { return m_acctNum; }
				set {
					bool change = !m_acctNum.Equals(value);
					// On a real change the account's currency id is kept: the account list's
					// currency for a valid account, otherwise the home currency.
					m_acctNum = (IAcctNum)value.Clone();
					if (change) {
						if (m_acctNum.IsValid()) {
							m_acctCurrencyID = AccountListRecMgr.Instance.FindListRecByAcctNum(value).Currency.ID;
						} else {
							m_acctCurrencyID = Currencies.Instance.GetHomeCurrency().ID;
						}
						SetProjectAllocRelatedEdit();
					}
				}
			}
			public	string	Comment {
				get { return m_comment; }
				set { bool change = m_comment != value;
					m_comment = value;
					if (change) {
						IsEdited = true;
					}
				}
			}

			// used in changing foreign currency
			public	int		AcctCurrencyID {
				get { return m_acctCurrencyID; }
				set { m_acctCurrencyID = value; }
			}

			#endregion
			#region Support
			protected	GeneralJournalModel GenJournal { get { return (GeneralJournalModel)JournalBelong; } }

			public	Money	GetAmount() {
				Money amt;

				// Debit counts positive and credit negative, then the sign flips for accounts that
				// aren't debit type: a credit of 100 to such an account gives -100, then 100.
				if (Debit.NotZero()) {
					amt = Debit;
				} else {
					amt = Credit * -1.0;
				}
				if (!AccountRanges.Instance.IsDebitType(AccountNum)) {
					amt *= -1.0;
				}

				return amt;
			}

			public	override	DataGridLine	AddDataGridLineAtPosition(int position) {
				// Inserting through the journal also adds the matching entry record account line
				// at the same position.
				GenJournal.AddNewJourLine(position);
				return (DataGridLine)GenJournal.GeneralJourLines[position];
			}
			public	override	bool	RemoveDataGridLineAtPosition(int position) {
				if (!base.RemoveDataGridLineAtPosition(position)) {
					return false;
				}
				GenJournal.RemoveJourLine(position);
				return true;
			}

			public	void	ReroundingWhenDecsChange() {
				// Writes back the amounts as read through Money in the journal's current currency.
				// RebuildJournalEntry calls it on each line when the decimal places differ from
				// the previous currency.
				m_debit = Debit.Amount;
				m_credit = Credit.Amount;
			}

			public	bool	HasNoAmount() {
				return m_debit == 0.0 && m_credit == 0.0;
			}

			public	override bool	IsEmpty() {
				// A line with an account or comment but no amount still counts as empty, so
				// IsDirty ignores it.
				return HasNoAmount();
			}
			#endregion
			#region private and member function

			/// <summary>
			/// Developing a standard for how amount float accross entire DataGridLine
			/// </summary>
			private void	SetProjectAllocRelatedEdit() {
				// Order matters: the allocation model adjusts the project lines first, the journal
				// then copies them into this line's entry record, and only then does IsEdited
				// rebuild the whole entry.
				GenJournal.AllocModel.SetProjectAllocForLineChange(this);
				GenJournal.ReBuildProjectInfo(this);
				IsEdited = true;
			} 

			#endregion 
			public override	Money	AmountToAlloc {
				get { return GetAmount(); }
			}

			private	double		m_debit;
			private	double		m_credit;
			/// <summary>
			/// Compared against the re-read account's currency when posting in shared mode; loading
			/// a posted entry sets it to 0.
			/// </summary>
			private	int			m_acctCurrencyID; // for validation of currency change
			// - tax related
			private	short		m_GJTaxLineNum;
			private string		m_comment;
			private	IAcctNum	m_acctNum;
		}
	}
}
