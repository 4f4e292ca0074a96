/*
 * Adds sorting and selection to journal entry lookups. The constructor creates an empty list of
 * lookup lines and a sort setting seeded from the derived class's default sort type and direction.
 * Nested comparers order lines by number, date, source, comment or amount, and every comparer
 * except the number one falls back to the journal number on ties. The selected line supplies the
 * key and date. When the sort on leaving differs from the defaults, it is written to the user
 * preferences inside a transaction, and the preferences are then reloaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Simply.Domain.MiscFeatures;
using Sage.Simply.DataTypes;
using Sage.Simply.InteropToLegacy;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Journals.JournalSupport
{
	/// <summary>
	/// Summary description for journal search option
	/// </summary>
	public abstract class JournalEntryLookupOption : JournalLookupOption
	{
        public abstract MODULES Module
        {
            get;
        }

        #region Private abstract fields to declare

        /// <summary>
        /// Read by CreateSortTypeList while the base constructor runs, so an override must not
        /// depend on values set in the derived constructor body.
        /// </summary>
        protected abstract bool DefaultSortDescending { get; set; }

        protected abstract int DefaultSortType { get; set; }
        #endregion

        #region Lookup's comparers
		/// <summary>
		/// Casts both objects to JournalLookupLine and compares journal numbers; subclasses
		/// override CompareTwoEntryLines to compare another field first and call back here on ties.
		/// The descending flag is handed to ComparerBase.
		/// </summary>
		protected class CompareByTransNumber : ComparerBase
		{
			public CompareByTransNumber(bool descending)
				: base(descending)
			{
			}

			protected override int CompareInAscending(object x, object y)
			{
				// An object that is not a JournalLookupLine makes the cast throw
				// InvalidCastException.
				JournalLookupLine firstLine = (JournalLookupLine)x;
				JournalLookupLine secondLine = (JournalLookupLine)y;

				return CompareTwoEntryLines(firstLine, secondLine);
			}

			protected virtual int CompareTwoEntryLines(JournalLookupLine first, JournalLookupLine second)
			{
				return CompareTwoInts(first.JournalNumber, second.JournalNumber);
			}
		}
		protected class CompareByDate : CompareByTransNumber
		{
			public CompareByDate(bool descending)
				: base(descending)
			{
			}

			protected override int CompareTwoEntryLines(JournalLookupLine first, JournalLookupLine second)
			{
				int retVal = CompareTwoDates(first.Date, second.Date);

				// Example: two lines on the same date numbered 12 and 7 are ordered by comparing
				// 12 with 7.
				if (retVal == 0)
					return base.CompareTwoEntryLines(first, second);

				return retVal;
			}
		}

		protected class CompareBySource : CompareByTransNumber
		{
			public CompareBySource(bool descending)
				: base(descending)
			{
			}

			protected override int CompareTwoEntryLines(JournalLookupLine first, JournalLookupLine second)
			{
				int retVal = CompareTwoStrings(first.Source, second.Source);

				if (retVal == 0)
					return base.CompareTwoEntryLines(first, second);

				return retVal;
			}
		}

		protected class CompareByComment : CompareByTransNumber
		{
			public CompareByComment(bool descending)
				: base(descending)
			{
			}

			protected override int CompareTwoEntryLines(JournalLookupLine first, JournalLookupLine second)
			{
				int retVal = CompareTwoStrings(first.Comment, second.Comment);

				if (retVal == 0)
					return base.CompareTwoEntryLines(first, second);

				return retVal;
			}
		}

		protected class CompareByAmount : CompareByTransNumber
		{
			public CompareByAmount(bool descending)
				: base(descending)
			{
			}

			protected override int CompareTwoEntryLines(JournalLookupLine first, JournalLookupLine second)
			{
				// Only the numeric part of each Money is compared; the currency plays no part in
				// the order.
				int retVal = CompareTwoDoubles(first.Amount.Amount, second.Amount.Amount);

				if (retVal == 0)
					return base.CompareTwoEntryLines(first, second);

				return retVal;
			}
		}
		#endregion

		#region Constructor
		public JournalEntryLookupOption(ILookUpJournal journal)
			: base(journal)
		{
			// The list must exist before CreateSortTypeList, which builds the sort setting over
			// it.
			LookupLines = new BasicList<JournalLookupLine>();
			SortTypeList = CreateSortTypeList();
		}
		#endregion
		
		#region Public Methods				
        public override object SelectedKey
        {
            get
            {
                // Requires a selected line; with SelectedIndex at -1 the indexer receives -1.
                return ((JournalLookupLine)LookupLines[SelectedIndex]).JournalNumber;
            }
        }
        
        public override DateTime? SelectedDate
		{
			get
			{
				return ((JournalEntryLookupOption.JournalLookupLine)LookupLines[SelectedIndex]).Date;
			}
		}

		public override void SaveOptionsIfChanged()
		{
			// Nothing is written when both the sort type and the direction still equal the
			// defaults.
			if (SortTypeList.SortingType != DefaultSortType || SortTypeList.Descending != DefaultSortDescending)
			{
                SimplySystem.Instance.TransactionManager.DoTransaction(new BoolTransactionMethod(SaveOptions));
				// Runs only after the transaction call, so the reload follows the save.
				SADataSync.ReloadSNUserPref(User.Instance.ID, false);
			}
		}
		#endregion

        #region Private Methods
        private bool SaveOptions()
        {
            // Convert.ToInt16 throws OverflowException for a sort type outside the short range;
            // the method returns true whenever it gets to its end.
            UserPreference.Instance.GJLookupSortType = Convert.ToInt16(SortTypeList.SortingType);
            UserPreference.Instance.GJLookupDescending = SortTypeList.Descending;
            UserPreference.Instance.Save();

            return true;
        }
        #endregion
    
		#region Protected Methods
		protected virtual SortableListItems CreateSortTypeList()
		{
			// The new setting wraps LookupLines, so sorting it orders those lines.
			return new SortableListItems(LookupLines){ Descending = DefaultSortDescending,
					SortingType = DefaultSortType}; ;
		}
		#endregion

		#region Sub classes
		/// <summary>
		/// One row of lookup results; the amount is kept as a raw double plus its currency.
		/// </summary>
		protected class JournalLookupLine : DataGridLine
		{
			int m_jourNum;
			DateTime? m_date;
			string m_source;
			string m_comment;
			double m_amount;
			CurrencyInfo m_currency;

			public JournalLookupLine()
				: base()
			{
			}
        
			public Money Amount
			{
				get
				{
					// Each read builds a new Money from the stored number and currency.
					return new Money(m_amount, m_currency);
				}
				set
				{
					m_amount = value.Amount;
					m_currency = value.Currency;
				}
			}

			public string Comment
			{
				get
				{
					return m_comment;
				}
				set
				{
					m_comment = value;
				}
			}

			public DateTime? Date
			{
				get
				{
					return m_date;
				}
				set
				{
					m_date = value;
				}
			}

			public int JournalNumber
			{
				get
				{
					return m_jourNum;
				}
				set
				{
					m_jourNum = value;
				}
			}

			public string Source
			{
				get
				{
					return m_source;
				}
				set
				{
					m_source = value;
				}
			}
			protected override IList LinesCollection
			{
				get
				{
					// Returns null, so a lookup line reports no child lines.
					return null;
				}
			}
		}
		#endregion
	}
}
