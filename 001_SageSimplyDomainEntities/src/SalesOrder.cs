/*
 * Defines the sales-order entity on top of the OrderQuotes base. It adds the fields only sales
 * orders have, their length limits, and the data-access, list, filter and table choices the base
 * asks for. All field values live in a SalesOrderDHO held by the base. Every setter declared here
 * brackets its write with PrePropertySet and PostPropertySet. Loading turns an integer ID into a
 * KeyInfo<int>, and Merge reconciles this copy with one freshly read from disk, field by field.
 * The static helpers use the SalesOrderDLO singleton on the shared GlobalOperation. Inside a
 * transaction they rethrow database errors; outside one they pass them to DomainExceptionHandler.
 */
namespace Sage.Simply.Domain.Entities {
	
	
	/// <summary>
	/// A Sales Order that sits in a Ledger that represents your Sales Orders.
	/// Use Sage.Simply.Domain.Entities.SalesOrder to perform basic actions on an Sales Order such as 
	/// create, delete, modify, search, and retrieve.
	/// </summary>
	public class SalesOrder : OrderQuotes {

		/// <summary>
		/// Maximum lengths for the text fields. Each equals the MaxLength literal on the matching
		/// property's ValidateStringLengthAttribute below, for example 20 here and on OrderNumber.
		/// The attributes repeat the numbers rather than refer to these constants, so a limit
		/// changed in one place must be changed in the other as well.
		/// </summary>
		public const int LENGTH_ORDER_NUMBER = (20);
		public const int LENGTH_NAME = (52);
		public const int LENGTH_ADDRESS1 = (75);
		public const int LENGTH_ADDRESS2 = (75);
		public const int LENGTH_ADDRESS3 = (75);
		public const int LENGTH_ADDRESS4 = (75);
		public const int LENGTH_ADDRESS5 = (75);
		public const int LENGTH_SHIP_TO_ADDRESS1 = (75);
		public const int LENGTH_SHIP_TO_ADDRESS2 = (75);
		public const int LENGTH_SHIP_TO_ADDRESS3 = (75);
		public const int LENGTH_SHIP_TO_ADDRESS4 = (75);
		public const int LENGTH_SHIP_TO_ADDRESS5 = (75);
		public const int LENGTH_SHIP_TO_ADDRESS6 = (75);
		public const int LENGTH_USER = (20);
		/// <summary>
		/// LENGTH_COMMENT, LENGTH_SOLD_BY1 and LENGTH_CHQ_NUM belong to properties declared in this
		/// class; the other limits apply to inherited fields that are overridden below only to
		/// carry an attribute.
		/// </summary>
		public const int LENGTH_COMMENT = (100);
		public const int LENGTH_SHIPPER = (20);
		public const int LENGTH_CARD_NAME = (13);
		public const int LENGTH_SOLD_BY1 = (52);
		public const int LENGTH_CHQ_NUM = (20);

		/// <summary>
		/// code generated constructor -- does minimum initialization only
		/// </summary>
		public SalesOrder()
		{
			// Every constructor ends by setting MergeAllFields, so the merge rule is the same
			// however the entity was created; a new constructor should end the same way.
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.MergeAllFields;
		}

		/// <summary>
		/// constructor for entity being created by parent collection when the DHO is unknown;
		/// </summary>
		/// <param name="parent">The parent collection initiating the create.</param>
		/// <param name="parentPropertyName">The name of the parent collection property.</param>
		public SalesOrder(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName)
		: base(parent, parentPropertyName)
		{
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.MergeAllFields;
		}

		/// <summary>
		/// Standard constructor for the entity being created by parent collection when the DHO is known.
		/// </summary>
		/// <param name="parent">The parent collection initiating the create.</param>
		/// <param name="parentPropertyName">The name of the parent collection property.</param>
		/// <param name="dho">The SalesOrderDHO initialized by load.</param>
		public SalesOrder(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.SalesOrderDHO dho)
		: base(parent, parentPropertyName)
		{
			// SetDHO installs the DHO the load already filled, so MyDHO and every property getter
			// read that row's values from the start.
			SetDHO(dho);
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.MergeAllFields;
		}

		/// <summary>
		/// constructor with primary key -- this constructor exists for convenience; it never loads automatically
		/// </summary>
		public SalesOrder(int id)
		{
			// Only the key is stored and nothing is read yet. A later call to Load() passes this
			// MyDHO.ID to Load(int), e.g. new SalesOrder(42) followed by Load() tries row 42.
			MyDHO.ID = id;
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.MergeAllFields;
		}


#region  Generated properties

