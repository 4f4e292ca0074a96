/*
 * Wraps the fields of an APARTransDetailDHO data holder as change-tracked entity properties and
 * merges them with a copy read from storage. Each stored property reads from and writes to the
 * holder returned by MyDHO. Setters skip values equal to the current one and wrap the write
 * between PrePropertySet and PostPropertySet. BankAccount joins two protected fields, the account
 * number and the department, into one account object. Merge checks each field against its recorded
 * original and the stored copy, then hands over to PerformSpecialMerging.
 */
using System;
using System.ComponentModel.Design;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.InteropToLegacy;
using System.Linq.Expressions;
using System.Xml.Serialization;
using System.Collections.Concurrent;

namespace Sage.Simply.Domain.Entities
{
			/// <summary>
			/// Abstract base whose state lives entirely in the attached DHO, so no property holds a
			/// value of its own. Reading any property before a DHO is attached depends on what the
			/// base class returns for DHO.
			/// </summary>
			public abstract class APARTransDetail : SimplyEntity
			{
				#region Constructors
				/// <summary>
				/// Every constructor sets MergeRule to TableMergeRule.Default, so every instance
				/// starts with the same merge rule whichever constructor is used.
				/// </summary>
				public APARTransDetail() { MergeRule = TableMergeRule.Default; }
				public APARTransDetail(ITracksChanges parent, string parentPropertyName)
					: base(parent, parentPropertyName) { MergeRule = TableMergeRule.Default; }
				/// <summary>
				/// SetDHO runs before MergeRule is assigned, so the data holder is in place by the
				/// time the merge rule is set.
				/// </summary>
				public APARTransDetail(ITracksChanges parent, string parentPropertyName, APARTransDetailDHO dho)
					: base(parent, parentPropertyName) { SetDHO(dho); MergeRule = TableMergeRule.Default; }
				#endregion
            
				#region Properties
    		
    		/// <summary>
    		/// Every stored property follows this pattern: the getter reads straight from MyDHO,
    		/// and the setter only acts when the new value differs from the current one, so
    		/// assigning the same value raises no change notifications.
    		/// </summary>
    		public virtual int ChequeID
    		{
    			get
				{
					return MyDHO.ChequeID;
				}
				
				set
				{
					if (ChequeID != value)
					{
						// The old value is captured through the getter before the DHO is written,
						// so PrePropertySet receives both the old and the new value.
						PrePropertySet("ChequeID", ChequeID, value);
						// PostPropertySet sits in finally, so it runs even if the write to the DHO
						// throws, and every PrePropertySet call is matched.
						try
						{
					        MyDHO.ChequeID = value;
						}
						finally
						{
							PostPropertySet("ChequeID", value);
						}
					}
				}
    		}
				#region IsCreditCardTrans
    		public virtual bool IsCreditCardTrans
    		{
    			get
				{
					return MyDHO.IsCreditCardTrans;
				}
				
				set
				{
					if (IsCreditCardTrans != value)
					{
						PrePropertySet("IsCreditCardTrans", IsCreditCardTrans, value);
						try
						{
					        MyDHO.IsCreditCardTrans = value;
						}
						finally
						{
							PostPropertySet("IsCreditCardTrans", value);
						}
					}
				}
    		}
				#endregion
    		public virtual double AmtOwing
    		{
    			get
				{
					return MyDHO.AmtOwing;
				}
				
				set
				{
					if (AmtOwing != value)
					{
						PrePropertySet("AmtOwing", AmtOwing, value);
						try
						{
					        MyDHO.AmtOwing = value;
						}
						finally
						{
							PostPropertySet("AmtOwing", value);
						}
					}
				}
    		}
				#region BankDeptID
    		/// <summary>
    		/// Protected, and set from outside only through the BankAccount setter together with
    		/// BankAcctNumber. Merge also writes it directly.
    		/// </summary>
    		protected virtual int BankDeptID
    		{
    			get
				{
					return MyDHO.BankDeptID;
				}
				
				set
				{
					if (BankDeptID != value)
					{
						PrePropertySet("BankDeptID", BankDeptID, value);
						try
						{
					        MyDHO.BankDeptID = value;
						}
						finally
						{
							PostPropertySet("BankDeptID", value);
						}
					}
				}
    		}
				#endregion
    		public virtual bool IsReversed
    		{
    			get
				{
					return MyDHO.IsReversed;
				}
				
				set
				{
					if (IsReversed != value)
					{
						PrePropertySet("IsReversed", IsReversed, value);
						try
						{
					        MyDHO.IsReversed = value;
						}
						finally
						{
							PostPropertySet("IsReversed", value);
						}
					}
				}
    		}
    
