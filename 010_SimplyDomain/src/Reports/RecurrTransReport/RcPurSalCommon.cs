/*
 * Lets one purchase-or-sales journal show up as three list entries (invoice, order and quote) by
 * swapping the subtype object that supplies Description. AddToListItemCollection sets each subtype
 * in turn, stamps ID and DisplayString, and adds a clone. CopyTo carries the subtype into the
 * clone so each entry keeps its own description, and Equals counts the subtype as part of
 * identity.
 */
using System;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Simply.Domain.Reports.RecurrTransReport
{
	/// <summary>
	/// Summary description for RcPurSalCommon.
	/// </summary>
	public abstract class RcPurSalCommon : RcJournal, IRcPurSalListItem
	{
		#region Fields

		#endregion

		/// <summary>
		/// Picks which of the three abstract descriptions Description returns; it stays null until
		/// AddToListItemCollection sets it, so reading Description before then calls GetDescription
		/// on null.
		/// </summary>
		private PurSalSubtype m_subtype;

		#region Properties

		public bool IsOrder
		{
			get
			{
				return m_subtype is PurSalOrder;
			}
		}

		public bool IsQuote
		{
			get
			{
				return m_subtype is PurSalQuote;
			}
		}

		protected override string Description
		{
			get { return m_subtype.GetDescription(this); }
		}

		public abstract string InvoiceDescription { get; }
		public abstract string OrderDescription { get; }
		public abstract string QuoteDescription { get; }

		#endregion

		#region Public methods

		public override void AddToListItemCollection(IBasicList list)
		{
			if (this.PermissionToUse)
			{
				// ID is the list count before each add, so the three clones get consecutive IDs;
				// with two items already present they become 2, 3 and 4.
				m_subtype = new PurSalInvoice();
				this.ID = list.Count;
				this.DisplayString = this.Description;
				list.Add(this.Clone());

				m_subtype = new PurSalOrder();
				this.ID = list.Count;
				this.DisplayString = this.Description;
				list.Add(this.Clone());

				m_subtype = new PurSalQuote();
				this.ID = list.Count;
				this.DisplayString = this.Description;
				list.Add(this.Clone());
			}
		}
		#endregion

		#region Cloning

		public override bool Equals(object o)
		{
			if (o == null)
			{
				return false;
			}

			if (this.GetType() != o.GetType())
			{
				return false;
			}

			RcPurSalCommon compare = (RcPurSalCommon)o;

			// m_subtype is compared by reference, so entries match only when they share the
			// subtype instance that CopyTo passes along.
			if (!base.Equals(compare) ||
				m_journalID != compare.m_journalID ||
				bForReport != compare.bForReport ||
				m_subtype != compare.m_subtype)
			{
				return false;
			}

			return true;
		}


		public override int GetHashCode()
		{
			// suppress the warning.
			return base.GetHashCode();
		}

		protected override void CopyTo(object obj)
		{
			base.CopyTo(obj);

			RcPurSalCommon compare = (RcPurSalCommon)obj; //destination object

			compare.m_journalID = m_journalID;
			compare.bForReport = bForReport;

			compare.m_subtype = m_subtype;
		}
		#endregion
	}

	public abstract class PurSalSubtype
	{
		public abstract string GetDescription(RcPurSalCommon journal);
	}

	public class PurSalOrder : PurSalSubtype
	{
		public override string GetDescription(RcPurSalCommon journal)
		{
			return journal.OrderDescription;
		}
	}

	public class PurSalQuote : PurSalSubtype
	{
		public override string GetDescription(RcPurSalCommon journal)
		{
			return journal.QuoteDescription;
		}
	}

	public class PurSalInvoice : PurSalSubtype
	{
		public override string GetDescription(RcPurSalCommon journal)
		{
			return journal.InvoiceDescription;
		}
	}
} // name space
