/*
 * An invoice lookup line that adds two child lists to the fields it inherits: its project rows and
 * its tax rows. Every constructor creates both lists empty. Clone replaces them with copies and
 * Equals compares them. LoadLineProjects and LoadLineTaxes fill them from storage using the line's
 * ITRecId and LineNum, and InvoiceLookup.AddCompleteIonviceLookup stamps each child with the
 * line's number and record id before saving it.
 */
using System;
using System.Collections.Generic;
using Simply.Domain.Utility.Mapping;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.Common;
using global::Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities.Collections;
namespace Sage.Simply.Domain.Entities
{
	#pragma warning disable 1591// Ignore the Warnings About Documentation Comments // Sage Coding Guideline

public class InvoiceLookupLine : ITLULi
{
	#region Fields
	private BasicList<ITLULiP> m_invoiceLineProj = null;
	
	[Child(typeof(ITLULiP), "m_invoiceLineProj")]
	public BasicList<ITLULiP> InvoiceLineProjects
	{
		get { return m_invoiceLineProj; }
		set {m_invoiceLineProj= value; }
	}
	private BasicList<ITLULiT> m_invoiceLineTax = null;
	
	[Child(typeof(ITLULiT), "m_invoiceLineTax")]
	public BasicList<ITLULiT> InvoiceLineTaxes
	{
		get { return m_invoiceLineTax; }
		set {m_invoiceLineTax = value; }
	}
	#endregion
	
	#region CreateInstance
	public override SimplyEntity CreateInstance()
	{
		return new InvoiceLookupLine();
	}
	#endregion
	#region Constructors
	public InvoiceLookupLine() : base()
	{
		InitMembers();
	}
	/// <summary>
	/// Builds a line from an existing ITLULi. The lists are created first so they exist before the
	/// source copies its values into this object through CopyTo.
	/// </summary>
	public InvoiceLookupLine(ITLULi itLULine) : base()
	{
		InitMembers();
		itLULine.CopyTo(this);
	}
	
	public InvoiceLookupLine(int ID, short lineNum) : base(ID, lineNum)
	{
		InitMembers();
	}
	
	private void InitMembers()
	{
		m_invoiceLineProj = new BasicList<ITLULiP>();
		m_invoiceLineTax = new BasicList<ITLULiT>();
	}

	#endregion
	#region Clone
	/// <summary>
	/// Clone this table as well as child object lists
	/// </summary>
	public override object Clone()
	{
		// Replacing both lists with clones means the copy does not share list instances with the
		// original, so adding or removing items on one leaves the other's lists unchanged.
		InvoiceLookupLine itlookup = base.Clone() as InvoiceLookupLine;
		 itlookup.m_invoiceLineProj = (BasicList<ITLULiP>)this.m_invoiceLineProj.Clone();
		 itlookup.m_invoiceLineTax = (BasicList<ITLULiT>)this.m_invoiceLineTax.Clone();
		return itlookup;
	}
	#endregion
	#region Equals
	/// <summary>
	/// Compare setting of this table to another object of the same type
	/// May have to override basic implementation since if there are child
	/// tables to this entity, you may want to compare those tables as well
	/// </summary>
	public override bool Equals(object o)
	{
		if (o == null)
			return false;
		if (this.GetType() != o.GetType())
			return false;
		InvoiceLookupLine cmp = (InvoiceLookupLine)o;
		if (!base.Equals(cmp) ||
			!this.m_invoiceLineProj.Equals(cmp.m_invoiceLineProj) ||
			!this.m_invoiceLineTax.Equals(cmp.m_invoiceLineTax))
			return false;
		return true;
	}
	#region GetHashCode
	public override int GetHashCode()
	{
		// Hashes on the inherited fields alone. Equals also requires those fields to match, so
		// lines that compare equal still produce equal hashes.
		return base.GetHashCode();
	}
	#endregion
	#endregion
	#region Methods
	
		
		public bool LoadLineProjects()
		{
			ITLULiPList itprojs = new ITLULiPList();
			// ITRecId and LineNum must be set before this call because they choose which project
			// rows are read. Clearing first replaces any in-memory projects instead of appending
			// to them, and the method returns true in every case.
			itprojs.Load(new ITLookupLineProjectFilter(this.ITRecId, this.LineNum));
			this.InvoiceLineProjects.Clear();
			foreach (ITLULiP proj in itprojs)
			{
				this.InvoiceLineProjects.Add(proj);
			}
			return true;
		}

		
		
		public bool LoadLineTaxes()
		{
			ITLULiTList linetax = new ITLULiTList();
			// Works like LoadLineProjects, but for the tax rows. It is keyed by the same ITRecId
			// and LineNum, clears the list and refills it, and always returns true.
			linetax.Load(new ITLookupLineTaxFilter(this.ITRecId, this.LineNum));
			this.InvoiceLineTaxes.Clear();
			foreach (ITLULiT linetype in linetax)
			{
				this.InvoiceLineTaxes.Add(linetype);
			}
			return true;
		}


	#region Suggested Business Rules

	#endregion
	#region Suggested Methods
	#endregion
	#endregion
}
#pragma warning restore // Restore the warnings // Sage Coding Guideline
	}