		/// <summary>
		/// Typed view of the base DHO through which every generated property reads and writes. The
		/// explicit cast throws InvalidCastException if the base holds a DHO of another type;
		/// CreateDHO below returns a SalesOrderDHO, which satisfies it.
		/// </summary>
		protected Sage.Simply.DataAccess.SalesOrderDHO MyDHO
		{
			// DebuggerStepThrough makes the debugger step over these one-line getters rather than
			// into them.
			[System.Diagnostics.DebuggerStepThrough()]
			get { return (Sage.Simply.DataAccess.SalesOrderDHO)DHO; }
		}

		
		/// <summary>
		/// Exposes the DHO key as a KeyInfo&lt;int&gt;, the same key type that Load(int), DoesExist
		/// and Delete(int) build from a plain integer ID.
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get{return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>)MyDHO.@Key;}
		}

		/// <summary>
		/// Hands the base the shared SalesOrderDLO singleton as its data-access object; the static
		/// methods further down call the same singleton directly rather than through this property.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO {
			get { return Sage.Simply.DataAccess.SalesOrderDLO.Instance; }
		}

		/// <summary>
		/// Overrides of inherited string fields only forward to the base property, so storage and
		/// change handling stay in the base. They exist to attach a length limit: OrderNumber may
		/// hold at most 20 characters.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=20)]
		public override string OrderNumber{
			get{return base.OrderNumber;}
			set{base.OrderNumber=value;}
		}

		/// <summary>
		/// Name allows 52 characters, the same limit as SoldBy1, while the address lines below
		/// allow 75.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=52)]
		public override string Name{
			get{return base.Name;}
			set{base.Name=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string Address1{
			get{return base.Address1;}
			set{base.Address1=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string Address2{
			get{return base.Address2;}
			set{base.Address2=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string Address3{
			get{return base.Address3;}
			set{base.Address3=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string Address4{
			get{return base.Address4;}
			set{base.Address4=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string Address5{
			get{return base.Address5;}
			set{base.Address5=value;}
		}

		/// <summary>
		/// The six ship-to lines carry the same 75-character limit as the five billing address
		/// lines, and each is merged separately in Merge.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string ShipToAddress1{
			get{return base.ShipToAddress1;}
			set{base.ShipToAddress1=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string ShipToAddress2{
			get{return base.ShipToAddress2;}
			set{base.ShipToAddress2=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string ShipToAddress3{
			get{return base.ShipToAddress3;}
			set{base.ShipToAddress3=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string ShipToAddress4{
			get{return base.ShipToAddress4;}
			set{base.ShipToAddress4=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string ShipToAddress5{
			get{return base.ShipToAddress5;}
			set{base.ShipToAddress5=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=75)]
		public override string ShipToAddress6{
			get{return base.ShipToAddress6;}
			set{base.ShipToAddress6=value;}
		}

		/// <summary>
		/// User, like OrderNumber and Shipper, is limited to 20 characters.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=20)]
		public override string User{
			get{return base.User;}
			set{base.User=value;}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=100)]
		public virtual string Comment {
			[System.Diagnostics.DebuggerStepThrough()]
			get { return MyDHO.Comment; }
			set {
				// Setter pattern shared by every property declared here. Assigning a value equal
				// to the current one returns at once, so setting Comment to "abc" twice raises no
				// change calls the second time; string != compares contents. Otherwise
				// PrePropertySet gets the old and new value before the DHO changes.
				if (Comment != value) {
					PrePropertySet("Comment", Comment, value);
					try {
						MyDHO.Comment = value;
					} finally {
						// Placed in finally, so PostPropertySet runs even if the DHO assignment
						// throws; the pre and post calls therefore always come in pairs once a
						// real change begins.
						PostPropertySet("Comment", value);
					}
				}
			}
		}

		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=20)]
		public override string Shipper{
			get{return base.Shipper;}
			set{base.Shipper=value;}
		}

		/// <summary>
		/// Etran, SoldBy, SoldBy1, ChqNum, DSProc and AddrId are stored only on this DHO rather
		/// than inherited, and each uses the guarded setter described at Comment.
		/// </summary>
		public virtual bool Etran {
			[System.Diagnostics.DebuggerStepThrough()]
			get { return MyDHO.Etran; }
			set {
				if (Etran != value) {
					PrePropertySet("Etran", Etran, value);
					try {
						MyDHO.Etran = value;
					} finally {
						PostPropertySet("Etran", value);
					}
				}
			}
		}
	
		/// <summary>
		/// CardName has the shortest limit in the class, 13 characters, matching LENGTH_CARD_NAME.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=13)]
		public override string CardName{
			get{return base.CardName;}
			set{base.CardName=value;}
		}
	
		/// <summary>
		/// SoldBy is an int and takes no length check; SoldBy1 below is a separate string field
		/// with its own 52-character limit, and the two are set and merged independently.
		/// </summary>
		public virtual int SoldBy {
			[System.Diagnostics.DebuggerStepThrough()]
			get { return MyDHO.SoldBy; }
			set {
				if (SoldBy != value) {
					PrePropertySet("SoldBy", SoldBy, value);
					try {
						MyDHO.SoldBy = value;
					} finally {
						PostPropertySet("SoldBy", value);
					}
				}
			}
		}
	
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=52)]
		public virtual string SoldBy1 {
			[System.Diagnostics.DebuggerStepThrough()]
			get { return MyDHO.SoldBy1; }
			set {
				if (SoldBy1 != value) {
					PrePropertySet("SoldBy1", SoldBy1, value);
					try {
						MyDHO.SoldBy1 = value;
					} finally {
						PostPropertySet("SoldBy1", value);
					}
				}
			}
		}
	
		/// <summary>
		/// ChqNum is a 20-character string matching LENGTH_CHQ_NUM; merging compares it with the
		/// static object.Equals, so the comparison is by value.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLengthAttribute(MaxLength=20)]
		public virtual string ChqNum {
			[System.Diagnostics.DebuggerStepThrough()]
			get { return MyDHO.ChqNum; }
			set {
				if (ChqNum != value) {
					PrePropertySet("ChqNum", ChqNum, value);
					try {
						MyDHO.ChqNum = value;
					} finally {
						PostPropertySet("ChqNum", value);
					}
				}
			}
		}
	
		/// <summary>
		/// DSProc is a boolean flag whose setter skips unchanged values, so assigning the same true
		/// or false again makes no change calls.
		/// </summary>
		public virtual bool DSProc {
			[System.Diagnostics.DebuggerStepThrough()]
			get { return MyDHO.DSProc; }
			set {
				if (DSProc != value) {
					PrePropertySet("DSProc", DSProc, value);
					try {
						MyDHO.DSProc = value;
					} finally {
						PostPropertySet("DSProc", value);
					}
				}
			}
		}
	
		/// <summary>
		/// AddrId is an int set through the same guarded pattern; Merge copies it like the other
		/// fields.
		/// </summary>
		public virtual int AddrId {
			[System.Diagnostics.DebuggerStepThrough()]
			get { return MyDHO.AddrId; }
			set {
				if (AddrId != value) {
					PrePropertySet("AddrId", AddrId, value);
					try {
						MyDHO.AddrId = value;
					} finally {
						PostPropertySet("AddrId", value);
					}
				}
			}
		}

#endregion

		// override pure methods


		public override int LockNextPID()
		{
			// The next-ID helpers pass the shared GlobalOperation to the DLO singleton, so they
			// use the connection manager's current operation and read no state of this instance.
			return Sage.Simply.DataAccess.SalesOrderDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return Sage.Simply.DataAccess.SalesOrderDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Takes nothing from this entity, so for a given GlobalOperation every SalesOrder instance
		/// gets the same answer from the DLO.
		/// </summary>
		public override bool IsStatusChanged()
		{
			return Sage.Simply.DataAccess.SalesOrderDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
	

#region Standard Class Methods

		/// <summary>
		/// Usually this wouldn't be a body-worthy method.  It's a simple new(), but this provides
		/// a virtual wrapper for new that allows the base Entity class to call this function
		/// through its virtual members.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			// Returns a blank entity from the parameterless constructor: no parent, no loaded
			// data, and the MergeAllFields rule.
			return new SalesOrder();
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
		{
			// Must return a SalesOrderDHO, because MyDHO casts the base DHO to that type on every
			// property access.
			return new Sage.Simply.DataAccess.SalesOrderDHO();
		}

		public override bool Load()
		{
			// Reloads using the ID already in the DHO and returns false when TryLoad finds no row.
			// On success PostPropertySet("", null) runs inside Load(int) and is then called once
			// more here.
			bool ret = Load(MyDHO.ID);
			if (ret) 
				PostPropertySet("", null);
			return ret;
		}
		/// <summary>
		/// Reads the object from the database and loads all of the collections.
		/// </summary>
		public bool LoadWithChildren(int id)
		{
			// The KeyInfo<int> argument selects the inherited key-based LoadWithChildren overload,
			// not this int overload, so the call does not recurse.
			return LoadWithChildren(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// resets PK also, as well as generic state stuff
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// The base reset runs first. ID is then set to 0, so the entity no longer carries the
			// key of the row it came from.
			base.ResetAsAddedInternal();
			MyDHO.ID = 0;
		}

		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// The as cast yields null both for a null argument and for an object of another type.
			// Either case throws MergePropertyException naming field "none" before any field is
			// touched.
			SalesOrder fromDiskTyped = fromDisk as SalesOrder;
			if (fromDiskTyped == null)
				throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "none", this, null);
			
			// Every field below follows one rule. The original value is what GetOriginalFieldValue
			// reports, or the current value if it reports none. Equal original and disk values
			// leave the field alone. Otherwise, a recorded original plus a current value that also
			// differs from disk is a conflicting edit and throws; any other case copies the disk
			// value in.
			object originalValue = null;
			bool hasOriginal;
			// Worked ID cases: original 5, current 5, disk 7 copies 7 in. Original 5, current 6,
			// disk 7 throws with 6 and 7. Original 5, current 7, disk 7 passes and reassigns 7.
			// With no recorded original and current 6, disk 7, the field takes 7 without a check.
			hasOriginal = GetOriginalFieldValue("ID", ref originalValue);
			if (!hasOriginal)
				originalValue = ID;
			if (!object.Equals(originalValue, fromDiskTyped.ID)) {
				// Equals with two arguments here is the static object.Equals, so boxed numbers and
				// strings compare by value and two nulls count as equal.
				if (hasOriginal && !Equals(ID, fromDiskTyped.ID))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ID", this.ID, fromDiskTyped.ID);
				ID = fromDiskTyped.ID;
			}
			hasOriginal = GetOriginalFieldValue("LedgerId", ref originalValue);
			if (!hasOriginal)
				originalValue = LedgerId;
			if (!object.Equals(originalValue, fromDiskTyped.LedgerId)) {
				if (hasOriginal && !Equals(LedgerId, fromDiskTyped.LedgerId))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "LedgerId", this.LedgerId, fromDiskTyped.LedgerId);
				LedgerId = fromDiskTyped.LedgerId;
			}
			// Fields are handled in a fixed order, and a throw leaves the method partway. Fields
			// merged before the conflicting one keep their disk values, and PerformSpecialMerging
			// at the end is not reached.
			hasOriginal = GetOriginalFieldValue("OrderNumber", ref originalValue);
			if (!hasOriginal)
				originalValue = OrderNumber;
			if (!object.Equals(originalValue, fromDiskTyped.OrderNumber)) {
				if (hasOriginal && !Equals(OrderNumber, fromDiskTyped.OrderNumber))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "OrderNumber", this.OrderNumber, fromDiskTyped.OrderNumber);
				OrderNumber = fromDiskTyped.OrderNumber;
			}
			hasOriginal = GetOriginalFieldValue("Name", ref originalValue);
			if (!hasOriginal)
				originalValue = Name;
			if (!object.Equals(originalValue, fromDiskTyped.Name)) {
				if (hasOriginal && !Equals(Name, fromDiskTyped.Name))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Name", this.Name, fromDiskTyped.Name);
				Name = fromDiskTyped.Name;
			}
			hasOriginal = GetOriginalFieldValue("Address1", ref originalValue);
			if (!hasOriginal)
				originalValue = Address1;
			if (!object.Equals(originalValue, fromDiskTyped.Address1)) {
				if (hasOriginal && !Equals(Address1, fromDiskTyped.Address1))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Address1", this.Address1, fromDiskTyped.Address1);
				Address1 = fromDiskTyped.Address1;
			}
			hasOriginal = GetOriginalFieldValue("Address2", ref originalValue);
			if (!hasOriginal)
				originalValue = Address2;
			if (!object.Equals(originalValue, fromDiskTyped.Address2)) {
				if (hasOriginal && !Equals(Address2, fromDiskTyped.Address2))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Address2", this.Address2, fromDiskTyped.Address2);
				Address2 = fromDiskTyped.Address2;
			}
			hasOriginal = GetOriginalFieldValue("Address3", ref originalValue);
			if (!hasOriginal)
				originalValue = Address3;
			if (!object.Equals(originalValue, fromDiskTyped.Address3)) {
				if (hasOriginal && !Equals(Address3, fromDiskTyped.Address3))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Address3", this.Address3, fromDiskTyped.Address3);
				Address3 = fromDiskTyped.Address3;
			}
			hasOriginal = GetOriginalFieldValue("Address4", ref originalValue);
			if (!hasOriginal)
				originalValue = Address4;
			if (!object.Equals(originalValue, fromDiskTyped.Address4)) {
				if (hasOriginal && !Equals(Address4, fromDiskTyped.Address4))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Address4", this.Address4, fromDiskTyped.Address4);
				Address4 = fromDiskTyped.Address4;
			}
			hasOriginal = GetOriginalFieldValue("Address5", ref originalValue);
			if (!hasOriginal)
				originalValue = Address5;
			if (!object.Equals(originalValue, fromDiskTyped.Address5)) {
				if (hasOriginal && !Equals(Address5, fromDiskTyped.Address5))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Address5", this.Address5, fromDiskTyped.Address5);
				Address5 = fromDiskTyped.Address5;
			}
			hasOriginal = GetOriginalFieldValue("ShipToAddress1", ref originalValue);
			if (!hasOriginal)
				originalValue = ShipToAddress1;
			if (!object.Equals(originalValue, fromDiskTyped.ShipToAddress1)) {
				if (hasOriginal && !Equals(ShipToAddress1, fromDiskTyped.ShipToAddress1))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ShipToAddress1", this.ShipToAddress1, fromDiskTyped.ShipToAddress1);
				ShipToAddress1 = fromDiskTyped.ShipToAddress1;
			}
			hasOriginal = GetOriginalFieldValue("ShipToAddress2", ref originalValue);
			if (!hasOriginal)
				originalValue = ShipToAddress2;
			if (!object.Equals(originalValue, fromDiskTyped.ShipToAddress2)) {
				if (hasOriginal && !Equals(ShipToAddress2, fromDiskTyped.ShipToAddress2))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ShipToAddress2", this.ShipToAddress2, fromDiskTyped.ShipToAddress2);
				ShipToAddress2 = fromDiskTyped.ShipToAddress2;
			}
			hasOriginal = GetOriginalFieldValue("ShipToAddress3", ref originalValue);
			if (!hasOriginal)
				originalValue = ShipToAddress3;
			if (!object.Equals(originalValue, fromDiskTyped.ShipToAddress3)) {
				if (hasOriginal && !Equals(ShipToAddress3, fromDiskTyped.ShipToAddress3))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ShipToAddress3", this.ShipToAddress3, fromDiskTyped.ShipToAddress3);
				ShipToAddress3 = fromDiskTyped.ShipToAddress3;
			}
			hasOriginal = GetOriginalFieldValue("ShipToAddress4", ref originalValue);
			if (!hasOriginal)
				originalValue = ShipToAddress4;
			if (!object.Equals(originalValue, fromDiskTyped.ShipToAddress4)) {
				if (hasOriginal && !Equals(ShipToAddress4, fromDiskTyped.ShipToAddress4))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ShipToAddress4", this.ShipToAddress4, fromDiskTyped.ShipToAddress4);
				ShipToAddress4 = fromDiskTyped.ShipToAddress4;
			}
			hasOriginal = GetOriginalFieldValue("ShipToAddress5", ref originalValue);
			if (!hasOriginal)
				originalValue = ShipToAddress5;
			if (!object.Equals(originalValue, fromDiskTyped.ShipToAddress5)) {
				if (hasOriginal && !Equals(ShipToAddress5, fromDiskTyped.ShipToAddress5))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ShipToAddress5", this.ShipToAddress5, fromDiskTyped.ShipToAddress5);
				ShipToAddress5 = fromDiskTyped.ShipToAddress5;
			}
			hasOriginal = GetOriginalFieldValue("ShipToAddress6", ref originalValue);
			if (!hasOriginal)
				originalValue = ShipToAddress6;
			if (!object.Equals(originalValue, fromDiskTyped.ShipToAddress6)) {
				if (hasOriginal && !Equals(ShipToAddress6, fromDiskTyped.ShipToAddress6))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ShipToAddress6", this.ShipToAddress6, fromDiskTyped.ShipToAddress6);
				ShipToAddress6 = fromDiskTyped.ShipToAddress6;
			}
			// Dates, flags and numbers use the same boxed comparison as strings, so a numeric
			// field must match exactly to count as unchanged.
			hasOriginal = GetOriginalFieldValue("ShipDate", ref originalValue);
			if (!hasOriginal)
				originalValue = ShipDate;
			if (!object.Equals(originalValue, fromDiskTyped.ShipDate)) {
				if (hasOriginal && !Equals(ShipDate, fromDiskTyped.ShipDate))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ShipDate", this.ShipDate, fromDiskTyped.ShipDate);
				ShipDate = fromDiskTyped.ShipDate;
			}
			hasOriginal = GetOriginalFieldValue("OrderDate", ref originalValue);
			if (!hasOriginal)
				originalValue = OrderDate;
			if (!object.Equals(originalValue, fromDiskTyped.OrderDate)) {
				if (hasOriginal && !Equals(OrderDate, fromDiskTyped.OrderDate))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "OrderDate", this.OrderDate, fromDiskTyped.OrderDate);
				OrderDate = fromDiskTyped.OrderDate;
			}
			hasOriginal = GetOriginalFieldValue("Printed", ref originalValue);
			if (!hasOriginal)
				originalValue = Printed;
			if (!object.Equals(originalValue, fromDiskTyped.Printed)) {
				if (hasOriginal && !Equals(Printed, fromDiskTyped.Printed))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Printed", this.Printed, fromDiskTyped.Printed);
				Printed = fromDiskTyped.Printed;
			}
			hasOriginal = GetOriginalFieldValue("Emailed", ref originalValue);
			if (!hasOriginal)
				originalValue = Emailed;
			if (!object.Equals(originalValue, fromDiskTyped.Emailed)) {
				if (hasOriginal && !Equals(Emailed, fromDiskTyped.Emailed))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Emailed", this.Emailed, fromDiskTyped.Emailed);
				Emailed = fromDiskTyped.Emailed;
			}
			hasOriginal = GetOriginalFieldValue("User", ref originalValue);
			if (!hasOriginal)
				originalValue = User;
			if (!object.Equals(originalValue, fromDiskTyped.User)) {
				if (hasOriginal && !Equals(User, fromDiskTyped.User))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "User", this.User, fromDiskTyped.User);
				User = fromDiskTyped.User;
			}
			hasOriginal = GetOriginalFieldValue("DiscountPercent", ref originalValue);
			if (!hasOriginal)
				originalValue = DiscountPercent;
			if (!object.Equals(originalValue, fromDiskTyped.DiscountPercent)) {
				if (hasOriginal && !Equals(DiscountPercent, fromDiskTyped.DiscountPercent))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "DiscountPercent", this.DiscountPercent, fromDiskTyped.DiscountPercent);
				DiscountPercent = fromDiskTyped.DiscountPercent;
			}
			hasOriginal = GetOriginalFieldValue("DiscountDay", ref originalValue);
			if (!hasOriginal)
				originalValue = DiscountDay;
			if (!object.Equals(originalValue, fromDiskTyped.DiscountDay)) {
				if (hasOriginal && !Equals(DiscountDay, fromDiskTyped.DiscountDay))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "DiscountDay", this.DiscountDay, fromDiskTyped.DiscountDay);
				DiscountDay = fromDiskTyped.DiscountDay;
			}
			hasOriginal = GetOriginalFieldValue("NetDay", ref originalValue);
			if (!hasOriginal)
				originalValue = NetDay;
			if (!object.Equals(originalValue, fromDiskTyped.NetDay)) {
				if (hasOriginal && !Equals(NetDay, fromDiskTyped.NetDay))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "NetDay", this.NetDay, fromDiskTyped.NetDay);
				NetDay = fromDiskTyped.NetDay;
			}
			hasOriginal = GetOriginalFieldValue("Total", ref originalValue);
			if (!hasOriginal)
				originalValue = Total;
			if (!object.Equals(originalValue, fromDiskTyped.Total)) {
				if (hasOriginal && !Equals(Total, fromDiskTyped.Total))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Total", this.Total, fromDiskTyped.Total);
				Total = fromDiskTyped.Total;
			}
			hasOriginal = GetOriginalFieldValue("JournalID", ref originalValue);
			if (!hasOriginal)
				originalValue = JournalID;
			if (!object.Equals(originalValue, fromDiskTyped.JournalID)) {
				if (hasOriginal && !Equals(JournalID, fromDiskTyped.JournalID))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "JournalID", this.JournalID, fromDiskTyped.JournalID);
				JournalID = fromDiskTyped.JournalID;
			}
			// Comment uses the guarded setter shown earlier. When the current value already equals
			// the disk value, the assignment below makes no PrePropertySet or PostPropertySet
			// call.
			hasOriginal = GetOriginalFieldValue("Comment", ref originalValue);
			if (!hasOriginal)
				originalValue = Comment;
			if (!object.Equals(originalValue, fromDiskTyped.Comment)) {
				if (hasOriginal && !Equals(Comment, fromDiskTyped.Comment))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Comment", this.Comment, fromDiskTyped.Comment);
				Comment = fromDiskTyped.Comment;
			}
			hasOriginal = GetOriginalFieldValue("Shipper", ref originalValue);
			if (!hasOriginal)
				originalValue = Shipper;
			if (!object.Equals(originalValue, fromDiskTyped.Shipper)) {
				if (hasOriginal && !Equals(Shipper, fromDiskTyped.Shipper))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Shipper", this.Shipper, fromDiskTyped.Shipper);
				Shipper = fromDiskTyped.Shipper;
			}
			hasOriginal = GetOriginalFieldValue("IsQuote", ref originalValue);
			if (!hasOriginal)
				originalValue = IsQuote;
			if (!object.Equals(originalValue, fromDiskTyped.IsQuote)) {
				if (hasOriginal && !Equals(IsQuote, fromDiskTyped.IsQuote))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "IsQuote", this.IsQuote, fromDiskTyped.IsQuote);
				IsQuote = fromDiskTyped.IsQuote;
			}
			hasOriginal = GetOriginalFieldValue("IsImport", ref originalValue);
			if (!hasOriginal)
				originalValue = IsImport;
			if (!object.Equals(originalValue, fromDiskTyped.IsImport)) {
				if (hasOriginal && !Equals(IsImport, fromDiskTyped.IsImport))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "IsImport", this.IsImport, fromDiskTyped.IsImport);
				IsImport = fromDiskTyped.IsImport;
			}
			hasOriginal = GetOriginalFieldValue("CurrencyId", ref originalValue);
			if (!hasOriginal)
				originalValue = CurrencyId;
			if (!object.Equals(originalValue, fromDiskTyped.CurrencyId)) {
				if (hasOriginal && !Equals(CurrencyId, fromDiskTyped.CurrencyId))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "CurrencyId", this.CurrencyId, fromDiskTyped.CurrencyId);
				CurrencyId = fromDiskTyped.CurrencyId;
			}
			hasOriginal = GetOriginalFieldValue("ExchangeRate", ref originalValue);
			if (!hasOriginal)
				originalValue = ExchangeRate;
			if (!object.Equals(originalValue, fromDiskTyped.ExchangeRate)) {
				if (hasOriginal && !Equals(ExchangeRate, fromDiskTyped.ExchangeRate))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ExchangeRate", this.ExchangeRate, fromDiskTyped.ExchangeRate);
				ExchangeRate = fromDiskTyped.ExchangeRate;
			}
			hasOriginal = GetOriginalFieldValue("Etran", ref originalValue);
			if (!hasOriginal)
				originalValue = Etran;
			if (!object.Equals(originalValue, fromDiskTyped.Etran)) {
				if (hasOriginal && !Equals(Etran, fromDiskTyped.Etran))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Etran", this.Etran, fromDiskTyped.Etran);
				Etran = fromDiskTyped.Etran;
			}
			hasOriginal = GetOriginalFieldValue("IsPrepaid", ref originalValue);
			if (!hasOriginal)
				originalValue = IsPrepaid;
			if (!object.Equals(originalValue, fromDiskTyped.IsPrepaid)) {
				if (hasOriginal && !Equals(IsPrepaid, fromDiskTyped.IsPrepaid))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "IsPrepaid", this.IsPrepaid, fromDiskTyped.IsPrepaid);
				IsPrepaid = fromDiskTyped.IsPrepaid;
			}
			hasOriginal = GetOriginalFieldValue("PaidJor", ref originalValue);
			if (!hasOriginal)
				originalValue = PaidJor;
			if (!object.Equals(originalValue, fromDiskTyped.PaidJor)) {
				if (hasOriginal && !Equals(PaidJor, fromDiskTyped.PaidJor))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "PaidJor", this.PaidJor, fromDiskTyped.PaidJor);
				PaidJor = fromDiskTyped.PaidJor;
			}
			hasOriginal = GetOriginalFieldValue("PaymentType", ref originalValue);
			if (!hasOriginal)
				originalValue = PaymentType;
			if (!object.Equals(originalValue, fromDiskTyped.PaymentType)) {
				if (hasOriginal && !Equals(PaymentType, fromDiskTyped.PaymentType))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "PaymentType", this.PaymentType, fromDiskTyped.PaymentType);
				PaymentType = fromDiskTyped.PaymentType;
			}
			hasOriginal = GetOriginalFieldValue("CardName", ref originalValue);
			if (!hasOriginal)
				originalValue = CardName;
			if (!object.Equals(originalValue, fromDiskTyped.CardName)) {
				if (hasOriginal && !Equals(CardName, fromDiskTyped.CardName))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "CardName", this.CardName, fromDiskTyped.CardName);
				CardName = fromDiskTyped.CardName;
			}
			hasOriginal = GetOriginalFieldValue("AccountNum", ref originalValue);
			if (!hasOriginal)
				originalValue = AccountNum;
			if (!object.Equals(originalValue, fromDiskTyped.AccountNum)) {
				if (hasOriginal && !Equals(AccountNum, fromDiskTyped.AccountNum))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "AccountNum", this.AccountNum, fromDiskTyped.AccountNum);
				AccountNum = fromDiskTyped.AccountNum;
			}
			hasOriginal = GetOriginalFieldValue("DepartmentID", ref originalValue);
			if (!hasOriginal)
				originalValue = DepartmentID;
			if (!object.Equals(originalValue, fromDiskTyped.DepartmentID)) {
				if (hasOriginal && !Equals(DepartmentID, fromDiskTyped.DepartmentID))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "DepartmentID", this.DepartmentID, fromDiskTyped.DepartmentID);
				DepartmentID = fromDiskTyped.DepartmentID;
			}
			hasOriginal = GetOriginalFieldValue("SoldBy", ref originalValue);
			if (!hasOriginal)
				originalValue = SoldBy;
			if (!object.Equals(originalValue, fromDiskTyped.SoldBy)) {
				if (hasOriginal && !Equals(SoldBy, fromDiskTyped.SoldBy))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "SoldBy", this.SoldBy, fromDiskTyped.SoldBy);
				SoldBy = fromDiskTyped.SoldBy;
			}
			hasOriginal = GetOriginalFieldValue("SoldBy1", ref originalValue);
			if (!hasOriginal)
				originalValue = SoldBy1;
			if (!object.Equals(originalValue, fromDiskTyped.SoldBy1)) {
				if (hasOriginal && !Equals(SoldBy1, fromDiskTyped.SoldBy1))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "SoldBy1", this.SoldBy1, fromDiskTyped.SoldBy1);
				SoldBy1 = fromDiskTyped.SoldBy1;
			}
			hasOriginal = GetOriginalFieldValue("ChqNum", ref originalValue);
			if (!hasOriginal)
				originalValue = ChqNum;
			if (!object.Equals(originalValue, fromDiskTyped.ChqNum)) {
				if (hasOriginal && !Equals(ChqNum, fromDiskTyped.ChqNum))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ChqNum", this.ChqNum, fromDiskTyped.ChqNum);
				ChqNum = fromDiskTyped.ChqNum;
			}
			hasOriginal = GetOriginalFieldValue("DSProc", ref originalValue);
			if (!hasOriginal)
				originalValue = DSProc;
			if (!object.Equals(originalValue, fromDiskTyped.DSProc)) {
				if (hasOriginal && !Equals(DSProc, fromDiskTyped.DSProc))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "DSProc", this.DSProc, fromDiskTyped.DSProc);
				DSProc = fromDiskTyped.DSProc;
			}
			hasOriginal = GetOriginalFieldValue("Cleared", ref originalValue);
			if (!hasOriginal)
				originalValue = Cleared;
			if (!object.Equals(originalValue, fromDiskTyped.Cleared)) {
				if (hasOriginal && !Equals(Cleared, fromDiskTyped.Cleared))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "Cleared", this.Cleared, fromDiskTyped.Cleared);
				Cleared = fromDiskTyped.Cleared;
			}
			hasOriginal = GetOriginalFieldValue("ChequeID", ref originalValue);
			if (!hasOriginal)
				originalValue = ChequeID;
			if (!object.Equals(originalValue, fromDiskTyped.ChequeID)) {
				if (hasOriginal && !Equals(ChequeID, fromDiskTyped.ChequeID))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "ChequeID", this.ChequeID, fromDiskTyped.ChequeID);
				ChequeID = fromDiskTyped.ChequeID;
			}
			hasOriginal = GetOriginalFieldValue("InvLocationID", ref originalValue);
			if (!hasOriginal)
				originalValue = InvLocationID;
			if (!object.Equals(originalValue, fromDiskTyped.InvLocationID)) {
				if (hasOriginal && !Equals(InvLocationID, fromDiskTyped.InvLocationID))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "InvLocationID", this.InvLocationID, fromDiskTyped.InvLocationID);
				InvLocationID = fromDiskTyped.InvLocationID;
			}
			hasOriginal = GetOriginalFieldValue("IsRmBPLst", ref originalValue);
			if (!hasOriginal)
				originalValue = IsRmBPLst;
			if (!object.Equals(originalValue, fromDiskTyped.IsRmBPLst)) {
				if (hasOriginal && !Equals(IsRmBPLst, fromDiskTyped.IsRmBPLst))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "IsRmBPLst", this.IsRmBPLst, fromDiskTyped.IsRmBPLst);
				IsRmBPLst = fromDiskTyped.IsRmBPLst;
			}
			// AddrId and LanguagePref are the last fields checked; a field added to the entity is
			// not merged unless a block like these is added here.
			hasOriginal = GetOriginalFieldValue("AddrId", ref originalValue);
			if (!hasOriginal)
				originalValue = AddrId;
			if (!object.Equals(originalValue, fromDiskTyped.AddrId)) {
				if (hasOriginal && !Equals(AddrId, fromDiskTyped.AddrId))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "AddrId", this.AddrId, fromDiskTyped.AddrId);
				AddrId = fromDiskTyped.AddrId;
			}
			hasOriginal = GetOriginalFieldValue("LanguagePref", ref originalValue);
			if (!hasOriginal)
				originalValue = LanguagePref;
			if (!object.Equals(originalValue, fromDiskTyped.LanguagePref)) {
				if (hasOriginal && !Equals(LanguagePref, fromDiskTyped.LanguagePref))
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("SalesOrder", "LanguagePref", this.LanguagePref, fromDiskTyped.LanguagePref);
				LanguagePref = fromDiskTyped.LanguagePref;
			}
			
			// Runs only after every field check has passed. The field checks above never read
			// throwIfMergeRequired; it is only forwarded here.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			// Builds a separate entity read from the database by this entity's current DHO key, so
			// unsaved in-memory edits on this instance are not carried into the result.
			SalesOrder rbo = new SalesOrder();
			rbo.LoadByKey(this.DHO.Key);
			return rbo;
		}

		private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
		{
			// The base prefix sends the call to the inherited key-based Load, whatever Load
			// overloads this class declares; NewBasedOnCurrent reaches it through this private
			// wrapper on the new instance.
			base.Load(keyInfo);
		}

