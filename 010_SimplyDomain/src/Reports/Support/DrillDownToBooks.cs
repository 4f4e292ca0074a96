using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.Support
{
	[Serializable]
	public abstract class DrillDownToBooks : DrillDownInfo
	{
		/// <summary>
		/// The default constructor leaves m_book at the enum's default value until BookToOpen is
		/// set.
		/// </summary>
		private SIMPLY_BOOK_ID m_book;

		public DrillDownToBooks()
		{
		}

		///<summary>Constructs the Drilldown with the given book and id.</summary>
		///<param name="book">the book to open on drilldown</param>
		///<param name="id">the id or key to use for the selection</param>
		public DrillDownToBooks(SIMPLY_BOOK_ID book, int id)
		{
			m_book = book;
			DrillToID = id;
		}

		///<summary>Gets and sets the book to open.</summary>
		public SIMPLY_BOOK_ID BookToOpen
		{
			get { return m_book; }
			set { m_book = value; }
		}

		///<summary>Handles the drilldown (specific to SimplyDrilldownInfo)</summary>
		public virtual void DoDrill(IntPtr reportHandle)
		{
			// Subclasses are expected to override this; the base version only raises an assertion.
			string str = "Drill not implemented yet for:" + this.ToString();
			SimplyAssert.IsTrue(false, str);
		}
	}
}
