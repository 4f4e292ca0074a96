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
/// Lots taken from the original line item, keyed by transaction record id and line number.
/// </summary>
public class OrigSerialNumberLotsBYItrecList : TransientEntityList<OrigSerialNumberLotsBYItrec>
{
	public void Load(int itRecId, short lineNum)
	{
		// Runs on the shared global operation from ConnectionManager, not on a caller-supplied
		// operation.
		this.TransformDHOList(new  OrigSerialNumberLotsBYItrecDLO().Load(ConnectionManager.Instance.GlobalOperation,
			itRecId,
			lineNum));
			
	}

	protected override OrigSerialNumberLotsBYItrec TransformDHO(TransientDHO dho)
	{
		OrigSerialNumberLotsBYItrecDHO myDHO = (OrigSerialNumberLotsBYItrecDHO)dho;
        return new OrigSerialNumberLotsBYItrec(myDHO);
	}
} 

/// <summary>
/// Represents Serial/Lots Sold to or ReceiveD from Customer/Vendor from Line Item
/// </summary>

public class OrigSerialNumberLotsBYItrec : TransientEntity
{
	#region Constructors
	/// <summary>
	/// Gives a new instance its own empty DHO so the property accessors have something to read.
	/// </summary>
	public OrigSerialNumberLotsBYItrec() : base()
	{
		OrigSerialNumberLotsBYItrecDHO myDHO = new OrigSerialNumberLotsBYItrecDHO();		
		TransientDHO = myDHO;
	}

	public OrigSerialNumberLotsBYItrec(OrigSerialNumberLotsBYItrecDHO dho) : base(dho)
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
	/// Create an InvLot Object from OrigSerialNumberLot Object
	/// </summary>
	/// <returns>InvLot</returns>
	public InvLot ConvertToInvLotObj()
	{
		// Init runs before the copy, so the fields assigned afterwards replace whatever Init set.
		InvLot invLotObj = new InvLot();
		invLotObj.Init();
		// This record's Id is kept as OrigLotId, tying the new lot to the lot it came from.
		invLotObj.OrigLotId = this.Id;
		invLotObj.InventId = this.InventId;
		invLotObj.InvLocId = this.InvLocId;
		invLotObj.Qty = this.Qty;
		invLotObj.UnitCost = this.UnitCost;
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
	public OrigSerialNumberLotsBYItrecDHO MyTransientDHO
	{
		get
		{
			return TransientDHO as OrigSerialNumberLotsBYItrecDHO;
		}
	}
	#endregion
}
#pragma warning restore // Restore the warnings // Sage Coding Guideline
}
