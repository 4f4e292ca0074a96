/*
 * Holds one ITLULiT row as an entity whose fields live in an ITLULiTDHO and whose storage calls go
 * through the ITLULiTDLO singleton. The row is keyed by ITRecId, LineNum and TaxAuth. Every
 * property setter brackets the DHO write with PrePropertySet and PostPropertySet. Merge reconciles
 * this copy with a copy read from disk field by field, taking disk values unless both sides
 * changed. Static helpers delete, count and test rows through ConnectionManager's GlobalOperation.
 * A DatabaseException in those helpers propagates inside a transaction; outside one it goes to
 * DomainExceptionHandler.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
	public class ITLULiT: SimplyEntity
    {
		/// <summary>
		/// Every constructor sets MergeRule to TakeDisk.
		/// </summary>
		public
		ITLULiT()
		{
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.TakeDisk;
		}
		public
		ITLULiT(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.TakeDisk;
		}
		/// <summary>
		/// The supplied DHO is attached with SetDHO before MergeRule is set, so the entity starts
		/// out reading that record's values.
		/// </summary>
		public
		ITLULiT(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.ITLULiTDHO dho) : base(parent, parentPropertyName)
		{
			this.SetDHO(dho);
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.TakeDisk;
		}
		/// <summary>
		/// The three key fields are written straight into the DHO, bypassing the property setters,
		/// so no PrePropertySet or PostPropertySet calls happen for them.
		/// </summary>
		public ITLULiT(int iTRecId, short lineNum, int taxAuth)
		{
			MyDHO.ITRecId = iTRecId;
			MyDHO.LineNum = lineNum;
			MyDHO.TaxAuth = taxAuth;
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.TakeDisk;
		}

		/// <summary>
		/// This is the base DHO cast to ITLULiTDHO, and all field properties read and write through
		/// it.
		/// </summary>
		protected Sage.Simply.DataAccess.ITLULiTDHO MyDHO
        {
			[DebuggerStepThrough]
            get{return (Sage.Simply.DataAccess.ITLULiTDHO)DHO;}
        }

		/// <summary>
		/// This is the DHO's key as a typed KeyInfo. It reflects the key fields' current values,
		/// which NewBasedOnCurrent relies on for unsaved entities.
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey> Key
		{
			[DebuggerStepThrough]
			get{return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey>)MyDHO.Key;}
		}

		protected override EntityDLO DLO { get{ return Sage.Simply.DataAccess.ITLULiTDLO.Instance; } }

		/// <summary>
		/// Setting a value equal to the current one does nothing. Otherwise PrePropertySet gets the
		/// old and new values, and PostPropertySet runs in finally even if the DHO write throws.
		/// The other five properties follow the same pattern.
		/// </summary>
		public virtual int ITRecId
		{
			[DebuggerStepThrough]
			get{return MyDHO.ITRecId;}
			set{ if (ITRecId != value)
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
            }}
		}
		public virtual short LineNum
		{
			[DebuggerStepThrough]
			get{return MyDHO.LineNum;}
			set{ if (LineNum != value)
            {
                PrePropertySet("LineNum", LineNum, value);
                try
                {
                    MyDHO.LineNum = value;
                }
                finally
                {
                    PostPropertySet("LineNum", value);
                }
            }}
		}
		public virtual int TaxAuth
		{
			[DebuggerStepThrough]
			get{return MyDHO.TaxAuth;}
			set{ if (TaxAuth != value)
            {
                PrePropertySet("TaxAuth", TaxAuth, value);
                try
                {
                    MyDHO.TaxAuth = value;
                }
                finally
                {
                    PostPropertySet("TaxAuth", value);
                }
            }}
		}
		public virtual bool Exempt
		{
			[DebuggerStepThrough]
			get{return MyDHO.Exempt;}
			set{ if (Exempt != value)
            {
                PrePropertySet("Exempt", Exempt, value);
                try
                {
                    MyDHO.Exempt = value;
                }
                finally
                {
                    PostPropertySet("Exempt", value);
                }
            }}
		}
		public virtual double TaxAmt
		{
			[DebuggerStepThrough]
			get{return MyDHO.TaxAmt;}
			set{ if (TaxAmt != value)
            {
                PrePropertySet("TaxAmt", TaxAmt, value);
                try
                {
                    MyDHO.TaxAmt = value;
                }
                finally
                {
                    PostPropertySet("TaxAmt", value);
                }
            }}
		}
		public virtual int DeptId
		{
			[DebuggerStepThrough]
			get{return MyDHO.DeptId;}
			set{ if (DeptId != value)
            {
                PrePropertySet("DeptId", DeptId, value);
                try
                {
                    MyDHO.DeptId = value;
                }
                finally
                {
                    PostPropertySet("DeptId", value);
                }
            }}
		}
		/// <summary>
		/// This method and the next two take no key; each asks the DLO singleton, under the global
		/// operation, without using this instance's fields.
		/// </summary>
		public override int LockNextPID()
		{
			return Sage.Simply.DataAccess.ITLULiTDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}	

		public override int GetNextPID()
		{
			return Sage.Simply.DataAccess.ITLULiTDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}	

		public override bool IsStatusChanged()
		{
			return Sage.Simply.DataAccess.ITLULiTDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}	

		/// <summary>
		/// Returns a fresh ITLULiT with a new DHO state and no parent, not a copy of this one.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new ITLULiT();
		}	

		protected override EntityDHO CreateDHO()
		{
			return new Sage.Simply.DataAccess.ITLULiTDHO();
		}

		/// <summary>
		/// Reloads using whatever key fields the DHO holds now. PostPropertySet("", null) is raised
		/// only when the load succeeds; a failed load returns false without raising it.
		/// </summary>
		public override bool Load()
		{
			bool success = Load(MyDHO.ITRecId, MyDHO.LineNum, MyDHO.TaxAuth);
			if(success) PostPropertySet("",null);
			return success;
		}

		/// <summary>
		/// Builds the same three-part key as Load and hands it to the base LoadWithChildren.
		/// </summary>
		public bool LoadWithChildren(int iTRecId, short lineNum, int taxAuth)
		{
			return LoadWithChildren(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey(iTRecId, lineNum, taxAuth)));
		}
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// After the base reset, the three key fields are zeroed, so a row reset from ITRecId 12,
		/// LineNum 3 ends with 0, 0, 0 until new key values are assigned.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			MyDHO.ITRecId = default(Int32);
			MyDHO.LineNum = default(Int16);
			MyDHO.TaxAuth = default(Int32);
		}

		/// <summary>
		/// Each field uses one rule. Its recorded original value, or the current value if no
		/// original is recorded, is compared with disk. If they differ and an original is recorded
		/// while the current value also differs from disk, a MergePropertyException is thrown;
		/// otherwise the disk value is assigned. Example: original 5, current 7, disk 9 throws. No
		/// recorded original, current 3, disk 4 sets 4.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// A null fromDisk, or one that is not an ITLULiT, fails at once with the field name
			// "none".
			ITLULiT diskEntity = fromDisk as ITLULiT;
            if (diskEntity == null)
            {
                throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ITLULiT", "none", this, null);
            }

			bool isOriginalSet;
			object originalValue;
			// The out value is overwritten by the current value when nothing is recorded, so the
			// comparison below always has a value to test.
			isOriginalSet = GetOriginalFieldValue("ITRecId", out originalValue);
			if (!isOriginalSet) originalValue = ITRecId;
			if (!Object.Equals(originalValue, diskEntity.ITRecId))
			{
				if (isOriginalSet && !Object.Equals(ITRecId, diskEntity.ITRecId))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ITLULiT", "ITRecId", ITRecId, diskEntity.ITRecId);
				}
				else
				{
					ITRecId = diskEntity.ITRecId;
				}
			}
			isOriginalSet = GetOriginalFieldValue("LineNum", out originalValue);
			if (!isOriginalSet) originalValue = LineNum;
			if (!Object.Equals(originalValue, diskEntity.LineNum))
			{
				if (isOriginalSet && !Object.Equals(LineNum, diskEntity.LineNum))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ITLULiT", "LineNum", LineNum, diskEntity.LineNum);
				}
				else
				{
					LineNum = diskEntity.LineNum;
				}
			}
			isOriginalSet = GetOriginalFieldValue("TaxAuth", out originalValue);
			if (!isOriginalSet) originalValue = TaxAuth;
			if (!Object.Equals(originalValue, diskEntity.TaxAuth))
			{
				if (isOriginalSet && !Object.Equals(TaxAuth, diskEntity.TaxAuth))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ITLULiT", "TaxAuth", TaxAuth, diskEntity.TaxAuth);
				}
				else
				{
					TaxAuth = diskEntity.TaxAuth;
				}
			}
			isOriginalSet = GetOriginalFieldValue("Exempt", out originalValue);
			if (!isOriginalSet) originalValue = Exempt;
			if (!Object.Equals(originalValue, diskEntity.Exempt))
			{
				if (isOriginalSet && !Object.Equals(Exempt, diskEntity.Exempt))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ITLULiT", "Exempt", Exempt, diskEntity.Exempt);
				}
				else
				{
					Exempt = diskEntity.Exempt;
				}
			}
			isOriginalSet = GetOriginalFieldValue("TaxAmt", out originalValue);
			if (!isOriginalSet) originalValue = TaxAmt;
			if (!Object.Equals(originalValue, diskEntity.TaxAmt))
			{
				if (isOriginalSet && !Object.Equals(TaxAmt, diskEntity.TaxAmt))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ITLULiT", "TaxAmt", TaxAmt, diskEntity.TaxAmt);
				}
				else
				{
					TaxAmt = diskEntity.TaxAmt;
				}
			}
			isOriginalSet = GetOriginalFieldValue("DeptId", out originalValue);
			if (!isOriginalSet) originalValue = DeptId;
			if (!Object.Equals(originalValue, diskEntity.DeptId))
			{
				if (isOriginalSet && !Object.Equals(DeptId, diskEntity.DeptId))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("ITLULiT", "DeptId", DeptId, diskEntity.DeptId);
				}
				else
				{
					DeptId = diskEntity.DeptId;
				}
			}
			// The field checks above throw regardless of throwIfMergeRequired; the flag is only
			// forwarded here, after every field has been reconciled.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);

		}

		protected override Entity NewBasedOnCurrent()
		{
			ITLULiT newFromCurrent = new ITLULiT();
            newFromCurrent.LoadByKey(DHO.Key); //Must use DHO.Key in case the entity is new and the key has been changed.
            return newFromCurrent;
		}		

		/// <summary>
		/// Lets NewBasedOnCurrent reach the base Load that takes a KeyInfoBase.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		/// <summary>
		/// The exception rule here is shared by every static helper below. Inside a transaction a
		/// DatabaseException propagates to the caller. Outside one it goes to
		/// DomainExceptionHandler, and if that returns, the initial value (here 0) is returned.
		/// </summary>
		public static int DeleteAll()
		{
			int rowsAffected = 0;
			try
			{
				rowsAffected = Sage.Simply.DataAccess.ITLULiTDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			return rowsAffected;
		}

		/// <summary>
		/// On a handled failure outside a transaction the count comes back as 0, the same as an
		/// empty table.
		/// </summary>
		public static long CountAll()
		{
			long count = 0;
			try
			{
				count = Sage.Simply.DataAccess.ITLULiTDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			return count;
		}

		/// <summary>
		/// On a handled failure outside a transaction this returns false, so it cannot tell a
		/// failure from no rows.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool entityExists = false;
			try
			{
				entityExists = Sage.Simply.DataAccess.ITLULiTDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			return entityExists;
		}

		/// <summary>
		/// Deletes by key through DeleteKeys with a one-element key array, without loading the
		/// entity first.
		/// </summary>
		public static void Delete(int iTRecId, short lineNum, int taxAuth)
		{
			try
			{
				Sage.Simply.DataAccess.ITLULiTDLO.Instance.DeleteKeys(new KeyInfoBase[]{new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey(iTRecId, lineNum, taxAuth))}, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
		}

		/// <summary>
		/// Uses TryLoad, so a missing row gives false. PostPropertySet("", null) is raised only
		/// after a successful load.
		/// </summary>
		public bool Load(int iTRecId, short lineNum, int taxAuth)
		{
			bool success = TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey(iTRecId, lineNum, taxAuth)));
			if(success) PostPropertySet("",null);
			return success;
		}

		/// <summary>
		/// Uses base.Load instead of TryLoad and raises PostPropertySet("", null) unconditionally
		/// once that call returns.
		/// </summary>
		public void LoadExists(int iTRecId, short lineNum, int taxAuth)
		{
			base.Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey(iTRecId, lineNum, taxAuth)));
			PostPropertySet("",null);
		}

		/// <summary>
		/// Checks existence through Entity.DoesEntityExist with this type's DLO; outside a
		/// transaction a handled failure reports false.
		/// </summary>
		public static bool DoesExist(int iTRecId, short lineNum, int taxAuth)
		{
			bool entityExists = false;
			try
			{
				entityExists = Entity.DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiTKey(iTRecId, lineNum, taxAuth)), Sage.Simply.DataAccess.ITLULiTDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
			return entityExists;
		}

		/// <summary>
		/// Passes the filter to the DLO's Delete under the global operation; which rows match is up
		/// to that filter.
		/// </summary>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				Sage.Simply.DataAccess.ITLULiTDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation); 
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(ex);
				}
			}
		}

		/// <summary>
		/// Handlers are stored in Entity's static registry keyed by typeof(ITLULiT), so they are
		/// shared by all instances. Removal must use the same type key as registration.
		/// </summary>
		public static event SavedEventHandler ITLULiTSaved
		{
			add{Entity.AddStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.ITLULiT));}
			remove{Entity.RemoveStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.ITLULiT));}
		}
		public static event DeletedEventHandler ITLULiTDeleted
		{
			add{Entity.AddStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.ITLULiT));}
			remove{Entity.RemoveStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.ITLULiT));}
		}
	}
}