#endregion

#region Standard static Methods

		public static int DeleteAll()
		{
			// Returns the DLO's result. If the delete fails outside a transaction and the handler
			// returns, the method returns 0, the same value as deleting from an empty table.
			int retVal = 0;
			try {
				retVal = Sage.Simply.DataAccess.SalesOrderDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex) {
				// Shared rule of the static helpers. Inside an active transaction, throw; rethrows
				// the DatabaseException with its original stack trace so the transaction's caller
				// can react. Outside one, the error goes to DomainExceptionHandler and the method
				// continues with its default result.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return retVal;
		}

		public static long CountAll()
		{
			long count = 0;
			try {
				// A handled failure leaves count at 0, so the caller cannot tell it from an empty
				// table by the return value alone.
				count = Sage.Simply.DataAccess.SalesOrderDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return count;
		}

		/// <summary>
		/// Returns true if the database has at least one instance of this 
		/// entity
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool Exists = false;
			try {
				 // A handled failure returns false, the same as a table with no rows.
				 Exists = Sage.Simply.DataAccess.SalesOrderDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return Exists;
		}

		/// <summary>
		/// Deletes the database row that matches the KeyInfo
		/// </summary>
		public static void Delete(int id)
		{
			try {
				// The single ID is wrapped in a one-element KeyInfoBase array so it can use the
				// DLO's multi-key DeleteKeys. There is no return value, so a failure handled
				// outside a transaction is not reported to the caller.
				Sage.Simply.DataAccess.SalesOrderDLO.Instance.DeleteKeys(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[] { new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id) }, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Loads the row with this key; returns false if no such row exists.
		/// </summary>
		public bool Load(int id)
		{
			
			// TryLoad reports a missing row as false rather than throwing. PostPropertySet with an
			// empty name and null value runs only after a successful load.
			bool ret = TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
			if (ret)
				PostPropertySet("", null);
			return ret;
		}

		/// <summary>
		/// Loads an entity which is known to exist (or if it doesn't, it's an error).
		/// User doesn't have to worry about a return value.
		/// If the entity doesn't exist, DoesNotExistException is thrown.
		/// </summary>
		public void LoadExists(int id)
		{
			// The KeyInfo<int> argument selects the inherited key-based Load. If that Load throws
			// for a missing row, the exception leaves the method and PostPropertySet is never
			// called.
			Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Determines if the database contains a row that matches the KeyInfo
		/// </summary>
		public static bool DoesExist(int id)
		{
			bool Exists = false;
			try {
				// Unlike DoesAnyExist, this goes through the shared Entity.DoesEntityExist and
				// passes the DLO in. A handled failure outside a transaction returns false, the
				// same as a missing row.
				Exists = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id), Sage.Simply.DataAccess.SalesOrderDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
			return Exists;
		}

		/// <summary>
		/// Deletes all the rows in the database that match the EntityFilter
		/// </summary>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try {
				// The filter goes to the DLO unchanged, and the DLO decides which rows match.
				// Failures follow the same transaction rule as the other static helpers.
				Sage.Simply.DataAccess.SalesOrderDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			} catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex) {
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// static Saved event that lets you attach an event handler and get an event for
		/// every instance of the class in memory.
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler SalesOrderSaved
		{
			// Each handler is passed to the base Entity registry together with typeof(SalesOrder),
			// which is what ties the subscription to this entity type.
			add { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(SalesOrder)); }
			remove { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(SalesOrder)); }
		}

		/// <summary>
		/// static Deleted event that lets you attach an event handler and get an event for
		/// every instance of the class in memory.
		/// </summary>
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler SalesOrderDeleted
		{
			add { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(SalesOrder)); }
			remove { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(SalesOrder)); }
		}

