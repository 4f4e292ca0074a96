// Generated file: DO NOT EDIT DIRECTLY

using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
	public class RcEntryGJTax : RcEntryBase, IGJTaxLineToSave
	{
		#region Constructors

		public RcEntryGJTax()
		{
			this.MergeRule = TableMergeRule.TwoWayDate;
		}

		public RcEntryGJTax(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.TwoWayDate;
		}

		public RcEntryGJTax(ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.RcEntryGJTaxDHO dho)
			: base(parent, parentPropertyName)
		{
			SetDHO(dho);
			this.MergeRule = TableMergeRule.TwoWayDate;
		}

		/// <summary>
		/// This constructor sets the pid of this entity.
		/// </summary>
		/// <remarks>It does not check that the entity already exists or not.</remarks>
		public RcEntryGJTax(int rCGenId, short lineNum )
		{
			MyDHO.RCGenId = rCGenId;
			MyDHO.LineNum = lineNum;
			this.MergeRule = TableMergeRule.TwoWayDate;
		}

		#endregion

		#region Public Properties

		protected Sage.Simply.DataAccess.RcEntryGJTaxDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (Sage.Simply.DataAccess.RcEntryGJTaxDHO)DHO; }
		}

        public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey>)MyDHO.Key; }
		}

		protected override EntityDLO DLO
		{
			get { return RcEntryGJTaxDLO.Instance;  }
		}

		public virtual int RCGenId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.RCGenId; }
			set 
			{
				if ( RCGenId != value )
				{
					PrePropertySet(this.GetCalledProperty<RcEntryGJTax>(o=>o.RCGenId), RCGenId, value);
					try
					{
						MyDHO.RCGenId = value;
					}
					finally
					{
						PostPropertySet("RCGenId", value);
					}
				}
			}
		}

		public virtual short LineNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.LineNum; }
			set 
			{
				if ( LineNum != value )
				{
					PrePropertySet(this.GetCalledProperty<RcEntryGJTax>(o=>o.LineNum), LineNum, value);
					try
					{
						MyDHO.LineNum = value;
					}
					finally
					{
						PostPropertySet("LineNum", value);
					}
				}
			}
		}

		public virtual int TaxAuth
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.TaxAuth; }
			set 
			{
				if ( TaxAuth != value )
				{
					PrePropertySet(this.GetCalledProperty<RcEntryGJTax>(o=>o.TaxAuth), TaxAuth, value);
					try
					{
						MyDHO.TaxAuth = value;
					}
					finally
					{
						PostPropertySet("TaxAuth", value);
					}
				}
			}
		}

		public virtual int TaxCode
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.TaxCode; }
			set 
			{
				if ( TaxCode != value )
				{
					PrePropertySet(this.GetCalledProperty<RcEntryGJTax>(o=>o.TaxCode), TaxCode, value);
					try
					{
						MyDHO.TaxCode = value;
					}
					finally
					{
						PostPropertySet("TaxCode", value);
					}
				}
			}
		}

		public virtual MODULES Type
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Type; }
			set 
			{
				if ( Type != value )
				{
					PrePropertySet(this.GetCalledProperty<RcEntryGJTax>(o=>o.Type), Type, value);
					try
					{
						MyDHO.Type = value;
					}
					finally
					{
						PostPropertySet("Type", value);
					}
				}
			}
		}

		public virtual double Tax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Tax; }
			set 
			{
				if ( Tax != value )
				{
					PrePropertySet(this.GetCalledProperty<RcEntryGJTax>(o=>o.Tax), Tax, value);
					try
					{
						MyDHO.Tax = value;
					}
					finally
					{
						PostPropertySet("Tax", value);
					}
				}
			}
		}

		public virtual double OthTax
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.OthTax; }
			set 
			{
				if ( OthTax != value )
				{
					PrePropertySet(this.GetCalledProperty<RcEntryGJTax>(o=>o.OthTax), OthTax, value);
					try
					{
						MyDHO.OthTax = value;
					}
					finally
					{
						PostPropertySet("OthTax", value);
					}
				}
			}
		}

		public virtual double Taxable
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Taxable; }
			set 
			{
				if ( Taxable != value )
				{
					PrePropertySet(this.GetCalledProperty<RcEntryGJTax>(o=>o.Taxable), Taxable, value);
					try
					{
						MyDHO.Taxable = value;
					}
					finally
					{
						PostPropertySet("Taxable", value);
					}
				}
			}
		}

		#endregion

		#region Public Methods used by presentation

		/// <summary>
		/// This method locks the fake PID and returns a unique number each time its used.  Numbers will be large and the next valid
		/// PID for this entity is maintained in another table RcEntryGJTax.
		/// <para>
		/// This is generally used to get a PID in the raw sense without touching the database and it is made to play well in multi-user
		/// environments.
		/// </para>
		/// <para> It is also intented to be called outside of a transaction that you may need to save this entity. </para>
		/// </summary>
		/// <returns>A PID that is unique and should be assigned using IDPropertyName</returns>
		public override int LockNextPID()
		{
			return RcEntryGJTaxDLO.Instance.LockNextPID( ConnectionManager.Instance.GlobalOperation );
		}

		/// <summary>
		/// This method locks the fake PID and returns the current value without incrementing it.  Numbers will be large and the next valid
		/// PID for this entity is maintained in another table RcEntryGJTax.
		/// <para>
		/// This is generally used to determine the PID that will be assigned to an entity without touching the 
		/// database and it is useful for displaying the potential PID.
		/// </para>
		/// </summary>
		/// <returns>The next PID value that is unique and will likely be assigned to the next new entity.</returns>
		public override int GetNextPID()
		{
			return RcEntryGJTaxDLO.Instance.GetNextPID( ConnectionManager.Instance.GlobalOperation );
		}

		#endregion

		public override bool IsStatusChanged()
		{
			return RcEntryGJTaxDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			return new RcEntryGJTax();
		}

		protected override EntityDHO CreateDHO()
		{
			return new Sage.Simply.DataAccess.RcEntryGJTaxDHO();
		}

		public override bool Load()
		{
			bool returnValue = Load(MyDHO.RCGenId, MyDHO.LineNum);
			if (returnValue)
			{
				PostPropertySet("", null);
			}
			return returnValue;
		}


		public bool LoadWithChildren( int rCGenId, short lineNum )
		{
			return LoadWithChildren(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey(rCGenId, lineNum)));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			MyDHO.RCGenId = 0;
			MyDHO.LineNum = 0;
		}

		public override void Merge( object fromDisk, bool throwIfMergeRequired )
		{
			RcEntryGJTax fromDiskEntity = fromDisk as RcEntryGJTax;
			if( fromDiskEntity == null )
				throw new MergePropertyException("RcEntryGJTax", "none", this, null);

			//Now process this generation's entity properties
			object original = null;
			bool hasOriginal = false;

			//Make sure the Entity has the same identity (primary key) first
			hasOriginal = GetOriginalFieldValue(this.GetCalledProperty<RcEntryGJTax>(o=>o.RCGenId), out original);
			if (!hasOriginal) original = RCGenId;
			if( !Object.Equals(original, fromDiskEntity.RCGenId) )
			{
				if (hasOriginal && !Object.Equals(RCGenId, fromDiskEntity.RCGenId))
				{
					 throw new MergePropertyException("RcEntryGJTax", "RCGenId", RCGenId, fromDiskEntity.RCGenId);
				}
				else RCGenId = fromDiskEntity.RCGenId;
			}
			hasOriginal = GetOriginalFieldValue(this.GetCalledProperty<RcEntryGJTax>(o=>o.LineNum), out original);
			if (!hasOriginal) original = LineNum;
			if( !Object.Equals(original, fromDiskEntity.LineNum) )
			{
				if (hasOriginal && !Object.Equals(LineNum, fromDiskEntity.LineNum))
				{
					 throw new MergePropertyException("RcEntryGJTax", "LineNum", LineNum, fromDiskEntity.LineNum);
				}
				else LineNum = fromDiskEntity.LineNum;
			}

			//Merge each attribute if necessary
			hasOriginal = GetOriginalFieldValue(this.GetCalledProperty<RcEntryGJTax>(o=>o.TaxAuth), out original);
			if (!hasOriginal) original = TaxAuth;
			if( !Object.Equals(original, fromDiskEntity.TaxAuth) )
			{
				if (hasOriginal && !Object.Equals(TaxAuth, fromDiskEntity.TaxAuth))
				{
					 throw new MergePropertyException("RcEntryGJTax", "TaxAuth", TaxAuth, fromDiskEntity.TaxAuth);
				}
				else TaxAuth = fromDiskEntity.TaxAuth;
			}
			hasOriginal = GetOriginalFieldValue(this.GetCalledProperty<RcEntryGJTax>(o=>o.TaxCode), out original);
			if (!hasOriginal) original = TaxCode;
			if( !Object.Equals(original, fromDiskEntity.TaxCode) )
			{
				if (hasOriginal && !Object.Equals(TaxCode, fromDiskEntity.TaxCode))
				{
					 throw new MergePropertyException("RcEntryGJTax", "TaxCode", TaxCode, fromDiskEntity.TaxCode);
				}
				else TaxCode = fromDiskEntity.TaxCode;
			}
			hasOriginal = GetOriginalFieldValue(this.GetCalledProperty<RcEntryGJTax>(o=>o.Type), out original);
			if (!hasOriginal) original = Type;
			if( !Object.Equals(original, fromDiskEntity.Type) )
			{
				if (hasOriginal && !Object.Equals(Type, fromDiskEntity.Type))
				{
					 throw new MergePropertyException("RcEntryGJTax", "Type", Type, fromDiskEntity.Type);
				}
				else Type = fromDiskEntity.Type;
			}
			hasOriginal = GetOriginalFieldValue(this.GetCalledProperty<RcEntryGJTax>(o=>o.Tax), out original);
			if (!hasOriginal) original = Tax;
			if( !Object.Equals(original, fromDiskEntity.Tax) )
			{
				if (hasOriginal && !Object.Equals(Tax, fromDiskEntity.Tax))
				{
					 throw new MergePropertyException("RcEntryGJTax", "Tax", Tax, fromDiskEntity.Tax);
				}
				else Tax = fromDiskEntity.Tax;
			}
			hasOriginal = GetOriginalFieldValue(this.GetCalledProperty<RcEntryGJTax>(o=>o.OthTax), out original);
			if (!hasOriginal) original = OthTax;
			if( !Object.Equals(original, fromDiskEntity.OthTax) )
			{
				if (hasOriginal && !Object.Equals(OthTax, fromDiskEntity.OthTax))
				{
					 throw new MergePropertyException("RcEntryGJTax", "OthTax", OthTax, fromDiskEntity.OthTax);
				}
				else OthTax = fromDiskEntity.OthTax;
			}
			hasOriginal = GetOriginalFieldValue(this.GetCalledProperty<RcEntryGJTax>(o=>o.Taxable), out original);
			if (!hasOriginal) original = Taxable;
			if( !Object.Equals(original, fromDiskEntity.Taxable) )
			{
				if (hasOriginal && !Object.Equals(Taxable, fromDiskEntity.Taxable))
				{
					 throw new MergePropertyException("RcEntryGJTax", "Taxable", Taxable, fromDiskEntity.Taxable);
				}
				else Taxable = fromDiskEntity.Taxable;
			}
			PerformSpecialMerging( fromDisk, throwIfMergeRequired );
		}

		protected override Entity NewBasedOnCurrent()
		{
			RcEntryGJTax theNewEntity = new RcEntryGJTax();
			theNewEntity.LoadByKey(this.DHO.Key);
			return theNewEntity;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		/// <summary>
		/// This method will delete all the rows associated with this Entity from the database.
		/// </summary>
		/// <returns>
		/// This method returns the total row's modified as a result of the delete operation.  Since
		/// referential integrity is strongly enforced, there may be more rows modified than the number
		/// asked to be deleted as a result of deleting child rows.
		/// </returns>
		public static int DeleteAll()
		{
			int returnValue = 0;

			try
			{
				returnValue = RcEntryGJTaxDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dbex);
			}

			return returnValue;
		}

		public static long CountAll()
		{
			long lReturnValue = 0;

			try
			{
				lReturnValue = RcEntryGJTaxDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dbex);
			}

			return lReturnValue;
		}

		/// <summary>
		/// This method determines if any RcEntryGJTax have been saved.
		/// </summary>
		/// <returns>
		/// This method returns true if any RcEntryGJTax have been ever been saved to the database, otherwise it
		/// returns false.
		/// </returns>
		public static bool DoesAnyExist()
		{
			bool bReturnValue = false;

			try
			{
				bReturnValue = RcEntryGJTaxDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dbex);
			}

			return bReturnValue;
		}

		/// <summary>
		/// This method will delete a row from the database based on the Primary Key.
		/// </summary>
		public static void Delete( int rCGenId, short lineNum )
		{
		try
			{
				RcEntryGJTaxDLO.Instance.DeleteKeys( new KeyInfoBase[] {new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey(rCGenId, lineNum))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dbex);
			}
		}

		public bool Load( int rCGenId, short lineNum )
		{
			if (TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey(rCGenId, lineNum))))
			{
				PostPropertySet("", null);
				return true;
			}
			else
			{
				return false;
			}
		}


		public void LoadExists( int rCGenId, short lineNum )
		{
			base.Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey(rCGenId, lineNum)));
			PostPropertySet("", null);
		}


		/// <summary>
		/// This method determines if this RcEntryGJTax exists in the DB.
		/// </summary>
		/// <returns>
		/// This method returns true if RcEntryGJTax exists in database, otherwise it
		/// returns false.
		/// </returns>
		public static bool DoesExist( int rCGenId, short lineNum )
		{
			bool doesExist = false;

			try
			{
				doesExist = DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RCGenLTKey(rCGenId, lineNum)), RcEntryGJTaxDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dbex);
			}

			return doesExist;
		}

		public static void Delete( Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				RcEntryGJTaxDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dbex);
			}
		}
		#region EVENTS


		// Static Entity Events
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler RcEntryGJTaxSaved
		{
			add
			{
				AddStaticSavedEventHandler(value, typeof(RcEntryGJTax));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(RcEntryGJTax));
			}
		}

		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler RcEntryGJTaxDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(RcEntryGJTax));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(RcEntryGJTax));
			}
		}

		#endregion

		/**************Start hand coding here***************/

        public IAcctNum AccountNumber
        {
            get
            {
                return VersionFactoryDomainData.Instance.CreateAccountNum(this.MyDHO.AcctId, this.MyDHO.AcctDptId);
            }
            set
            {
                this.MyDHO.AcctId = value.AcctNumAsID;
                this.MyDHO.AcctDptId = AcctNum.GetDepartmentID(value);
            }
        }

        public bool IsSalesTax
        {
            get
            {
                return MyDHO.Type == MODULES.MOD_SALESTAX;
            }
        }
	}
}
