using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	#pragma warning disable 1591// Ignore the Warnings About Documentation Comments // Sage Coding Guideline

/// <summary>
/// Original inventory lots for one line item, keyed by transaction record id and line number.
/// </summary>
public class OrigInvtLotBYItrecList : TransientEntityList<OrigInvtLotBYItrec>
{
	public void Load(int itRecId, short lineNum)
	{
		this.TransformDHOList(new OrigInvtLotBYItrecDLO().Load(ConnectionManager.Instance.GlobalOperation,
        itRecId, lineNum));
	}

	protected override OrigInvtLotBYItrec TransformDHO(TransientDHO dho)
	{
		OrigInvtLotBYItrecDHO myDHO = (OrigInvtLotBYItrecDHO)dho;
        return new OrigInvtLotBYItrec(myDHO);
	}
}

/// <summary>
/// Represents Serial/Lots Sold to or ReceiveD from Customer/Vendor from Line Item...
/// Represents the Inventory Item Lots Sold to or Received by Customer/Vendor from a Line Item on IT Record
/// </summary>

public class OrigInvtLotBYItrec : TransientEntity
{
	#region Constructors
	/// <summary>
	/// A new instance gets its own empty DHO so the accessors can be used at once.
	/// </summary>
	public OrigInvtLotBYItrec() : base()
	{
		OrigInvtLotBYItrecDHO myDHO = new OrigInvtLotBYItrecDHO();		
		TransientDHO = myDHO;
	}

	public OrigInvtLotBYItrec(OrigInvtLotBYItrecDHO dho) : base(dho)
	{
	}
	#endregion

	#region Properties
	#region Id
	/// <summary>
    /// Gets or sets the Id value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Int32"/> representing the lId.
    /// </value>
    public int Id
    {
        get
	    {
           return  MyTransientDHO.lId; 
	    }

        set
	    {
            MyTransientDHO.lId = value; 
	    }
    }
	#endregion

	#region InventId
	/// <summary>
    /// Gets or sets the InventId value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Int32"/> representing the lInventId.
    /// </value>
    public int InventId
    {
        get
	    {
           return  MyTransientDHO.lInventId; 
	    }

        set
	    {
            MyTransientDHO.lInventId = value; 
	    }
    }
	#endregion

	#region InvLocId
	/// <summary>
    /// Gets or sets the InvLocId value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Int32"/> representing the lInvLocId.
    /// </value>
    public int InvLocId
    {
        get
	    {
           return  MyTransientDHO.lInvLocId; 
	    }

        set
	    {
            MyTransientDHO.lInvLocId = value; 
	    }
    }
	#endregion

	#region Qty
	/// <summary>
    /// Gets or sets the Qty value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Double"/> representing the dQty.
    /// </value>
    public double Qty
    {
        get
	    {
           return  MyTransientDHO.dQty; 
	    }

        set
	    {
            MyTransientDHO.dQty = value; 
	    }
    }
	#endregion

	#region UnitCost
	/// <summary>
    /// Gets or sets the UnitCost value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Double"/> representing the dUnitCost.
    /// </value>
    public double UnitCost
    {
        get
	    {
           return  MyTransientDHO.dUnitCost; 
	    }

        set
	    {
            MyTransientDHO.dUnitCost = value; 
	    }
    }
	#endregion

	#region Journal
	/// <summary>
    /// Gets or sets the Journal value.
    /// </summary>
    /// <value>
	/// A <see cref="System.Nullable"/> object holding  <see cref="System.DateTime"/> value representing the dtJournal.
    /// </value>
    public DateTime?  Journal
    {
        get
	    {
           return  MyTransientDHO.dtJournal; 
	    }

        set
	    {
            MyTransientDHO.dtJournal = value; 
	    }
    }
	#endregion
	#endregion
	#region Methods

	#region ConvertToInvLotObj
	/// <summary>
	/// Converts the OrigInvtLotBYItrec object to a InvLot Object
	/// </summary>
	/// <returns>Sage.Simply.Domain.Entities.InvLot</returns>
	public InvLot ConvertToInvLotObj()
	{
		InvLot invLotObj = new InvLot();
		// Init must come first; the assignments that follow overwrite the defaults it sets.
		invLotObj.Init();
		// The source Id becomes OrigLotId, so the new lot points back to the one it was taken
		// from.
		invLotObj.OrigLotId = this.Id;
		invLotObj.InventId = this.InventId;
		invLotObj.InvLocId = this.InvLocId;
		invLotObj.Qty = this.Qty;
		invLotObj.UnitCost = this.UnitCost;
		// The journal date becomes the lot's entry date and may be null.
		invLotObj.EntDate = this.Journal;

		return invLotObj;
	}
	#endregion

	#endregion

	#region BizRules

	#endregion

	#region Suggested Business Rules

	#endregion

	#region Suggested Methods

	#endregion

	#region Protected Properties
	/// <summary>
	/// Exposes the DataObject as its proper type
	/// </summary>
	public OrigInvtLotBYItrecDHO MyTransientDHO
	{
		get
		{
			return TransientDHO as OrigInvtLotBYItrecDHO;
		}
	}
	#endregion
}
#pragma warning restore // Restore the warnings // Sage Coding Guideline
}
