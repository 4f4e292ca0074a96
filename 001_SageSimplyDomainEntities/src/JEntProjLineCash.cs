/*
 * Represents a project line entity stored in a JEntProjLineCashDHO and keyed by a JEntCPKey made
 * of JEntId, LineNumAc, LineNumPj and CompId. The instance Load methods build that key and load
 * through the base class. When data arrives, they raise PostPropertySet with an empty property
 * name. Merge reconciles eight fields with a disk copy using the same rule as the account line.
 * Static members run table-wide or key-based operations through the JEntProjLineCashDLO singleton
 * on the global operation. Database errors are rethrown inside a transaction and otherwise passed
 * to DomainExceptionHandler.
 */
using System;
using System.Diagnostics;
using Simply.Domain.Utility;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities
{
	public class JEntProjLineCash : JEntProjLine
	{
		#region Constructors

		public JEntProjLineCash()
		{
			MergeRule = TableMergeRule.Normal;
		}

		public JEntProjLineCash(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Normal;
		}

		public JEntProjLineCash(ITracksChanges parent, string parentPropertyName, JEntProjLineCashDHO dho)
			: base(parent, parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.Normal;
		}

	    /// <summary>
	    /// Writes the key fields straight to the DHO, bypassing change tracking; Load() later reads
	    /// these same four fields to choose the row.
	    /// </summary>
	    public JEntProjLineCash(int jEntId, short lineNumAc, short lineNumPj, int compId)
	    {
	        MyDHO.JEntId = jEntId;
	        MyDHO.LineNumAc = lineNumAc;
	        MyDHO.LineNumPj = lineNumPj;
	        MyDHO.CompId = compId;
			MergeRule = TableMergeRule.Normal;
		}
	    #endregion

		#region Private / Protected

		protected JEntProjLineCashDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (JEntProjLineCashDHO)DHO; }
		}

		#endregion

		#region Public
		
		/// <summary>
		/// Returns the DHO's key cast to the typed KeyInfo, the same key type the list's GetByKey
		/// uses.
		/// </summary>
		public KeyInfo<JEntCPKey> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<JEntCPKey>)MyDHO.Key; }
		}

		protected override EntityDLO DLO
		{
			get { return JEntProjLineCashDLO.Instance; }
		}

		public virtual int PerPaid
		{
			[DebuggerStepThrough]
			get { return MyDHO.PerPaid; }
			set
			{
				if (PerPaid != value)
				{
					PrePropertySet("PerPaid", PerPaid, value);
					try
					{
						MyDHO.PerPaid = value;
					}
					finally
					{
						PostPropertySet("PerPaid", value);
					}
				}
			}
		}
		
		/// <summary>
		/// These three delegate to the DLO singleton on the shared global operation and pass none
		/// of this instance's data.
		/// </summary>
		public override int LockNextPID()
		{
			return JEntProjLineCashDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return JEntProjLineCashDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return JEntProjLineCashDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		
		#region CreateInstance method

		/// <summary>
		/// Returns a blank instance, not a copy; NewBasedOnCurrent is the method that loads from
		/// this entity's key.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
		    return new JEntProjLineCash();
		}
		
		#endregion		//CreateInstance method

		#region CreateDHO method

		protected override EntityDHO CreateDHO()
		{
		    return new JEntProjLineCashDHO();
		}

		#endregion	//CreateDHO method
		
		#region Load methods

		/// <summary>
		/// The key fields currently in the DHO decide which row is loaded, so changing JEntId or a
		/// line number first targets a different row.
		/// </summary>
		public override bool Load()
		{
            bool progressUpdated = Load(MyDHO.JEntId, MyDHO.LineNumAc, MyDHO.LineNumPj, MyDHO.CompId);

            // Load(int, short, short, int) has already raised this on success, so a successful
            // call raises the notification twice.
            if (progressUpdated)
            {
                PostPropertySet("", null);
            }
		
		    return progressUpdated;
		}

				public bool LoadWithChildren(int jEntId, short lineNumAc, short lineNumPj, int compId)
		{
			// The four values go into the JEntCPKey in the order jEntId, lineNumAc, lineNumPj,
			// compId, matching every other key built in this class.
			return LoadWithChildren(new KeyInfo<JEntCPKey>(new JEntCPKey(jEntId, lineNumAc, lineNumPj, compId)));
		}

		#endregion 	//Load Methods

        #endregion	//Public

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
			base.ResetAsAddedInternal();

		    // After the base reset, the four key fields are zeroed, so the entity no longer
		    // carries the key of the row it was loaded from.
		    MyDHO.JEntId = 0;
		    MyDHO.LineNumAc = 0;
		    MyDHO.LineNumPj = 0;
		    MyDHO.CompId = 0;
		}

		/// <summary>
		/// Applies the JEntAcctLine rule to eight fields in turn. The baseline is the saved
		/// original or else the current value. A differing disk value is taken unless the local
		/// value also changed, in which case MergePropertyException names the field. Because fields
		/// are handled in order, a conflict on PerPaid throws after JEntId, LineNumAc, LineNumPj
		/// and ProjectID may already have taken disk values.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			JEntProjLineCash fromDiskCasted = fromDisk as JEntProjLineCash;
			if (fromDiskCasted == null)
			{
				throw new MergePropertyException(this.GetType().Name, "none", this, null);
			}

			bool valHasBeenSaved;
			object valToCheckAgainst;

			valHasBeenSaved = this.GetOriginalFieldValue("JEntId", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = JEntId;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.JEntId))
			{
				if (valHasBeenSaved && ! object.Equals(JEntId, fromDiskCasted.JEntId))
				{
					throw new MergePropertyException(this.GetType().Name, "JEntId", JEntId, fromDiskCasted.JEntId);
				}
				else
				{
					JEntId = fromDiskCasted.JEntId;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("LineNumAc", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = LineNumAc;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.LineNumAc))
			{
				if (valHasBeenSaved && ! object.Equals(LineNumAc, fromDiskCasted.LineNumAc))
				{
					throw new MergePropertyException(this.GetType().Name, "LineNumAc", LineNumAc, fromDiskCasted.LineNumAc);
				}
				else
				{
					LineNumAc = fromDiskCasted.LineNumAc;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("LineNumPj", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = LineNumPj;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.LineNumPj))
			{
				if (valHasBeenSaved && ! object.Equals(LineNumPj, fromDiskCasted.LineNumPj))
				{
					throw new MergePropertyException(this.GetType().Name, "LineNumPj", LineNumPj, fromDiskCasted.LineNumPj);
				}
				else
				{
					LineNumPj = fromDiskCasted.LineNumPj;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("ProjectID", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = ProjectID;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.ProjectID))
			{
				if (valHasBeenSaved && ! object.Equals(ProjectID, fromDiskCasted.ProjectID))
				{
					throw new MergePropertyException(this.GetType().Name, "ProjectID", ProjectID, fromDiskCasted.ProjectID);
				}
				else
				{
					ProjectID = fromDiskCasted.ProjectID;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("PerPaid", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = PerPaid;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.PerPaid))
			{
				if (valHasBeenSaved && ! object.Equals(PerPaid, fromDiskCasted.PerPaid))
				{
					throw new MergePropertyException(this.GetType().Name, "PerPaid", PerPaid, fromDiskCasted.PerPaid);
				}
				else
				{
					PerPaid = fromDiskCasted.PerPaid;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("HomeAmount", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = HomeAmount;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.HomeAmount))
			{
				if (valHasBeenSaved && ! object.Equals(HomeAmount, fromDiskCasted.HomeAmount))
				{
					throw new MergePropertyException(this.GetType().Name, "HomeAmount", HomeAmount, fromDiskCasted.HomeAmount);
				}
				else
				{
					HomeAmount = fromDiskCasted.HomeAmount;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("CompId", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = CompId;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.CompId))
			{
				if (valHasBeenSaved && ! object.Equals(CompId, fromDiskCasted.CompId))
				{
					throw new MergePropertyException(this.GetType().Name, "CompId", CompId, fromDiskCasted.CompId);
				}
				else
				{
					CompId = fromDiskCasted.CompId;
				}
			}

			valHasBeenSaved = this.GetOriginalFieldValue("PrjHrsId", out valToCheckAgainst);
			if (!valHasBeenSaved)
			{
			    valToCheckAgainst = PrjHrsId;
			}

			if (! object.Equals(valToCheckAgainst, fromDiskCasted.PrjHrsId))
			{
				if (valHasBeenSaved && ! object.Equals(PrjHrsId, fromDiskCasted.PrjHrsId))
				{
					throw new MergePropertyException(this.GetType().Name, "PrjHrsId", PrjHrsId, fromDiskCasted.PrjHrsId);
				}
				else
				{
					PrjHrsId = fromDiskCasted.PrjHrsId;
				}
			}
			
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Builds a separate instance and loads it from storage by this entity's key, so unsaved
		/// edits on this instance are not carried over.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			JEntProjLineCash declaredInstance = new JEntProjLineCash();
			declaredInstance.LoadByKey(DHO.Key);
			return declaredInstance;
		}

        /// <summary>
        /// Wraps the base Load so NewBasedOnCurrent can load another instance from a key object.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

		#region Static methods
		
		#region DeleteAll method

		/// <summary>
		/// Returns the DLO's result; if the database call fails outside a transaction and the
		/// handler returns, the result stays 0.
		/// </summary>
		public static int DeleteAll()
		{
			int retVal = 0;
			try
			{
				retVal = JEntProjLineCashDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbExc)
			{
				// Inside a transaction the exception is rethrown so the caller managing it sees
				// the failure; outside one it goes to DomainExceptionHandler. The other static
				// methods below repeat this pattern.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(dbExc);
			}

			return retVal;
		}

		#endregion	//DeleteAll method

		#region CountAll method

		public static long CountAll()
		{
		    long retVal = 0;
			try
			{
				retVal = JEntProjLineCashDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(dbExc);
			}

			return retVal;
		}

		#endregion	//CountAll method

		#region DoesAnyExist method

		public static bool DoesAnyExist()
		{
			// Stays false when a database error outside a transaction is passed to the handler and
			// the handler returns.
			bool retVal = false;
			try
			{
				retVal = JEntProjLineCashDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(dbExc);
			}

			return retVal;
		}

		#endregion	//DoesAnyExist method

				#region Delete method
		public static void Delete(int jEntId, short lineNumAc, short lineNumPj, int compId)
		{
		   
				
			try
			{
				// The single key is wrapped in a one-element array because DeleteKeys takes a
				// batch of keys.
				JEntProjLineCashDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<JEntCPKey>(new JEntCPKey(jEntId, lineNumAc, lineNumPj, compId))}, ConnectionManager.Instance.GlobalOperation);
						}
			catch (DatabaseException dbExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(dbExc);
			}
		}
		#endregion // Delete method

				#region Load method
		public bool Load(int jEntId, short lineNumAc, short lineNumPj, int compId)
		{
		    // TryLoad reports whether a row was loaded; on false nothing is raised and the caller
		    // gets false.
		    bool progessUpdated = TryLoad(new KeyInfo<JEntCPKey>(new JEntCPKey(jEntId, lineNumAc, lineNumPj, compId)));

            if (progessUpdated)
            {
                PostPropertySet("", null);
            }

            return progessUpdated;
		}
		#endregion // Load method

				#region LoadExists method
		public void LoadExists(int jEntId, short lineNumAc, short lineNumPj, int compId)
		{
			// Uses base.Load rather than TryLoad, and raises the notification whenever that call
			// returns.
			base.Load(new KeyInfo<JEntCPKey>(new JEntCPKey(jEntId, lineNumAc, lineNumPj, compId)));
            PostPropertySet("", null);
		}
		#endregion // LoadExists method

        #region DoesExist method

				public static bool DoesExist(int jEntId, short lineNumAc, short lineNumPj, int compId)
		{
		    bool retVal = false;
			try
			{
				// Checks existence through the base DoesEntityExist with this type's DLO, so no
				// instance is loaded.
				retVal = DoesEntityExist(new KeyInfo<JEntCPKey>(new JEntCPKey(jEntId, lineNumAc, lineNumPj, compId)), JEntProjLineCashDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(dbExc);
			}

			return retVal;
		}
		
		#endregion // DoesExist method
		

		#region Delete method

		public static void Delete(EntityFilter filter)
		{
			try 
			{
				// Deletes whatever rows the filter selects, with the same transaction-aware error
				// handling.
				JEntProjLineCashDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException dbExc)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(dbExc);
			}
		}
		
		#endregion	//Delete method		
		
		#endregion	//Static Methods

		#region Events

		#region Static Events

		public static event SavedEventHandler JEntProjLineCashSaved
		{ 
			// Handlers are stored by Entity against typeof(JEntProjLineCash) rather than on any
			// one instance; the deleted event below does the same.
			add { Entity.AddStaticSavedEventHandler(value, typeof(JEntProjLineCash)); } 
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(JEntProjLineCash)); } 
		}

		public static event DeletedEventHandler JEntProjLineCashDeleted
		{ 
			add { Entity.AddStaticDeletedEventHandler(value, typeof(JEntProjLineCash)); } 
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(JEntProjLineCash)); } 
		}
		#endregion // Static Events 
		#endregion	//Events
	}
}
