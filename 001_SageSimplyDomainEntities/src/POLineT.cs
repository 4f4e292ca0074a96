/*
 * POLineT is an order/quote line-detail entity keyed by record id, line number and tax authority.
 * Its field values are held in a POLineTDHO, and its storage calls go through the POLineTDLO
 * singleton under the connection manager's GlobalOperation. Every constructor sets the
 * IntuitiveMerge table rule. Merge reconciles this in-memory copy with one read from disk, field
 * by field. The static helpers delete, count and test existence; each one rethrows a
 * DatabaseException inside a transaction and otherwise passes it to DomainExceptionHandler and
 * returns its default value.
 */
using System;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	public partial class POLineT : OrderQuoteLineDetail
	{
		#region Construction

		/// <summary>
		/// Every constructor sets MergeRule to IntuitiveMerge, and any new constructor needs to do
		/// the same to behave alike.
		/// </summary>
		public POLineT()
		{
			MergeRule = DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.IntuitiveMerge;
		}

		public POLineT(DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent,
			string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			MergeRule = DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.IntuitiveMerge;
		}

		/// <summary>
		/// The DHO constructor is used only by the infrastructure to construct an entity type using a DataHelperObject.
		/// </summary>
		public POLineT(DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, 
			string parentPropertyName,
			POLineTDHO dho)
			: base(parent, parentPropertyName)
		{
			// Adopts the supplied dho as this entity's data holder before the merge rule is set.
			SetDHO(dho);
			MergeRule = DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.IntuitiveMerge;
		}

		/// <summary>
		/// Writes the three key fields straight into the DHO without touching storage; calling
		/// Load() afterwards reads the stored row for that key.
		/// </summary>
		public POLineT(int recordId,
			short lineNum,
			int taxAuth)
		{
			MyDHO.RecordId = recordId;
			MyDHO.LineNum = lineNum;
			MyDHO.taxAuth = taxAuth;

			MergeRule = DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.IntuitiveMerge;
		}

		#endregion
		#region Member Data Goo



		/// <summary>
		/// Typed view of the base DHO; the cast fails if the entity holds a DHO of another type.
		/// </summary>
		protected new POLineTDHO MyDHO
		{
			get
			{
				return (POLineTDHO) DHO;
			}
		}

		public KeyInfo<POLineTKey> Key
		{
			get
			{
				return (KeyInfo<POLineTKey>) MyDHO.Key;
			}
		}
		
		#endregion
		#region Entity Overrides (clean)

		protected override EntityDLO DLO
		{
			get
			{
				return (POLineTDLO.Instance);
			}
		}

		public override int LockNextPID()
		{
			return (POLineTDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation));
		}

		public override int GetNextPID()
		{
			return (POLineTDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation));
		}
		public override bool IsStatusChanged()
		{
			return (POLineTDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation));
		}

		public override SimplyEntity CreateInstance()
		{
			return (new POLineT());
		}

		protected override EntityDHO CreateDHO()
		{
			return (new POLineTDHO());
		}

		/// <summary>
		/// Explicit Load
		/// </summary>
		public override bool Load()
		{
			bool	retVal;

			// Reloads using whatever key fields the DHO currently holds, so changing RecordId,
			// LineNum or taxAuth first changes which row is read.
			retVal = Load(MyDHO.RecordId,
				MyDHO.LineNum,
				MyDHO.taxAuth);

			if (retVal)
			{
				// PostPropertySet gets an empty name and null value and runs only after a
				// successful load; with no implementing declaration the C# language drops the
				// call.
				PostPropertySet("", null);
			}

			return (retVal);
		}

		public bool LoadWithChildren(int recordId, short lineNum, int taxAuth)
		{
			return LoadWithChildren(new KeyInfo<POLineTKey>( new POLineTKey(recordId, lineNum, taxAuth) ));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			// After the base reset, the key fields are zeroed, e.g. a line keyed (1234, 2, 5) ends
			// up keyed (0, 0, 0).
			base.ResetAsAddedInternal();

			MyDHO.RecordId = 0;
			MyDHO.LineNum = 0;
			MyDHO.taxAuth = 0;
		}

		/// <summary>
		/// Each field is compared three ways: memOrig is the recorded original, memCurrent the
		/// value in memory, diskCurrent the value in fromDisk. If the disk value equals the
		/// original, the field is left alone. If no original was recorded, or memory already equals
		/// disk, the disk value is copied in. Otherwise a MergePropertyException names the field.
		/// For example, for TaxAmount with original 10, memory 12 and disk 15, the method throws;
		/// with no original, memory 12 and disk 15, it takes 15. throwIfMergeRequired is only
		/// passed on to PerformSpecialMerging.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			object      memOrig = null,
				memCurrent,
				diskCurrent;
			
			// Anything that is not a POLineT, null included, yields null here and throws with the
			// field name "none".
			POLineT entity = fromDisk as POLineT;
			if (entity == null)
			{
				throw new DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("POLineT", "none", this, null);
			}

			// -----
			// Merge RecordId

			bool  origExists = GetOriginalFieldValue("RecordId", ref memOrig);
			if (!origExists)
			{
				// With origExists false, a difference from the disk value can only reach the copy
				// branch, never the throw.
				memOrig = NoOriginalValue.Instance;
			}

			memCurrent = RecordId;
			diskCurrent = entity.RecordId;

			if (!Object.Equals(memOrig, diskCurrent) )
			{
				if (origExists && !Object.Equals(memCurrent, diskCurrent))
				{
					{
						throw (new DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("POLineT", 
							"RecordId", 
							RecordId, entity.RecordId));
					}
				}
				else
				{
					RecordId = entity.RecordId;
				}
			}
			// else both memOrig == memdisk so do not merge

			// -----
			// Merge LineNum

			origExists = GetOriginalFieldValue("LineNum", ref memOrig);
			if (!origExists)
			{
				memOrig = NoOriginalValue.Instance;
			}

			memCurrent = LineNum;
			diskCurrent = entity.LineNum;

			if (!Object.Equals(memOrig, diskCurrent) )
			{
				if (origExists && !Object.Equals(memCurrent, diskCurrent))
				{
					{
						throw (new DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("POLineT", 
							"LineNum", 
							LineNum, entity.LineNum));
					}
				}
				else
				{
					LineNum = entity.LineNum;
				}
			}
			// else both memOrig == memdisk so do not merge

			// -----
			// Merge taxAuth

			origExists = GetOriginalFieldValue("taxAuth", ref memOrig);
			if (!origExists)
			{
				memOrig = NoOriginalValue.Instance;
			}

			memCurrent = taxAuth;
			diskCurrent = entity.taxAuth;

			if (!Object.Equals(memOrig, diskCurrent) )
			{
				if (origExists && !Object.Equals(memCurrent, diskCurrent))
				{
					{
						throw (new DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("POLineT", 
							"taxAuth", 
							taxAuth, entity.taxAuth));
					}
				}
				else
				{
					taxAuth = entity.taxAuth;
				}
			}
			// else both memOrig == memdisk so do not merge

			// -----
			// Merge Exempt

			origExists = GetOriginalFieldValue("Exempt", ref memOrig);
			if (!origExists)
			{
				memOrig = NoOriginalValue.Instance;
			}

			memCurrent = Exempt;
			diskCurrent = entity.Exempt;

			if (!Object.Equals(memOrig, diskCurrent) )
			{
				if (origExists && !Object.Equals(memCurrent, diskCurrent))
				{
					{
						throw (new DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("POLineT", 
							"Exempt", 
							Exempt, entity.Exempt));
					}
				}
				else
				{
					Exempt = entity.Exempt;
				}
			}
			// else both memOrig == memdisk so do not merge

			// -----
			// Merge TaxAmtDef

			origExists = GetOriginalFieldValue("TaxAmtDef", ref memOrig);
			if (!origExists)
			{
				memOrig = NoOriginalValue.Instance;
			}

			memCurrent = TaxAmtDef;
			diskCurrent = entity.TaxAmtDef;

			if (!Object.Equals(memOrig, diskCurrent) )
			{
				if (origExists && !Object.Equals(memCurrent, diskCurrent))
				{
					{
						throw (new DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("POLineT", 
							"TaxAmtDef", 
							TaxAmtDef, entity.TaxAmtDef));
					}
				}
				else
				{
					TaxAmtDef = entity.TaxAmtDef;
				}
			}
			// else both memOrig == memdisk so do not merge

			// -----
			// Merge TaxAmount

			origExists = GetOriginalFieldValue("TaxAmount", ref memOrig);
			if (!origExists)
			{
				memOrig = NoOriginalValue.Instance;
			}

			memCurrent = TaxAmount;
			diskCurrent = entity.TaxAmount;

			if (!Object.Equals(memOrig, diskCurrent) )
			{
				if (origExists && !Object.Equals(memCurrent, diskCurrent))
				{
					{
						throw (new DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("POLineT", 
							"TaxAmount", 
							TaxAmount, entity.TaxAmount));
					}
				}
				else
				{
					TaxAmount = entity.TaxAmount;
				}
			}
			// else both memOrig == memdisk so do not merge

			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Builds a new POLineT and fills it through the base key-based Load using this entity's
		/// DHO key.
		/// </summary>
		protected override DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			POLineT entity = new POLineT();
			entity.LoadByKey(DHO.Key);
			return (entity);
		}

		/// <summary>
		/// Calls the base Load(KeyInfoBase) directly, so PostPropertySet is not called for the
		/// copy.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion
		#region Partial Methods
		/// <summary>
		/// Hooks a partial-class part may implement; when none does, calls to them have no effect.
		/// </summary>
		partial void PostPropertySet(string propertyName, object value);
		partial void PerformSpecialMerging(object fromDisk, bool throwIfMergeRequired);
		#endregion
		#region Data Access static methods
		public static int DeleteAll()
		{
			int		retVal = 0;

			try
			{
				retVal = POLineTDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				// Inside a transaction the exception is rethrown to the caller's transaction;
				// outside one it is handled and retVal keeps 0.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}

			return (retVal);
		}

		/// <summary>
		/// A handled database error returns 0, the same as an empty table.
		/// </summary>
		public static long CountAll()
		{
			long		retVal = 0L;

			try
			{
				retVal = POLineTDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}

			return (retVal);
		}

		/// <summary>
		/// A handled database error returns false, which a caller cannot tell apart from no rows
		/// existing.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool		retVal = false;

			try
			{
				retVal = POLineTDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}

			return (retVal);
		}
		/// <summary>
		/// Deletes one row by its composite key, wrapped in a one-element KeyInfoBase array for
		/// DeleteKeys.
		/// </summary>
		public static void Delete(int recordId, short lineNum, int taxAuth)
		{
			try
			{
				POLineTDLO.Instance.DeleteKeys(new KeyInfoBase[1] {new KeyInfo<POLineTKey>( new POLineTKey(recordId, lineNum, taxAuth) )}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Uses TryLoad, so a key that is not found gives false instead of an exception, and
		/// PostPropertySet runs only on success.
		/// </summary>
		public bool Load(int recordId, short lineNum, int taxAuth)
		{
			bool		retVal = false;

			retVal = base.TryLoad(new KeyInfo<POLineTKey>( new POLineTKey(recordId, lineNum, taxAuth) ));
			if (retVal)
			{
				PostPropertySet("", null);
			}

			return (retVal);
		}

		/// <summary>
		/// Uses base.Load rather than TryLoad and returns nothing; PostPropertySet runs whenever
		/// base.Load returns normally.
		/// </summary>
		public void LoadExists(int recordId, short lineNum, int taxAuth)
		{
			base.Load(new KeyInfo<POLineTKey>( new POLineTKey(recordId, lineNum, taxAuth) ));
			PostPropertySet("", null);


		}

		/// <summary>
		/// Existence goes through the shared Entity.DoesEntityExist with this type's DLO; a handled
		/// database error returns false.
		/// </summary>
		public static bool DoesExist(int recordId, short lineNum, int taxAuth)
		{
			bool		retVal = false;

			try
			{
				retVal = DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new KeyInfo<POLineTKey>( new POLineTKey(recordId, lineNum, taxAuth) ), POLineTDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}

			return (retVal);
		}
		/// <summary>
		/// Removes every row matching filter in a single DLO call.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				POLineTDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}


		/// <summary>
		/// Handlers are kept in the base Entity's static registry under typeof(POLineT), not on any
		/// instance.
		/// </summary>
		public static event DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler POLineTSaved
		{
			add { DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(POLineT)); }
			remove { DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(POLineT)); }
		}

		public static event DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler POLineTDeleted 
		{
			add { DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(POLineT)); }
			remove { DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(POLineT)); }
		}
		
		#endregion
	}
}
