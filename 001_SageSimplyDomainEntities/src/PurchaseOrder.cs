using System;
using System.Diagnostics;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Collections;
using global::Simply.Domain.Utility;
using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using ARFCommon = Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Represents an order for a vendor with items for purchase.
	/// </summary>
	public partial class PurchaseOrder : OrderQuotes
	{
		#region Constants
		// Maximum length for various fields
		/// <summary>
		/// Order number maximum length
		/// </summary>
		public const int LENGTH_ORDER_NUMBER = 20;
		/// <summary>
		/// Name maximum length
		/// </summary>
		public const int LENGTH_NAME = 52;
		/// <summary>
		/// Address 1 maximum length
		/// </summary>
		public const int LENGTH_ADDRESS1 = 75;
		/// <summary>
		/// Address 2 maximum length
		/// </summary>
		public const int LENGTH_ADDRESS2 = 75;
		/// <summary>
		/// Address 3 maximum length
		/// </summary>
		public const int LENGTH_ADDRESS3 = 75;
		/// <summary>
		/// Address 4 maximum length
		/// </summary>
		public const int LENGTH_ADDRESS4 = 75;
		/// <summary>
		/// Address 5 maximum length
		/// </summary>
		public const int LENGTH_ADDRESS5 = 75;
		/// <summary>
		/// Ship to address 1 maximum length
		/// </summary>
		public const int LENGTH_SHIP_TO_ADDRESS1 = 75;
		/// <summary>
		/// Ship to address 2 maximum length
		/// </summary>
		public const int LENGTH_SHIP_TO_ADDRESS2 = 75;
		/// <summary>
		/// Ship to address 3 maximum length
		/// </summary>
		public const int LENGTH_SHIP_TO_ADDRESS3 = 75;
		/// <summary>
		/// Ship to address 4 maximum length
		/// </summary>
		public const int LENGTH_SHIP_TO_ADDRESS4 = 75;
		/// <summary>
		/// Ship to address 5 maximum length
		/// </summary>
		public const int LENGTH_SHIP_TO_ADDRESS5 = 75;
		/// <summary>
		/// Ship to address 6 maximum length
		/// </summary>
		public const int LENGTH_SHIP_TO_ADDRESS6 = 75;
		/// <summary>
		/// User name maximum length
		/// </summary>
		public const int LENGTH_USER = 20;
		/// <summary>
		/// Shipper maximum length
		/// </summary>
		public const int LENGTH_SHIPPER = 20;
		/// <summary>
		/// Card name maximum length
		/// </summary>
		public const int LENGTH_CARD_NAME = 13;
		#endregion

		#region Constructors
		/// <summary>
		/// Instantiates a new purchase order.
		/// </summary>
		public PurchaseOrder()
		{
			// Every constructor sets the Auto merge rule, so new, child and ID-only instances all
			// merge concurrent edits the same way.
			MergeRule = TableMergeRule.Auto;
		}

		/// <summary>
		/// Instantiates a new purchase order as a child of a parent to track data changes.
		/// </summary>
		/// <param name="parent">The parent this entity belongs to</param>
		/// <param name="parentPropertyName">Name of the property on the parent this entity belongs to</param>
		public PurchaseOrder(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Auto;
		}

		/// <summary>
		/// Internal constructor to be used by the framework that instantiates a new purchase order as a child of a parent to track data changes.
		/// </summary>
		/// <param name="parent">The parent this entity belongs to</param>
		/// <param name="parentPropertyName">Name of the property on the parent this entity belongs to</param>
		/// <param name="dho">The entity DHO</param>
		public PurchaseOrder(ITracksChanges parent, string parentPropertyName, PurchaseOrderDHO dho) : base(parent, parentPropertyName)
		{
			// SetDHO runs before MergeRule is set, so the entity is built around the supplied DHO
			// rather than a freshly created one.
			SetDHO(dho);
			MergeRule = TableMergeRule.Auto;
		}

		/// <summary>
		/// Instantiates a new PurchaseOrder with the ID filled in.  This constructor does not perform a Load operation.
		/// </summary>
		/// <param name="id">ID of this purchase order.</param>
		public PurchaseOrder(int id)
		{
			// The ID is written straight into the DHO without a database read. Load() can later
			// fetch the record using this ID.
			MyDHO.ID = id;
			MergeRule = TableMergeRule.Auto;
		} 
		#endregion

		#region Properties that mirror database exactly
		/// <summary>
		/// Gets a strongly typed DHO.
		/// </summary>
		protected PurchaseOrderDHO MyDHO
		{
			// The cast assumes the DHO was created by CreateDHO or passed to SetDHO as a
			// PurchaseOrderDHO. Any other DHO type throws InvalidCastException on first access.
			[DebuggerStepThrough]
			get { return (PurchaseOrderDHO)DHO; }
		}

		/// <summary>
		/// Gets the key for the DHO that uniquely identifies it as well as other meta information.
		/// </summary>
		public KeyInfo<int> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<int>)MyDHO.Key; }
		}

		/// <summary>
		/// Gets the DLO associated with this entity.
		/// </summary>
		protected override EntityDLO DLO
		{
			// All instances share the single DLO instance.
			get { return PurchaseOrderDLO.Instance; }
		}

		/// <summary>
		/// Order number of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_ORDER_NUMBER)]
		public override string OrderNumber
		{
			// The override exists to attach the length attribute. Reading and writing still go
			// through the base property.
			get { return base.OrderNumber; }
			set { base.OrderNumber = value; }
		}

		/// <summary>
		/// Vendor name of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_NAME)]
		public override string Name
		{
			get { return base.Name; }
			set { base.Name = value; }
		}

		/// <summary>
		/// Vendor address line 1 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS1)]
		public override string Address1
		{
			get { return base.Address1; }
			set { base.Address1 = value; }
		}

		/// <summary>
		/// Vendor address line 2 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS2)]
		public override string Address2
		{
			get { return base.Address2; }
			set { base.Address2 = value; }
		}

		/// <summary>
		/// Vendor address line 3 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS3)]
		public override string Address3
		{
			get { return base.Address3; }
			set { base.Address3 = value; }
		}

		/// <summary>
		/// Vendor address line 4 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS4)]
		public override string Address4
		{
			get { return base.Address4; }
			set { base.Address4 = value; }
		}

		/// <summary>
		/// Vendor address line 5 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS5)]
		public override string Address5
		{
			get { return base.Address5; }
			set { base.Address5 = value; }
		}

		/// <summary>
		/// Ship to Address line 1 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SHIP_TO_ADDRESS1)]
		public override string ShipToAddress1
		{
			get { return base.ShipToAddress1; }
			set { base.ShipToAddress1 = value; }
		}

		/// <summary>
		/// Ship to Address line 2 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SHIP_TO_ADDRESS2)]
		public override string ShipToAddress2
		{
			get { return base.ShipToAddress2; }
			set { base.ShipToAddress2 = value; }
		}

		/// <summary>
		/// Ship to Address line 3 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SHIP_TO_ADDRESS3)]
		public override string ShipToAddress3
		{
			get { return base.ShipToAddress3; }
			set { base.ShipToAddress3 = value; }
		}

		/// <summary>
		/// Ship to Address line 4 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SHIP_TO_ADDRESS4)]
		public override string ShipToAddress4
		{
			get { return base.ShipToAddress4; }
			set { base.ShipToAddress4 = value; }
		}

		/// <summary>
		/// Ship to Address line 5 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SHIP_TO_ADDRESS5)]
		public override string ShipToAddress5
		{
			get { return base.ShipToAddress5; }
			set { base.ShipToAddress5 = value; }
		}

		/// <summary>
		/// Ship to Address line 6 of the purchase order.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SHIP_TO_ADDRESS6)]
		public override string ShipToAddress6
		{
			get { return base.ShipToAddress6; }
			set { base.ShipToAddress6 = value; }
		}

		/// <summary>
		/// Name of the user who entered the transaction.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_USER)]
		public override string User
		{
			get { return base.User; }
			set { base.User = value; }
		}

		/// <summary>
		/// Preferred carrier to use for shipping.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_SHIPPER)]
		public override string Shipper
		{
			get { return base.Shipper; }
			set { base.Shipper = value; }
		}

		/// <summary>
		/// The location for the duty store assigned to a purchase order.
		/// </summary>
		public virtual bool DutyStore
		{
			[DebuggerStepThrough]
			get { return MyDHO.DutyStore; }
			set
			{
				// The equality check means setting the same value raises no PrePropertySet or
				// PostPropertySet and leaves the entity's change state as it is.
				if (DutyStore != value)
				{
					PrePropertySet("DutyStore", DutyStore, value);
					// PostPropertySet sits in a finally block, so it runs even if the DHO
					// assignment throws. This keeps every PrePropertySet paired with a
					// PostPropertySet.
					try
					{
						MyDHO.DutyStore = value;
					}
					finally
					{
						PostPropertySet("DutyStore", value);
					}
				}
			}
		}

		/// <summary>
		/// Payment card name if the payment type is Card or Margin-Call.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_CARD_NAME)]
		public override string CardName
		{
			get { return base.CardName; }
			set { base.CardName = value; }
		}
		#endregion

		#region Public Instance Operations - Inherited Methods

		/// <summary>
		/// Returns the next purchase order number.
		/// </summary>
		/// <returns>The new P.O. number to use</returns>
		public override int LockNextPID()
		{
			// The locking variant reserves the number on the global operation. Use it when the
			// number will be saved; GetNextPID only peeks at it.
			return PurchaseOrderDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns the next purchase order number without putting a lock on it.
		/// </summary>
		/// <returns>The new P.O. number to use</returns>
		public override int GetNextPID()
		{
			// The number is read without a lock, so two callers can receive the same value. It
			// suits display only.
			return PurchaseOrderDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns true if the P.O. status flag was changed.
		/// </summary>
		/// <returns>True if changed</returns>
		public override bool IsStatusChanged()
		{
			// The check runs against the global operation, not against this instance's fields.
			return PurchaseOrderDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Used to create an instance of a new entity of the same type as this PurchaseOrder entity.
		/// </summary>
		/// <returns>A new instance of the PurchaseOrder entity</returns>
		public override SimplyEntity CreateInstance()
		{
			// The new instance is empty and not loaded, and it is not linked to any parent.
			return new PurchaseOrder();
		}

		/// <summary>
		/// Creates a DHO specific to this entity type.
		/// </summary>
		/// <returns>The new DHO instance for this entity</returns>
		protected override EntityDHO CreateDHO()
		{
			return new PurchaseOrderDHO();
		}

		/// <summary>
		/// Executes the abstract Load method to get new data
		/// </summary>
		/// <returns>Returns true if the requested data exists</returns>
		public override bool Load()
		{
			// Load the object from the database
			bool result = Load(MyDHO.ID);
			// Load(int) already calls PostPropertySet on success. This branch calls it once more
			// when the load succeeds.
			if (result)
			{
				PostPropertySet();
			}

			// Return the result - TRUE if the object was loaded. FALSE if the object was not loaded.
			return result;
		}

		/// <summary>
		/// Load a PurchaseOrder instance with the children loaded as well.
		/// </summary>
		/// <param name="id">ID of the purchase order.</param>
		/// <returns>PurchaseOrder instance fully loaded</returns>
		public bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<int>(id));
		}

		/// <summary>
		/// Rejects current changes and restores original state of the instance.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Resets the entity so it appears it's new and fires the added event.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			// The ID is cleared only after base.ResetAsAddedInternal has run. A zero ID makes the
			// entity look unsaved, so the next save inserts a new record instead of updating the
			// old one.
			MyDHO.ID = 0;
		}

		/// <summary>
		/// Merges the given object with the current data.
		/// </summary>
		/// <param name="fromDisk">The data loaded from the database to be merged with this data</param>
		/// <param name="throwIfMergeRequired">True to throw a merge exception on conflending data.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Check Instance Type - if not PurchaseOrder throw incorrect merge entity type exception
			PurchaseOrder merge = fromDisk as PurchaseOrder;
			// A null argument, or an object of any other type, fails the as-cast and is rejected
			// here before any field is touched. The property name "none" marks that no single
			// field caused the failure.
			if (merge == null)
			{
				// Throwing here leaves this entity unmodified, because no field has been merged
				// yet.
				throw new MergePropertyException(EntityTypeName, "none", this, null);
			}

			// These two variables are reused by every field block below. Each block overwrites
			// both before reading them, so no value carries over from the previous field.
			object originalValue;
			bool found;

			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("ID", out originalValue);
			// When GetOriginalFieldValue reports no stored original, the field was not edited
			// locally, so the current value stands in as the original. The disk value is then
			// taken whenever it differs, and no conflict can be raised for this field.
			if (!found)
				originalValue = ID;
			// This is a three-way comparison between the original, the local value and the disk
			// value. For example, with original Name "A", local "B" and disk "C", the field
			// changed on both sides to different values, so the merge throws. With local "A"
			// (unedited) and disk "C", the disk value is copied in. With local "C" and disk "C",
			// both sides agree and the value is assigned without conflict.
			if (!object.Equals(originalValue, merge.ID))
			{
				// A conflict is raised only when the field was edited locally and the local value
				// still differs from the disk value. Identical edits on both sides merge quietly.
				if (found && !object.Equals(ID, merge.ID))
				{
					throw new MergePropertyException(EntityTypeName, "ID", ID, merge.ID);
				}
				else
				{
					// Fields are assigned through their public setters, so the string-length
					// attributes and change notifications apply to merged values as well.
					ID = merge.ID;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("LedgerId", out originalValue);
			if (!found)
				originalValue = LedgerId;
			if (!object.Equals(originalValue, merge.LedgerId))
			{
				if (found && !object.Equals(LedgerId, merge.LedgerId))
				{
					throw new MergePropertyException(EntityTypeName, "LedgerId", LedgerId, merge.LedgerId);
				}
				else
				{
					LedgerId = merge.LedgerId;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("OrderNumber", out originalValue);
			if (!found)
				originalValue = OrderNumber;
			if (!object.Equals(originalValue, merge.OrderNumber))
			{
				if (found && !object.Equals(OrderNumber, merge.OrderNumber))
				{
					throw new MergePropertyException(EntityTypeName, "OrderNumber", OrderNumber, merge.OrderNumber);
				}
				else
				{
					OrderNumber = merge.OrderNumber;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("Name", out originalValue);
			if (!found)
				originalValue = Name;
			if (!object.Equals(originalValue, merge.Name))
			{
				if (found && !object.Equals(Name, merge.Name))
				{
					throw new MergePropertyException(EntityTypeName, "Name", Name, merge.Name);
				}
				else
				{
					Name = merge.Name;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("Address1", out originalValue);
			if (!found)
				originalValue = Address1;
			if (!object.Equals(originalValue, merge.Address1))
			{
				if (found && !object.Equals(Address1, merge.Address1))
				{
					throw new MergePropertyException(EntityTypeName, "Address1", Address1, merge.Address1);
				}
				else
				{
					Address1 = merge.Address1;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("Address2", out originalValue);
			if (!found)
				originalValue = Address2;
			if (!object.Equals(originalValue, merge.Address2))
			{
				if (found && !object.Equals(Address2, merge.Address2))
				{
					throw new MergePropertyException(EntityTypeName, "Address2", Address2, merge.Address2);
				}
				else
				{
					Address2 = merge.Address2;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("Address3", out originalValue);
			if (!found)
				originalValue = Address3;
			if (!object.Equals(originalValue, merge.Address3))
			{
				if (found && !object.Equals(Address3, merge.Address3))
				{
					throw new MergePropertyException(EntityTypeName, "Address3", Address3, merge.Address3);
				}
				else
				{
					Address3 = merge.Address3;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("Address4", out originalValue);
			if (!found)
				originalValue = Address4;
			if (!object.Equals(originalValue, merge.Address4))
			{
				if (found && !object.Equals(Address4, merge.Address4))
				{
					throw new MergePropertyException(EntityTypeName, "Address4", Address4, merge.Address4);
				}
				else
				{
					Address4 = merge.Address4;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("Address5", out originalValue);
			if (!found)
				originalValue = Address5;
			if (!object.Equals(originalValue, merge.Address5))
			{
				if (found && !object.Equals(Address5, merge.Address5))
				{
					throw new MergePropertyException(EntityTypeName, "Address5", Address5, merge.Address5);
				}
				else
				{
					Address5 = merge.Address5;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("ShipToAddress1", out originalValue);
			if (!found)
				originalValue = ShipToAddress1;
			if (!object.Equals(originalValue, merge.ShipToAddress1))
			{
				if (found && !object.Equals(ShipToAddress1, merge.ShipToAddress1))
				{
					throw new MergePropertyException(EntityTypeName, "ShipToAddress1", ShipToAddress1, merge.ShipToAddress1);
				}
				else
				{
					ShipToAddress1 = merge.ShipToAddress1;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("ShipToAddress2", out originalValue);
			if (!found)
				originalValue = ShipToAddress2;
			if (!object.Equals(originalValue, merge.ShipToAddress2))
			{
				if (found && !object.Equals(ShipToAddress2, merge.ShipToAddress2))
				{
					throw new MergePropertyException(EntityTypeName, "ShipToAddress2", ShipToAddress2, merge.ShipToAddress2);
				}
				else
				{
					ShipToAddress2 = merge.ShipToAddress2;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("ShipToAddress3", out originalValue);
			if (!found)
				originalValue = ShipToAddress3;
			if (!object.Equals(originalValue, merge.ShipToAddress3))
			{
				if (found && !object.Equals(ShipToAddress3, merge.ShipToAddress3))
				{
					throw new MergePropertyException(EntityTypeName, "ShipToAddress3", ShipToAddress3, merge.ShipToAddress3);
				}
				else
				{
					ShipToAddress3 = merge.ShipToAddress3;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("ShipToAddress4", out originalValue);
			if (!found)
				originalValue = ShipToAddress4;
			if (!object.Equals(originalValue, merge.ShipToAddress4))
			{
				if (found && !object.Equals(ShipToAddress4, merge.ShipToAddress4))
				{
					throw new MergePropertyException(EntityTypeName, "ShipToAddress4", ShipToAddress4, merge.ShipToAddress4);
				}
				else
				{
					ShipToAddress4 = merge.ShipToAddress4;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("ShipToAddress5", out originalValue);
			if (!found)
				originalValue = ShipToAddress5;
			if (!object.Equals(originalValue, merge.ShipToAddress5))
			{
				if (found && !object.Equals(ShipToAddress5, merge.ShipToAddress5))
				{
					throw new MergePropertyException(EntityTypeName, "ShipToAddress5", ShipToAddress5, merge.ShipToAddress5);
				}
				else
				{
					ShipToAddress5 = merge.ShipToAddress5;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("ShipToAddress6", out originalValue);
			if (!found)
				originalValue = ShipToAddress6;
			if (!object.Equals(originalValue, merge.ShipToAddress6))
			{
				if (found && !object.Equals(ShipToAddress6, merge.ShipToAddress6))
				{
					throw new MergePropertyException(EntityTypeName, "ShipToAddress6", ShipToAddress6, merge.ShipToAddress6);
				}
				else
				{
					ShipToAddress6 = merge.ShipToAddress6;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("ShipDate", out originalValue);
			if (!found)
				originalValue = ShipDate;
			if (!object.Equals(originalValue, merge.ShipDate))
			{
				if (found && !object.Equals(ShipDate, merge.ShipDate))
				{
					throw new MergePropertyException(EntityTypeName, "ShipDate", ShipDate, merge.ShipDate);
				}
				else
				{
					ShipDate = merge.ShipDate;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("OrderDate", out originalValue);
			if (!found)
				originalValue = OrderDate;
			if (!object.Equals(originalValue, merge.OrderDate))
			{
				if (found && !object.Equals(OrderDate, merge.OrderDate))
				{
					throw new MergePropertyException(EntityTypeName, "OrderDate", OrderDate, merge.OrderDate);
				}
				else
				{
					OrderDate = merge.OrderDate;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("Printed", out originalValue);
			if (!found)
				originalValue = Printed;
			if (!object.Equals(originalValue, merge.Printed))
			{
				if (found && !object.Equals(Printed, merge.Printed))
				{
					throw new MergePropertyException(EntityTypeName, "Printed", Printed, merge.Printed);
				}
				else
				{
					Printed = merge.Printed;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("Emailed", out originalValue);
			if (!found)
				originalValue = Emailed;
			if (!object.Equals(originalValue, merge.Emailed))
			{
				if (found && !object.Equals(Emailed, merge.Emailed))
				{
					throw new MergePropertyException(EntityTypeName, "Emailed", Emailed, merge.Emailed);
				}
				else
				{
					Emailed = merge.Emailed;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("User", out originalValue);
			if (!found)
				originalValue = User;
			if (!object.Equals(originalValue, merge.User))
			{
				if (found && !object.Equals(User, merge.User))
				{
					throw new MergePropertyException(EntityTypeName, "User", User, merge.User);
				}
				else
				{
					User = merge.User;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("DiscountPercent", out originalValue);
			if (!found)
				originalValue = DiscountPercent;
			if (!object.Equals(originalValue, merge.DiscountPercent))
			{
				if (found && !object.Equals(DiscountPercent, merge.DiscountPercent))
				{
					throw new MergePropertyException(EntityTypeName, "DiscountPercent", DiscountPercent, merge.DiscountPercent);
				}
				else
				{
					DiscountPercent = merge.DiscountPercent;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("DiscountDay", out originalValue);
			if (!found)
				originalValue = DiscountDay;
			if (!object.Equals(originalValue, merge.DiscountDay))
			{
				if (found && !object.Equals(DiscountDay, merge.DiscountDay))
				{
					throw new MergePropertyException(EntityTypeName, "DiscountDay", DiscountDay, merge.DiscountDay);
				}
				else
				{
					DiscountDay = merge.DiscountDay;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("NetDay", out originalValue);
			if (!found)
				originalValue = NetDay;
			if (!object.Equals(originalValue, merge.NetDay))
			{
				if (found && !object.Equals(NetDay, merge.NetDay))
				{
					throw new MergePropertyException(EntityTypeName, "NetDay", NetDay, merge.NetDay);
				}
				else
				{
					NetDay = merge.NetDay;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("Total", out originalValue);
			if (!found)
				originalValue = Total;
			if (!object.Equals(originalValue, merge.Total))
			{
				if (found && !object.Equals(Total, merge.Total))
				{
					throw new MergePropertyException(EntityTypeName, "Total", Total, merge.Total);
				}
				else
				{
					Total = merge.Total;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("JournalID", out originalValue);
			if (!found)
				originalValue = JournalID;
			if (!object.Equals(originalValue, merge.JournalID))
			{
				if (found && !object.Equals(JournalID, merge.JournalID))
				{
					throw new MergePropertyException(EntityTypeName, "JournalID", JournalID, merge.JournalID);
				}
				else
				{
					JournalID = merge.JournalID;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("Shipper", out originalValue);
			if (!found)
				originalValue = Shipper;
			if (!object.Equals(originalValue, merge.Shipper))
			{
				if (found && !object.Equals(Shipper, merge.Shipper))
				{
					throw new MergePropertyException(EntityTypeName, "Shipper", Shipper, merge.Shipper);
				}
				else
				{
					Shipper = merge.Shipper;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("IsQuote", out originalValue);
			if (!found)
				originalValue = IsQuote;
			if (!object.Equals(originalValue, merge.IsQuote))
			{
				if (found && !object.Equals(IsQuote, merge.IsQuote))
				{
					throw new MergePropertyException(EntityTypeName, "IsQuote", IsQuote, merge.IsQuote);
				}
				else
				{
					IsQuote = merge.IsQuote;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("IsImport", out originalValue);
			if (!found)
				originalValue = IsImport;
			if (!object.Equals(originalValue, merge.IsImport))
			{
				if (found && !object.Equals(IsImport, merge.IsImport))
				{
					throw new MergePropertyException(EntityTypeName, "IsImport", IsImport, merge.IsImport);
				}
				else
				{
					IsImport = merge.IsImport;
				}
			}
			// Property Getter/Setter properties
			found = GetOriginalFieldValue("DutyStore", out originalValue);
			if (!found)
				originalValue = DutyStore;
			if (!object.Equals(originalValue, merge.DutyStore))
			{
				if (found && !object.Equals(DutyStore, merge.DutyStore))
				{
					throw new MergePropertyException(EntityTypeName, "DutyStore", DutyStore, merge.DutyStore);
				}
				else
				{
					// This assignment goes through the DutyStore setter, so it raises the same pre
					// and post property notifications as a user edit.
					DutyStore = merge.DutyStore;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("CurrencyId", out originalValue);
			if (!found)
				originalValue = CurrencyId;
			if (!object.Equals(originalValue, merge.CurrencyId))
			{
				if (found && !object.Equals(CurrencyId, merge.CurrencyId))
				{
					throw new MergePropertyException(EntityTypeName, "CurrencyId", CurrencyId, merge.CurrencyId);
				}
				else
				{
					CurrencyId = merge.CurrencyId;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("ExchangeRate", out originalValue);
			if (!found)
				originalValue = ExchangeRate;
			if (!object.Equals(originalValue, merge.ExchangeRate))
			{
				if (found && !object.Equals(ExchangeRate, merge.ExchangeRate))
				{
					throw new MergePropertyException(EntityTypeName, "ExchangeRate", ExchangeRate, merge.ExchangeRate);
				}
				else
				{
					ExchangeRate = merge.ExchangeRate;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("IsPrepaid", out originalValue);
			if (!found)
				originalValue = IsPrepaid;
			if (!object.Equals(originalValue, merge.IsPrepaid))
			{
				if (found && !object.Equals(IsPrepaid, merge.IsPrepaid))
				{
					throw new MergePropertyException(EntityTypeName, "IsPrepaid", IsPrepaid, merge.IsPrepaid);
				}
				else
				{
					IsPrepaid = merge.IsPrepaid;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("PaidJor", out originalValue);
			if (!found)
				originalValue = PaidJor;
			if (!object.Equals(originalValue, merge.PaidJor))
			{
				if (found && !object.Equals(PaidJor, merge.PaidJor))
				{
					throw new MergePropertyException(EntityTypeName, "PaidJor", PaidJor, merge.PaidJor);
				}
				else
				{
					PaidJor = merge.PaidJor;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("PaymentType", out originalValue);
			if (!found)
				originalValue = PaymentType;
			if (!object.Equals(originalValue, merge.PaymentType))
			{
				if (found && !object.Equals(PaymentType, merge.PaymentType))
				{
					throw new MergePropertyException(EntityTypeName, "PaymentType", PaymentType, merge.PaymentType);
				}
				else
				{
					PaymentType = merge.PaymentType;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("CardName", out originalValue);
			if (!found)
				originalValue = CardName;
			if (!object.Equals(originalValue, merge.CardName))
			{
				if (found && !object.Equals(CardName, merge.CardName))
				{
					throw new MergePropertyException(EntityTypeName, "CardName", CardName, merge.CardName);
				}
				else
				{
					CardName = merge.CardName;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("AccountNum", out originalValue);
			if (!found)
				originalValue = AccountNum;
			if (!object.Equals(originalValue, merge.AccountNum))
			{
				if (found && !object.Equals(AccountNum, merge.AccountNum))
				{
					throw new MergePropertyException(EntityTypeName, "AccountNum", AccountNum, merge.AccountNum);
				}
				else
				{
					AccountNum = merge.AccountNum;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("DepartmentID", out originalValue);
			if (!found)
				originalValue = DepartmentID;
			if (!object.Equals(originalValue, merge.DepartmentID))
			{
				if (found && !object.Equals(DepartmentID, merge.DepartmentID))
				{
					throw new MergePropertyException(EntityTypeName, "DepartmentID", DepartmentID, merge.DepartmentID);
				}
				else
				{
					DepartmentID = merge.DepartmentID;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("Cleared", out originalValue);
			if (!found)
				originalValue = Cleared;
			if (!object.Equals(originalValue, merge.Cleared))
			{
				if (found && !object.Equals(Cleared, merge.Cleared))
				{
					throw new MergePropertyException(EntityTypeName, "Cleared", Cleared, merge.Cleared);
				}
				else
				{
					Cleared = merge.Cleared;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("ChequeID", out originalValue);
			if (!found)
				originalValue = ChequeID;
			if (!object.Equals(originalValue, merge.ChequeID))
			{
				if (found && !object.Equals(ChequeID, merge.ChequeID))
				{
					throw new MergePropertyException(EntityTypeName, "ChequeID", ChequeID, merge.ChequeID);
				}
				else
				{
					ChequeID = merge.ChequeID;
				}
			}
			// Order Quotes Getter/Setter properties
			found = GetOriginalFieldValue("InvLocationID", out originalValue);
			if (!found)
				originalValue = InvLocationID;
			if (!object.Equals(originalValue, merge.InvLocationID))
			{
				if (found && !object.Equals(InvLocationID, merge.InvLocationID))
				{
					throw new MergePropertyException(EntityTypeName, "InvLocationID", InvLocationID, merge.InvLocationID);
				}
				else
				{
					InvLocationID = merge.InvLocationID;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("IsRmBPLst", out originalValue);
			if (!found)
				originalValue = IsRmBPLst;
			if (!object.Equals(originalValue, merge.IsRmBPLst))
			{
				if (found && !object.Equals(IsRmBPLst, merge.IsRmBPLst))
				{
					throw new MergePropertyException(EntityTypeName, "IsRmBPLst", IsRmBPLst, merge.IsRmBPLst);
				}
				else
				{
					IsRmBPLst = merge.IsRmBPLst;
				}
			}
			// Inherited Getter/Setter properties
			found = GetOriginalFieldValue("LanguagePref", out originalValue);
			if (!found)
				originalValue = LanguagePref;
			if (!object.Equals(originalValue, merge.LanguagePref))
			{
				if (found && !object.Equals(LanguagePref, merge.LanguagePref))
				{
					throw new MergePropertyException(EntityTypeName, "LanguagePref", LanguagePref, merge.LanguagePref);
				}
				else
				{
					LanguagePref = merge.LanguagePref;
				}
			}

			// PerformSpecialMerging runs only after every scalar field has merged without
			// conflict. Any MergePropertyException above skips it, so fields merged before the
			// conflicting one stay assigned while later ones are left untouched.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Returns an new instance of PurchaseOrder that is based on the current
		/// data in the database as opposed to the database at the time this entity's data
		/// was loaded.  Even works for new instances to see if someone else has saved
		/// matching data (for conflict resolution).
		/// </summary>
		/// <returns>New entity instance based on current data</returns>
		protected override Entity NewBasedOnCurrent()
		{
			// A separate instance is loaded so that this entity's pending edits and original
			// values stay untouched. Merge then compares them against what is now stored.
			PurchaseOrder container = new PurchaseOrder();
			// This uses the current DHO key, which also lets a new, unsaved instance look for a
			// matching record saved by someone else.
			container.LoadByKey(DHO.Key);
			return container;
		}

		/// <summary>
		/// Provides access to the base class's Load method via a private scope
		/// that we can expose as public.
		/// </summary>
		/// <param name="keyInfo">Key of the record to load</param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			// base.Load is private here and reached through this wrapper. NewBasedOnCurrent can
			// therefore call it on another instance without adding a public overload.
			base.Load(keyInfo);
		}

		/// <summary>
		/// Loads the purchase order with the given ID.
		/// </summary>
		/// <param name="id">ID of the purchase order</param>
		/// <returns>True if the purchase order was found and loaded</returns>
		public bool Load(int id)
		{
			// TryLoad returns false when no record has the ID. PostPropertySet then runs only
			// after a successful load, so a failed lookup raises no change notification.
			bool result = TryLoad(new KeyInfo<int>(id));
			if (result)
			{
				PostPropertySet();
			}
			return result;
		}

		/// <summary>
		/// Loads the purchase order with the given ID, which is expected to exist.
		/// </summary>
		/// <param name="id">ID of the purchase order</param>
		public void LoadExists(int id)
		{
			// Unlike Load(int), this goes through base.Load with no success check. It is meant for
			// IDs the caller already knows exist.
			base.Load(new KeyInfo<int>(id));
			// PostPropertySet runs after the load so listeners see the loaded values.
			PostPropertySet();
		}
		#endregion

		#region Public Operations - Static Methods
		/// <summary>
		/// Deletes all the Purchase Order records in the database.
		/// </summary>
		/// <returns>Count of records deleted</returns>
		public static int DeleteAll()
		{
			int count = 0;
			try
			{
				// DeleteAll removes every purchase order record, not only those matching this
				// instance.
				count = PurchaseOrderDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				// Inside an open transaction the DatabaseException is rethrown so the transaction
				// owner sees the failure and can roll back. Outside a transaction it is handed to
				// DomainExceptionHandler instead. If the handler returns, the method returns 0,
				// which a caller cannot tell apart from an empty table.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(exception);
			}
			return count;
		}

		/// <summary>
		/// Returns the count of all current Purchase Order records without
		/// loading any entities.
		/// </summary>
		/// <returns>Count of all records</returns>
		public static long CountAll()
		{
			long count = 0;
			try
			{
				count = PurchaseOrderDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				// The same transaction rule applies here. A handled failure outside a transaction
				// returns a count of 0.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(exception);
			}
			return count;
		}

		/// <summary>
		/// Checks to see if any Purchase Order exist.
		/// </summary>
		/// <returns>True if there are any records in the database.</returns>
		public static bool DoesAnyExist()
		{
			bool doesExist = false;
			try
			{
				doesExist = PurchaseOrderDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				// The same transaction rule applies here. A handled failure outside a transaction
				// returns false, as if no purchase order existed.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(exception);
			}
			return doesExist;
		}

		/// <summary>
		/// Checks to see if a Purchase Order with the given ID exists.
		/// </summary>
		/// <param name="id">ID of the record to look for</param>
		/// <returns>True if the record exists in the database.</returns>
		public static bool DoesExist(int id)
		{
			bool doesExist = false;
			try
			{
				doesExist = DoesEntityExist(new KeyInfo<int>(id), PurchaseOrderDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				// The same transaction rule applies here. A handled failure outside a transaction
				// reports the ID as not existing.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(exception);
			}
			return doesExist;
		}

		/// <summary>
		/// Deletes this entity from the database based on the ID given.
		/// </summary>
		/// <param name="id">ID of the record to delete</param>
		public static void Delete(int id)
		{
			try
			{
				// The single ID is wrapped in a one-element key array because DeleteKeys works on
				// a batch of keys.
				PurchaseOrderDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				// The same transaction rule applies here. A handled failure outside a transaction
				// ends silently, so the caller gets no sign that the record may still exist.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(exception);
			}
		}

		/// <summary>
		/// Deletes the Purchase Order records matching the given filter.
		/// </summary>
		/// <param name="filter">Filter selecting the records to delete</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				PurchaseOrderDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				// The same transaction rule applies here. A handled failure outside a transaction
				// ends silently, and the filter's records may be left in place.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				else
					DomainExceptionHandler.HandleException(exception);
			}
		}
		#endregion
	}
}