#endregion

		public override SimplyEntityList DetailLines
		{
			get {
				// The first get on an entity with no list creates an SOLineList.
				// AddToDetailLineLst casts to that type, so a list of another type assigned
				// through the setter makes that cast throw InvalidCastException.
				if (base.DetailLines == null)
					base.DetailLines = new Sage.Simply.Domain.Entities.Collections.SOLineList();
				return base.DetailLines;				
			}
			set {
				base.DetailLines=value;
			}
		}

		public override SimplyEntityList TaxTotals
		{
			get {
				// Lazily creates an SOToTList, the type that AddToTaxTotalLst and
				// GetTaxTotalByIndex cast to; a different list assigned through the setter breaks
				// those casts.
				if (base.TaxTotals == null)
					base.TaxTotals = new Sage.Simply.Domain.Entities.Collections.SOToTList();
			    return base.TaxTotals;
			}
			set {
				base.TaxTotals = value;
			}
		}

		public override Sage.Simply.DataAccess.Custom.OrderQuoteDataService DataService
		{
			get {
				// Creates the sales-order data service on first use and keeps it in the base. A
				// service assigned through the setter is returned as is.
				if (base.DataService == null)
					base.DataService = new Sage.Simply.DataAccess.Custom.SalesOrderQuoteDataService();
			    return base.DataService;
			}
			set {
				base.DataService = value;
			}
		}

		protected override string OrderHeaderTableName {
			// Fixed header table name returned to the base; it is a literal and does not come from
			// the DLO.
			get { return "tSalordr"; }
		}

        /// <summary>
        /// Each factory returns the sales-order variant of the filter the base asks for. The filter
        /// is scoped by the order id and, for tax lines, also by lineNum.
        /// </summary>
        public override Sage.Simply.DataAccess.SimplyEntityFilter CreateOrderQuoteLineFilter(int id)
		{
			return new Sage.Simply.DataAccess.EntityFilters.SalesOrderQuoteLineFilter(id);
		}

		public override Sage.Simply.DataAccess.SimplyEntityFilter CreateOrderQuoteTaxLineFilter(int id, short lineNum)
		{
			return new Sage.Simply.DataAccess.EntityFilters.SalesOrderQuoteTaxLineFilter(id, lineNum);
		}

		public override Sage.Simply.DataAccess.SimplyEntityFilter CreateOrderQuoteTaxTotalFilter(int id)
		{
			return new Sage.Simply.DataAccess.EntityFilters.SalesOrderQuoteTaxTotalFilter(id);
		}
	
		public override void LoadExistingRec(int id)
		{
			// Delegates to LoadExists, so a missing id surfaces as the exception from the
			// inherited Load rather than as a false result.
			this.LoadExists(id);
		}

		public override void SetNextPID(int nextID)
		{
		    // The DLO takes the operation first and the new ID second, the reverse of this
		    // method's single parameter.
		    Sage.Simply.DataAccess.SalesOrderDLO.Instance.SetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation, nextID);
		}

		/// <summary>
		/// Both casts must succeed: DetailLines must be the SOLineList its getter creates, and line
		/// must be an SOLine. Otherwise InvalidCastException is thrown before anything is added.
		/// </summary>
		public override void AddToDetailLineLst(OrderQuoteLine line)
		{
			((Sage.Simply.Domain.Entities.Collections.SOLineList)DetailLines).Add((SOLine)line);
		}

		/// <summary>
		/// Same rule as detail lines: TaxTotals must be an SOToTList and taxTot must be an SOToT,
		/// or the cast throws before the add.
		/// </summary>
		public override void AddToTaxTotalLst(OrderQuoteTotalTax taxTot)
		{
			((Sage.Simply.Domain.Entities.Collections.SOToTList)TaxTotals).Add((SOToT)taxTot);
		}

		public override OrderQuoteTotalTax GetTaxTotalByIndex(int idx)
		{
			// Reads through the typed list's indexer. On an entity with no tax totals, the getter
			// first creates an empty list and the read is made against that.
			return ((Sage.Simply.Domain.Entities.Collections.SOToTList)TaxTotals)[idx];
		}
	 
		protected override void UpdateItemQty(InventByLocation invByLocation, double qty, bool removed)
		{
			// Only QOnSalOrd changes. With QOnSalOrd 10 and qty 3, adding gives 13 and removed
			// gives 7. No lower bound is applied, so removing more than is recorded leaves a
			// negative value.
			if (removed) {
				invByLocation.QOnSalOrd -= qty;
			} else {
				invByLocation.QOnSalOrd += qty;
			}			
		}
	}
}