    		#region BankAccount
    		/// <summary>
    		/// A combined view, not a stored field: it has no equality guard of its own and no
    		/// notifications beyond those of the two underlying fields.
    		/// </summary>
    		public Sage.Simply.DataTypes.IAcctNum BankAccount
    		{
    			get
				{
					// A new account object is built from the current number and department on
					// every read, so changes made to a returned object are not written back.
					return VersionFactoryDomainData.Instance.CreateAccountNum(BankAcctNumber, BankDeptID);
				}
				set
				{
					// The number is written before the department, so one assignment can raise two
					// separate change notifications, one for each field that actually differs.
					BankAcctNumber = value.AcctNumAsID;
					BankDeptID = AcctNum.GetDepartmentID(value);
				}
    		}
    		#endregion
    		#region BankAcctNumber
    		/// <summary>
    		/// Holds the account number half of BankAccount. Merge can set it independently of
    		/// BankDeptID.
    		/// </summary>
    		protected virtual int BankAcctNumber
    		{
    			get
				{
					return MyDHO.BankAcctNumber;
				}
				
				set
				{
					if (BankAcctNumber != value)
					{
						PrePropertySet("BankAcctNumber", BankAcctNumber, value);
						try
						{
					        MyDHO.BankAcctNumber = value;
						}
						finally
						{
							PostPropertySet("BankAcctNumber", value);
						}
					}
				}
    		}
				#endregion
    		public virtual bool IsHistTrans
    		{
    			get
				{
					return MyDHO.IsHistTrans;
				}
				
				set
				{
					if (IsHistTrans != value)
					{
						PrePropertySet("IsHistTrans", IsHistTrans, value);
						try
						{
					        MyDHO.IsHistTrans = value;
						}
						finally
						{
							PostPropertySet("IsHistTrans", value);
						}
					}
				}
    		}
    		public virtual string Source
    		{
    			get
				{
					return MyDHO.Source;
				}
				
				set
				{
					if (Source != value)
					{
						PrePropertySet("Source", Source, value);
						try
						{
					        MyDHO.Source = value;
						}
						finally
						{
							PostPropertySet("Source", value);
						}
					}
				}
    		}
    		public virtual short TransType
    		{
    			get
				{
					return MyDHO.TransType;
				}
				
				set
				{
					if (TransType != value)
					{
						PrePropertySet("TransType", TransType, value);
						try
						{
					        MyDHO.TransType = value;
						}
						finally
						{
							PostPropertySet("TransType", value);
						}
					}
				}
    		}
    		public virtual double Amount
    		{
    			get
				{
					return MyDHO.Amount;
				}
				
				set
				{
					if (Amount != value)
					{
						PrePropertySet("Amount", Amount, value);
						try
						{
					        MyDHO.Amount = value;
						}
						finally
						{
							PostPropertySet("Amount", value);
						}
					}
				}
    		}
    		/// <summary>
    		/// A nullable date: the inequality check and Merge's Object.Equals both treat two nulls
    		/// as equal and a null against a value as different.
    		/// </summary>
    		public virtual DateTime? Date
    		{
    			get
				{
					return MyDHO.Date;
				}
				
				set
				{
					if (Date != value)
					{
						PrePropertySet("Date", Date, value);
						try
						{
					        MyDHO.Date = value;
						}
						finally
						{
							PostPropertySet("Date", value);
						}
					}
				}
    		}
				#region AmountHome
    		/// <summary>
    		/// The DHO stores a plain double, and the getter wraps it in a new Money on every read.
    		/// </summary>
    		public virtual Money AmountHome
    		{
    			get
				{
					return new Money(MyDHO.AmountHome);
				}
				
				set
				{
					if (AmountHome != value)
					{
						// The change notifications carry the raw double from value.Amount, not the
						// Money object, so tracked old and new values for this field are numbers.
						PrePropertySet("AmountHome", AmountHome, value.Amount);
						try
						{
					        MyDHO.AmountHome = value.Amount;
						}
						finally
						{
							PostPropertySet("AmountHome", value.Amount);
						}
					}
				}
    		}
				#endregion
				#region ExchRate
    		/// <summary>
    		/// Compared with exact double inequality, so any difference at all in the rate counts
    		/// as a change.
    		/// </summary>
    		public virtual double ExchRate
    		{
    			get
				{
					return MyDHO.ExchRate;
				}
				
				set
				{
					if (ExchRate != value)
					{
						PrePropertySet("ExchRate", ExchRate, value);
						try
						{
					        MyDHO.ExchRate = value;
						}
						finally
						{
							PostPropertySet("ExchRate", value);
						}
					}
				}
    		}
				#endregion
    		public virtual int TransID
    		{
    			get
				{
					return MyDHO.TransID;
				}
				
				set
				{
					if (TransID != value)
					{
						PrePropertySet("TransID", TransID, value);
						try
						{
					        MyDHO.TransID = value;
						}
						finally
						{
							PostPropertySet("TransID", value);
						}
					}
				}
    		}
    		public virtual int ID
    		{
    			get
				{
					return MyDHO.ID;
				}
				
				set
				{
					if (ID != value)
					{
						PrePropertySet("ID", ID, value);
						try
						{
					        MyDHO.ID = value;
						}
						finally
						{
							PostPropertySet("ID", value);
						}
					}
				}
    		}
				#region MyDHO
				/// <summary>
				/// Casts the base DHO to APARTransDetailDHO on each access. A holder of another
				/// type raises an InvalidCastException from any property.
				/// </summary>
				protected APARTransDetailDHO MyDHO{ get { return (APARTransDetailDHO)DHO; } }
				#endregion
				#endregion
				
