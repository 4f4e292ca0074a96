namespace Sage.Simply.Domain.Entities
{
  using System;

  using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
  using Sage.DALRONO.RALNONO.Framework.Common;
  using Sage.DALRONO.RALNONO.Framework.DataAccess;
  using Sage.DALRONO.RALNONO.Framework.DataTypes;
  using Sage.Simply.DataAccess;
  using Sage.Simply.DataAccess.Custom;
  using Sage.Simply.DataTypes;
  using global::Simply.Domain.Utility;  



  /// <summary>
  /// The generated entity base class for ITLU business entity.
  /// This class should not be modified! To customize ITLU entity, derive
  /// new class from this class.
  /// </summary>
  public class ITLU: SimplyEntity
  {
  /// <summary>
  /// Creates a new ITLU instance.
  /// </summary>
  public ITLU()
  {
	// set default MergeRule to be overwriting;
	// this may be changed if calling code will provide custom merge logic
	MergeRule = TableMergeRule.MergeRuleDefault;
  }


  /// <summary>
  /// Creates a new ITLU instance. This is a constructor that
  /// is called automatically by business entity collection when new entity
  /// needs to be added to that collection. Clients should call a different constructor to
  /// create a new instance.
  /// </summary>
  /// <param name="parent">The collection that owns this entity.</param>
  /// <param name="parentPropertyName">The name of property in the parent
  ///  collection class on which this entity is a value (e.g. 'Packages', 'Shipments'). </param>
  public ITLU(ITracksChanges parent, string parentPropertyName): base(parent, parentPropertyName)
  {
	/// set default MergeRule to be overwriting;
	/// this may be changed if calling code will provide custom merge logic
	MergeRule = TableMergeRule.MergeRuleDefault;
  }


  /// <summary>
  /// Creates a new ITLU instance. This is a constructor that
  /// is called automatically by framework. Clients should call a different constructor to
  /// create a new instance.
  /// </summary>
  /// <param name="parent">The collection that owns this entity.</param>
  /// <param name="parentPropertyName">The name of property in the parent
  ///  collection class on which this entity is a value (e.g. 'Packages', 'Shipments'). </param>
  /// <param name="dho">The EntityDHO with data for construction the entity.</param>
  public ITLU(ITracksChanges parent, string parentPropertyName, ITLUDHO dho): base(parent, parentPropertyName)
  {
	// The DHO is attached before MergeRule is set, so the entity is backed by the loaded data from
	// the start.
	base.SetDHO(dho);
	/// set default MergeRule to be overwriting;
	/// this may be changed if calling code will provide custom merge logic
	MergeRule = TableMergeRule.MergeRuleDefault;
  }


  /// <summary>
  /// Initializes a new instance of ITLU with the specified
  /// instance identifier.
  /// </summary>
  /// <param name="iTRecId">The instance ID.</param>
  public ITLU(int iTRecId)
  {
	// Only the key is set here; the other fields keep the DHO defaults until Load is called.
	MyDHO.ITRecId = iTRecId;
	/// set default MergeRule to be overwriting;
	/// this may be changed if calling code will provide custom merge logic
	MergeRule = TableMergeRule.MergeRuleDefault;
  }

  #region Properties

  /// <summary>
  /// DHO for backing the properties of this entity as a strongly typed DHO.
  /// </summary>
  protected new ITLUDHO MyDHO
  {
	 get
	 {
		// The cast fails if the base holds a DHO of another type; CreateDHO supplies an ITLUDHO.
		return (ITLUDHO)DHO;
	 }
  }

  /// <summary>
  /// The identifier for this entity.
  /// </summary>
	public new KeyInfo<int> Key
	{
		get
		{
			// The key is read through the EntityDHO view and cast to an int key, since ITRecId is
			// the only key field.
			return (KeyInfo<int>)MyDHO.Key;
		}
	}

  /// <summary>
  /// The DLO use to query the database for the backing data in the construction of a instance of this class.
  /// </summary>
  protected override EntityDLO DLO
  {
	 get
	 {
		// One shared DLO instance serves every ITLU.
		return ITLUDLO.Instance;
	 }
  }

	/// <summary>
	///  At time of invoicing, used to determine which department the sales should be allocated to.
  /// </summary>

  public virtual int AcctDptId
  {
	 get
	 {
		return MyDHO.AcctDptId;
	 }

	 set
	 {
		// Setting the same value again is a no-op and raises no change notifications; every setter
		// below follows this rule.
		if (AcctDptId != value)
		{
			// The old value is passed before the DHO changes so change tracking can record the
			// original.
			PrePropertySet("AcctDptId", AcctDptId, value);
			try
			{
				MyDHO.AcctDptId = value;
			}
			finally
			{
				// Runs in finally so that change tracking is closed even if the DHO assignment
				// throws.
				PostPropertySet("AcctDptId", value);
			}
		}
	 }
  }

	/// <summary>
	///  The account that the item was sold to. Used to link to the GL account.
  /// </summary>

  public virtual int AcctId
  {
	 get
	 {
		return MyDHO.AcctId;
	 }

	 set
	 {
		if (AcctId != value)
		{
			PrePropertySet("AcctId", AcctId, value);
			try
			{
				MyDHO.AcctId = value;
			}
			finally
			{
				PostPropertySet("AcctId", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following field values
  /// Address 1-5 are the values of these fields, if
  /// needed to change and at the same time change in the AB_Address. This property can be null.
  /// The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string Address1
  {
	 get
	 {
		return MyDHO.Address1;
	 }

	 set
	 {
		if (Address1 != value)
		{
			PrePropertySet("Address1", Address1, value);
			try
			{
				MyDHO.Address1 = value;
			}
			finally
			{
				PostPropertySet("Address1", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following field values
  /// Address 1-5 are the values of these fields, if
  /// needed to change and at the same time change in the AB_Address. This property can be null.
  /// The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string Address2
  {
	 get
	 {
		return MyDHO.Address2;
	 }

	 set
	 {
		if (Address2 != value)
		{
			PrePropertySet("Address2", Address2, value);
			try
			{
				MyDHO.Address2 = value;
			}
			finally
			{
				PostPropertySet("Address2", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following field values
  /// Address 1-5 are the values of these fields, if
  /// needed to change and at the same time change in the AB_Address. This property can be null.
  /// The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string Address3
  {
	 get
	 {
		return MyDHO.Address3;
	 }

	 set
	 {
		if (Address3 != value)
		{
			PrePropertySet("Address3", Address3, value);
			try
			{
				MyDHO.Address3 = value;
			}
			finally
			{
				PostPropertySet("Address3", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following field values
  /// Address 1-5 are the values of these fields, if
  /// needed to change and at the same time change in the AB_Address. This property can be null.
  /// The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string Address4
  {
	 get
	 {
		return MyDHO.Address4;
	 }

	 set
	 {
		if (Address4 != value)
		{
			PrePropertySet("Address4", Address4, value);
			try
			{
				MyDHO.Address4 = value;
			}
			finally
			{
				PostPropertySet("Address4", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following field values
  /// Address 1-5 are the values of these fields, if
  /// needed to change and at the same time change in the AB_Address. This property can be null.
  /// The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string Address5
  {
	 get
	 {
		return MyDHO.Address5;
	 }

	 set
	 {
		if (Address5 != value)
		{
			PrePropertySet("Address5", Address5, value);
			try
			{
				MyDHO.Address5 = value;
			}
			finally
			{
				PostPropertySet("Address5", value);
			}
		}
	 }
  }

	/// <summary>
	///  AddrID
  /// </summary>

  public virtual int AddrId
  {
	 get
	 {
		return MyDHO.AddrId;
	 }

	 set
	 {
		if (AddrId != value)
		{
			PrePropertySet("AddrId", AddrId, value);
			try
			{
				MyDHO.AddrId = value;
			}
			finally
			{
				PostPropertySet("AddrId", value);
			}
		}
	 }
  }

	/// <summary>
	///  False when sold to a POS.
  /// </summary>

  public virtual bool AlocToAll
  {
	 get
	 {
		return MyDHO.AlocToAll;
	 }

	 set
	 {
		if (AlocToAll != value)
		{
			PrePropertySet("AlocToAll", AlocToAll, value);
			try
			{
				MyDHO.AlocToAll = value;
			}
			finally
			{
				PostPropertySet("AlocToAll", value);
			}
		}
	 }
  }

	/// <summary>
	///  If set to Yes, this entry is more or less &quot;Read Only&quot; from the user.
	/// </summary>

  public virtual bool Data
  {
	 get
	 {
		return MyDHO.Data;
	 }

	 set
	 {
		if (Data != value)
		{
			PrePropertySet("Data", Data, value);
			try
			{
				MyDHO.Data = value;
			}
			finally
			{
				PostPropertySet("Data", value);
			}
		}
	 }
  }

	/// <summary>
	///  This flag indicates if the invoice was deleted
  /// </summary>

  public virtual bool AlreadyDeleted
  {
	 get
	 {
		return MyDHO.AlreadyDeleted;
	 }

	 set
	 {
		if (AlreadyDeleted != value)
		{
			PrePropertySet("AlreadyDeleted", AlreadyDeleted, value);
			try
			{
				MyDHO.AlreadyDeleted = value;
			}
			finally
			{
				PostPropertySet("AlreadyDeleted", value);
			}
		}
	 }
  }

	/// <summary>
	/// Indicates whether the distribution is made by amount.
  /// </summary>

  public virtual bool DistByAmt
  {
	 get
	 {
		return MyDHO.DistByAmt;
	 }

	 set
	 {
		if (DistByAmt != value)
		{
			PrePropertySet("DistByAmt", DistByAmt, value);
			try
			{
				MyDHO.DistByAmt = value;
			}
			finally
			{
				PostPropertySet("DistByAmt", value);
			}
		}
	 }
  }

	/// <summary>
	/// This is true if the property was added from a Purchase Order.
	/// </summary>

  public virtual bool FromPO
  {
	 get
	 {
		return MyDHO.FromPO;
	 }

	 set
	 {
		if (FromPO != value)
		{
			PrePropertySet("FromPO", FromPO, value);
			try
			{
				MyDHO.FromPO = value;
			}
			finally
			{
				PostPropertySet("FromPO", value);
			}
		}
	 }
  }

	/// <summary>
	/// This is the key to identify the table.
  /// </summary>

  public virtual int ITRecId
  {
	 get
	 {
		return MyDHO.ITRecId;
	 }

	 set
	 {
		if (ITRecId != value)
		{
			PrePropertySet("ITRecId", ITRecId, value);
			try
			{
				MyDHO.ITRecId = value;
			}
			finally
			{
				PostPropertySet("ITRecId", value);
			}
		}
	 }
  }

	/// <summary>
	///  The language preference.
  /// </summary>

  public virtual short LangPref
  {
	 get
	 {
		return MyDHO.LangPref;
	 }

	 set
	 {
		if (LangPref != value)
		{
			PrePropertySet("LangPref", LangPref, value);
			try
			{
				MyDHO.LangPref = value;
			}
			finally
			{
				PostPropertySet("LangPref", value);
			}
		}
	 }
  }

	/// <summary>
	///  The attention name on the invoice.
	/// </summary>

  [ValidateStringLength(MaxLength = 52)]
  public virtual string Name
  {
	 get
	 {
		return MyDHO.Name;
	 }

	 set
	 {
		if (Name != value)
		{
			PrePropertySet("Name", Name, value);
			try
			{
				MyDHO.Name = value;
			}
			finally
			{
				PostPropertySet("Name", value);
			}
		}
	 }
  }

	/// <summary>
	/// If this flag is set to true, then all items associated with this entry will not decrement
  /// the inventory.
	/// </summary>

  public virtual bool NotRecd
  {
	 get
	 {
		return MyDHO.NotRecd;
	 }

	 set
	 {
		if (NotRecd != value)
		{
			PrePropertySet("NotRecd", NotRecd, value);
			try
			{
				MyDHO.NotRecd = value;
			}
			finally
			{
				PostPropertySet("NotRecd", value);
			}
		}
	 }
  }

	/// <summary>
	///  The value of the PO Number for the invoice.
  /// </summary>

  [ValidateStringLength(MaxLength = 20)]
  public virtual string PONum
  {
	 get
	 {
		return MyDHO.PONum;
	 }

	 set
	 {
		if (PONum != value)
		{
			PrePropertySet("PONum", PONum, value);
			try
			{
				MyDHO.PONum = value;
			}
			finally
			{
				PostPropertySet("PONum", value);
			}
		}
	 }
  }

	/// <summary>
	/// The ship date of this transaction on disk. This property can be null.
	/// </summary>

  public virtual System.Nullable<DateTime> ShipDate
  {
	 get
	 {
		return MyDHO.ShipDate;
	 }

	 set
	 {
		DateTime? oldValue = ShipDate;

		// Treats two nulls as equal and a null against a date as a change, so clearing or setting
		// the date always fires the change notifications; TSEnd and TSStart apply the same rule.
		if (!((oldValue.HasValue == value.HasValue && (!oldValue.HasValue || oldValue.GetValueOrDefault() == value.GetValueOrDefault()))))
		{
			PrePropertySet("ShipDate", ShipDate, value);
			try
			{
				MyDHO.ShipDate = value;
			}
			finally
			{
				PostPropertySet("ShipDate", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following data members are used only if the source is 5 or sales order. These fields are
  /// the ones that will print on the
  /// Sales Order.
  /// This property can be null. The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string ShipTo1
  {
	 get
	 {
		return MyDHO.ShipTo1;
	 }

	 set
	 {
		if (ShipTo1 != value)
		{
			PrePropertySet("ShipTo1", ShipTo1, value);
			try
			{
				MyDHO.ShipTo1 = value;
			}
			finally
			{
				PostPropertySet("ShipTo1", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following data members are used only if the source is 5 or sales order. These fields are
  /// the ones that will print on the
  /// Sales Order.
  /// This property can be null. The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string ShipTo2
  {
	 get
	 {
		return MyDHO.ShipTo2;
	 }

	 set
	 {
		if (ShipTo2 != value)
		{
			PrePropertySet("ShipTo2", ShipTo2, value);
			try
			{
				MyDHO.ShipTo2 = value;
			}
			finally
			{
				PostPropertySet("ShipTo2", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following data members are used only if the source is 5 or sales order. These fields are
  /// the ones that will print on the
  /// Sales Order.
  /// This property can be null. The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string ShipTo3
  {
	 get
	 {
		return MyDHO.ShipTo3;
	 }

	 set
	 {
		if (ShipTo3 != value)
		{
			PrePropertySet("ShipTo3", ShipTo3, value);
			try
			{
				MyDHO.ShipTo3 = value;
			}
			finally
			{
				PostPropertySet("ShipTo3", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following data members are used only if the source is 5 or sales order. These fields are
  /// the ones that will print on the
  /// Sales Order.
  /// This property can be null. The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string ShipTo4
  {
	 get
	 {
		return MyDHO.ShipTo4;
	 }

	 set
	 {
		if (ShipTo4 != value)
		{
			PrePropertySet("ShipTo4", ShipTo4, value);
			try
			{
				MyDHO.ShipTo4 = value;
			}
			finally
			{
				PostPropertySet("ShipTo4", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following data members are used only if the source is 5 or sales order. These fields are
  /// the ones that will print on the
  /// Sales Order.
  /// This property can be null. The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string ShipTo5
  {
	 get
	 {
		return MyDHO.ShipTo5;
	 }

	 set
	 {
		if (ShipTo5 != value)
		{
			PrePropertySet("ShipTo5", ShipTo5, value);
			try
			{
				MyDHO.ShipTo5 = value;
			}
			finally
			{
				PostPropertySet("ShipTo5", value);
			}
		}
	 }
  }

	/// <summary>
	/// The following data members are used only if the source is 5 or sales order. These fields are
  /// the ones that will print on the
  /// Sales Order.
  /// This property can be null. The length of this string SHOULD be 75 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 75)]
  public virtual string ShipTo6
  {
	 get
	 {
		return MyDHO.ShipTo6;
	 }

	 set
	 {
		if (ShipTo6 != value)
		{
			PrePropertySet("ShipTo6", ShipTo6, value);
			try
			{
				MyDHO.ShipTo6 = value;
			}
			finally
			{
				PostPropertySet("ShipTo6", value);
			}
		}
	 }
  }

	/// <summary>
	/// Properties used if the source is 5. The name of the shipper.
  /// This property can be null. The length of this string SHOULD be 20 or less.
	/// </summary>

  [ValidateStringLength(MaxLength = 20)]
  public virtual string ShpprName
  {
	 get
	 {
		return MyDHO.ShpprName;
	 }

	 set
	 {
		if (ShpprName != value)
		{
			PrePropertySet("ShpprName", ShpprName, value);
			try
			{
				MyDHO.ShpprName = value;
			}
			finally
			{
				PostPropertySet("ShpprName", value);
			}
		}
	 }
  }

	/// <summary>
	///  Used if the source is 5.
  /// Identifies the format of the &quot;Ship To&quot; Address.
  /// 	1 = 3 lines, 30 Chars each includes Country in Ship to 3.
  /// 	2 = 4 lines, 25 Chars each includes Country in Ship to 4.
  /// 	3 = 5 lines, 25 Chars each includes Country in Ship to 5.
  /// 	4 = 6 lines, 20 Chars each includes Country in Ship to 6.
  /// </summary>

  public virtual short TmplType
  {
	 get
	 {
		return MyDHO.TmplType;
	 }

	 set
	 {
		if (TmplType != value)
		{
			PrePropertySet("TmplType", TmplType, value);
			try
			{
				MyDHO.TmplType = value;
			}
			finally
			{
				PostPropertySet("TmplType", value);
			}
		}
	 }
  }

	/// <summary>
	/// Total $ amount of all the items on the invoice
  /// </summary>

  public virtual double Total
  {
	 get
	 {
		return MyDHO.Total;
	 }

	 set
	 {
		if (Total != value)
		{
			PrePropertySet("Total", Total, value);
			try
			{
				MyDHO.Total = value;
			}
			finally
			{
				PostPropertySet("Total", value);
			}
		}
	 }
  }

	/// <summary>
	///  Used if the source is 5.
  /// </summary>

  [ValidateStringLength(MaxLength = 35)]
  public virtual string TrackingN
  {
	 get
	 {
		return MyDHO.TrackingN;
	 }

	 set
	 {
		if (TrackingN != value)
		{
			PrePropertySet("TrackingN", TrackingN, value);
			try
			{
				MyDHO.TrackingN = value;
			}
			finally
			{
				PostPropertySet("TrackingN", value);
			}
		}
	 }
  }

	/// <summary>
	/// Used for Tasks. Task Actual Sorting Class
	/// </summary>

  public virtual short TSActSort
  {
	 get
	 {
		return MyDHO.TSActSort;
	 }

	 set
	 {
		if (TSActSort != value)
		{
			PrePropertySet("TSActSort", TSActSort, value);
			try
			{
				MyDHO.TSActSort = value;
			}
			finally
			{
				PostPropertySet("TSActSort", value);
			}
		}
	 }
  }

	/// <summary>
	///  clock out time
	/// </summary>

  public virtual System.Nullable<DateTime> TSEnd
  {
	 get
	 {
		return MyDHO.TSEnd;
	 }

	 set
	 {
		DateTime? oldValue = TSEnd;

		if (!((oldValue.HasValue == value.HasValue && (!oldValue.HasValue || oldValue.GetValueOrDefault() == value.GetValueOrDefault()))))
		{
			PrePropertySet("TSEnd", TSEnd, value);
			try
			{
				MyDHO.TSEnd = value;
			}
			finally
			{
				PostPropertySet("TSEnd", value);
			}
		}
	 }
  }

	/// <summary>
	///  clock in time
	/// </summary>

  public virtual System.Nullable<DateTime> TSStart
  {
	 get
	 {
		return MyDHO.TSStart;
	 }

	 set
	 {
		DateTime? oldValue = TSStart;

		if (!((oldValue.HasValue == value.HasValue && (!oldValue.HasValue || oldValue.GetValueOrDefault() == value.GetValueOrDefault()))))
		{
			PrePropertySet("TSStart", TSStart, value);
			try
			{
				MyDHO.TSStart = value;
			}
			finally
			{
				PostPropertySet("TSStart", value);
			}
		}
	 }
  }

  #endregion

  /// <summary>
  /// Lock and get next PID.
  /// </summary>
  /// <returns>The GenericDataObject with the memebers temporary and final PID.</returns>
  /// <exception cref="Sage.Simply.SimplyException">Thrown if locking a transaction control table chould not be locked.</exception>
  public override int LockNextPID()
  {
	  // Call into toolkit
	  return Sage.Simply.DataAccess.ITLUDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
  }

  
  /// <summary>
	/// Gets the next PID (without locking).
  /// </summary>
  /// <remarks>This should only be used for default value generation, prior to the intialization of
  /// an entity.
  /// </remarks>
  /// <returns>The GenericDataObject with the temporary and final PID.</returns>
	/// <exception cref="Sage.Simply.SimplyException">Thrown if locking a transaction control table chould not be locked.</exception>
  public override int GetNextPID()
  {
	  // Call into toolkit
	  return Sage.Simply.DataAccess.ITLUDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
  }


  /// <summary>
  /// Asks the DLO under the global operation whether the status has changed.
  /// </summary>
  public override bool IsStatusChanged()
  {
	  // Call into toolkit
	  return Sage.Simply.DataAccess.ITLUDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
  }


  /// <summary>
  /// This method only exists because of Pervasive issues. Since "this" pointer is not accessible in a constructor until the constructor has finished
  /// running, there is no possible way to employ a static method on the DLO that returns an instance of the proper EntityBase-derived class. In
  /// Pervasive, this is required by code that queries against fields contained only on the Header table. (We know it works in SQL... it doesn't in Pervasive.)
  /// </summary>
  /// <returns></returns>
  public override SimplyEntity CreateInstance()
  {
	  // Returns an empty, unloaded entity of this type; the caller fills it.
	  return new Sage.Simply.Domain.Entities.ITLU();
  }


  protected override EntityDHO CreateDHO()
  {
	// Supplies the typed DHO that the MyDHO cast depends on.
	return new Sage.Simply.DataAccess.ITLUDHO();
  }



  /// <summary>
  /// Loads the ITLU. The constructor must call one overloads of this method for
  /// this entity to be valid. Additional overloads with different parameters may also be available, depending on the entity.
  /// </summary>
  /// <returns>True if the load succeeds. </returns>
  public override bool Load()
  {
	  // Reloads using the key already held in the DHO; the key must be set first, for example by
	  // the int constructor.
	  bool result = Load(MyDHO.ITRecId);
	  // This raises the empty-name notification a second time, because Load(int) has already
	  // raised it on success.
	  if (result)
		PostPropertySet("", null);
	  return result;
  }


  /// <summary>
  /// Reads the ITLU entity together with its children. The entity is determined by the passed in IDs.
  /// </summary>
  public bool LoadWithChildren(int iTRecId)
  {
	// Wraps the single int key in the key type that the base load expects.
	return LoadWithChildren(new KeyInfo<int>(iTRecId));
  }


  /// <summary>
  /// Rejects the changes made to this entity.
  /// </summary>
  public override void RejectChanges()
  {
      // Only defers to the base; no ITLU-specific state needs resetting.
      base.RejectChanges();
  }


  protected override void ResetAsAddedInternal()
  {
	// The base reset runs first so that its own state reset cannot undo the cleared key.
	base.ResetAsAddedInternal();
	// A record reset to added gets key 0, so saving it allocates a new record rather than
	// overwriting the old one.
	MyDHO.ITRecId = 0;
  }


  /// <summary>
  /// Merges the current entity instance with the provided instance of the entity from disk. This method will be called
  /// by the framework only if dirty instance of this entity is loaded from disk again,
  /// and is passed in the fromDisk parameter. This method must be defined by the entity developer in case
  /// the concurrent use of this entity by multiple users is possible. The merge logic should appropriately
  /// merge properties that are dirty on the current instance and fromDisk instance. If there are conflicting
  /// changes in the properties, the MergePropertyException should be thrown. If the fromDisk parameter is not
  /// of proper type (e.g. it is not of the same class or child type), a MergePropertyException should be thrown
  /// on the very first property.
  /// </summary>
  /// <param name="fromDisk">The instance of this entity with the same identity that was loaded from disk. This object
  /// comes already populated with the property changes, if any, that were saved to disk since the current entity
  /// was read from disk. This is the parameter that is reloaded from disk.</param>
  /// <param name="throwIfMergeRequired">If this is true, AND you are performing merge rule on Instance
  /// rule, then should the exception be thrown if there are changes to the property. If this is
  /// false, then the merge only occurs if there are no changes to the property on the current instance.</param>
  public override void Merge(object fromDisk, bool throwIfMergeRequired)
  {
	// Any type other than ITLU, including null, fails the cast and aborts the merge before any
	// field is touched, so no partial merge is left behind.
	ITLU other = fromDisk as ITLU;
	if (other == null)
	{
	  // if fromDisk is null or of incompatible type, then throw exception on a very first property that is being merged
	  throw new MergePropertyException("ITLU", "none", this, null);
	}

	// Merging AcctDptId.
		object loadedOriginalValue;
		bool originalValueRetrieved;
		// When no original value is recorded, the current value stands in for it, so a disk change
		// is always copied in and can never raise a conflict for this field.
		originalValueRetrieved = GetOriginalFieldValue("AcctDptId", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = AcctDptId;
		}

		// A difference between the original and the disk value means another user saved this field
		// since it was read; an unchanged disk value leaves the local edit in place.
		if (!(object.Equals(loadedOriginalValue, other.AcctDptId)))
		{
		  // A conflict is raised only when the original was actually retrieved and both sides hold
		  // different values; if both users set the same value, the merge proceeds without error.
		  if ((originalValueRetrieved) && (!(object.Equals(AcctDptId, other.AcctDptId))))
		  {
			  throw new MergePropertyException("ITLU", "AcctDptId", AcctDptId, other.AcctDptId);
		  }

		  // Assign loaded value in current.
		  AcctDptId = other.AcctDptId;
		}

	// Merging AcctId.
		originalValueRetrieved = GetOriginalFieldValue("AcctId", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = AcctId;
		}

		if (!(object.Equals(loadedOriginalValue, other.AcctId)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(AcctId, other.AcctId))))
		  {
			  throw new MergePropertyException("ITLU", "AcctId", AcctId, other.AcctId);
		  }

		  // Assign loaded value in current.
		  AcctId = other.AcctId;
		}

	// Merging Address1.
		originalValueRetrieved = GetOriginalFieldValue("Address1", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = Address1;
		}

		if (!(object.Equals(loadedOriginalValue, other.Address1)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(Address1, other.Address1))))
		  {
			  throw new MergePropertyException("ITLU", "Address1", Address1, other.Address1);
		  }

		  // Assign loaded value in current.
		  Address1 = other.Address1;
		}

	// Merging Address2.
		originalValueRetrieved = GetOriginalFieldValue("Address2", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = Address2;
		}

		if (!(object.Equals(loadedOriginalValue, other.Address2)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(Address2, other.Address2))))
		  {
			  throw new MergePropertyException("ITLU", "Address2", Address2, other.Address2);
		  }

		  // Assign loaded value in current.
		  Address2 = other.Address2;
		}

	// Merging Address3.
		originalValueRetrieved = GetOriginalFieldValue("Address3", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = Address3;
		}

		if (!(object.Equals(loadedOriginalValue, other.Address3)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(Address3, other.Address3))))
		  {
			  throw new MergePropertyException("ITLU", "Address3", Address3, other.Address3);
		  }

		  // Assign loaded value in current.
		  Address3 = other.Address3;
		}

	// Merging Address4.
		originalValueRetrieved = GetOriginalFieldValue("Address4", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = Address4;
		}

		if (!(object.Equals(loadedOriginalValue, other.Address4)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(Address4, other.Address4))))
		  {
			  throw new MergePropertyException("ITLU", "Address4", Address4, other.Address4);
		  }

		  // Assign loaded value in current.
		  Address4 = other.Address4;
		}

	// Merging Address5.
		originalValueRetrieved = GetOriginalFieldValue("Address5", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = Address5;
		}

		if (!(object.Equals(loadedOriginalValue, other.Address5)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(Address5, other.Address5))))
		  {
			  throw new MergePropertyException("ITLU", "Address5", Address5, other.Address5);
		  }

		  // Assign loaded value in current.
		  Address5 = other.Address5;
		}

	// Merging AddrId.
		originalValueRetrieved = GetOriginalFieldValue("AddrId", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = AddrId;
		}

		if (!(object.Equals(loadedOriginalValue, other.AddrId)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(AddrId, other.AddrId))))
		  {
			  throw new MergePropertyException("ITLU", "AddrId", AddrId, other.AddrId);
		  }

		  // Assign loaded value in current.
		  AddrId = other.AddrId;
		}

	// Merging AlocToAll.
		originalValueRetrieved = GetOriginalFieldValue("AlocToAll", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = AlocToAll;
		}

		if (!(object.Equals(loadedOriginalValue, other.AlocToAll)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(AlocToAll, other.AlocToAll))))
		  {
			  throw new MergePropertyException("ITLU", "AlocToAll", AlocToAll, other.AlocToAll);
		  }

		  // Assign loaded value in current.
		  AlocToAll = other.AlocToAll;
		}

	// Merging Data.
		originalValueRetrieved = GetOriginalFieldValue("Data", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = Data;
		}

		if (!(object.Equals(loadedOriginalValue, other.Data)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(Data, other.Data))))
		  {
			  throw new MergePropertyException("ITLU", "Data", Data, other.Data);
		  }

		  // Assign loaded value in current.
		  Data = other.Data;
		}

	// Merging AlreadyDeleted.
		originalValueRetrieved = GetOriginalFieldValue("AlreadyDeleted", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = AlreadyDeleted;
		}

		if (!(object.Equals(loadedOriginalValue, other.AlreadyDeleted)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(AlreadyDeleted, other.AlreadyDeleted))))
		  {
			  throw new MergePropertyException("ITLU", "AlreadyDeleted", AlreadyDeleted, other.AlreadyDeleted);
		  }

		  // Assign loaded value in current.
		  AlreadyDeleted = other.AlreadyDeleted;
		}

	// Merging DistByAmt.
		originalValueRetrieved = GetOriginalFieldValue("DistByAmt", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = DistByAmt;
		}

		if (!(object.Equals(loadedOriginalValue, other.DistByAmt)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(DistByAmt, other.DistByAmt))))
		  {
			  throw new MergePropertyException("ITLU", "DistByAmt", DistByAmt, other.DistByAmt);
		  }

		  // Assign loaded value in current.
		  DistByAmt = other.DistByAmt;
		}

	// Merging FromPO.
		originalValueRetrieved = GetOriginalFieldValue("FromPO", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = FromPO;
		}

		if (!(object.Equals(loadedOriginalValue, other.FromPO)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(FromPO, other.FromPO))))
		  {
			  throw new MergePropertyException("ITLU", "FromPO", FromPO, other.FromPO);
		  }

		  // Assign loaded value in current.
		  FromPO = other.FromPO;
		}

	// Merging ITRecId.
		originalValueRetrieved = GetOriginalFieldValue("ITRecId", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = ITRecId;
		}

		// The key itself is merged like any other field, so a changed ITRecId on disk is copied
		// into this instance unless a local change conflicts with it.
		if (!(object.Equals(loadedOriginalValue, other.ITRecId)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(ITRecId, other.ITRecId))))
		  {
			  throw new MergePropertyException("ITLU", "ITRecId", ITRecId, other.ITRecId);
		  }

		  // Assign loaded value in current.
		  ITRecId = other.ITRecId;
		}

	// Merging LangPref.
		originalValueRetrieved = GetOriginalFieldValue("LangPref", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = LangPref;
		}

		if (!(object.Equals(loadedOriginalValue, other.LangPref)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(LangPref, other.LangPref))))
		  {
			  throw new MergePropertyException("ITLU", "LangPref", LangPref, other.LangPref);
		  }

		  // Assign loaded value in current.
		  LangPref = other.LangPref;
		}

	// Merging Name.
		originalValueRetrieved = GetOriginalFieldValue("Name", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = Name;
		}

		if (!(object.Equals(loadedOriginalValue, other.Name)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(Name, other.Name))))
		  {
			  throw new MergePropertyException("ITLU", "Name", Name, other.Name);
		  }

		  // Assign loaded value in current.
		  Name = other.Name;
		}

	// Merging NotRecd.
		originalValueRetrieved = GetOriginalFieldValue("NotRecd", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = NotRecd;
		}

		if (!(object.Equals(loadedOriginalValue, other.NotRecd)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(NotRecd, other.NotRecd))))
		  {
			  throw new MergePropertyException("ITLU", "NotRecd", NotRecd, other.NotRecd);
		  }

		  // Assign loaded value in current.
		  NotRecd = other.NotRecd;
		}

	// Merging PONum.
		originalValueRetrieved = GetOriginalFieldValue("PONum", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = PONum;
		}

		if (!(object.Equals(loadedOriginalValue, other.PONum)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(PONum, other.PONum))))
		  {
			  throw new MergePropertyException("ITLU", "PONum", PONum, other.PONum);
		  }

		  // Assign loaded value in current.
		  PONum = other.PONum;
		}

	// Merging ShipDate.
		originalValueRetrieved = GetOriginalFieldValue("ShipDate", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = ShipDate;
		}

		// object.Equals on boxed nullable dates treats two nulls as equal and a null against a
		// date as different, matching the equality test in the setters.
		if (!(object.Equals(loadedOriginalValue, other.ShipDate)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(ShipDate, other.ShipDate))))
		  {
			  throw new MergePropertyException("ITLU", "ShipDate", ShipDate, other.ShipDate);
		  }

		  // Assign loaded value in current.
		  ShipDate = other.ShipDate;
		}

	// Merging ShipTo1.
		originalValueRetrieved = GetOriginalFieldValue("ShipTo1", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = ShipTo1;
		}

		if (!(object.Equals(loadedOriginalValue, other.ShipTo1)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(ShipTo1, other.ShipTo1))))
		  {
			  throw new MergePropertyException("ITLU", "ShipTo1", ShipTo1, other.ShipTo1);
		  }

		  // Assign loaded value in current.
		  ShipTo1 = other.ShipTo1;
		}

	// Merging ShipTo2.
		originalValueRetrieved = GetOriginalFieldValue("ShipTo2", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = ShipTo2;
		}

		if (!(object.Equals(loadedOriginalValue, other.ShipTo2)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(ShipTo2, other.ShipTo2))))
		  {
			  throw new MergePropertyException("ITLU", "ShipTo2", ShipTo2, other.ShipTo2);
		  }

		  // Assign loaded value in current.
		  ShipTo2 = other.ShipTo2;
		}

	// Merging ShipTo3.
		originalValueRetrieved = GetOriginalFieldValue("ShipTo3", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = ShipTo3;
		}

		if (!(object.Equals(loadedOriginalValue, other.ShipTo3)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(ShipTo3, other.ShipTo3))))
		  {
			  throw new MergePropertyException("ITLU", "ShipTo3", ShipTo3, other.ShipTo3);
		  }

		  // Assign loaded value in current.
		  ShipTo3 = other.ShipTo3;
		}

	// Merging ShipTo4.
		originalValueRetrieved = GetOriginalFieldValue("ShipTo4", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = ShipTo4;
		}

		if (!(object.Equals(loadedOriginalValue, other.ShipTo4)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(ShipTo4, other.ShipTo4))))
		  {
			  throw new MergePropertyException("ITLU", "ShipTo4", ShipTo4, other.ShipTo4);
		  }

		  // Assign loaded value in current.
		  ShipTo4 = other.ShipTo4;
		}

	// Merging ShipTo5.
		originalValueRetrieved = GetOriginalFieldValue("ShipTo5", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = ShipTo5;
		}

		if (!(object.Equals(loadedOriginalValue, other.ShipTo5)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(ShipTo5, other.ShipTo5))))
		  {
			  throw new MergePropertyException("ITLU", "ShipTo5", ShipTo5, other.ShipTo5);
		  }

		  // Assign loaded value in current.
		  ShipTo5 = other.ShipTo5;
		}

	// Merging ShipTo6.
		originalValueRetrieved = GetOriginalFieldValue("ShipTo6", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = ShipTo6;
		}

		if (!(object.Equals(loadedOriginalValue, other.ShipTo6)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(ShipTo6, other.ShipTo6))))
		  {
			  throw new MergePropertyException("ITLU", "ShipTo6", ShipTo6, other.ShipTo6);
		  }

		  // Assign loaded value in current.
		  ShipTo6 = other.ShipTo6;
		}

	// Merging ShpprName.
		originalValueRetrieved = GetOriginalFieldValue("ShpprName", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = ShpprName;
		}

		if (!(object.Equals(loadedOriginalValue, other.ShpprName)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(ShpprName, other.ShpprName))))
		  {
			  throw new MergePropertyException("ITLU", "ShpprName", ShpprName, other.ShpprName);
		  }

		  // Assign loaded value in current.
		  ShpprName = other.ShpprName;
		}

	// Merging TmplType.
		originalValueRetrieved = GetOriginalFieldValue("TmplType", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = TmplType;
		}

		if (!(object.Equals(loadedOriginalValue, other.TmplType)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(TmplType, other.TmplType))))
		  {
			  throw new MergePropertyException("ITLU", "TmplType", TmplType, other.TmplType);
		  }

		  // Assign loaded value in current.
		  TmplType = other.TmplType;
		}

	// Merging Total.
		originalValueRetrieved = GetOriginalFieldValue("Total", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = Total;
		}

		// Totals are compared exactly as doubles, so a tiny rounding difference between the two
		// saves counts as a change and can raise a conflict.
		if (!(object.Equals(loadedOriginalValue, other.Total)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(Total, other.Total))))
		  {
			  throw new MergePropertyException("ITLU", "Total", Total, other.Total);
		  }

		  // Assign loaded value in current.
		  Total = other.Total;
		}

	// Merging TrackingN.
		originalValueRetrieved = GetOriginalFieldValue("TrackingN", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = TrackingN;
		}

		if (!(object.Equals(loadedOriginalValue, other.TrackingN)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(TrackingN, other.TrackingN))))
		  {
			  throw new MergePropertyException("ITLU", "TrackingN", TrackingN, other.TrackingN);
		  }

		  // Assign loaded value in current.
		  TrackingN = other.TrackingN;
		}

	// Merging TSActSort.
		originalValueRetrieved = GetOriginalFieldValue("TSActSort", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = TSActSort;
		}

		if (!(object.Equals(loadedOriginalValue, other.TSActSort)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(TSActSort, other.TSActSort))))
		  {
			  throw new MergePropertyException("ITLU", "TSActSort", TSActSort, other.TSActSort);
		  }

		  // Assign loaded value in current.
		  TSActSort = other.TSActSort;
		}

	// Merging TSEnd.
		originalValueRetrieved = GetOriginalFieldValue("TSEnd", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = TSEnd;
		}

		if (!(object.Equals(loadedOriginalValue, other.TSEnd)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(TSEnd, other.TSEnd))))
		  {
			  throw new MergePropertyException("ITLU", "TSEnd", TSEnd, other.TSEnd);
		  }

		  // Assign loaded value in current.
		  TSEnd = other.TSEnd;
		}

	// Merging TSStart.
		originalValueRetrieved = GetOriginalFieldValue("TSStart", out loadedOriginalValue);
		if (!originalValueRetrieved)
		{
		  // No skip happened, so original should be same as current.
		  loadedOriginalValue = TSStart;
		}

		if (!(object.Equals(loadedOriginalValue, other.TSStart)))
		{
		  if ((originalValueRetrieved) && (!(object.Equals(TSStart, other.TSStart))))
		  {
			  throw new MergePropertyException("ITLU", "TSStart", TSStart, other.TSStart);
		  }

		  // Assign loaded value in current.
		  TSStart = other.TSStart;
		}

	// Runs after every generated field has been merged, so the special merging sees the combined
	// values rather than the local ones.
	this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
  }


    /// <summary>
    /// This method is used for the merging logic when you need to create a (near) - exact copy of a (possibly) edited entity. When Save(MergeRule) is called on
    /// an entity with an invalid timestamp, the framework will load the entity from disk and call Merge() on the new representation. If you need to provide
    /// the merge functionality while still retaining a before/after snapshot of the data (as you might if you're logging the original and edited entreis)
    /// you must pass that before/after pair as the parameters into Merge(). During the Save(), the framework also expects to see the original and edited
    /// entities. The solution here is to make a clone (at the beginning of the Save(MergeRule)) and then save the clone, while keeping the original. The
    /// problem is that the clone doesn't get passed into Merge() correctly since the implicit "this" within Merge() will refer to a Header that is the
    /// database representation, not the edited version of the database representation. Forcing the caller to pass the desired instance is unsafe, so this
    /// method is expected to return a new instance (based on the specific SimplyEntity-derived type) of an object with the appropriate data loaded and
    /// populated. From there, Merge() can be safely called on that new instance.
    /// </summary>
    /// <returns>
    /// A SimplyEntity that contains the data loaded from disk and populated in the Merge.
    /// </returns>
    protected override Entity NewBasedOnCurrent()
    {
        // A fresh instance is loaded from disk by this entity's key, so Merge can run on the disk
        // copy while this edited instance is kept.
        ITLU result = new ITLU();
        // The key load throws if the record is gone, rather than returning a half-loaded entity.
        result.LoadByKey(DHO.Key);
        return result;
    }

    /// <summary>
    /// An internal convenience load method that loads the ITLU by key and doesn't require a check afterward (since simple key
    /// loads should never have partial loads.
    /// </summary>
    private void LoadByKey(KeyInfoBase keyInfo)
    {
        // Loads by key without a success check; a key load either loads the whole record or
        // throws.
        base.Load(keyInfo); 
    }

  /// <summary>
  /// Deletes all ITLU data in the system.
  /// </summary>
  /// <returns>The number of records deleted.</returns>
  /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown on a database error.</exception>
  public static int DeleteAll()
  {
	int result = 0;
	try
	{
	  result = ITLUDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
	}
	catch (DatabaseException ex)
	{
	  // Inside a transaction the database error is rethrown so the caller can roll back; outside
	  // one it is handled here and the default result of 0 is returned. CountAll, DoesAnyExist,
	  // DoesExist and both Delete overloads follow the same rule.
	  if (SimplySystem.Instance.TransactionManager.InTransaction)
		throw;

	  // After handling, result is still 0, so a caller cannot tell a failed delete from an empty
	  // table.
	  DomainExceptionHandler.HandleException(ex);
	}

	return result;

  }

  /// <summary>
  /// Counts all ITLU data in the system.
  /// </summary>
  /// <returns>The number of records.</returns>
  /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown on a database error.</exception>
  public static long CountAll()
  {
	long result = 0L;
	try
	{
	  result = ITLUDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
	}
	catch (DatabaseException ex)
	{
	  if (SimplySystem.Instance.TransactionManager.InTransaction)
		throw;

	  // A handled error returns 0, the same as an empty table.
	  DomainExceptionHandler.HandleException(ex);
	}

	return result;

  }

  /// <summary>
  /// Determines whether any ITLU data exist.
  /// </summary>
  /// <returns>True if any instances of ITLU exist.</returns>
  /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown on a database error.</exception>
  public static bool DoesAnyExist()
  {
	bool result = false;
	try
	{
	  result = ITLUDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
	}
	catch (DatabaseException ex)
	{
	  if (SimplySystem.Instance.TransactionManager.InTransaction)
		throw;

	  // A handled error returns false, the same as no records.
	  DomainExceptionHandler.HandleException(ex);
	}

	return result;

  }

  /// <summary>
  /// Attempts to delete a instance of ITLU with the specified instance ID.
  /// If the entity exist in the system, the entity is deleted. If
  /// the entity does not exist, no error is generated.
  /// </summary>
  /// <param name="iTRecId">The instance identifier.</param>
  /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown on a database error.</exception>
  public static void Delete(int iTRecId)
  {
	try
	{
		// A single key is wrapped in an array for the batch delete; a missing key deletes nothing
		// and raises no error.
		ITLUDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<int>(iTRecId)}, ConnectionManager.Instance.GlobalOperation);
	}
	catch (DatabaseException ex)
	{
	  if (SimplySystem.Instance.TransactionManager.InTransaction)
		throw;

	  // Outside a transaction a failed delete is reported here and the method returns normally.
	  DomainExceptionHandler.HandleException(ex);
	}

  }

  /// <summary>
  /// Loads the object from the database using the specified ID.
  /// </summary>
  /// <param name="iTRecId">The instance identifier.</param>
  /// <returns>True if the load succeeds.</returns>
  public bool Load(int iTRecId)
  {
	// TryLoad reports a missing record as false, where LoadExists throws.
	bool result = TryLoad(new KeyInfo<int>(iTRecId));
	// Change notification with an empty property name is raised only after a successful load, so
	// listeners never see a failed load.
	if (result)
	  PostPropertySet("", null);
	return result;
  }

  /// <summary>
  /// This method always loads the given key from the database immediately, generation a database trip, and will throw an exception
  /// if the key does not exist (ie. no longer exisits in the databse.) This can be used in the event of a BeforeSaved() event handler
  /// if an accompanying entity needs that information at any point. It is important to only use this method in cases when the key
  /// absolutely exists. Also, since another entity will likely call Load(indexKeys), this should only ever be called on the primary
  /// key if an indexed key has been passed in externally. In this way, the passed in keys get loaded and then we reload based on
  /// primary key afterwards.
  /// </summary>
  public void LoadExists(int iTRecId)
  {
    // Unlike Load, this throws when the key no longer exists, so use it only when the record is
    // known to be present.
    base.Load(new KeyInfo<int>(iTRecId));
    // Notifies listeners unconditionally, since reaching this line means the load succeeded.
    PostPropertySet("", null);
  }

	  
  /// <summary>
  /// Returns true if an instace of ITLU with the specified instance ID exists.
  /// </summary>
  /// <param name="iTRecId">The instance identifier.</param>
  /// <returns>True if the instance exist, false otherwise.</returns>
  /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown on a database error.</exception>
  public static bool DoesExist(int iTRecId)
  {
	bool result = false;
	try
	{
	  result = DoesEntityExist(new KeyInfo<int>(iTRecId), ITLUDLO.Instance, ConnectionManager.Instance.GlobalOperation);
	}
	catch (DatabaseException ex)
	{
	  if (SimplySystem.Instance.TransactionManager.InTransaction)
		throw;

	  // A handled error returns false, the same as a record that does not exist.
	  DomainExceptionHandler.HandleException(ex);
	}

	return result;

  }

  /// <summary>
  /// Attempts to delete instance(s) of ITLU entities that satisfy the given filter criteria.
  /// If the entity(ies) exist in the system, the entity(ies) will be deleted. If
  /// the entity(ies) does not exist, no error is generated.
  /// </summary>
  /// <param name="filter">The filter that will be applied to the query.</param>
  /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown on a database error.</exception>
  public static void Delete(EntityFilter filter)
  {
	try
	{
	  // An empty match deletes nothing and raises no error.
	  ITLUDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
	}
	catch (DatabaseException ex)
	{
	  if (SimplySystem.Instance.TransactionManager.InTransaction)
		throw;

	  DomainExceptionHandler.HandleException(ex);
	}

  }

  #region Event Support
  /// <summary>
  /// Occurs when entity is saved.
  /// </summary>
  /// <remarks>
  /// To add an event handler for this event use: ITLU.ITLUSaved += handler;
  /// </remarks>
  public static event SavedEventHandler ITLUSaved
  {
	add
	{
	  // Handlers are registered against the ITLU type, so they fire for saves of every ITLU
	  // instance rather than one object.
	  Entity.AddStaticSavedEventHandler(value, typeof(ITLU));
	}
	remove
	{
	  Entity.RemoveStaticSavedEventHandler(value, typeof(ITLU));
	}
  }

  /// <summary>
  /// Occurs when entity is deleted.
  /// </summary>
  /// <remarks>
  /// To add an event handler for this event use: ITLU.ITLUDeleted += handler;
  /// </remarks>
  public static event DeletedEventHandler ITLUDeleted
  {
	add
	{
	  // Handlers are registered against the ITLU type and fire for deletes of every ITLU instance.
	  Entity.AddStaticDeletedEventHandler(value, typeof(ITLU));
	}
	remove
	{
	  Entity.RemoveStaticDeletedEventHandler(value, typeof(ITLU));
	}
  }
  #endregion

    /// <summary>
    /// Gets and sets a AcctNum object. This is a helper
    /// that wraps some other properties into a more easily manipulated format.
    /// </summary>
    public IAcctNum AccountNumber
    {
        get
        {
            // A new account number object is built on each read from AcctId and AcctDptId, so
            // changing the returned object does not update this entity.
            return VersionFactoryDomainData.Instance.CreateAccountNum(this.AcctId, this.AcctDptId);
        }
        set
        {
            // The account is written before the department, so each raises its own change
            // notification; a null value throws here before anything changes.
            AcctId = value.AcctNumAsID;
            // The department comes from the account number, so the two fields stay in step.
            AcctDptId = AcctNum.GetDepartmentID(value);
        }
    }

  #region Constants for Lengths

  /// <summary>
  /// The length of the Address1 field in the database.
  /// </summary>
  public const int LENGTH_ADDRESS1 = 75;

  /// <summary>
  /// The length of the Address2 field in the database.
  /// </summary>
  public const int LENGTH_ADDRESS2 = 75;

  /// <summary>
  /// The length of the Address3 field in the database.
  /// </summary>
  public const int LENGTH_ADDRESS3 = 75;

  /// <summary>
  /// The length of the Address4 field in the database.
  /// </summary>
  public const int LENGTH_ADDRESS4 = 75;

  /// <summary>
  /// The length of the Address5 field in the database.
  /// </summary>
  public const int LENGTH_ADDRESS5 = 75;

  /// <summary>
  /// The length of the Name field in the database.
  /// </summary>
  public const int LENGTH_NAME = 52;

  /// <summary>
  /// The length of the PONum field in the database.
  /// </summary>
  public const int LENGTH_PO_NUM = 20;

  /// <summary>
  /// The length of the ShipTo1 field in the database.
  /// </summary>
  public const int LENGTH_SHIP_TO1 = 75;

  /// <summary>
  /// The length of the ShipTo2 field in the database.
  /// </summary>
  public const int LENGTH_SHIP_TO2 = 75;

  /// <summary>
  /// The length of the ShipTo3 field in the database.
  /// </summary>
  public const int LENGTH_SHIP_TO3 = 75;

  /// <summary>
  /// The length of the ShipTo4 field in the database.
  /// </summary>
  public const int LENGTH_SHIP_TO4 = 75;

  /// <summary>
  /// The length of the ShipTo5 field in the database.
  /// </summary>
  public const int LENGTH_SHIP_TO5 = 75;

  /// <summary>
  /// The length of the ShipTo6 field in the database.
  /// </summary>
  public const int LENGTH_SHIP_TO6 = 75;

  /// <summary>
  /// The length of the ShpprName field in the database.
  /// </summary>
  public const int LENGTH_SHPPR_NAME = 20;

  /// <summary>
  /// The length of the TrackingN field in the database.
  /// </summary>
  public const int LENGTH_TRACKING_N = 35;

  #endregion
  }
}
