/*
 * Holds an editable journal entry as a list of account lines, each with its own project allocation
 * lines, plus a header of currency, exchange rate, ledger record ID and a dated second comment.
 * Callers build the lines with UpdateJEntAcct, which merges, inserts or removes lines, or with the
 * position-based add and remove methods. They then run the balancing methods, which shift single
 * smallest-unit amounts between lines or project lines to absorb rounding, and
 * BalanceForeignEntries can post a small leftover imbalance to the linked rounding account. The
 * check methods raise alerts through SimplySystem. A shared Changed flag is set by comment edits,
 * clears and removals, and HandleDataChanged consumes it to raise DataChanged.
 */
using System;
using System.ComponentModel;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Clone builds a new instance and CopyTo fills it, re-pointing every copied line to its new
	/// owner.
	/// </summary>
	public class JourEdit : ICloneable
	{
		string m_comment2 = string.Empty;  // String
		/// <summary>
		/// Only stored, reset and copied here; nothing checks it against the line count.
		/// </summary>
		int m_rowNum = 0;                  // Integer, selected row
		/// <summary>
		/// The Currency setter zeroes this when given the home currency; BalanceForeignEntries uses
		/// it to cap home-penny corrections.
		/// </summary>
		double m_exchRate = 0.0;              // Double
		/// <summary>
		/// Starts as the home currency and returns to it in Clear; IsForeign and Decimals read it.
		/// </summary>
		CurrencyInfo m_currency;
		int m_ledgerID = 0;                // Integer
		DateTime? m_comment2Date = null;

		/// <summary>
		/// Items are cast to JEntAcctEdit throughout, so anything inserted must be one.
		/// </summary>
		IBasicList m_JEntAcctEdits = null;		//list of JEntAcctEdits
		/// <summary>
		/// Cleared only by ResetDataChanged and HandleDataChanged; CopyTo does not copy it, so a
		/// clone starts unchanged.
		/// </summary>
		bool m_changed = false;

		#region events

		event SimplyEventHandlerWithArgs _DataChanged;
		/// <summary>
		/// Explicit accessors over the private delegate, which only HandleDataChanged raises.
		/// </summary>
		public event SimplyEventHandlerWithArgs DataChanged
		{
			add { _DataChanged += value; }
			remove { _DataChanged -= value; }
		}

		#endregion

		#region constructors
		public JourEdit()
		{
            // Seeds the list with one blank line so a new journal has a row to edit; the line
            // comes from the virtual factory, so subclasses can supply their own line type.
            m_JEntAcctEdits = ListUtil.CreateBasicListWithObject(CreateJEntAcctEdit());
			m_currency = Currencies.Instance.GetHomeCurrency();
		}
		#endregion

		#region properties
		public IBasicList JEntAcctEdits
		{
			get { return m_JEntAcctEdits;}
		}

		public int CurrentRow
		{
			get { return m_rowNum;}
			set { m_rowNum = value;}
		}

		/// <summary>
		/// Counts every line, blank ones included; GetNumNonZeroAcctLines counts only lines with a
		/// home amount.
		/// </summary>
		public int NumberOfJEntAccts
		{
			get { return JEntAcctEdits.Count; }
		}

		public bool IsForeign
		{
			get { return Currency.IsHome == false; }
		}

		public double ExchRate
		{
			get { return m_exchRate;}
			set { m_exchRate = value;}
		}

		public CurrencyInfo Currency
		{
			get { return m_currency;}
			set 
			{
				m_currency = value;
				// Only the home currency resets the rate; a foreign currency keeps whatever rate
				// was there, so set ExchRate as well or use SetForeignInfo.
				if(m_currency.IsHome)
					m_exchRate = 0.0;
			}
		}

		public short Decimals
		{
			get { return Currency.DecPlace;}
		}

		public int LedRecID
		{
			get { return m_ledgerID;}
			set { m_ledgerID = value; }
		}

		public DateTime? DateComment2
		{
			get { return m_comment2Date; }
			set
			{ 
				// Marks the journal changed only when the value really differs, so reassigning the
				// same date raises no DataChanged.
				if (m_comment2Date != value)
					Changed = true;

				m_comment2Date = value;
			}
		}

		public string Comment2
		{
			get { return m_comment2; }
			set 
			{ 
				// Same rule as DateComment2: an unchanged string leaves the flag alone.
				if (m_comment2 != value)
					Changed = true;

				m_comment2 = value; 
			}
		}
		
		public bool Changed
		{
			get { return m_changed; }
			set { m_changed = value; }
		}
		#endregion

		#region Methods

		//--------------------------------------------------------------------------------

		public static IAcctNum GetRoundingAcct()
		{
			// Linked account that BalanceForeignEntries posts leftover home or foreign rounding
			// to.
			return LinkedAccounts.Instance.AcNTrackConv;
		}

		//--------------------------------------------------------------------------------

		public static IAcctNum JourGetAcctNumToUse(IAcctNum acctNum,int defaultDept)
		{
			// Without departments the account is rebuilt with department 0, dropping any
			// department it carried.
			if(!CompOther.Instance.HasDepartments)
				return VersionFactoryDomainData.Instance.CreateAccountNum(acctNum.AcctNumAsID,0);

			// An account that already names a department is returned unchanged.
			if (AcctNum.GetDepartmentID(acctNum) != 0)
				return acctNum;

			int AcctID = 0;
			int usedDept = 0;
			AccountListRecMgr.Instance.FindAcctIdByAcctNum(acctNum,ref AcctID);
			AcctDeptRel acctDeptRel = new AcctDeptRel(AcctID,defaultDept);
			acctDeptRel.Load();
			
			// The default department is used only when Load reports a relation between this
			// account ID and that department; otherwise department 0 is kept.
			if(acctDeptRel.Load())
			{
				usedDept = defaultDept;
			}
		
			return VersionFactoryDomainData.Instance.CreateAccountNum(acctNum.AcctNumAsID,usedDept);
		}

		//--------------------------------------------------------------------------------

		public bool CheckForeignTranBal()
		{
			String strMess;
          
			// Stops at the first line whose home amount is zero while its foreign amount is not,
			// shows a stop alert naming the home currency, and returns false. An empty list
			// returns true.
			foreach(JEntAcctEdit jEntAcctEdit in JEntAcctEdits)
			{
				Money homeAmt = jEntAcctEdit.HomeAmount;
				if (homeAmt.Zero())
				{
					if (jEntAcctEdit.ForeignAmount.NotZero())
					{
                        strMess = SimplyLanguage.Instance.GetString("Journal", "BALZEROINHOME");
						strMess = string.Format(strMess, Currencies.Instance.GetHomeCurrency().Description);
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SageMessageId.BALZEROINHOME, strMess));                        
						return false;
					}
				}
			}

			return true;
		}

        public bool UpdateAccountBalance(bool lastYear, bool checkForeign)
		{
			foreach(JEntAcctEdit jEntAcctEdit in JEntAcctEdits)
			{
				// Lines with an invalid account are skipped. The call passes checkForeign before
				// lastYear, the reverse of this method's parameter order.
				if (jEntAcctEdit.AccountNum.IsValid())
				{
					if (jEntAcctEdit.UpdateAccountBalance(checkForeign, lastYear) == false)
						return false;
					// Foreign journals also update the foreign balance of AR/AP accounts. The
					// first failure returns false and leaves the later lines unprocessed.
					if (IsForeign)
					{
						if (LinkedAccounts.Instance.IsAcctARAP(jEntAcctEdit.AccountNum))
						{
							if (jEntAcctEdit.UpdateARAPForeignBalance(lastYear, false) == false)
								return false;
						}
					}
				}
			}
			return true;
		}

		
		public bool AdviceOverDrawn()
		{
			// When the user has turned advice off, no check runs and false is returned.
			if (UserPreference.Instance.NoTriggerAdvice)
				return false;

			foreach(JEntAcctEdit jEntAcctEdit in JEntAcctEdits)
			{
				if(LinkedAccounts.Instance.IsBankLinkedAccounts(jEntAcctEdit.AccountNum))
				{
					AccountListRec accountRec = AccountListRecMgr.Instance.GetRecByAcctNum(jEntAcctEdit.AccountNum);
					// The stored record must match the line by account number ID before its
					// current balance is read; only the first overdrawn bank account raises the
					// advice.
					if(accountRec.AcctNum.EqualsNumAsID(jEntAcctEdit.AccountNum))
					{
						if(accountRec.CurrentBalance.IsNegative())
						{
							SimplySystem.Instance.AlertInstance.AdviceAlert(new SimplyMessage(SageMessageId.AdviceInfo, "Advice", "TRA_CE_GEN_OVERDRAWN"));
							return true;			
						}
					}
				}
			}
						
			return false;
		}
		//--------------------------------------------------------------------------------

		public void Clear()
		{
			// Resets the header to home-currency defaults, then empties the lines. Unlike the
			// constructor, this leaves no blank row.
			m_exchRate = 0.0;
			m_currency = Currencies.Instance.GetHomeCurrency();
			m_ledgerID = 0;
			m_comment2Date = DateTime.MinValue;
			m_comment2 = "";
			
			ClearJourEnt();
		}

		public void ClearJourEnt()
		{
			JEntAcctEdits.Clear();
			m_rowNum = 0;
			// Marks the journal changed even if the list was already empty.
			m_changed = true;
		}

		public void SetForeignInfo (double dRate, CurrencyInfo currency)
		{
			// Writes both fields directly and bypasses the Currency setter, so a home currency
			// paired with a nonzero rate keeps that rate.
			m_exchRate = dRate;
			m_currency = currency;
		}

		public JEntAcctEdit GetJEntAcctLineAtPosition(int ndx)
		{
			SimplyAssert.IsTrue(ndx >= 0 && ndx < JEntAcctEdits.Count, "Index is out of range.");			
			return (JEntAcctEdit)JEntAcctEdits[ndx];			
		}
		
		public JEntAcctEdit AddNewJEntAcctLineAtPostion(int ndx)
		{
			// ndx may equal Count, which appends. Unlike removal, inserting does not set Changed.
			SimplyAssert.IsTrue(ndx <= m_JEntAcctEdits.Count, "Index is out of range");
			JEntAcctEdit jEntAcctEdit = CreateJEntAcctEdit();
			JEntAcctEdits.Insert(ndx, jEntAcctEdit);			
			return jEntAcctEdit;
		}
		
		public JEntAcctEdit AddNewJEntAcctLineAtEnd()
		{
			JEntAcctEdit jEntAcctEdit = CreateJEntAcctEdit();
			JEntAcctEdits.Add(jEntAcctEdit);
			return jEntAcctEdit;
		}
		
		public void RemoveJEntAcctLineAtPostion(int ndx)
		{
			// No range check here; the list's own RemoveAt handles a bad index.
			m_JEntAcctEdits.RemoveAt(ndx);
			m_changed = true;
		}
		
		public JEntAcctEdit UpdateJEntAcct(IAcctNum acctNum, Money homeAmount)
		{
            // Adds to an existing line for the account rather than overwriting, never inserts a
            // zero line, and removes a line whose home amount sums to zero.
            return UpdateJEntAcct(acctNum, homeAmount, new Money(0.0), false, false, true);
		}

		public void DeleteZeroGSRecs()
		{
			// Walks backward so each RemoveAt shifts only indexes already visited. A line goes
			// when its home amount is zero, whatever its foreign amount, and Changed is not set.
			for (int i = m_JEntAcctEdits.Count - 1; i >= 0; i--)
			{
				if (((JEntAcctEdit)m_JEntAcctEdits[i]).HomeAmount.Zero())
					m_JEntAcctEdits.RemoveAt(i);
			}
		}

		
		public void RemoveAllProjsForAcctAtPosition(int acctNdx)
		{
			((JEntAcctEdit)m_JEntAcctEdits[acctNdx]).JEntProjEdits.Clear();
		}

		
		public bool RemoveAllProjsByAcctNum(AcctNum acctNum)
		{
			bool retVal = false;
			foreach(JEntAcctEdit jEntAcctEdit in m_JEntAcctEdits)
			{
				// Matching is on AcctNumAsID alone, so lines for the same account under any
				// department are all cleared; returns true if at least one matched.
				if (jEntAcctEdit.AccountNum.AcctNumAsID == acctNum.AcctNumAsID)
				{
					jEntAcctEdit.JEntProjEdits.Clear();
					retVal = true;
				}
			}
			return retVal;
		}
		
		
		public bool IsProjectDateOk(DateTime? date)
		{
			// Passes without checking when advice is off or no projects exist.
			if (UserPreference.Instance.NoTriggerAdvice)
				return true;

			long projCount = 0;
			
			Project project = new Project();
			int projNdx = 0;

			projCount = Project.CountAll();
			
			if (projCount <= 0)
				return true;
			
			bool tranOk = true;

			foreach(JEntAcctEdit jEntAcctEdit in m_JEntAcctEdits)
			{
				foreach(JEntProjEdit jEntProjEdit in jEntAcctEdit.JEntProjEdits)
				{
					// Shared mode reloads each project from storage; otherwise the in-memory
					// project list is searched, and project IDs it can't find are ignored.
					if (SimplySystem.Instance.SharedMode)
					{
						project.ID = jEntProjEdit.ProjectID;
						project.Load();

						// Projects starting on or before the date are fine; one starting after it
						// flags the transaction.
						if (!SimplyBaseDate.IsGreaterThan(project.Start,date))
							continue;

						tranOk = false;
						// This break only leaves the current line's project loop; later lines are
						// still scanned, but tranOk stays false.
						break;
					}
					else
					{
						if (ProjectListRecMgr.Instance.FindNdxById(jEntProjEdit.ProjectID, ref projNdx))
						{
							if (((ProjectListRec)ProjectListRecMgr.Instance.ListCollection[projNdx]).Start > date)
							{
								tranOk = false;
								break;
							}
						}
					}
				}
			}

			if (tranOk == false)
				tranOk = SimplySystem.Instance.AlertInstance.AskAlertAdvice(new SimplyMessage(SageMessageId.AdviceInfo, "Advice", "TRA_PROJ_DATE_PRIOR")) == AlertResult.Yes;

			return tranOk;
		}

		public JEntAcctEdit UpdateJEntAcct(IAcctNum acctNum, Money homeAmount, Money foreignAmt, bool bOverWrite, 
			bool bInsertZero, bool bRemove)
		{
			AccountRanges accountRanges = AccountRanges.Instance;
			int i;
			int position = -1;
			bool found = false;
			bool debitBalance = true;
			JEntAcctEdit jEntAcctEdit = null;

			// Nothing to record when there is neither a valid account nor an amount, so null is
			// returned.
			if (!acctNum.IsValid() && homeAmount.Zero())
				return null;

			// Which side, debit or credit, the incoming amount falls on; it decides where a new
			// line is inserted.
			bool amountDebitBalance = accountRanges.IsDebitBalance(acctNum, homeAmount.Amount);

			// The loop ends as soon as a matching line is handled.
			for (i = 0; i < m_JEntAcctEdits.Count && !found; i++)
			{
				jEntAcctEdit = GetJEntAcctLineAtPosition(i);

				// Blank lines (no valid account, zero amount) are neither matched nor used as
				// insertion points.
				if (!jEntAcctEdit.AccountNum.IsValid() && jEntAcctEdit.HomeAmount.Zero())
					continue;

				debitBalance = accountRanges.IsDebitBalance(jEntAcctEdit.AccountNum, jEntAcctEdit.HomeAmount.Amount);
				
				if (acctNum.Equals(jEntAcctEdit.AccountNum))
				{
					// Overwrite replaces the home amount, otherwise it is added. The foreign
					// amount is touched only when the given one is nonzero, so a home-only update
					// keeps the existing foreign figure.
					if (bOverWrite)
					{
						jEntAcctEdit.HomeAmount = homeAmount;
						if (foreignAmt.NotZero())
							jEntAcctEdit.ForeignAmount = foreignAmt;
					}
					else
					{
						jEntAcctEdit.HomeAmount = jEntAcctEdit.HomeAmount + homeAmount;
						if (foreignAmt.NotZero())
							jEntAcctEdit.ForeignAmount = jEntAcctEdit.ForeignAmount + foreignAmt;
					}

					if (jEntAcctEdit.HomeAmount.Zero())
					{
						// A line that nets to zero is removed when bRemove is set, and the method
						// then returns null.
						if (bRemove)
						{
							RemoveJEntAcctLineAtPostion(i);
							jEntAcctEdit = null;
						}
					}
					
					found = true;
				}
				else
				{
					// Records the first line the new one should come before: debit amounts go
					// ahead of credit-balance lines, and within the same side lines are kept in
					// ascending AcctNumAsID. Example: for lines [1060 Dr, 5100 Dr, 2100 Cr], a
					// 1200 debit takes position 1 (before 5100); a 3000 credit finds no such line
					// and is appended.
					if (position == -1)
						if ((amountDebitBalance == true && debitBalance == false)||
							(amountDebitBalance == debitBalance &&            // same
							 jEntAcctEdit.AccountNum.AcctNumAsID > acctNum.AcctNumAsID)) 
							position = i;
				}

			}
			
			if (!found)
			{
				jEntAcctEdit = null;

				// A new line is created only for a nonzero amount unless bInsertZero asks for one.
				// An invalid account with a nonzero amount is still inserted.
				if (homeAmount.NotZero() || bInsertZero )
				{
					if (position == -1)
						position = JEntAcctEdits.Count;
					
					jEntAcctEdit = AddNewJEntAcctLineAtPostion(position);
					jEntAcctEdit.AccountNum = acctNum;			
					jEntAcctEdit.HomeAmount = homeAmount;
					jEntAcctEdit.ForeignAmount = foreignAmt;
				}
			}
			return jEntAcctEdit;
		}

		public int GetNumNonZeroAcctLines()
		{
			int count = 0;
			foreach(JEntAcctEdit jEntAcctEdit in m_JEntAcctEdits)
			{
				if (jEntAcctEdit.HomeAmount.NotZero())
					count++;
			}
			return count;
		}

		public bool IsJourDistribOK()
		{
			// Checks every line, passing default(AcctNum) as the account to exclude.
			return IsJourDistribOK(default(AcctNum));
		}

		public bool IsJourDistribOK(IAcctNum excludeAccount)
		{
			// With the company warning off, distribution is never questioned.
			if (! CompOther.Instance.WarnDist)
				return true;

			string errList = "";
			Account account = new Account();

			foreach(JEntAcctEdit jEntAcctEdit in m_JEntAcctEdits)
			{	
				// Lines outside the valid account ranges, or whose account cannot be allocated,
				// are skipped.
				if (!AccountRanges.Instance.IsAcctInValidRange(jEntAcctEdit.AccountNum) ||
                    !AcctNum.CanAllocAcctForSure(jEntAcctEdit.AccountNum))
				    continue;

				// Foreign journals compare foreign amounts, home journals home amounts.
				Money totalProj = !Currency.IsHome ? jEntAcctEdit.GetProjectTotalForeign() : jEntAcctEdit.GetProjectTotalHome();
				Money transTotalProj = !Currency.IsHome ? jEntAcctEdit.ForeignAmount : jEntAcctEdit.HomeAmount;

				// Lists a line whose amount is larger in magnitude than its project total, in
				// either sign. Example: a 100.00 line with 80.00 allocated is listed; a -50.00
				// line with -60.00 allocated is not.
				if (!jEntAcctEdit.AccountNum.EqualsNumAsID(excludeAccount) && ( 
					(transTotalProj.Amount > 0.0 && transTotalProj > totalProj) ||
					(transTotalProj.Amount < 0.0 && transTotalProj < totalProj)))
					
				{
					account.ReadAccountByAcctNum(jEntAcctEdit.AccountNum);
					errList += Environment.NewLine + "      ";
					errList += account.GetAcctNumAndDesc(CompOther.Instance.AcctInTrn);
				}				
			}

			if (errList.Length>0)
			{
                string message = SimplyLanguage.Instance.GetString("Journal", "LISTPROJNOT100");

				errList += Environment.NewLine;
				message = string.Format(message, errList);

				// The user chooses: Yes returns true and lets the entry go ahead despite
				// incomplete allocations.
				return SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SageMessageId.AdviceInfo, message, SageMessageId.ProjErrSkipIncomplete)) == AlertResult.Yes;
			}

			return errList.Length == 0;
		}

		public void BalanceProjsForCompletion()
		{
			double projDif;
		
			Money totalProjLines;
			bool insert;
			int numPennies;
			double projPercent;
			
			// Under the distribution-by-percent method, a line allocated at exactly 100% must
			// match its amount, so under-allocation is corrected too.
			bool completePercentAllocMethod =  
				CompOther.Instance.GJProjAllocMethod == ProjAllocMethod.DISTPER;

			foreach (JEntAcctEdit acctLine in m_JEntAcctEdits)
			{
				projPercent = 0.0;

				if (acctLine.JEntProjEdits.Count == 0)   
					continue;  
							
				totalProjLines = acctLine.GetProjectTotalHome();
				projPercent = acctLine.GetProjectTotalPercent();
				insert = false;

				// check if these are different.  if they are, figure out the number
				// of pennies we need to take off of one of them.  if it's negative,
				// then lets take the penny off the last item, otherwise, lets
				// subtract al the positive ones.

				if (totalProjLines.IsNegative())
				{
					if (acctLine.HomeAmount.IsNegative())
					{
						// Over-allocation (a project total beyond the line amount on the same
						// sign) is always corrected.
						insert = totalProjLines < acctLine.HomeAmount;
					}
					if (completePercentAllocMethod && projPercent == 100.0)
					{
						insert = insert || totalProjLines > acctLine.HomeAmount;
					}
				}
				else 
				{
					if ( ! acctLine.HomeAmount.IsNegative() )
					{
						insert = totalProjLines > acctLine.HomeAmount;
					}
					if (completePercentAllocMethod && projPercent == 100.0)
					{
						insert = insert || totalProjLines < acctLine.HomeAmount;
					}
				}

				if (insert)
				{
					// Difference in magnitudes, converted below to whole hundredths.
					projDif = MiscDll.Fabs(totalProjLines.Amount) - MiscDll.Fabs(acctLine.HomeAmount.Amount);
					
					projDif = MiscDll.DiscardDecs(projDif / 0.01, 0);
					numPennies = (int) projDif;

					// A correction is made only if every penny can go on its own project line;
					// larger gaps are left untouched.
					if ((numPennies > 0) && (numPennies > acctLine.NumberOfProjLines))
						numPennies = 0;
					if ((numPennies < 0) && (-numPennies > acctLine.NumberOfProjLines))
						numPennies = 0;

					// One penny per project line, starting from the first. Example: a 100.00 line
					// with projects 33.33, 33.33 and 33.33 at 100% gives -1 penny, so the first
					// becomes 33.34.
					foreach (JEntProjEdit jEntProjEdit in acctLine.JEntProjEdits)
					{
                        if (numPennies == 0)
                            break;

						if (projDif > 0 )
						{
							jEntProjEdit.HomeAmount = jEntProjEdit.HomeAmount + new Money(totalProjLines.IsNegative() ? 0.01 : -0.01 );							
							numPennies -= 1;
						}
						else
						{
							jEntProjEdit.HomeAmount = jEntProjEdit.HomeAmount + new Money(totalProjLines.IsNegative() ? -0.01 : 0.01);
							numPennies += 1;
						}
					}
				}
			}
		}

		/// <summary>
		/// Corrects only over-allocation, never under-allocation, and takes the pennies from the
		/// last project lines instead of the first.
		/// </summary>
		public void BalanceProjsForNotExceed()
		{
			Money totalProjLines;
			double projDif;
			bool insert;
			int numPennies, i, k;

			foreach (JEntAcctEdit acctLine in m_JEntAcctEdits)
			{
				if (acctLine.NumberOfProjLines == 0)   
					continue;  
							
				totalProjLines = acctLine.GetProjectTotalHome();
				insert = false;
				
				if (totalProjLines.IsNegative())
				{
					if (acctLine.HomeAmount.IsNegative())
					{
						insert = totalProjLines < acctLine.HomeAmount;
					}
				}
				else
				{
					if (!acctLine.HomeAmount.IsNegative())
					{
						insert = totalProjLines > acctLine.HomeAmount;
					}
				}

				if (insert==false)
					continue;

				projDif = MiscDll.Fabs(totalProjLines.Amount) - MiscDll.Fabs(acctLine.HomeAmount.Amount);
				projDif = MiscDll.DiscardDecs(projDif / 0.01, 0);
				if (projDif <= acctLine.NumberOfProjLines)
				{
					numPennies = (int) projDif;
					i = acctLine.NumberOfProjLines - numPennies;
					for (k = i; k < acctLine.NumberOfProjLines; k++)
					{
						JEntProjEdit jEntProjEdit = acctLine.GetJEntProjLineAtPosition(k);
						jEntProjEdit.HomeAmount = jEntProjEdit.HomeAmount + new Money(totalProjLines.IsPositive() ? -0.01 : 0.01);
					}
				}
			}
		}

		public void BalanceForeignEntries(bool checkFrgn, int jourLine, short decs, int defaultDeptID)
		{
			double hTotal;
			double hDebit;
			double hCredit;
			double fTotal;
			double fDebit;
			double fCredit;
			double homeProjTotal;
			double foreignProjTotal;
			double projDiff;
			double projPercent;

			double exgFrTotal;

			double diff;
			double exg;
			
			int numPennies;
			bool insert = false;

			bool completePercentAllocMethod =  
				CompOther.Instance.GJProjAllocMethod == ProjAllocMethod.DISTPER && decs != 0;

			AccountRanges accountRanges = AccountRanges.Instance;

			homeProjTotal = fTotal = hCredit = hDebit = fDebit = fCredit = 0.0;

			short hDec = Currencies.Instance.GetHomeCurrencyDec();
			
			// do some rounding here

			foreach (JEntAcctEdit jEntAcctEdit in m_JEntAcctEdits)
			{
				if (jEntAcctEdit.AccountNum.IsValid())
				{
					// Debits and credits are totalled across the whole journal for the final
					// balance check below, home always and foreign only when checkFrgn is set.
					accountRanges.AccumulateCreditDebit(jEntAcctEdit.AccountNum, jEntAcctEdit.HomeAmount.Amount, ref hDebit, ref hCredit);
			
					if (checkFrgn)
						accountRanges.AccumulateCreditDebit(jEntAcctEdit.AccountNum, jEntAcctEdit.ForeignAmount.Amount, ref fDebit, ref fCredit); 
				}
				
				hTotal = jEntAcctEdit.HomeAmount.Amount;
				fTotal = jEntAcctEdit.ForeignAmount.Amount;
				homeProjTotal = jEntAcctEdit.GetProjectTotalHome().Amount;
				// The percentage is cut to home decimals before the exact comparison with 100.
				projPercent = MiscDll.DiscardDecs(jEntAcctEdit.GetProjectTotalPercent(), hDec);
				foreignProjTotal = jEntAcctEdit.GetProjectTotalForeign().Amount;

				projDiff = exgFrTotal = 0.0;
				insert = false;

				if (checkFrgn && foreignProjTotal != 0.0)
				{
					if (foreignProjTotal < 0)     // negative
					{
						if (fTotal < 0) // negative
						{
							insert = foreignProjTotal < fTotal;
						}
						if (completePercentAllocMethod && projPercent == 100.0)
						{
							insert = insert || foreignProjTotal > fTotal;
						}
					}					
					else
					{
						if (fTotal > 0) // positive
						{
							insert = foreignProjTotal > fTotal;
						}
						if (completePercentAllocMethod && projPercent == 100.0)
						{
							insert = insert || foreignProjTotal < fTotal;
						}
					}

					// One smallest unit of the journal currency: 0.01 for 2 decimals, 1 for 0.
					diff = Math.Pow (0.1, decs);
					diff = MiscDll.DiscardDecs(diff, decs); 

					projDiff = 0.0;
					
					if (insert)
					{
						projDiff = MiscDll.DiscardDecs(MiscDll.Fabs(foreignProjTotal), decs) -
							MiscDll.DiscardDecs(MiscDll.Fabs(fTotal), decs);

						if (projDiff != 0) 
						{
							// Keeps the foreign correction so the home correction below can be
							// capped against it.
							exgFrTotal = projDiff;
						}

						projDiff= MiscDll.DiscardDecs(projDiff / Math.Pow (0.1, decs), 0);
					}					

					if ( projDiff != 0.0 )
					{
						numPennies = (int) projDiff;

						// Skips the correction when there are more units than project lines to
						// absorb them.
						if ( MiscDll.Fabs(numPennies) > jEntAcctEdit.NumberOfProjLines)
							numPennies = 0;
						
						foreach(JEntProjEdit jEntProjEdit in jEntAcctEdit.JEntProjEdits)
						{
							if ( numPennies == 0 )
                                break;

							if ( numPennies > 0 )
							{
								jEntProjEdit.ForeignAmount = jEntProjEdit.ForeignAmount +
									new Money(foreignProjTotal > 0 ? -diff : diff, jEntProjEdit.ForeignAmount.Currency);
								numPennies--;
							}										
							else
							{
								jEntProjEdit.ForeignAmount = jEntProjEdit.ForeignAmount + 
									new Money(foreignProjTotal > 0 ? diff : -diff, jEntProjEdit.ForeignAmount.Currency);						
								numPennies++;
							}
						}
					}// if projDiff != 0.0
				}
				// do some rounding here
			
				homeProjTotal = MiscDll.DiscardDecs(homeProjTotal, hDec);
			
				projDiff = 0.0;

				if (homeProjTotal != 0.0)
				{
					insert = false;
					if (homeProjTotal < 0)  // negative
					{
						if (hTotal < 0) // negative
						{
							insert = homeProjTotal < MiscDll.DiscardDecs(hTotal, hDec);
						}

						if (completePercentAllocMethod && projPercent == 100.0)
						{
							insert = insert || homeProjTotal > MiscDll.DiscardDecs(hTotal, hDec);
						}
					}
					else 				
					{
						if (hTotal > 0) // positive
						{
							insert = homeProjTotal > MiscDll.DiscardDecs(hTotal, hDec);
						}

						if (completePercentAllocMethod && projPercent == 100.0)
						{
							insert = insert || homeProjTotal < MiscDll.DiscardDecs(hTotal, hDec);
						}
					}
					projDiff = 0.0;
					
					if (insert)
					{
						projDiff = MiscDll.DiscardDecs(MiscDll.Fabs(homeProjTotal), hDec) -
							MiscDll.DiscardDecs(MiscDll.Fabs(hTotal), hDec);
						// Home corrections always use 0.01 steps, whatever hDec is.
						projDiff = MiscDll.DiscardDecs(projDiff / 0.01, 0);
					}
				
					if (projDiff != 0.0 )
					{
						numPennies = (int) projDiff;
					
						if ( numPennies > 0 )
						{
							// After a foreign correction, home pennies are capped at (foreign
							// units + 1) × ExchRate. Example: a 0.01 foreign gap at rate 1.35
							// allows at most 2 home pennies; a larger gap drops the correction.
							if (exgFrTotal != 0.0 && numPennies > (int) MiscDll.DiscardDecs(
								(MiscDll.Fabs(exgFrTotal / 0.01) + 1) * ExchRate, 0))
								numPennies = 0;
						}										
						else // negative
						{
							if (exgFrTotal != 0.0 && -numPennies > (int) MiscDll.DiscardDecs((MiscDll.Fabs(exgFrTotal / 0.01) + 1) * ExchRate, 0))
								numPennies = 0;
						}
						
						foreach(JEntProjEdit jEntProjEdit in jEntAcctEdit.JEntProjEdits)
						{
							if ( numPennies == 0 )
                                break;

							if ( numPennies > 0 )
							{
								jEntProjEdit.HomeAmount = jEntProjEdit.HomeAmount + new Money(homeProjTotal > 0 ? -0.01 : 0.01);
								numPennies--;
							}										
							else
							{
								jEntProjEdit.HomeAmount = jEntProjEdit.HomeAmount + new Money(homeProjTotal > 0 ? 0.01 : -0.01);						
								numPennies++;
							}
						}
					}// if projDiff != 0.0
				}
			}

			// most important thing -> entire jour must balance
			if (MiscDll.DiscardDecs(hDebit, hDec) != 
				MiscDll.DiscardDecs(hCredit, hDec) && (hDebit != hCredit))
			{
				diff = MiscDll.DiscardDecs(hDebit - hCredit, hDec);
				if (IsForeign)
				{
					// Tolerance for foreign journals grows with jourLine: one home unit ×
					// (jourLine + 1), with 0 treated as 1. Home journals allow two units.
					if (jourLine == 0)
						jourLine = 1;

					exg = Math.Pow (0.1, Currencies.Instance.GetHomeCurrencyDec()) * (jourLine + 1);
				}
				else
				{
					exg = Math.Pow (0.1, hDec) * 2.0;
				}
				// Example: in a home journal with 2 decimals the tolerance is 0.02, so a 0.02 gap
				// is posted to the rounding account and a 0.03 gap is left.
				if (MiscDll.Fabs(diff) <= exg)
				{
					// The sign follows the rounding account's type. UpdateJEntAcct adds to any
					// existing rounding line for that account and department, or inserts one.
					if (accountRanges.IsDebitType(GetRoundingAcct()))
						UpdateJEntAcct(
							JourGetAcctNumToUse(GetRoundingAcct(),defaultDeptID), new Money(-diff));						
					else
						UpdateJEntAcct(
							JourGetAcctNumToUse(GetRoundingAcct(),defaultDeptID), new Money(diff));
				}
			}

			if (checkFrgn)
				if (MiscDll.DiscardDecs(fDebit, decs) != 
					MiscDll.DiscardDecs(fCredit, decs) && (fDebit != fCredit))
				{
					diff = MiscDll.DiscardDecs(fDebit - fCredit, decs);
					// Foreign leftovers up to two foreign units go on the rounding account with a
					// zero home amount, in the journal's currency.
					if (MiscDll.Fabs(diff) <= 2.0 * Math.Pow (0.1, decs))
					{
						if (accountRanges.IsDebitType(GetRoundingAcct()))
							UpdateJEntAcct(
								JourGetAcctNumToUse(GetRoundingAcct(),defaultDeptID), new Money(0),
								new Money( - diff, Currency),false,false,true);
						else
							UpdateJEntAcct(
								JourGetAcctNumToUse(GetRoundingAcct(),defaultDeptID), new Money(0), new Money(diff, Currency),false,false,true);
					}
				}
			
		}

		/// <summary>
		/// Money wrapper over the double overload, starting both totals from zero.
		/// </summary>
		public void TabSum(IBasicList entries, ref Money debit, ref Money credit)
		{
			double dblDebit = 0.0;
			double dblCredit = 0.0;
			TabSum(entries, ref dblDebit, ref dblCredit);
			debit = new Money(dblDebit);
			credit = new Money(dblCredit);
		}
		public void TabSum(IBasicList entries, ref double debit, ref double credit)
		{
			// Adds into whatever the caller passes, so totals are not reset here; lines with an
			// invalid account are ignored.
			foreach (JEntAcctEdit jEntAcctEdit in entries)
			{
				if (jEntAcctEdit.AccountNum.IsValid())
				{
					AccountRanges.Instance.AccumulateCreditDebit(jEntAcctEdit.AccountNum, jEntAcctEdit.HomeAmount.Amount, ref debit, ref credit);
				}
			}
			// Both totals are cut to home-currency decimals.
			debit = MiscDll.DiscardDecs(debit, Currencies.Instance.GetHomeCurrencyDec ());
			credit = MiscDll.DiscardDecs(credit, Currencies.Instance.GetHomeCurrencyDec ());
		}

		/// <summary>
		/// Like TabSum on foreign amounts, but the totals are not cut to any decimal count.
		/// </summary>
		public void TabForeginSum(IBasicList entries, ref double debit, ref double credit)
		{
			foreach (JEntAcctEdit jEntAcctEdit in entries)
			{
				if (jEntAcctEdit.AccountNum.IsValid())
				{
					AccountRanges.Instance.AccumulateCreditDebit(jEntAcctEdit.AccountNum, jEntAcctEdit.ForeignAmount.Amount, ref debit, ref credit);
				}
			}
		}

		public void BalanceEntry(bool changeDebit, bool doProject)
		{
			// Home balancing always works in 0.01 steps.
			BalanceEntry(changeDebit, doProject, 2);
		}

		public void BalanceForeignEntry(bool changeDebit)
		{
			// Foreign balancing works in steps of the journal currency's decimals and never
			// touches projects.
			BalanceEntry(changeDebit, false, Decimals);
		}

		#endregion

		//--------------------------------------------------------------------------------
		// private methods
		
		//--------------------------------------------------------------------------------

		private void BalanceEntry(bool changeDebit, bool doProject, short decs)
		{
			double discrepancy;
			int numPennies;
		
			Money debitTotal = new Money(0);
			Money creditTotal = new Money(0);
			TabSum(this.m_JEntAcctEdits, ref debitTotal, ref creditTotal);

			if ( debitTotal != creditTotal )
			{
				double amtNeeded = Math.Pow (0.1, decs);
				int i;

				Money diff = debitTotal - creditTotal;

				// Rounded to home decimals even when decs comes from the foreign currency.
				discrepancy = MiscDll.DiscardDecs(MiscDll.Fabs(diff.Amount), Currencies.Instance.GetHomeCurrency().DecPlace);			
				numPennies = (int) MiscDll.DiscardDecs(discrepancy / amtNeeded, 0);

				for (i = m_JEntAcctEdits.Count - 1; i >= 0; i--)
				{
					if (numPennies == 0) break;	// done
					
					JEntAcctEdit jEntAcctEdit = (JEntAcctEdit)m_JEntAcctEdits[i];

					// Only lines on the chosen side change: debit-balance lines when changeDebit
					// is set, credit-balance lines otherwise.
					if (changeDebit == true && 
						! AccountRanges.Instance.IsDebitBalance(jEntAcctEdit.AccountNum, jEntAcctEdit.HomeAmount.Amount))
					    continue;

					if (changeDebit == false && 
						AccountRanges.Instance.IsDebitBalance(jEntAcctEdit.AccountNum, jEntAcctEdit.HomeAmount.Amount)) 
                        continue;

					// Example: debits 100.02 and credits 100.00 with changeDebit set give 2 units,
					// so the last two debit-balance lines on debit-type accounts each lose 0.01.
					// If fewer lines qualify, the rest of the gap stays.
					jEntAcctEdit.HomeAmount = jEntAcctEdit.HomeAmount +
						new Money (AccountRanges.Instance.IsDebitType(jEntAcctEdit.AccountNum) ? 
						(debitTotal > creditTotal ? -amtNeeded : amtNeeded) : 
						(debitTotal > creditTotal ? amtNeeded : -amtNeeded));
					
					numPennies--;
				}				
			}

			// Adjusting account lines can leave projects over-allocated, so they are trimmed
			// afterward.
			if (doProject == true)
				BalanceProjsForNotExceed();
		}
		
		#region object overrides
		
		protected virtual void CopyTo (Object obj)
		{
			JourEdit jour = (JourEdit)obj;

			// The cloned lines are re-pointed to the new journal so they refer to it rather than
			// to the source. The currency reference is shared.
			jour.m_JEntAcctEdits = (IBasicList) ((ICloneable)m_JEntAcctEdits).Clone();
			
			foreach (JEntAcctEdit jEntAcctEdit in jour.m_JEntAcctEdits)
			{
				foreach (JEntProjEdit jEntProjEdit in jEntAcctEdit.JEntProjEdits)
				{
					jEntProjEdit.JourEditRec = jour;
				}
				jEntAcctEdit.JourEditRec = jour;
			}

			jour.m_rowNum = m_rowNum;
			jour.m_exchRate = m_exchRate;
			jour.m_currency = m_currency;
			jour.m_ledgerID = m_ledgerID;
			jour.m_comment2 = m_comment2;
			jour.m_comment2Date = m_comment2Date;
		}

		public override bool Equals(Object obj) 
		{ 
			// Compares the list with object.Equals, the currency by ID, and the other fields by
			// value; the Changed flag is ignored.
			if (!(obj is JourEdit))
				return false;

			JourEdit jour = (JourEdit)obj;

			if (!object.Equals(jour.m_JEntAcctEdits, m_JEntAcctEdits))
				return false;
			if (!object.Equals(jour.m_rowNum, m_rowNum))
				return false;
			if (!object.Equals(jour.m_exchRate, m_exchRate))
				return false;
			if (!object.Equals(jour.m_currency.ID, m_currency.ID))
				return false;
			if (!object.Equals(jour.m_ledgerID, m_ledgerID))
				return false;
			if (!object.Equals(jour.m_comment2, m_comment2))
				return false;
			if (!object.Equals(jour.m_comment2Date, m_comment2Date))
				return false;
		   
			return true;
		}

		public override int GetHashCode() 
		{		
			return base.GetHashCode(); 
		}
		#endregion

        public void ResetDataChanged()
        {
            m_changed = false;
        }

        public void HandleDataChanged(DateTime? journalDate)
        {
            // Raises the event only when there are subscribers and something changed, and clears
            // the flag either way so each change is reported once.
            if (this._DataChanged != null && m_changed)
            {
                _DataChanged(new SimplyEventArgs(journalDate));
            }
            m_changed = false;
        }

		#region ICloneable Members
        
        /// <summary>
        /// Factory used by the constructor and both add methods.
        /// </summary>
        protected virtual JEntAcctEdit CreateJEntAcctEdit()
        {
            return new JEntAcctEdit(this);
        }

		/// <summary>
		/// new JourEdit() seeds a blank line and a home currency, and CopyTo then replaces both.
		/// </summary>
		public virtual object Clone()
		{
			JourEdit jour = new JourEdit();
			
			CopyTo(jour);

			return jour;
		}
		#endregion

		public void CheckPayrollJobDistTotals(int projNdx, double amount)
		{
			// Sums project line projNdx over allocatable account lines and gives any shortfall or
			// excess to the line with the largest positive home amount. Example: amount 500.00
			// with projects summing 499.99 adds 0.01 to that line's project. Every allocatable
			// line needs a project line at projNdx; with no positive line, nothing changes.
			double projTotal = 0.0, tranMax = 0.0;

			JEntAcctEdit jEntAcctEditMax = null;  // the major line

			foreach (JEntAcctEdit jEntAcctEdit in JEntAcctEdits)
			{
				if(AcctNum.CanAllocAcctForSure(jEntAcctEdit.AccountNum))
				{
					JEntProjEdit jEntProjEdit = (JEntProjEdit)jEntAcctEdit.JEntProjEdits[projNdx];
					projTotal += jEntProjEdit.HomeAmount.Amount;

					if (jEntAcctEdit.HomeAmount.Amount > tranMax)
					{
						tranMax = jEntAcctEdit.HomeAmount.Amount;
						jEntAcctEditMax = jEntAcctEdit;
					}
				}
			}

			if (jEntAcctEditMax != null && projTotal != amount)
				jEntAcctEditMax.GetJEntProjLineAtPosition(projNdx).HomeAmount += new Money(amount - projTotal);
		}
	
		public void ConvertForeignJourToHome(short decimals)
		{
			foreach (JEntAcctEdit jEntAcctEdit in m_JEntAcctEdits)
			{
				// Converts each line and each of its project lines at the journal's current
				// ExchRate.
				jEntAcctEdit.ConvertForeignToHome(ExchRate, decimals);
				foreach (JEntProjEdit jEntProjEdit in jEntAcctEdit.JEntProjEdits)
				{
					jEntProjEdit.ConvertForeignToHome(ExchRate, decimals);
				}
			}		
		}

		public bool IsEmptyJourEnt()
		{
			// Empty when no line reports itself non-empty, which includes an empty list.
			foreach (JEntAcctEdit jEntAcctEdit in JEntAcctEdits)
				if (jEntAcctEdit.NotEmptyAccountLine())
					return false;

			return true;
		}

    }
}