				#region Methods
				#region Rejecting Changes
				/// <summary>
				/// Adds nothing here and defers entirely to the base class.
				/// </summary>
				public override void RejectChanges()
				{
					base.RejectChanges();
				}
				#endregion
				#region Changes To DHO
				private void DetachFromWrappers()
				{
				}
				/// <summary>
				/// DetachFromWrappers runs before the base attaches the new holder, and the same
				/// order is kept when detaching.
				/// </summary>
				protected override void AttachToDataSource(EntityDHO dho)
				{
					DetachFromWrappers();
					
					base.AttachToDataSource(dho);
				}
				protected override void DetachFromDataSource()
				{
					DetachFromWrappers();
					
					base.DetachFromDataSource();
				}
				#endregion
				#region ResetAsAdded
				/// <summary>
				/// Defers to the base class with no entity-specific reset.
				/// </summary>
				protected override void ResetAsAddedInternal()
				{
					base.ResetAsAddedInternal();
				}
				#endregion
				#region Merging
				/// <summary>
				/// Three-way merge against the stored copy. For each field, "original" holds the recorded
				/// original value if there is one, else the current value. If the stored copy equals
				/// original, nothing changed on disk and local edits stand. Otherwise the disk value is
				/// taken, unless this field was edited locally to something different, which
				/// throws.
				/// </summary>
				public override void Merge(object fromDisk, bool throwIfMergeRequired)
				{
					// A null argument or an object of another type both fail the cast and throw
					// with the property name "none" before any field is touched.
					APARTransDetail entity = fromDisk as APARTransDetail;
					if (entity == null)
						throw new MergePropertyException("APARTransDetail", "none", this, null);
					
					// One out variable is reused for every field, and each field reassigns it
					// before it is read.
					object original = null;
					bool hasOriginal = GetOriginalFieldValue("ChequeID", out original);
					if (!hasOriginal)
						original = ChequeID;
					// Worked case with no recorded original: current 100 and stored 150 give an
					// original of 100, which differs from 150, so the stored 150 is taken. With
					// current 100 and stored 100 nothing happens.
					if (!Object.Equals(original, entity.ChequeID))
					{
						// Worked case with a recorded original: original 100, current 120 and
						// stored 150 throws because 120 differs from 150. Original 100, current
						// 150 and stored 150 does not throw, and the assignment that follows is a
						// no-op because the setter sees an equal value.
						if ((hasOriginal) && (!Object.Equals(ChequeID, entity.ChequeID)))
							throw new MergePropertyException("APARTransDetail", "ChequeID", ChequeID, entity.ChequeID);
						// The value goes through the public setter, so a merged value raises the
						// same PrePropertySet and PostPropertySet notifications as a user edit.
						ChequeID = entity.ChequeID;
					}
					hasOriginal = GetOriginalFieldValue("IsCreditCardTrans", out original);
					if (!hasOriginal)
						original = IsCreditCardTrans;
					if (!Object.Equals(original, entity.IsCreditCardTrans))
					{
						if ((hasOriginal) && (!Object.Equals(IsCreditCardTrans, entity.IsCreditCardTrans)))
							throw new MergePropertyException("APARTransDetail", "IsCreditCardTrans", IsCreditCardTrans, entity.IsCreditCardTrans);
						IsCreditCardTrans = entity.IsCreditCardTrans;
					}
					hasOriginal = GetOriginalFieldValue("AmtOwing", out original);
					if (!hasOriginal)
						original = AmtOwing;
					if (!Object.Equals(original, entity.AmtOwing))
					{
						if ((hasOriginal) && (!Object.Equals(AmtOwing, entity.AmtOwing)))
							throw new MergePropertyException("APARTransDetail", "AmtOwing", AmtOwing, entity.AmtOwing);
						AmtOwing = entity.AmtOwing;
					}
					hasOriginal = GetOriginalFieldValue("BankDeptID", out original);
					if (!hasOriginal)
						original = BankDeptID;
					if (!Object.Equals(original, entity.BankDeptID))
					{
						if ((hasOriginal) && (!Object.Equals(BankDeptID, entity.BankDeptID)))
							throw new MergePropertyException("APARTransDetail", "BankDeptID", BankDeptID, entity.BankDeptID);
						BankDeptID = entity.BankDeptID;
					}
					hasOriginal = GetOriginalFieldValue("IsReversed", out original);
					if (!hasOriginal)
						original = IsReversed;
					if (!Object.Equals(original, entity.IsReversed))
					{
						if ((hasOriginal) && (!Object.Equals(IsReversed, entity.IsReversed)))
							throw new MergePropertyException("APARTransDetail", "IsReversed", IsReversed, entity.IsReversed);
						IsReversed = entity.IsReversed;
					}
					// BankAcctNumber and BankDeptID are merged as independent fields, so the two
					// halves of BankAccount can come from different sides.
					hasOriginal = GetOriginalFieldValue("BankAcctNumber", out original);
					if (!hasOriginal)
						original = BankAcctNumber;
					if (!Object.Equals(original, entity.BankAcctNumber))
					{
						if ((hasOriginal) && (!Object.Equals(BankAcctNumber, entity.BankAcctNumber)))
							throw new MergePropertyException("APARTransDetail", "BankAcctNumber", BankAcctNumber, entity.BankAcctNumber);
						BankAcctNumber = entity.BankAcctNumber;
					}
					hasOriginal = GetOriginalFieldValue("IsHistTrans", out original);
					if (!hasOriginal)
						original = IsHistTrans;
					if (!Object.Equals(original, entity.IsHistTrans))
					{
						if ((hasOriginal) && (!Object.Equals(IsHistTrans, entity.IsHistTrans)))
							throw new MergePropertyException("APARTransDetail", "IsHistTrans", IsHistTrans, entity.IsHistTrans);
						IsHistTrans = entity.IsHistTrans;
					}
					hasOriginal = GetOriginalFieldValue("Source", out original);
					if (!hasOriginal)
						original = Source;
					if (!Object.Equals(original, entity.Source))
					{
						if ((hasOriginal) && (!Object.Equals(Source, entity.Source)))
							throw new MergePropertyException("APARTransDetail", "Source", Source, entity.Source);
						Source = entity.Source;
					}
					hasOriginal = GetOriginalFieldValue("TransType", out original);
					if (!hasOriginal)
						original = TransType;
					if (!Object.Equals(original, entity.TransType))
					{
						if ((hasOriginal) && (!Object.Equals(TransType, entity.TransType)))
							throw new MergePropertyException("APARTransDetail", "TransType", TransType, entity.TransType);
						TransType = entity.TransType;
					}
					hasOriginal = GetOriginalFieldValue("Amount", out original);
					if (!hasOriginal)
						original = Amount;
					if (!Object.Equals(original, entity.Amount))
					{
						if ((hasOriginal) && (!Object.Equals(Amount, entity.Amount)))
							throw new MergePropertyException("APARTransDetail", "Amount", Amount, entity.Amount);
						Amount = entity.Amount;
					}
					// Both sides are nullable DateTime values, and Object.Equals compares them by
					// value, including the null case.
					hasOriginal = GetOriginalFieldValue("Date", out original);
					if (!hasOriginal)
						original = Date;
					if (!Object.Equals(original, entity.Date))
					{
						if ((hasOriginal) && (!Object.Equals(Date, entity.Date)))
							throw new MergePropertyException("APARTransDetail", "Date", Date, entity.Date);
						Date = entity.Date;
					}
					hasOriginal = GetOriginalFieldValue("AmountHome", out original);
					if (!hasOriginal)
						original = AmountHome;
					if (!Object.Equals(original, entity.AmountHome))
					{
						if ((hasOriginal) && (!Object.Equals(AmountHome, entity.AmountHome)))
							throw new MergePropertyException("APARTransDetail", "AmountHome", AmountHome, entity.AmountHome);
						AmountHome = entity.AmountHome;
					}
					hasOriginal = GetOriginalFieldValue("ExchRate", out original);
					if (!hasOriginal)
						original = ExchRate;
					if (!Object.Equals(original, entity.ExchRate))
					{
						if ((hasOriginal) && (!Object.Equals(ExchRate, entity.ExchRate)))
							throw new MergePropertyException("APARTransDetail", "ExchRate", ExchRate, entity.ExchRate);
						ExchRate = entity.ExchRate;
					}
					hasOriginal = GetOriginalFieldValue("TransID", out original);
					if (!hasOriginal)
						original = TransID;
					if (!Object.Equals(original, entity.TransID))
					{
						if ((hasOriginal) && (!Object.Equals(TransID, entity.TransID)))
							throw new MergePropertyException("APARTransDetail", "TransID", TransID, entity.TransID);
						TransID = entity.TransID;
					}
					// ID is merged like any other field, so a stored copy with a different ID
					// replaces the local one unless a recorded original makes it a conflict.
					hasOriginal = GetOriginalFieldValue("ID", out original);
					if (!hasOriginal)
						original = ID;
					if (!Object.Equals(original, entity.ID))
					{
						if ((hasOriginal) && (!Object.Equals(ID, entity.ID)))
							throw new MergePropertyException("APARTransDetail", "ID", ID, entity.ID);
						ID = entity.ID;
					}
					// Runs only if no field conflict threw. Fields are merged one at a time, so
					// when a later field throws, the fields before it have already been
					// overwritten. throwIfMergeRequired only reaches this call, and the field
					// checks above throw whatever its value.
					PerformSpecialMerging(fromDisk, throwIfMergeRequired);
				}
				#endregion
				#endregion
	}
}
