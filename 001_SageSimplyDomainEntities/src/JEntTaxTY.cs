using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Windows.Forms;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Tax line of a this-year journal entry, keyed by JEntId, LineNum and CompId. Every
    /// constructor sets the table merge rule to AnyPropertyTriggers, so a new constructor must set
    /// it too.
    /// </summary>
    public class JEntTaxTY : JEntTax
    {
        public JEntTaxTY() : base()
        {
		MergeRule = TableMergeRule.AnyPropertyTriggers; // Set table level merge rule
        }
       

		public JEntTaxTY(
			ITracksChanges parent, 
			string parentPropertyName) : base(
				parent, 
				parentPropertyName)
		{
			MergeRule = TableMergeRule.AnyPropertyTriggers; // Set table level merge rule
		}

		public JEntTaxTY(
			ITracksChanges parent, 
			string parentPropertyName, 
			JEntTaxTYDHO dho) : base(
				parent, 
				parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.AnyPropertyTriggers; // Set table level merge rule
		}

		/// <summary>
		/// Fills only the three key fields, with no parent. Call Load() afterwards to read the row
		/// for this key.
		/// </summary>
		public JEntTaxTY(
			int	jEntId,
			short	lineNum,
			int	compId)
		{
			MyDHO.JEntId = jEntId;
			MyDHO.LineNum = lineNum;
			MyDHO.CompId = compId;
			MergeRule = TableMergeRule.AnyPropertyTriggers; // Set table level merge rule
		}

		/// <summary>
		/// Narrows the base DHO to its this-year type. The cast throws if a DHO of another type was
		/// set.
		/// </summary>
		protected new JEntTaxTYDHO MyDHO
		{
			[DebuggerStepThrough]
			get
			{
				return (JEntTaxTYDHO) DHO;
			}
		}

		new public KeyInfo<JEntTaxKey> Key
		{
			[DebuggerStepThrough]
			get
			{
		    		return (KeyInfo<JEntTaxKey>) MyDHO.Key;
			}
		}

		protected override EntityDLO DLO
		{
			get 
			{
				return JEntTaxTYDLO.Instance;
			}
		}

		/// <summary>
		/// This method locks the next PID 
		/// </summary>
		public override int LockNextPID()
		{
			// Locks and returns the next PID through the global operation. GetNextPID below
			// returns the same value without taking the lock.
			return JEntTaxTYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// This method get the next PID without locking 
		/// </summary>
		public override int GetNextPID()
		{
			return JEntTaxTYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// This method returns true if data on disk has changed since 
		/// the last time it was loaded or saved by this instance
		/// </summary>
		public override bool IsStatusChanged()
		{
			return JEntTaxTYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
	{
		// Gives a blank instance with no parent and no key, for the framework to fill.
		return new JEntTaxTY();
	}

		protected override EntityDHO CreateDHO()
		{
			return new JEntTaxTYDHO();
		}

		public override bool Load()
		{
			// Reads the row for the key fields already held in the DHO, so set them (e.g. with the
			// key constructor) before calling.
			bool found = this.Load(MyDHO.JEntId, MyDHO.LineNum, MyDHO.CompId);

			// Post-set logic runs only when a row was found. A miss leaves the entity without it
			// and returns false.
			if (found)
			{
				PostPropertySet("", null); // Handles logic common to all property sets and to Load
			}
			return found;
		}

		public bool LoadWithChildren(
			int	jEntId,
			short	lineNum,
			int	compId)
		{
			return LoadWithChildren(
				new KeyInfo<JEntTaxKey>(
					new JEntTaxKey(
						jEntId,
						lineNum,
						compId)));
		}

		public override void RejectChanges()
		{
		    base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// A reset entity counts as new, so its key goes back to 0/0/0 and it no longer points
			// at the row it was loaded from.
			MyDHO.JEntId = 0;
			MyDHO.LineNum = 0;
			MyDHO.CompId = 0;
		}
  
		/// <summary>
		/// Merges each field in turn, comparing the value as first loaded with the value on disk.
		/// If only the disk changed, the disk value is taken. If both changed to different values,
		/// it throws. Example: Tax loaded as 10, edited to 12, disk now 15 gives a
		/// MergePropertyException. Loaded 10, unedited, disk 15 gives Tax = 15. Edited to 15, disk
		/// 15 is no conflict.
		/// </summary>
		public override void Merge(
			object	fromDisk, 
			bool	throwIfMergeRequired)
		{
			JEntTaxTY fromDiskEntity = fromDisk as JEntTaxTY;

			// A null argument or another type cannot be merged and throws before any field is
			// touched.
			if (fromDiskEntity == null)
			{
				throw new MergePropertyException("JEntTaxTY", "none", this, null);
			}

			object originalValue = null;
			// With no recorded original, the current value stands in for it. A difference from
			// disk is then taken from disk without any conflict check.
			bool usedDefaultValueAsOriginal = !GetOriginalFieldValue("JEntId", ref originalValue);

			if (usedDefaultValueAsOriginal)
			{
				originalValue = JEntId;
			}

			// originalValue is shared by all field blocks and refilled at the top of each block.
			// Every new field needs both the refill and the fallback.
			if (!Object.Equals(originalValue, fromDiskEntity.JEntId))
			{
				if (!usedDefaultValueAsOriginal && !Object.Equals(JEntId, fromDiskEntity.JEntId))
				{
					throw new MergePropertyException("JEntTaxTY", "JEntId", JEntId, fromDiskEntity.JEntId);
				}
				JEntId = fromDiskEntity.JEntId;
			}

			usedDefaultValueAsOriginal = !GetOriginalFieldValue("LineNum", ref originalValue);

			if (usedDefaultValueAsOriginal)
			{
				originalValue = LineNum;
			}

			if (!Object.Equals(originalValue, fromDiskEntity.LineNum))
			{
				if (!usedDefaultValueAsOriginal && !Object.Equals(LineNum, fromDiskEntity.LineNum))
				{
					throw new MergePropertyException("JEntTaxTY", "LineNum", LineNum, fromDiskEntity.LineNum);
				}
				LineNum = fromDiskEntity.LineNum;
			}

			usedDefaultValueAsOriginal = !GetOriginalFieldValue("TaxAuth", ref originalValue);

			if (usedDefaultValueAsOriginal)
			{
				originalValue = TaxAuth;
			}

			if (!Object.Equals(originalValue, fromDiskEntity.TaxAuth))
			{
				if (!usedDefaultValueAsOriginal && !Object.Equals(TaxAuth, fromDiskEntity.TaxAuth))
				{
					throw new MergePropertyException("JEntTaxTY", "TaxAuth", TaxAuth, fromDiskEntity.TaxAuth);
				}
				TaxAuth = fromDiskEntity.TaxAuth;
			}

			usedDefaultValueAsOriginal = !GetOriginalFieldValue("TaxCode", ref originalValue);

			if (usedDefaultValueAsOriginal)
			{
				originalValue = TaxCode;
			}

			if (!Object.Equals(originalValue, fromDiskEntity.TaxCode))
			{
				if (!usedDefaultValueAsOriginal && !Object.Equals(TaxCode, fromDiskEntity.TaxCode))
				{
					throw new MergePropertyException("JEntTaxTY", "TaxCode", TaxCode, fromDiskEntity.TaxCode);
				}
				TaxCode = fromDiskEntity.TaxCode;
			}

			usedDefaultValueAsOriginal = !GetOriginalFieldValue("TaxRevision", ref originalValue);

			if (usedDefaultValueAsOriginal)
			{
				originalValue = TaxRevision;
			}

			if (!Object.Equals(originalValue, fromDiskEntity.TaxRevision))
			{
				if (!usedDefaultValueAsOriginal && !Object.Equals(TaxRevision, fromDiskEntity.TaxRevision))
				{
					throw new MergePropertyException("JEntTaxTY", "TaxRevision", TaxRevision, fromDiskEntity.TaxRevision);
				}
				TaxRevision = fromDiskEntity.TaxRevision;
			}

			usedDefaultValueAsOriginal = !GetOriginalFieldValue("Tax", ref originalValue);

			if (usedDefaultValueAsOriginal)
			{
				originalValue = Tax;
			}

			if (!Object.Equals(originalValue, fromDiskEntity.Tax))
			{
				if (!usedDefaultValueAsOriginal && !Object.Equals(Tax, fromDiskEntity.Tax))
				{
					throw new MergePropertyException("JEntTaxTY", "Tax", Tax, fromDiskEntity.Tax);
				}
				Tax = fromDiskEntity.Tax;
			}

			usedDefaultValueAsOriginal = !GetOriginalFieldValue("OthTax", ref originalValue);

			if (usedDefaultValueAsOriginal)
			{
				originalValue = OthTax;
			}

			if (!Object.Equals(originalValue, fromDiskEntity.OthTax))
			{
				if (!usedDefaultValueAsOriginal && !Object.Equals(OthTax, fromDiskEntity.OthTax))
				{
					throw new MergePropertyException("JEntTaxTY", "OthTax", OthTax, fromDiskEntity.OthTax);
				}
				OthTax = fromDiskEntity.OthTax;
			}

			usedDefaultValueAsOriginal = !GetOriginalFieldValue("Taxable", ref originalValue);

			if (usedDefaultValueAsOriginal)
			{
				originalValue = Taxable;
			}

			if (!Object.Equals(originalValue, fromDiskEntity.Taxable))
			{
				if (!usedDefaultValueAsOriginal && !Object.Equals(Taxable, fromDiskEntity.Taxable))
				{
					throw new MergePropertyException("JEntTaxTY", "Taxable", Taxable, fromDiskEntity.Taxable);
				}
				Taxable = fromDiskEntity.Taxable;
			}

			usedDefaultValueAsOriginal = !GetOriginalFieldValue("CompId", ref originalValue);

			if (usedDefaultValueAsOriginal)
			{
				originalValue = CompId;
			}

			if (!Object.Equals(originalValue, fromDiskEntity.CompId))
			{
				if (!usedDefaultValueAsOriginal && !Object.Equals(CompId, fromDiskEntity.CompId))
				{
					throw new MergePropertyException("JEntTaxTY", "CompId", CompId, fromDiskEntity.CompId);
				}
				CompId = fromDiskEntity.CompId;
			}

			// Runs after all plain fields are merged, so it sees the merged values.
			// throwIfMergeRequired is passed on only here.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);

		}

		/// <summary>
		/// Returns a new instance of the same type as this that is loaded with the
		/// most current data available. Presently only relevant for temp tables.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			JEntTaxTY entity = new JEntTaxTY();
			// Loads by this instance's key, so a key reset to zeros loads whatever is stored under
			// 0/0/0.
			entity.LoadByKey(DHO.Key);

			return entity; 
		} 

		/// <summary>
		/// Loads this entity/object from the database based on the supplied key.
		/// </summary>
		new private void LoadByKey(
			KeyInfoBase keyInfo)
		{
			// Load this entity/object based on the given key
			base.Load(keyInfo);
		}

		/// <summary>
		/// Deletes all JEntTax entries from the database.
		/// </summary>
		/// <returns>The number of records deleted.</returns>
		public static int DeleteAll()
		{
			int recordsDeleted = 0;

			try
			{
				// Removes every row of the this-year tax table, not only the rows of one entry.
				recordsDeleted = JEntTaxTYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}

			catch(DatabaseException dbe)
			{
				// Domain classes rethrow exceptions if they happen inside of transactions.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					// Inside a transaction the error is passed on to the transaction's owner.
					// Outside one it is handled here and 0 is returned.
					throw;
				}
				DomainExceptionHandler.HandleException(dbe);
			}
			
			return recordsDeleted;
		}

		/// <summary>
		/// Counts the number of all Tax Activity entries
		/// </summary>
		/// <returns>The number of records</returns>
		public static long CountAll()
		{
			long recordCount = 0;

			try
			{
				recordCount = JEntTaxTYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}

			catch(DatabaseException dbe)
			{
				// Domain classes rethrow exceptions if they happen inside of transactions.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					// Same rule as DeleteAll. Outside a transaction a database error yields a
					// count of 0.
					throw;
				}
				DomainExceptionHandler.HandleException(dbe);
			}
			
			return recordCount;
		}


		/// <summary>
		/// This function returns true if there are any rows in the database.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool returnValue = false;

			try
			{
				returnValue = JEntTaxTYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}

			catch(DatabaseException dbe)
			{
				// Domain classes rethrow exceptions if they happen inside of transactions.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					// Outside a transaction a database error yields false, the same as an empty
					// table.
					throw;
				}
				DomainExceptionHandler.HandleException(dbe);
			}
			
			return returnValue;
		}
	// Delete record for given key
	public static void Delete(
		int	jEntId,
		short	lineNum,
		int	compId)
	{
		try
		{
			// Deletes only the one row matching the full three-part key. No row matching is not
			// reported back.
			JEntTaxTYDLO.Instance.DeleteKeys(
				new KeyInfoBase[]
				{
					new KeyInfo<JEntTaxKey>(
						new JEntTaxKey(
							jEntId,
							lineNum,
							compId))
				},
				ConnectionManager.Instance.GlobalOperation);
		}

		catch(DatabaseException dbe)
		{
			// Domain classes rethrow exceptions if they happen inside of transactions.
			if (SimplySystem.Instance.TransactionManager.InTransaction)
			{
				throw;
			}
			// Outside a transaction the error is handled and the delete silently did nothing.
			DomainExceptionHandler.HandleException(dbe);
		}
	}

	public bool Load(
		int	jEntId,
		short	lineNum,
		int	compId)
	{
		// TryLoad reports a missing row as false instead of failing.
		bool found = TryLoad(
			new KeyInfo<JEntTaxKey>(
				new JEntTaxKey(
					jEntId,
					lineNum,
					compId)));

		if (found)
		{
			PostPropertySet("", null); // Handles logic common to all property sets and to Load
		}
		return found;
	}

	public void LoadExists(
		int	jEntId,
		short	lineNum,
		int	compId)
	{
		// Uses the plain Load, and runs post-set logic without checking the result. Call it only
		// when the row is known to exist.
		Load(
			new KeyInfo<JEntTaxKey>(
				new JEntTaxKey(
					jEntId,
					lineNum,
					compId)));
		PostPropertySet("", null); // Handles logic common to all property sets and to Load
	}

	public static bool DoesExist(
		int	jEntId,
		short	lineNum,
		int	compId)
	{
		bool returnValue = false;

		try
		{

			// Outside a transaction a database error gives false, which cannot be told apart from
			// a row that does not exist.
			returnValue = DoesEntityExist(
				new KeyInfo<JEntTaxKey>(
					new JEntTaxKey(
						jEntId,
						lineNum,
						compId)),
				JEntTaxTYDLO.Instance,
				ConnectionManager.Instance.GlobalOperation);
		}

		catch(DatabaseException dbe)
		{
			// Domain classes rethrow exceptions if they happen inside of transactions.
			if (SimplySystem.Instance.TransactionManager.InTransaction)
			{
				throw;
			}
			DomainExceptionHandler.HandleException(dbe);
		}

		return returnValue;
	}

	public static void Delete(EntityFilter filter)
	{
		try
		{
			// Deletes every row matching the filter.
			JEntTaxTYDLO.Instance.Delete(
				filter,
				ConnectionManager.Instance.GlobalOperation);
		}

		catch(DatabaseException dbe)
		{
			// Domain classes rethrow exceptions if they happen inside of transactions.
			if (SimplySystem.Instance.TransactionManager.InTransaction)
			{
				throw;
			}
			DomainExceptionHandler.HandleException(dbe);
		}
	}

		/// <summary>
		/// Notify the user of this class when the record is saved.
		/// </summary>
		public static event SavedEventHandler JEntTaxTYSaved
		{
			add
			{
				// The handler is held per type, so it fires for saves of any JEntTaxTY instance,
				// not one object. Remove it to release the subscriber.
				AddStaticSavedEventHandler(value, typeof(JEntTaxTY));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(JEntTaxTY));
			}
		}


		/// <summary>
		/// Notify interested parties when instances of this class are deleted.
		/// </summary>
		public static event DeletedEventHandler JEntTaxTYDeleted
		{
			add
			{
				// Per-type registration, as with the saved event.
				AddStaticDeletedEventHandler(value, typeof(JEntTaxTY));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(JEntTaxTY));
			}
		}
	}
}
