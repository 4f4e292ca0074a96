using System;
using System.Text;
using System.ComponentModel;
using Sage.Simply.Common;
using Simply.Domain.General;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Journals.ProjectAlloc
{
	/// <summary>
	/// Model for the project allocation dialog: it edits the allocation grid for the current
	/// journal line, or for every allocatable line when allocation is applied to the entire
	/// journal.
	/// </summary>
	public class ProjectAllocModel : GenericDialogModel
	{
		private bool m_allocEntireJour;
        private IJournalToAlloc m_journal;
		private int m_currentRow;
        private ProjectListModel m_projListModel;
        private IBasicList m_projAllocLines;
		private bool m_alertAllocEntire;

		public ProjectAllocModel( IJournalToAlloc journal )
		{
			m_journal = journal;
			m_projListModel = new ProjectListModel ( false );
			// The model subscribes to the project ledger so a project in use by this journal's
			// allocations can be reported as busy.
			ProjectLedgerObserver.Instance.LedgerMutexed += new LedgerMutexEventHanlder( ProjectLedgerMutexed );
		}

		/// <summary>
		/// If true, the OKButton will be enabled.
		/// </summary>
		public override bool EnableOKButton
		{
			get
			{
				// In percentage mode the total may be below 100 but never above it or negative.
				if ( AllocationMethod == ProjAllocMethod.PERCENTAGE )
					return GetRemainingPercent() >= 0 && GetRemainingPercent() <= 100;
				// For a negative line amount the limits are mirrored: the remaining amount must
				// lie between the line amount and zero.
				if ( !GetAmountToAlloc().IsPositive() )
					return GetRemainingAmount().Amount <= 0 &&
						GetRemainingAmount().Amount >= GetAmountToAlloc().Amount;
				else
					return GetRemainingAmount().Amount >= 0 &&
						GetRemainingAmount().Amount <= GetAmountToAlloc().Amount;
			}
		}

        /// <summary>
        /// Returns the IJournalToAlloc.
        /// </summary>
        public IJournalToAlloc JournalToAlloc
        {
            get { return m_journal; }
        }

        public IBasicList ProjAllcLines
		{
			get
			{
				if ( m_projAllocLines == null )
                    m_projAllocLines = new BasicList<ProjectAllocLineGrid>();

				return m_projAllocLines;
			}
		}

		public int CurrentRow
		{
			get { return m_currentRow; }
			set { m_currentRow = value; }
		}

		public bool AllocEntireJour
		{
			get
			{
				// With the apply-to-all preference on, an unallocated line always reports
				// entire-journal allocation, whatever was set before.
				if (UserPreference.Instance.ApplyTranToAll && !JournalToAlloc.GetJourLineByIndex(CurrentRow).IsAllocated)
					m_allocEntireJour = true;

				return m_allocEntireJour;
			}
			set
			{
				// The comparison goes through the getter, so the preference rule above applies to
				// the old value too.
				if ( AllocEntireJour != value )
				{
					PrePropertySet( "AllocEntireJour", AllocEntireJour, value );
					try
					{
						// The notice is shown only once per dialog session and only when the
						// stored flag really changes.
						bool shouldAlert = m_allocEntireJour != value && m_alertAllocEntire;

						m_allocEntireJour = value;

						if (shouldAlert)
						{
							// Cleared before the alert so that another toggle in the same session
							// does not show it again.
							m_alertAllocEntire = false;
							SimplySystem.Instance.AlertInstance.StopAlert( new SimplyMessage( m_allocEntireJour ?
								SimplyMessageId.TransactionAllocatedForAll : SimplyMessageId.TransactionAllocatedForOne,
								new SimplyString( "Misc", 
									m_allocEntireJour
										? "MISC_ALLOCATION_APPLY_TO_ALL"
										: "MISC_ALLOCATION_APPLY_TO_ONE" ),
								SimplyMessage.InformationCaption ) );
						}
					}
					finally
					{
						PostPropertySet( "AllocEntireJour", AllocEntireJour );
					}
				}
			}
		}

		public ProjectListModel ProjectListModel
		{
			get { return m_projListModel; }
		}

		public virtual string AmountString
		{
			get
			{
				// With entire-journal allocation the grid works in percentages of each line, so
				// the amount shown is 100%.
				if (AllocEntireJour)
					return FormatPercentage( 100.0 );
				else
					return JournalToAlloc.GetJourLineByIndex( CurrentRow ).AmountToAlloc.ToString( 4, JournalToAlloc.CurrencyUsed.IsHome );
			}
		}

		public virtual string RemainingString
		{
			get
			{
				if ( AllocationMethod == ProjAllocMethod.PERCENTAGE )
					return FormatPercentage( GetRemainingPercent() );
				else
					return GetRemainingAmount().ToString( 4, JournalToAlloc.CurrencyUsed.IsHome );
			}
		}

		public string TotalAmountString
		{
			get
			{
				if (AllocEntireJour)
					return string.Empty;
				else
					return GetTotalAmount().ToString();
			}
		}

		public string TotalPercentString
		{
			get
			{
				return SimplyFormat.FormatNegFloat(GetTotalPercent(), 2, 4);
			}
		}

		public ProjAllocMethod AllocationMethod
		{
			get
			{
				// Entire-journal allocation always uses percentages, since the lines have
				// different amounts.
				if (AllocEntireJour)
					return ProjAllocMethod.PERCENTAGE;
				else
					return m_journal.AllocationMethod;
			}
		}

		public bool AmountReadOnly
		{
			get { return AllocationMethod != ProjAllocMethod.AMOUNT; }
		}

		public bool PercentReadOnly
		{
			get { return AllocationMethod != ProjAllocMethod.PERCENTAGE; }
		}

		#region Grid Events

		public void Amount_Editable(object sender, GridValidEventArgs e)
		{
			e.Valid = AllocationMethod == ProjAllocMethod.AMOUNT;
		}

		public void Percent_Editable( object sender, GridValidEventArgs e )
		{
			e.Valid = AllocationMethod == ProjAllocMethod.PERCENTAGE;
		}

		public void Project_AfterEdit(object sender, GridValidEventArgs args)
		{
			((ProjectAllocLineGrid)args.SelectedLine).ProjectID = args.CurrentItem == null ? 0 : ((IListItem)args.CurrentItem).ID;
		}

        /// <summary>
        /// This event is fired when the user tries to add a new line into the ProjectAlloc grid.
        /// If the user enter a valid amount for a project, or a non-zero amount, the new line will be accepted,
        /// otherwise the line will be rejected.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="args">GridValidEventArgs</param>
		public virtual void AllocateLine_ValidLine(object sender, GridValidEventArgs args)
		{
			// A line with no project and no amount is the blank trailing line, which is accepted
			// without change.
			ProjectAllocLineGrid grid = (ProjectAllocLineGrid)args.SelectedLine;
            //trying to accept an empty valid line so do nothing.
            if (grid.ProjectID <= 0 && grid.Amount.Zero()) return;
            
            //the new line is not a valid line
            if (grid.ProjectID <= 0)
            {
                args.Valid = false;
                return;
            }

			// A project line needs either an amount or a percentage; a line with both at zero is
			// rejected with a message.
			if (grid.Amount.Zero() && grid.Percent == 0.0)
			{
				args.Valid = false;
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId._NoProjectAmount, "Error", "NOPROJAMT"));
			}
		}

		/// <summary>
		/// Display Amount, when it is zero.
		/// </summary>
		public void Amount_Formatting(object sender, GridEventArgs args)
		{
			ProjectAllocLineGrid item = args.SelectedLine as ProjectAllocLineGrid;
			// A zero on a line with no project shows as blank; on a line with a project it shows
			// as dashes.
			if (item.Amount.Zero())
			{
				if ( item.ProjectID == 0 )
					args.CurrentItem = string.Empty;
				else
					args.CurrentItem = "--  ";
			}
			else if (AllocEntireJour)
				args.CurrentItem = "--  ";
		}

		/// <summary>
		/// Display Percentage, when it is zero.
		/// </summary>
		public void Percentage_Formatting(object sender, GridEventArgs args)
		{
			ProjectAllocLineGrid item = args.SelectedLine as ProjectAllocLineGrid;
			if (item.Percent == 0.0)
				if ( item.ProjectID == 0 )
					args.CurrentItem = string.Empty;
				else
					args.CurrentItem = "--  ";
		}

		/// <summary>
		/// For convenience, display the remaining amount.
		/// </summary>
		public void Amount_BeforeEdit( object sender, GridEventArgs args )
		{
			// An empty cell is filled with what is still left to allocate, so a single entry can
			// finish the split.
			if (((ProjectAllocLineGrid)args.SelectedLine).Amount.Zero())
				args.CurrentItem = GetRemainingAmount();
		}

		/// <summary>
		/// For convenience, display the remaining percentage.
		/// </summary>
		public void Percent_BeforeEdit( object sender, GridEventArgs args )
		{
			if (((ProjectAllocLineGrid)args.SelectedLine).Percent == 0.0)
				args.CurrentItem = GetRemainingPercent();
		}

		/// <summary>
		/// Populate the NewLine of the Project Alloc Grid.
		/// </summary>
		public void Allocate_PopulateNewLine(object sender, GridEventArgs args)
		{
			// The new grid line gets an allocation line made by the current journal line and is
			// tied to this model.
			if (args.SelectedLine == null) return;

			ProjectAllocLineGrid grid = args.SelectedLine as ProjectAllocLineGrid;
			grid.AllocLine = m_journal.GetJourLineByIndex( CurrentRow ).CreateProjectAllocLine();
			grid.AllocModel = this;
		}

		#endregion

		public string GetFormTitle()
		{
			string format = SimplyLanguage.Instance.GetString( "NET_Journal", "PROJECT_ALLOCATION" );
			return string.Format( format, m_journal.JournalWindowTitle );
		}

		public void ResetAllocModel()
		{
			// Turning off the alert flag stops a reset from showing the apply-to-all notice.
			m_alertAllocEntire = false;
			ProjAllcLines.Clear();
		}

		/// <summary>
		/// Initialize the Project Allocation lines from the journal's project allocation lines.
		/// </summary>
		public void InitializeAllocLines()
		{
			// Loading a line turns the one-time apply-to-all notice back on and takes the
			// journal's current setting.
			m_alertAllocEntire = true;
			m_allocEntireJour = m_journal.AllocateToAll;
			InitializeAllocLines( m_journal.GetJourLineByIndex( CurrentRow ).ProjAllocLines );
		}

		/// <summary>
		/// Initialize the Project Allocation lines from an IBasicListing of Project Allocation lines.
		/// </summary>
		public void InitializeAllocLines( IBasicList projAllocLines )
		{
			ProjAllcLines.Clear();

			foreach (ProjectAllocLine alloc in projAllocLines)
				ProjAllcLines.Add(new ProjectAllocLineGrid(alloc, this));

			// The grid always ends with one blank line for new entry; AllocationChanged counts on
			// this extra row.
			AddOneAllocLine();
		}

		/// <summary>
		/// Allocate the entire journal if the AllocEntireJour is ON,
		/// and make sure that we delete the project alloc lines for the 1st line
		/// if it's ON for other lines.
		/// </summary>
		public void SetProjectAllocForLineChange( IJourLineToAlloc line )
		{
			// Lines that can no longer be allocated lose their allocation lines.
			if (!line.AllocatableLine())
			{
				line.ProjAllocLines.Clear();
				return;
			}

			if ( !AllocEntireJour ) return;
			ApplyAllocationToOneLine(line);
		}

		/// <summary>
		/// Add one empty allocation line at the end of the grid.
		/// </summary>
		public void AddOneAllocLine()
		{
			AddOneAllocLineAtPosition( ProjAllcLines.Count );
		}

		/// <summary>
		/// Add one empty allocation line at the specified position.
		/// </summary>
		public ProjectAllocLineGrid AddOneAllocLineAtPosition( int position )
		{
			ProjectAllocLine alloc = m_journal.GetJourLineByIndex( CurrentRow ).CreateProjectAllocLine();
			ProjectAllocLineGrid grid = new ProjectAllocLineGrid( alloc, this );

			ProjAllcLines.Insert(position, grid);
			return grid;
		}

        /// <summary>
        /// Returns true if the apply to all checkbox should be visible/enabled.
        /// False otherwise
        /// </summary>
		public bool EnableApplyEntireJournal()
		{
			// Apply-to-all is not offered in lookup, or for currencies with fewer than two decimal
			// places.
			if ( m_journal.InLookup )
				return false;
			if ( m_journal.CurrencyUsed.DecPlace < 2 )
				return false;
			return true;
		}

		public bool EnableAllocate( int rowNdx )
		{
			if ( m_journal.HideProjAlloc )
				return false;
			IJourLineToAlloc jourLine = m_journal.GetJourLineByIndex( rowNdx );
			if ( jourLine == null )
				return false;
			if ( !AcctNum.CanAllocAcct( jourLine.AccountNum ) )
				return false;
			// In lookup, allocation can only be viewed, so a line with no allocation lines has
			// nothing to show.
			if ( m_journal.InLookup && jourLine.ProjAllocLines.Count == 0 )
				return false;
			return true;
		}

        /// <summary>
        /// Returns true if the user should be able to proceed to project alloc for the current line. Otherwise false
        /// will generated a message notifying the user about the reason for not allocating the current line.
        /// The journal model currently used is used.
        /// </summary>
        /// <param name="rowNdx">The desired line for which the project alloc should occur.</param>
        /// <returns>True if the alloc can proceed with the given line. False otherwise.</returns>
        public bool CanAllocateCurrentLine(int rowNdx)
        {
            if (m_journal.HideProjAlloc)
                return false;
            // A line without a valid account cannot be allocated, and no message is given.
            if (!m_journal.GetJourLineByIndex(rowNdx).AccountNum.IsValid()) return false;
            IJourLineToAlloc currentLine = m_journal.GetJourLineByIndex(rowNdx);
            if (!AcctNum.CanAllocAcctForSure(currentLine.AccountNum))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId._AlertCantAlloc, "Alert", "ALRT_NOALLOC"));
                //removing all the allocation lines for the same account, since the account number
                //was just changed and the user should have noticed that there are allocation lines for this account
                for (int row = 0; row < m_journal.AllocLinesCount; row++)
                {
                    IJourLineToAlloc otherLine = m_journal.GetJourLineByIndex(row);
                    if (otherLine.AccountNum.EqualsNumAsID(currentLine.AccountNum))
                        otherLine.ProjAllocLines.Clear();
                }
                return false;
            }
            Money amt = currentLine.AmountToAlloc;
            if (amt.Zero())
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId._NoTransactionAmount, "Journal", "JOURNOAMT"));
                return false;
            }
            // When the journal checks the home balance, a foreign amount that rounds to zero in
            // home currency cannot be allocated.
            if (m_journal.CheckHomeBalance && !m_journal.CurrencyUsed.IsHome)
            {
                Money homeAmt = new Money((currentLine.AmountToAlloc * m_journal.ExchRate).Amount);
                if (homeAmt.Zero())
                {
                    Currencies.Instance.WarnBalanceZeroInHome();
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Copy the grid project alloc lines to the Journal
        /// </summary>
        public void SetProjectAllocInfoToJournal()
		{
			// The flag is saved before the lines are copied, so the journal matches the mode the
			// lines were written in.
			m_journal.AllocateToAll = AllocEntireJour;
			if (AllocEntireJour)
				SetEntireJournal();
			else
				SetCurrentJournalLine();

            m_journal.AfterProjectAllocation();
            IJourLineToAlloc jLine = GetCurrentJourLine();
            // The line is marked as edited so the grid treats the allocation as a change.
            if (jLine is DataGridLine) ((DataGridLine) jLine).IsEdited = true;
		}

		/// <summary>
		/// Copies the allocation to the journal when it was changed and the journal is not in lookup.
		/// </summary>
		public override void OnOKClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// In lookup the journal is read-only, and an unchanged allocation is not written back.
			if ( !JournalToAlloc.InLookup )
				if ( AllocationChanged() )
					SetProjectAllocInfoToJournal();
		}

		public void ProjectLedgerMutexed( MutexEventArgs e )
		{
			// A request already refused by another handler is left as it is.
			if ( e.Mutexed )
				return;

			int ledgerKey = (int)e.LedgerKey;
			// A key of zero or less is no project, so it cannot be in use.
			if (ledgerKey <= 0)
				return;

			// iterate through all the journal lines and check if the Ledger has any 
			// alloced lines
			for (int jrnlLine = 0; jrnlLine < m_journal.AllocLinesCount; jrnlLine++)
			{
				IJourLineToAlloc verifyJourLine = m_journal.GetJourLineByIndex(jrnlLine);
				if ( verifyJourLine.IsAllocated )
					foreach (ProjectAllocLine projAllocLine in verifyJourLine.ProjAllocLines)
						if (projAllocLine.ProjectID == ledgerKey)
						{
							// The project is used by an allocation in this journal, so the request
							// is refused.
							e.Mutexed = true;
							return;
						}
			}
		}

        /// <summary>
        /// Calculates the amounts of the allocation lines from their percentages.
        /// </summary>
        internal void CalculateAmtFromPercent()
        {
            CreateRoundingUtil().CalculateAmtFromPercent();
        }
		#region Internal & Private Methods

		private string FormatPercentage(double percent)
		{
			string percentText = SimplyLanguage.Instance.GetString("Misc", "MISC_PERCENT_SIGN");
			percentText = string.Format(percentText, SimplyFormat.FormatNegFloat(percent, 2, 4));

			return percentText;
		}

		private Money GetTotalAmount()
		{
			return CreateRoundingUtil().GetTotalAmount();
		}

		private Money GetRemainingAmount()
		{
			return this.GetAmountToAlloc() - GetTotalAmount();
		}

		private Money GetAmountToAlloc()
		{
			return m_journal.GetJourLineByIndex( CurrentRow ).AmountToAlloc;
		}

		private double GetTotalPercent()
		{
			return CreateRoundingUtil().GetTotalPercent();
		}

		private double GetRemainingPercent()
		{
			return 100.0 - GetTotalPercent();
		}
        
        /// <summary>
        /// Applies the project alloc grid lines to one journal line.
        /// </summary>
		private void ApplyAllocationToOneLine( IJourLineToAlloc line )
		{
			// Each line's amounts are worked out again from the percentages for that line's own
			// amount, then copied.
			RoundingByPercentUtil util = new RoundingByPercentUtil( 
                line.AmountToAlloc, m_journal.CurrencyUsed, ProjAllcLines );
			util.CalculateAmtFromPercent();
			SetOneJournalLine( line, ProjAllcLines );
		}

		private void SetOneJournalLine( IJourLineToAlloc jourLine, IBasicList projs )
		{
			// Existing allocations are replaced completely; blank grid lines are left out and the
			// rest are cloned so the journal does not share the grid's objects.
			jourLine.ProjAllocLines.Clear();
			foreach ( ProjectAllocLineGrid grid in ProjAllcLines)
				if (!grid.IsEmpty())
					jourLine.ProjAllocLines.Add( grid.AllocLine.Clone() );
		}

		private void SetEntireJournal()
		{
			for ( int ndx = 0; ndx < JournalToAlloc.AllocLinesCount; ndx++ )
			{
				IJourLineToAlloc jourLine = JournalToAlloc.GetJourLineByIndex( ndx );
				if (jourLine.AllocatableLine())
					ApplyAllocationToOneLine( jourLine );
			}
        }

        private void SetCurrentJournalLine()
		{
			IJourLineToAlloc jourLine = GetCurrentJourLine();
			SetOneJournalLine(jourLine, ProjAllcLines );
		}

		private IJourLineToAlloc GetCurrentJourLine()
		{
			return JournalToAlloc.GetJourLineByIndex( CurrentRow );
		}

        /// <summary>
        /// This method will compare the current grid lines with the old ones and return
        /// true if something changed, otherwise return false. There is a little bit of
        /// inefficiency, the user could take the lines at the end of the journal line, then 
        /// the ones on the beginning and send them to different ledgers and then change them back
        /// to the original ledger , without actually using any new ledgers then there
        /// will be a SetProjectAllocInfoToJournal() call, basically resetting all the project
        /// alloc infor for the whole journal therefore messing up the PropDates and the reversing
        /// properties, but the user still has to have gone nuts to really experience this particular scenario.
        /// </summary>
        /// <returns>true if the grid was changed, false otherwise.</returns>
		private bool AllocationChanged()
		{
			// Switching between one-line and entire-journal allocation always counts as a change.
			if (JournalToAlloc.AllocateToAll != m_allocEntireJour)
				return true;

            IJourLineToAlloc jourLine = GetCurrentJourLine ();

            //one less cause of the journal line constraints (must be 100% allocated, there will always need to be one extra line)
            if ( jourLine.ProjAllocLines.Count != ProjAllcLines.Count - 1 )
                return true;

            // Lines are compared in order, so the same lines in a different order count as a
            // change.
            for ( int row = 0; row < ProjAllcLines.Count - 1; row++ )
            {
                ProjectAllocLineGrid grid = ProjAllcLines[ row ] as ProjectAllocLineGrid;
                ProjectAllocLine line = jourLine.ProjAllocLines[ row ] as ProjectAllocLine;

                if ( ! (grid.AllocLine.Equals( line ) ) )
                    return true;
            }
            return false;
		}

		private RoundingByPercentUtil CreateRoundingUtil()
		{
			// A new rounding helper is built on every call, so totals always reflect the grid as
			// it is now.
			return new RoundingByPercentUtil( 
                this.GetAmountToAlloc(), m_journal.CurrencyUsed, ProjAllcLines );
		}
		#endregion
	}
}
