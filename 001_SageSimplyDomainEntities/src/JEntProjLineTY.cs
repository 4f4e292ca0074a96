/*
 * Represents a record keyed by four values (journal entry id, account line number, project line
 * number and company id), built on JEntProjLine. Each constructor sets the merge rule to
 * USE_DEFAULT. Key-based loads wrap the four values in a KeyInfo<JEntPrjKey> and pass it to the
 * base loading methods. Merge reconciles a copy read from disk one field at a time. The static
 * data methods call the JEntProjLineTYDLO singleton with the shared GlobalOperation. On a
 * DatabaseException they rethrow inside a transaction, and otherwise pass it to
 * DomainExceptionHandler.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Web;


using System.Linq;


using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Adds the typed key, the data-layer binding and the merge logic for this record type; the
    /// field properties used in Merge come from JEntProjLine.
    /// </summary>
    public class JEntProjLineTY : JEntProjLine
    {
        #region Constructors
        

        public JEntProjLineTY()
        {
            // All four constructors end with this assignment, so every instance starts with the
            // same merge rule whichever way it is created.
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.USE_DEFAULT;  
        }

        public JEntProjLineTY( Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName)
            : base( parent, parentPropertyName )
        {
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.USE_DEFAULT;
        }

        public JEntProjLineTY( Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, JEntProjLineTYDHO dho)        
            : base( parent, parentPropertyName )        
        {
            
            // The supplied record becomes the backing store before the merge rule is set, so the
            // entity reflects the row it was built from.
            SetDHO( dho );

            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.USE_DEFAULT;
        }

        /// <summary>
        /// Please note that this document assumes that some fields are populated from information not contained
        /// within the object; for example, certain foreign keys may be required to uniquely identify an entity.
        /// This document makes a best effort to indicate any dependencies with
        /// overloads which construct an object with all necessary information.
        /// </summary>
        public JEntProjLineTY(Int32 jEntId, Int16 lineNumAc, Int16 lineNumPj, Int32 compId)
        {
         
            // Only the key parts are written here; Load() reads them back from MyDHO, so this
            // constructor followed by Load() fetches the matching row.
            MyDHO.JEntId = jEntId;
            MyDHO.LineNumAc = lineNumAc;
            MyDHO.LineNumPj = lineNumPj;
            MyDHO.CompId = compId;
            
		    MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.USE_DEFAULT;
        	
        	
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Hides the base MyDHO with a typed view of DHO; the cast throws InvalidCastException if
        /// DHO holds any other record type.
        /// </summary>
        protected new JEntProjLineTYDHO MyDHO
        {
            [DebuggerStepThrough]
            get
            {
                return (JEntProjLineTYDHO)DHO;
            }
        }

		/// <summary>
		/// Casts the record's generic key to the four-part key type, matching the
		/// KeyInfo&lt;JEntPrjKey&gt; built by the static methods and by the load overloads.
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey> Key
		{
			[DebuggerStepThrough]
		    get
		    {
		        return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey>)MyDHO.Key;
		    }
		}

        /// <summary>
        /// The singleton data-layer object that the instance and static operations here share.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                return JEntProjLineTYDLO.Instance;
            }
        }

        #endregion

        #region Public Methods
        

       
        /// <summary>
        /// Delegates to the data layer under the shared global operation, so it takes part in
        /// whatever operation is current.
        /// </summary>
        public override int LockNextPID()
        {
            return JEntProjLineTYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return JEntProjLineTYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return JEntProjLineTYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        #endregion

		#region Object Management Code
		#region protected
        /// <summary>
        /// Returns a fresh, empty instance of this concrete type rather than of the base type.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new JEntProjLineTY();
        }
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            return new JEntProjLineTYDHO();
        }
        /// <summary>
        /// Uses whatever key parts MyDHO currently holds; for example, after new JEntProjLineTY(10,
        /// 1, 2, 5) it loads the row with key (10, 1, 2, 5). PostPropertySet runs only when a row
        /// was found.
        /// </summary>
        public override bool Load()
        {
            bool loaded = Load(MyDHO.JEntId,MyDHO.LineNumAc,MyDHO.LineNumPj,MyDHO.CompId);
            if(loaded)
            {
				PostPropertySet(string.Empty, null);
            }
            return loaded;
		}
        public bool LoadWithChildren(Int32 jEntId, Int16 lineNumAc, Int16 lineNumPj, Int32 compId)
        {
            // Packs the four key parts into a KeyInfo<JEntPrjKey> and passes it to the inherited
            // LoadWithChildren.
            return LoadWithChildren(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey(jEntId,lineNumAc,lineNumPj,compId)));
        }
        
        public override void RejectChanges()
        {            
            base.RejectChanges();
        }

        /// <summary>
        /// Runs the base reset first and then sets all four key parts to 0, so the entity no longer
        /// carries the identity of the row it came from.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();            
            MyDHO.JEntId = 0;
            MyDHO.LineNumAc = 0;
            MyDHO.LineNumPj = 0;
            MyDHO.CompId = 0;
            
        }
        /// <summary>
        /// For each field, the original image is the value recorded before local edits, or the
        /// current value if none is recorded. The disk value is copied in only if it differs from
        /// that image. Example with HomeAmount: original 100, local 100, disk 120 gives 120.
        /// Original 100, local 110, disk 100 keeps 110. Original 100, local 110, disk 120 throws.
        /// Fields are merged in order, so a throw leaves earlier fields already updated.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Validate the passed entity type
            JEntProjLineTY entity = fromDisk as JEntProjLineTY;
            // `as` yields null both for a null argument and for an object of another type; either
            // case is rejected before any field is touched.
            if(entity == null)
            {
                throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("JEntProjLineTY", "none", this, null);
            }

			// Merge each property in turn
            bool isChanged;
            object originalImage;
			// When this reports no recorded original, the current value stands in as the image, so
			// an unedited field always takes the disk value if it differs.
			isChanged = GetOriginalFieldValue("JEntId", out originalImage);
			if (!isChanged)
			{
				originalImage = this.JEntId;
			}
		    // Only merge properties which our Copy didn't change (to prevent overwrites from bus rules)
		    if (!object.Equals(originalImage, entity.JEntId))
		    {
                // A conflict is raised only when the field was edited locally and the local value
                // also differs from the disk value; a local edit equal to the disk value merges
                // without error.
                if (isChanged && !object.Equals(this.JEntId, entity.JEntId))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("JEntProjLineTY", "JEntId", this.JEntId, entity.JEntId);
                }
                this.JEntId = entity.JEntId;
		    }
			isChanged = GetOriginalFieldValue("LineNumAc", out originalImage);
			if (!isChanged)
			{
				originalImage = this.LineNumAc;
			}
		    // Only merge properties which our Copy didn't change (to prevent overwrites from bus rules)
		    if (!object.Equals(originalImage, entity.LineNumAc))
		    {
                if (isChanged && !object.Equals(this.LineNumAc, entity.LineNumAc))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("JEntProjLineTY", "LineNumAc", this.LineNumAc, entity.LineNumAc);
                }
                this.LineNumAc = entity.LineNumAc;
		    }
			isChanged = GetOriginalFieldValue("LineNumPj", out originalImage);
			if (!isChanged)
			{
				originalImage = this.LineNumPj;
			}
		    // Only merge properties which our Copy didn't change (to prevent overwrites from bus rules)
		    if (!object.Equals(originalImage, entity.LineNumPj))
		    {
                if (isChanged && !object.Equals(this.LineNumPj, entity.LineNumPj))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("JEntProjLineTY", "LineNumPj", this.LineNumPj, entity.LineNumPj);
                }
                this.LineNumPj = entity.LineNumPj;
		    }
			isChanged = GetOriginalFieldValue("ProjectID", out originalImage);
			if (!isChanged)
			{
				originalImage = this.ProjectID;
			}
		    // Only merge properties which our Copy didn't change (to prevent overwrites from bus rules)
		    if (!object.Equals(originalImage, entity.ProjectID))
		    {
                if (isChanged && !object.Equals(this.ProjectID, entity.ProjectID))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("JEntProjLineTY", "ProjectID", this.ProjectID, entity.ProjectID);
                }
                this.ProjectID = entity.ProjectID;
		    }
			isChanged = GetOriginalFieldValue("HomeAmount", out originalImage);
			if (!isChanged)
			{
				originalImage = this.HomeAmount;
			}
		    // Only merge properties which our Copy didn't change (to prevent overwrites from bus rules)
		    if (!object.Equals(originalImage, entity.HomeAmount))
		    {
                if (isChanged && !object.Equals(this.HomeAmount, entity.HomeAmount))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("JEntProjLineTY", "HomeAmount", this.HomeAmount, entity.HomeAmount);
                }
                this.HomeAmount = entity.HomeAmount;
		    }
			isChanged = GetOriginalFieldValue("CompId", out originalImage);
			if (!isChanged)
			{
				originalImage = this.CompId;
			}
		    // Only merge properties which our Copy didn't change (to prevent overwrites from bus rules)
		    if (!object.Equals(originalImage, entity.CompId))
		    {
                if (isChanged && !object.Equals(this.CompId, entity.CompId))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("JEntProjLineTY", "CompId", this.CompId, entity.CompId);
                }
                this.CompId = entity.CompId;
		    }
			isChanged = GetOriginalFieldValue("PrjHrsId", out originalImage);
			if (!isChanged)
			{
				originalImage = this.PrjHrsId;
			}
		    // Only merge properties which our Copy didn't change (to prevent overwrites from bus rules)
		    if (!object.Equals(originalImage, entity.PrjHrsId))
		    {
                if (isChanged && !object.Equals(this.PrjHrsId, entity.PrjHrsId))
                {
                    throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("JEntProjLineTY", "PrjHrsId", this.PrjHrsId, entity.PrjHrsId);
                }
                this.PrjHrsId = entity.PrjHrsId;
		    }
		    
            // Do any SpecialMerging rules
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

        /// <summary>
        /// Builds a separate instance and fills it from storage with the current record's key, so
        /// unsaved edits on this instance are not carried over.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
        {
            JEntProjLineTY newEntity = new JEntProjLineTY();
            newEntity.LoadByKey(DHO.Key);
            return newEntity;
        }

        private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
        {
            Load(keyInfo);
        }
		#endregion
		#endregion

		#region Public Static Methods
		
		/// <summary>
		/// Inside a transaction the exception is rethrown so that the code running the transaction
		/// sees the failure. Outside one it goes to DomainExceptionHandler, and if that returns, 0
		/// is returned as the count.
		/// </summary>
		public static int DeleteAll()
        {
			int result = 0;
			try
			{
				result = JEntProjLineTYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbException)
			{
			    if (SimplySystem.Instance.TransactionManager.InTransaction)
			    {
                    throw;
			    }
				DomainExceptionHandler.HandleException(dbException);
			}
			return result;
        }
        /// <summary>
        /// Same error handling as DeleteAll; if the handler returns after a failure, the result
        /// stays 0.
        /// </summary>
        public static long CountAll()
        {
			long result = 0;
			try
			{
				result = JEntProjLineTYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbException)
			{
			    if (SimplySystem.Instance.TransactionManager.InTransaction)
			    {
                    throw;
			    }
				DomainExceptionHandler.HandleException(dbException);
			}
			return result;
        }
		/// <summary>
		/// If the handler returns after a failure outside a transaction, false is returned, just as
		/// when no rows exist.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				result = JEntProjLineTYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbException)
			{
			    if (SimplySystem.Instance.TransactionManager.InTransaction)
			    {
                    throw;
			    }
				DomainExceptionHandler.HandleException(dbException);
			}
			return result;
		}
		public static void Delete(Int32 jEntId, Int16 lineNumAc, Int16 lineNumPj, Int32 compId)
		{
			try
			{
				// Wraps the single four-part key in a one-element array because the data layer
				// deletes by a list of keys.
				Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[] keys = new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[] { new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey(jEntId,lineNumAc,lineNumPj,compId)) };
				JEntProjLineTYDLO.Instance.DeleteKeys(keys, ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbException)
			{
			    if (SimplySystem.Instance.TransactionManager.InTransaction)
			    {
                    throw;
			    }
				DomainExceptionHandler.HandleException(dbException);
			}
		}
		
        public bool Load( Int32 jEntId, Int16 lineNumAc, Int16 lineNumPj, Int32 compId)
        {
            bool success;
            // TryLoad reports a missing row as false, and PostPropertySet runs only on success.
            success = TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey(jEntId,lineNumAc,lineNumPj,compId)));
			if (success)
			{
				PostPropertySet(string.Empty, null);
			}
            return success;
		}

        public void LoadExists(Int32 jEntId, Int16 lineNumAc, Int16 lineNumPj, Int32 compId)
        {
            // Unlike the overload above, this ignores any result from Load and calls
            // PostPropertySet unconditionally, so callers use it when the row is expected to
            // exist.
            Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey(jEntId,lineNumAc,lineNumPj,compId)));
			PostPropertySet(string.Empty, null);
        }        

		public static bool DoesExist(Int32 jEntId, Int16 lineNumAc, Int16 lineNumPj, Int32 compId)
        {
			bool exist = false;
			try
			{
				// Checks for the key through the generic Entity helper and this type's data layer,
				// without loading the row into any instance.
				exist = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JEntPrjKey(jEntId,lineNumAc,lineNumPj,compId)), JEntProjLineTYDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
			    {
                    throw;
			    }
				DomainExceptionHandler.HandleException(dbException);
			}
			return exist;
		}

        /// <summary>
        /// This method deletes entities based on a filter.
        /// </summary>
        /// <param name="filter">Filter definition.</param>
        public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
        {
			try
			{
				// Removes every row matching the filter through the data layer, with the same
				// transaction-aware error handling as the key-based Delete.
				JEntProjLineTYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbException)
			{
			    if (SimplySystem.Instance.TransactionManager.InTransaction)
			    {
                    throw;
			    }
				DomainExceptionHandler.HandleException(dbException);
			}
        }
		#endregion

        #region Static Event Handling
        public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler JEntProjLineTYSaved
        {
            add
            {
                // Handlers are registered against typeof(JEntProjLineTY), so subscribers hear
                // saves of this type only and not saves of other types sharing the base registry.
                AddStaticSavedEventHandler(value, typeof(JEntProjLineTY));
            }

            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(JEntProjLineTY));
            }
        }


        public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler JEntProjLineTYDeleted
        {
            add
            {
                // Registered by type in the same way as the saved event, so removal must pass the
                // same handler instance to detach it.
                AddStaticDeletedEventHandler(value, typeof(JEntProjLineTY));
            }

            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(JEntProjLineTY));
            }
        }
        #endregion
    }

}
