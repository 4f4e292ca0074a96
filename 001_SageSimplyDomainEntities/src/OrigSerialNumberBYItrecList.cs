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
/// Original serial numbers for one line item, keyed by transaction record id and line number.
/// </summary>
public class OrigSerialNumberBYItrecList : TransientEntityList<OrigSerialNumberBYItrec>
{
	public void Load(int itRecId, short lineNum)
	{

		// Loads through the shared global operation and turns each DHO into an entity.
		this.TransformDHOList(new OrigSerialNumberBYItrecDLO().Load(ConnectionManager.Instance.GlobalOperation,
        itRecId, lineNum));
	}

	protected override OrigSerialNumberBYItrec TransformDHO(TransientDHO dho)
	{
		// A direct cast is used, so a DHO of any other type throws InvalidCastException here.
		OrigSerialNumberBYItrecDHO myDHO = (OrigSerialNumberBYItrecDHO)dho;
        return new OrigSerialNumberBYItrec(myDHO);
	}
}

/// <summary>
/// Represents Serial/Lots Sold to or ReceiveD from Customer/Vendor from Line Item...
/// Serial/Lots corresponds to original serial and lots sold to customer in order to
/// establish an RA
/// </summary>

public class OrigSerialNumberBYItrec : TransientEntity
{
	#region Constructors
	/// <summary>
	/// A new instance gets its own empty DHO so the accessors work right away.
	/// </summary>
	public OrigSerialNumberBYItrec() : base()
	{
		OrigSerialNumberBYItrecDHO myDHO = new OrigSerialNumberBYItrecDHO();		
		TransientDHO = myDHO;
	}

	public OrigSerialNumberBYItrec(OrigSerialNumberBYItrecDHO dho) : base(dho)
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
    
	#region InvLotId
	/// <summary>
    /// Gets or sets the InvLotId value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Int32"/> representing the lInvLotId.
    /// </value>
    public int InvLotId
    {
        get
	    {
           return  MyTransientDHO.lInvLotId; 
	    }

        set
	    {
            MyTransientDHO.lInvLotId = value; 
	    }
    }
	#endregion
	#region AuditStamp
	/// <summary>
	/// Gets or sets the AuditStamp.
	/// </summary>
	/// <value>
	/// An <see cref="AuditStamp"/> representing the AuditStamp.
	/// </value>
	public AuditStamp AuditStamp
	{
		// Each read returns a new stamp built from the four AS fields; changing that object does
		// not change this record.
		get
		{
			AuditStamp value = new AuditStamp(MyTransientDHO.dtASDate, MyTransientDHO.tmASTime,
                                                MyTransientDHO.sASUserId, MyTransientDHO.sASOrgId);
			return value;
		}

		// Writes all four parts together, so the stamp cannot be left half-updated; value must not
		// be null.
		set
		{
			MyTransientDHO.dtASDate = value.Date;
			MyTransientDHO.tmASTime = value.Time;
			MyTransientDHO.sASUserId = value.UserId;
			MyTransientDHO.sASOrgId = value.OrgId;
		}
	}
	
	#region AuditStamp DB Fields
	
	/// <summary>
	/// These properties give per-field access to the same DHO fields that AuditStamp reads and
	/// writes.
	/// </summary>
	public System.Nullable<DateTime> ASDate
	{
		get
		{
			return MyTransientDHO.dtASDate;
		}
		
		set
		{
			MyTransientDHO.dtASDate = value;
		}
	}

	public System.Nullable<DateTime> ASTime
	{
		get
		{
			return MyTransientDHO.tmASTime;
		}
		
		set
		{
			MyTransientDHO.tmASTime = value;
		}
	}

	public string ASUserId
	{
		get
		{
			return MyTransientDHO.sASUserId;
		}
		
		set
		{
		   MyTransientDHO.sASUserId = value;
		}
	}

