using System;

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

/// <summary>
/// An invoice lookup record together with its lines and tax totals, which are loaded and saved as
/// one unit.
/// </summary>
public class InvoiceLookup: ITLU
{
	#region Fields
	private BasicList<InvoiceLookupLine> m_invoiceLookupLines = null;
	private BasicList<ITLUToT> m_taxTotals = null;
	#endregion
	#region CreateInstance
	public override SimplyEntity CreateInstance()
	{
		return new InvoiceLookup();
	}
	#endregion
	#region Constructors
	public InvoiceLookup() : base()
	{
		InitMembers();
		
	}
	
	public InvoiceLookup(int ID) : base(ID)
	{
		InitMembers();
	}
	
	/// <summary>
	/// Both child lists start empty rather than null, so callers can enumerate them right after
	/// construction.
	/// </summary>
	private void InitMembers()
	{
		m_invoiceLookupLines = new BasicList<InvoiceLookupLine>();
		m_taxTotals = new BasicList<ITLUToT>();
	}

	#endregion
	#region  Properties
	public BasicList<InvoiceLookupLine> InvoiceLookupLines
	{
		get { return m_invoiceLookupLines; }
		set { m_invoiceLookupLines = value; }
	}
	public BasicList<ITLUToT> TaxTotals
	{
		get { return m_taxTotals; }
		set { m_taxTotals = value; }
	}
	#endregion
	#region Clone
	/// <summary>
	/// Clone this table as well as child object lists
	/// </summary>
	public override object Clone()
	{
		// Child lists are cloned separately so the copy does not share list instances with the
		// original.
		InvoiceLookup itlookup = base.Clone() as InvoiceLookup;
		itlookup.m_invoiceLookupLines = (BasicList<InvoiceLookupLine>)this.m_invoiceLookupLines.Clone();
		itlookup.m_taxTotals = (BasicList<ITLUToT>)this.m_taxTotals.Clone();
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
		{
			return false;
		}
		if (this.GetType() != o.GetType())
		{
			return false;
		}
		InvoiceLookup cmp = (InvoiceLookup)o;
		if (!base.Equals(cmp) ||
			!m_invoiceLookupLines.Equals(cmp.m_invoiceLookupLines) ||
			!m_taxTotals.Equals(cmp.m_taxTotals))
		{
			return false;
		}
		return true;
	}
	#region GetHashCode
	/// <summary>
	/// Hashes on base fields only; equal objects still hash alike because Equals also requires base
	/// equality.
	/// </summary>
	public override int GetHashCode()
	{
		return base.GetHashCode();
	}
	#endregion
	#endregion
	#region Methods
	
		
		/// <summary>
		/// Replaces TaxTotals with what is stored for this ITRecId; anything unsaved in the list is
		/// discarded. Always returns true.
		/// </summary>
		public bool LoadTaxTotals()
		{
			ITLUToTList ittot = new ITLUToTList();
			ittot.Load(new ITLookupTaxTotalFilter(this.ITRecId));
			//Loop through all records in the ITLookuptaxtotal that
		    //match the filter criteria
			this.TaxTotals.Clear();
			foreach (ITLUToT tot in ittot)
			{
				this.TaxTotals.Add(tot);
			}
			return true;
		}
	/// <summary>
	/// The header must be saved first because its ITRecId is stamped onto every child before that
	/// child is saved.
	/// </summary>
	public void AddCompleteIonviceLookup()
	{
		
		//Save the ITLookup object
		this.Save();		
		// Line numbers are reassigned from 1 in list order, whatever LineNum the lines carried;
		// for example three lines become 1, 2, 3.
		short iLineNum = 1;
		//save invlookups lines
		foreach(InvoiceLookupLine line in this.InvoiceLookupLines)
		{
			line.LineNum = iLineNum;
			line.ITRecId = this.ITRecId;
			line.Save();
			// Project numbering restarts at 1 for each line, so LineNumAc plus LineNumPj identify
			// a project row.
			short iProj = 1;
			//save invlookups line projects
			foreach(ITLULiP prj in line.InvoiceLineProjects)
			{
				prj.LineNumAc = iLineNum;
				prj.LineNumPj = iProj;
				prj.ITRecId = this.ITRecId;
				//Save the projects in the lookup line
				prj.Save();
				iProj = (short)(iProj + 1);
			}
			//save invlookups line tax types
			foreach(ITLULiT lityp in line.InvoiceLineTaxes)
			{
				lityp.LineNum = iLineNum;
				lityp.ITRecId = this.ITRecId;
				//Save the Taxes in the lookup line
				lityp.Save();
			}
			iLineNum = (short)(iLineNum + 1);
		}
		//Save the lookuptaxtototals
		foreach(ITLUToT ITLUToTCurr in this.TaxTotals)
		{
			ITLUToTCurr.ITRecId = this.ITRecId;
			ITLUToTCurr.Save();
		}
	}
	#endregion
}
	#pragma warning restore // Restore the warnings // Sage Coding Guideline
	}