	public string ASOrgId
	{
		get
		{
			return MyTransientDHO.sASOrgId;
		}
		
		set
		{
		   MyTransientDHO.sASOrgId = value;
		}
	}
	#endregion

	#endregion
	#region SerialNum
	/// <summary>
    /// Gets or sets the SerialNum value.
    /// </summary>
    /// <value>
    /// A <see cref="System.String"/> representing the sSerialNum.
    /// </value>
    public string SerialNum
    {
        get
	    {
           return  MyTransientDHO.sSerialNum; 
	    }

        set
	    {
            MyTransientDHO.sSerialNum = value; 
	    }
    }
	#endregion
	#region Status
	/// <summary>
    /// Gets or sets the Status value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Int16"/> representing the nStatus.
    /// </value>
    public short Status
    {
        get
	    {
           return  MyTransientDHO.nStatus; 
	    }

        set
	    {
            MyTransientDHO.nStatus = value; 
	    }
    }
	#endregion
	#region ITJour
	/// <summary>
    /// Gets or sets the ITJour value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Int16"/> representing the nITJour.
    /// </value>
    public short ITJour
    {
        get
	    {
           return  MyTransientDHO.nITJour; 
	    }

        set
	    {
            MyTransientDHO.nITJour = value; 
	    }
    }
	#endregion
	#region Source
	/// <summary>
    /// Gets or sets the Source value.
    /// </summary>
    /// <value>
    /// A <see cref="System.String"/> representing the szSource.
    /// </value>
    public string Source
    {
        get
	    {
           return  MyTransientDHO.szSource; 
	    }

        set
	    {
            MyTransientDHO.szSource = value; 
	    }
    }
	#endregion
	#region TrfLoc
	/// <summary>
    /// Gets or sets the TrfLoc value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Boolean"/> representing the bTrfLoc.
    /// </value>
    public bool TrfLoc
    {
        get
	    {
           return  MyTransientDHO.bTrfLoc; 
	    }

        set
	    {
            MyTransientDHO.bTrfLoc = value; 
	    }
    }
	#endregion
	#region Status1
	/// <summary>
    /// Gets or sets the OriginalStatus value.
    /// </summary>
    /// <value>
    /// A <see cref="System.Int16"/> representing the nStatus1.
    /// </value>
	public short Status1
	{
		get
		{
			return MyTransientDHO.nStatus1;
		}

		set
		{
			MyTransientDHO.nStatus1 = value;
		}
	}
	#endregion
	#endregion
	#region Methods

	#region ConvertToSerialNumberObj
	/// <summary>
	/// Converts the OrigSerialNumberBYItrec object to a SerialNumber Object
	/// </summary>
	/// <returns>Sage.Simply.Domain.Entities.InvSerialNumber</returns>
	public InvSerialNumber ConvertToSerialNumberObj()
	{
		// Id and AuditStamp are carried over, so the result refers to the same serial row and is
		// not a fresh one.
		InvSerialNumber serialNumberObj = new InvSerialNumber();
		serialNumberObj.Id = this.Id;
		serialNumberObj.InvLotId = this.InvLotId;
		serialNumberObj.AuditStamp = this.AuditStamp;
		serialNumberObj.SerialNum = this.SerialNum;
		serialNumberObj.Status = this.Status;
		serialNumberObj.ITJour = this.ITJour;
		serialNumberObj.Source = this.Source;
		serialNumberObj.TrfLoc = this.TrfLoc;
		// Status1 is mapped to OriginalStatus, keeping the status as it was at the time of the
		// original transaction.
		serialNumberObj.OriginalStatus = this.Status1;
		return serialNumberObj;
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
	public OrigSerialNumberBYItrecDHO MyTransientDHO
	{
		get
		{
			return TransientDHO as OrigSerialNumberBYItrecDHO;
		}
	}
	#endregion


}
#pragma warning restore // Restore the warnings // Sage Coding Guideline
}
