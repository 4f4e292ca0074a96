using System;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// DomainObject for the DHO derived object CurrencyInfo.
    /// To view the documentation for the CurrencyInfo class, 
    /// please look at CurrencyInfoDHO.cs
    /// </summary>
    /// <Remarks>
    /// These comments were automatically generated on 08/14/2007 11:46:02
    /// </Remarks>
    public class CurrencyInfo : SimplyEntity
    {
        /// <summary>
        /// The numbers are the stored Freq values and are compared as short. Renumbering them
        /// changes the meaning of existing records.
        /// </summary>
        private enum TrackExchRateFrequency
        {
            TRACK_DAILY = 0,
            TRACK_WEEKLY = 1,
            TRACK_MONTHLY = 2,
            TRACK_QUARTERLY = 3,
            TRACK_SEMIANNUALLY = 4,
            TRACK_ANNUALLY = 5,
            TRACK_OTHER = 6
        }

        /// <summary>
        /// These are the stored SymbolPosition values: 0 puts the symbol before the amount, 1 puts
        /// it after.
        /// </summary>
        private const short POS_BEFORE = 0;
        private const short POS_AFTER = 1;

        /// <summary>
        /// Maximum string lengths, enforced through the ValidateStringLength attributes on the
        /// matching properties.
        /// </summary>
        public const int LENGTH_CENT_DESC = 20;
        public const int LENGTH_CURR_CODE = 3;
        public const int LENGTH_DEC_SEP = 1;
        public const int LENGTH_DENOM_DESC = 30;
        public const int LENGTH_DESCRIPTION = 30;
        public const int LENGTH_SYMBOL = 4;
        public const int LENGTH_THOU_SEP = 1;

        #region Constructors

        /// <summary>
        /// Default c-tor
        /// </summary>
        public CurrencyInfo()
        {
            // Every constructor sets last-changed-wins as the table merge rule.
            MergeRule = TableMergeRule.MergeLastChangedWins;
        }

        /// <summary>
        /// Alternate c-tor that can be used to when constructing a child object
        /// </summary>
        /// <param name="parent">the object containing this instance</param>
        /// <param name="parentPropertyName">the property of the parent this instance belongs under</param>
        public CurrencyInfo(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.MergeLastChangedWins;
        }

        /// <summary>
        /// Alternate c-tor that can be used to when constructing a child object
        /// </summary>
        /// <param name="parent">the object containing this instance</param>
        /// <param name="parentPropertyName">the property of the parent this instance belongs under</param>
        /// <param name="dho">use this object as my DHO</param>
        public CurrencyInfo(ITracksChanges parent, string parentPropertyName, CurrencyInfoDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is set before MergeRule, so the supplied data object is in place first.
            SetDHO(dho);
            MergeRule = TableMergeRule.MergeLastChangedWins;
        }

        /// <summary>
        /// Construct with the given id
        /// </summary>
        /// <param name="id"></param>
        public CurrencyInfo(int id)
        {
            // Only the key is set. The other fields stay at their defaults until a Load.
            MyDHO.ID = id;
            MergeRule = TableMergeRule.MergeLastChangedWins;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Return the data object as its type
        /// </summary>
        protected new CurrencyInfoDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // This cast assumes the DHO was created by CreateDHO or passed to the constructor
                // as a CurrencyInfoDHO.
                return ((CurrencyInfoDHO)DHO);
            }

        }

        /// <summary>
        /// Returns the Key Info for this object
        /// </summary>
        public new KeyInfo<int> Key { [System.Diagnostics.DebuggerStepThrough]get { return ((KeyInfo<int>)MyDHO.Key); } }

        protected override EntityDLO DLO
        {
            get { return CurrencyInfoDLO.Instance; }    
        }


        /// <summary>
        /// CentDesc
        /// </summary>
        [ValidateStringLength(MaxLength = CurrencyInfo.LENGTH_CENT_DESC)]
        public virtual string CentDesc
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.CentDesc; }
            set
            {
                // Assigning an equal value raises no set events.
                if(CentDesc != value)
                {
                    PrePropertySet("CentDesc", CentDesc, value);
                    try
                    {
                        MyDHO.CentDesc = value;            
                    }
                    finally
                    {
                        // PostPropertySet runs even if the DHO assignment throws, so Pre and Post
                        // always come in pairs.
                        PostPropertySet("CentDesc", value);
                    }                
                }
            }
        }

        /// <summary>
        /// CurrCode
        /// </summary>
        [ValidateStringLength(MaxLength = CurrencyInfo.LENGTH_CURR_CODE)]
        public virtual string CurrCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.CurrCode; }
            set
            {
                if(CurrCode != value)
                {
                    PrePropertySet("CurrCode", CurrCode, value);
                    try
                    {
                        MyDHO.CurrCode = value;            
                    }
                    finally
                    {
                        PostPropertySet("CurrCode", value);
                    }                
                }
            }
        }

        /// <summary>
        /// DecPlace
        /// </summary>
        public virtual short DecPlace
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.DecPlace; }
            set
            {
                if(DecPlace != value)
                {
                    PrePropertySet("DecPlace", DecPlace, value);
                    try
                    {
                        MyDHO.DecPlace = value;            
                    }
                    finally
                    {
                        PostPropertySet("DecPlace", value);
                    }                
                }
            }
        }

        /// <summary>
        /// DecSep
        /// </summary>
        public char DecSep
        {
            get 
            {
                // Only the first character of the stored string is used. Null or empty reads as a
                // space.
                if (MyDHO.DecSep != null && MyDHO.DecSep.Length > 0)
                {
                    return MyDHO.DecSep.ToCharArray()[0];
                }
                return ' ';
            }
            // Writes straight to the DHO without change tracking, so the merge and the
            // property-set events do not see this value.
            set { MyDHO.DecSep = value.ToString(); }
        }

        /// <summary>
        /// DenomDesc
        /// </summary>
        [ValidateStringLength(MaxLength = CurrencyInfo.LENGTH_DENOM_DESC)]
        public virtual string DenomDesc
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.DenomDesc; }
            set
            {
                if(DenomDesc != value)
                {
                    PrePropertySet("DenomDesc", DenomDesc, value);
                    try
                    {
                        MyDHO.DenomDesc = value;            
                    }
                    finally
                    {
                        PostPropertySet("DenomDesc", value);
                    }                
                }
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        [ValidateStringLength(MaxLength = CurrencyInfo.LENGTH_DESCRIPTION)]
        public virtual string Description
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Description; }
            set
            {
                if(Description != value)
                {
                    PrePropertySet("Description", Description, value);
                    try
                    {
                        MyDHO.Description = value;            
                    }
                    finally
                    {
                        PostPropertySet("Description", value);
                    }                
                }
            }
        }

        /// <summary>
        /// Freq
        /// </summary>
        public virtual short Freq
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Freq; }
            set
            {
                if(Freq != value)
                {
                    PrePropertySet("Freq", Freq, value);
                    try
                    {
                        MyDHO.Freq = value;            
                    }
                    finally
                    {
                        PostPropertySet("Freq", value);
                    }                
                }
            }
        }

        /// <summary>
        /// IsHome
        /// </summary>
        public virtual bool IsHome
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsHome; }
            set
            {
                if(IsHome != value)
                {
                    PrePropertySet("IsHome", IsHome, value);
                    try
                    {
                        MyDHO.IsHome = value;            
                    }
                    finally
                    {
                        PostPropertySet("IsHome", value);
                    }                
                }
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        public virtual int ID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ID; }
            set
            {
                if(ID != value)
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

        /// <summary>
        /// Symbol
        /// </summary>
        [ValidateStringLength(MaxLength = CurrencyInfo.LENGTH_SYMBOL)]
        public virtual string Symbol
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Symbol; }
            set
            {
                if(Symbol != value)
                {
                    PrePropertySet("Symbol", Symbol, value);
                    try
                    {
                        MyDHO.Symbol = value;            
                    }
                    finally
                    {
                        PostPropertySet("Symbol", value);
                    }                
                }
            }
        }

        /// <summary>
        /// SymbolPosition
        /// </summary>
        public virtual short SymbolPosition
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.SymbolPosition; }
            set
            {
                if(SymbolPosition != value)
                {
                    PrePropertySet("SymbolPosition", SymbolPosition, value);
                    try
                    {
                        MyDHO.SymbolPosition = value;            
                    }
                    finally
                    {
                        PostPropertySet("SymbolPosition", value);
                    }                
                }
            }
        }

        /// <summary>
        /// ThouSep
        /// </summary>
        public char ThouSep
        {
            // An empty or null stored separator also reads as a space, so callers cannot tell
            // "unset" apart from "space".
            get 
            {
                if (MyDHO.ThouSep!= null && MyDHO.ThouSep.Length > 0)
                {
                    // A stored char 255 is read back as a space, mirroring what the setter writes.
                    if (MyDHO.ThouSep.ToCharArray()[0] == 255)
                    {
                        return ' ';
                    }
                    return MyDHO.ThouSep.ToCharArray()[0];
                }
                return ' ';
            }
            // Unlike the tracked properties, this setter skips PrePropertySet and PostPropertySet.
            // A change here therefore raises no change notification and is not visible to Merge.
            set 
            {
                // A space is never stored as a literal space. It is written as char 255 so the
                // value stays a single, non-blank character that the getter maps back to a space.
                if (' ' == value)
                {
                    MyDHO.ThouSep = ((char)255).ToString();
                }
                else
                {
                    MyDHO.ThouSep = value.ToString();
                }
            }
        }

        /// <summary>
        /// Used
        /// </summary>
        public virtual bool Used
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Used; }
            set
            {
                if(Used != value)
                {
                    PrePropertySet("Used", Used, value);
                    try
                    {
                        MyDHO.Used = value;            
                    }
                    finally
                    {
                        PostPropertySet("Used", value);
                    }                
                }
            }
        }

        /// <summary>
        /// WarnOld
        /// </summary>
        public virtual bool WarnOld
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.WarnOld; }
            set
            {
                if(WarnOld != value)
                {
                    PrePropertySet("WarnOld", WarnOld, value);
                    try
                    {
                        MyDHO.WarnOld = value;            
                    }
                    finally
                    {
                        PostPropertySet("WarnOld", value);
                    }                
                }
            }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Lock the next pid to guarantee a unique number (Global Scope)
        /// </summary>
        public override Int32 LockNextPID()
        {
            // The PID is locked in the global operation scope, not in a per-company scope.
            return CurrencyInfoDLO.Instance.LockNextPID( ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Get the next pid depending on the table scope (Global Scope)
        /// </summary>
        public override Int32 GetNextPID()
        {
            return CurrencyInfoDLO.Instance.GetNextPID( ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Checks the Database to see if the status has changed 
        /// for this entity using the time stamp (Global Scope)
        /// </summary>
        public override bool IsStatusChanged()
        {
            return CurrencyInfoDLO.Instance.IsStatusChanged( ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Create a new generic instance
        /// </summary>
        /// <returns></returns>
        public override SimplyEntity CreateInstance()
        {
            return new CurrencyInfo();
        }

        /// <summary>
        /// Creates a non-specific instance of the EntityDHO for sub classes to
        /// override with Entity specific data objects
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new CurrencyInfoDHO();
        }

        /// <summary>
        /// Load this data from the DB based on my local DHO.
        /// Load the entity from the database based on the Key values.
        /// If the load is successfull then remove the old dependent
        /// children and load new ones.
        /// NOTE:
        /// No dependent children are loaded by default.
        /// </summary>
        /// <returns>
        /// TRUE - If the load is successful
        /// FALSE - if the load is NOT successful (IE. Not Valid Key Values)
        /// </returns>
        public override bool Load()
        {
            // load will return false if the row is not found...in that case
            // we don't want the property set events to show up inthe replay
            // so check the result before we allow them to go through
            bool ok = Load(MyDHO.ID);
            if (ok)
            {
                // An empty property name signals a whole-object refresh. It is raised only on
                // success, so a failed load adds no set event.
                PostPropertySet("", null);
            }
            return ok;
        }

        /// <summary>
        /// override that loads ID in addition to the children
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool LoadWithChildren(int id)
        {
            // Wraps the int id in the single-int key type the base loader expects.
            return LoadWithChildren(new KeyInfo<int>(id));
        }

        /// <summary>
        /// override which also resets our this object to the original state
        /// </summary>
        public override void RejectChanges()
        {
            // Adds nothing beyond the base reset.
            base.RejectChanges();
        }

        /// <summary>
        /// We need to reset the pid as well
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // A re-added copy must not keep the old primary key. Zero here means a fresh ID is
            // assigned later.
            MyDHO.ID = 0;
        }


        /// <summary>
        /// Virtual Override the merge method and include any special actions that
        /// are needed after the merge has occured
        /// </summary>
        /// <param name="fromDisk">the version from disk being merged from</param>
        /// <param name="throwIfMergeRequired">flag to indicate if a property level merge
        ///  should be attempted or if the whole object should be merged</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // DecSep and ThouSep are not merged here, because they are not tracked through
            // PrePropertySet.
            CurrencyInfo disk = fromDisk as CurrencyInfo;
            //make sure the types match before we try to go any further
            if (disk == null)
            {
                throw new MergePropertyException("CurrencyInfo", "none", this, null);
            }
			// Each property below follows the same rule. If only disk differs from the original,
			// the disk value is taken. If both sides changed to different values, a
			// MergePropertyException is thrown. If both sides changed to the same value, nothing
			// happens.
			object local;
			bool wasChanged;

            ///CentDesc
			wasChanged = CheckPropertyChanged("CentDesc", out local);
			// With no local edit, the current value stands in as the original value for the
			// comparison.
			if (!wasChanged)
			{
				local = CentDesc;
			}
			if (!object.Equals(local, disk.CentDesc))
			{
				// This throws only when the local edit differs from disk. Two sides that made the
				// same change are not a conflict.
				if (wasChanged && !object.Equals(CentDesc, disk.CentDesc))
				{
					throw new MergePropertyException("CurrencyInfo", "CentDesc", CentDesc, disk.CentDesc);
				}
				else
				{
					// Assigning through the property raises the usual set events, so the merged
					// value is tracked like a user edit.
					CentDesc = disk.CentDesc;
				}
			}

            ///CurrCode
			wasChanged = CheckPropertyChanged("CurrCode", out local);
			if (!wasChanged)
			{
				local = CurrCode;
			}
			if (!object.Equals(local, disk.CurrCode))
			{
				if (wasChanged && !object.Equals(CurrCode, disk.CurrCode))
				{
					throw new MergePropertyException("CurrencyInfo", "CurrCode", CurrCode, disk.CurrCode);
				}
				else
				{
					CurrCode = disk.CurrCode;
				}
			}

            ///DecPlace
			wasChanged = CheckPropertyChanged("DecPlace", out local);
			if (!wasChanged)
			{
				local = DecPlace;
			}
			if (!object.Equals(local, disk.DecPlace))
			{
				if (wasChanged && !object.Equals(DecPlace, disk.DecPlace))
				{
					throw new MergePropertyException("CurrencyInfo", "DecPlace", DecPlace, disk.DecPlace);
				}
				else
				{
					DecPlace = disk.DecPlace;
				}
			}

            ///DenomDesc
			wasChanged = CheckPropertyChanged("DenomDesc", out local);
			if (!wasChanged)
			{
				local = DenomDesc;
			}
			if (!object.Equals(local, disk.DenomDesc))
			{
				if (wasChanged && !object.Equals(DenomDesc, disk.DenomDesc))
				{
					throw new MergePropertyException("CurrencyInfo", "DenomDesc", DenomDesc, disk.DenomDesc);
				}
				else
				{
					DenomDesc = disk.DenomDesc;
				}
			}

            ///Description
			wasChanged = CheckPropertyChanged("Description", out local);
			if (!wasChanged)
			{
				local = Description;
			}
			if (!object.Equals(local, disk.Description))
			{
				if (wasChanged && !object.Equals(Description, disk.Description))
				{
					throw new MergePropertyException("CurrencyInfo", "Description", Description, disk.Description);
				}
				else
				{
					Description = disk.Description;
				}
			}

            ///Freq
			wasChanged = CheckPropertyChanged("Freq", out local);
			if (!wasChanged)
			{
				local = Freq;
			}
			if (!object.Equals(local, disk.Freq))
			{
				if (wasChanged && !object.Equals(Freq, disk.Freq))
				{
					throw new MergePropertyException("CurrencyInfo", "Freq", Freq, disk.Freq);
				}
				else
				{
					Freq = disk.Freq;
				}
			}

            ///IsHome
			wasChanged = CheckPropertyChanged("IsHome", out local);
			if (!wasChanged)
			{
				local = IsHome;
			}
			if (!object.Equals(local, disk.IsHome))
			{
				if (wasChanged && !object.Equals(IsHome, disk.IsHome))
				{
					throw new MergePropertyException("CurrencyInfo", "IsHome", IsHome, disk.IsHome);
				}
				else
				{
					IsHome = disk.IsHome;
				}
			}

            ///ID
			wasChanged = CheckPropertyChanged("ID", out local);
			if (!wasChanged)
			{
				local = ID;
			}
			if (!object.Equals(local, disk.ID))
			{
				if (wasChanged && !object.Equals(ID, disk.ID))
				{
					throw new MergePropertyException("CurrencyInfo", "ID", ID, disk.ID);
				}
				else
				{
					ID = disk.ID;
				}
			}

            ///Symbol
			wasChanged = CheckPropertyChanged("Symbol", out local);
			if (!wasChanged)
			{
				local = Symbol;
			}
			if (!object.Equals(local, disk.Symbol))
			{
				if (wasChanged && !object.Equals(Symbol, disk.Symbol))
				{
					throw new MergePropertyException("CurrencyInfo", "Symbol", Symbol, disk.Symbol);
				}
				else
				{
					Symbol = disk.Symbol;
				}
			}

            ///SymbolPosition
			wasChanged = CheckPropertyChanged("SymbolPosition", out local);
			if (!wasChanged)
			{
				local = SymbolPosition;
			}
			if (!object.Equals(local, disk.SymbolPosition))
			{
				if (wasChanged && !object.Equals(SymbolPosition, disk.SymbolPosition))
				{
					throw new MergePropertyException("CurrencyInfo", "SymbolPosition", SymbolPosition, disk.SymbolPosition);
				}
				else
				{
					SymbolPosition = disk.SymbolPosition;
				}
			}

            ///Used
			wasChanged = CheckPropertyChanged("Used", out local);
			if (!wasChanged)
			{
				local = Used;
			}
			if (!object.Equals(local, disk.Used))
			{
				if (wasChanged && !object.Equals(Used, disk.Used))
				{
					throw new MergePropertyException("CurrencyInfo", "Used", Used, disk.Used);
				}
				else
				{
					Used = disk.Used;
				}
			}

            ///WarnOld
			wasChanged = CheckPropertyChanged("WarnOld", out local);
			if (!wasChanged)
			{
				local = WarnOld;
			}
			if (!object.Equals(local, disk.WarnOld))
			{
				if (wasChanged && !object.Equals(WarnOld, disk.WarnOld))
				{
					throw new MergePropertyException("CurrencyInfo", "WarnOld", WarnOld, disk.WarnOld);
				}
				else
				{
					WarnOld = disk.WarnOld;
				}
			}

			//do any needed subclass merging
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}



        /// <summary>
        /// Create an empty sibling object
        /// </summary>
        /// <returns></returns>
        protected override Entity NewBasedOnCurrent()
        {
            CurrencyInfo current = new CurrencyInfo();
            // The sibling is loaded from the database by the current key, not copied from this
            // object's in-memory values.
            current.LoadByKey(DHO.Key);
            return current;
        }
        
        /// <summary>
        /// Load the DHO from the DB based on a KeyInfo key
        /// provided
        /// </summary>
        /// <param name="keyInfo">the key for this record</param>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Calls the base overload on purpose, so the refresh event that Load(int) raises is
            // skipped.
            base.Load(keyInfo);
        }

        /// <summary>
        /// Delete all the records in the table
        /// </summary>
        /// <returns>the number of rows deleted</returns>
        public static int DeleteAll()
        {
            int rows = 0;
            try
            {
                rows = CurrencyInfoDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);

            }
            catch(DatabaseException ex)
            {
                // Inside a transaction, the database error is rethrown so the transaction owner
                // can roll back. Outside one, the handler is expected to throw, so rows is never
                // returned as 0 after a failure.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    //this call will throw so there is no need to insure a 
                    // return
                    DomainExceptionHandler.HandleException(ex);
                }
            }
            return rows;
        }

        /// <summary>
        /// Count all the records in the table
        /// </summary>
        /// <returns>the count of all rows in the table</returns>
        public static long CountAll()
        {
            long count = 0;
            try
            {
                count = CurrencyInfoDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);

            }
            catch(DatabaseException ex)
            {
                // Follows the same rule as DeleteAll: rethrow inside a transaction, hand off to
                // the handler otherwise.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    //this call will throw so there is no need to insure a 
                    // return
                    DomainExceptionHandler.HandleException(ex);
                }
            }
            return count;
        }

        /// <summary>
        /// do any rows exist in the table?
        /// </summary>
        /// <returns>true if the table has any rows</returns>
        public static bool DoesAnyExist()
        {
            bool result = false;
            try
            {
                result = CurrencyInfoDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);

            }
            catch(DatabaseException ex)
            {
                // Follows the same rule as DeleteAll: rethrow inside a transaction, hand off to
                // the handler otherwise.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    //this call will throw so there is no need to insure a 
                    // return
                    DomainExceptionHandler.HandleException(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Delete by the given key
        /// </summary>
        /// <param name="id"></param>
        public static void Delete(int id)
        {
            try
            {
                // Deletes exactly one row by its key. An id with no row is left to the data layer
                // to handle.
                CurrencyInfoDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);

            }
            catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
            {
                // Follows the same rule as DeleteAll: rethrow inside a transaction, hand off to
                // the handler otherwise.
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    //this call will throw so there is no need to insure a 
                    // return
                    global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Load based on the primary key(s) from the database.
        /// Load will return false if no record is found
        /// </summary>
        /// <param name="id">
        /// key to Load for
        /// </param>
        /// <returns>
        /// TRUE - If the load is successful
        /// FALSE - if the load is NOT successful (IE. Not Valid Key Values)
        /// </returns>
        public bool Load(int id)
        {
            // if not found, don't post the set event
            bool ok = TryLoad(new KeyInfo<int>(id));
            if (ok)
            {
                // This is the same rule as Load(): the refresh event is raised only when a row was
                // found.
                PostPropertySet("", null);
            }
            return ok;
        }

        /// <summary>
        /// Load based on the primary key(s) from the database.
        /// This load will fail if not found
        /// </summary>
        /// <param name="id">the key to laod for</param>
        public void LoadExists(int id)
        {
            // Load will fail if not found
            Load(new KeyInfo<int>(id));
            // This is reached only if the keyed load did not throw, so the refresh event is always
            // raised here.
            PostPropertySet("", null);
        }

        /// <summary>
        /// Does the row exist in the database?
        /// </summary>
        /// <param name="id">the id to check for</param>
        /// <returns>true if the row exists</returns>
        public static bool DoesExist(int id)
        {
            bool doesExist = false;
            try
            {
                doesExist = Entity.DoesEntityExist(new KeyInfo<int>(id), CurrencyInfoDLO.Instance, ConnectionManager.Instance.GlobalOperation);

            }
            catch(DatabaseException ex)
            {
                // Follows the same rule as DeleteAll: rethrow inside a transaction, hand off to
                // the handler otherwise.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    //this call will throw so there is no need to insure a 
                    // return
                    DomainExceptionHandler.HandleException(ex);
                }
            }
            return doesExist;
        }

        /// <summary>
        /// deletes all rows in the table that meet the filter criteria
        /// </summary>
        /// <param name="filter">the criteria for the rows to be deleted</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // Every row matching the filter is removed in one call.
                CurrencyInfoDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);

            }
            catch(DatabaseException ex)
            {
                // Follows the same rule as DeleteAll: rethrow inside a transaction, hand off to
                // the handler otherwise.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    //this call will throw so there is no need to insure a 
                    // return
                    DomainExceptionHandler.HandleException(ex);
                }
            }
        }
        #endregion  //Public Methods

        #region Events
        public static event SavedEventHandler CurrencyInfoSaved
        {
            // Handlers are registered per type, not per instance, so they fire for every
            // CurrencyInfo saved.
            add { Entity.AddStaticSavedEventHandler(value, typeof(CurrencyInfo)); }
            remove { Entity.RemoveStaticSavedEventHandler(value, typeof(CurrencyInfo)); }
        }
        public static event DeletedEventHandler CurrencyInfoDeleted
        {
            // Handlers are registered per type, not per instance, so they fire for every
            // CurrencyInfo deleted.
            add { Entity.AddStaticDeletedEventHandler(value, typeof(CurrencyInfo)); }
            remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(CurrencyInfo)); }
        }
        #endregion

        #region ICurrencyInfo Members
        /// <summary>
        /// Returns true only when currentDate falls within one tracking period after the rate's
        /// date, counting the last day. Example: with weekly tracking and a rate dated the 1st, any
        /// date from the 1st through the 8th passes, and the 9th fails.
        /// </summary>
        public bool CheckExchRateAge(ExchangeRate rate, DateTime? currentDate)
        {
            // The rate must carry a date; every frequency branch below reads rate.Date.Value.
            SimplyAssert.Precondition(rate.Date != null, "ExchangeRate must have a date value");
            // A rate dated after currentDate is never reported as current, whatever the frequency.
            if (SimplyBaseDate.IsLesserThan(currentDate, rate.Date))
            {
                return false;
            }
            // Freq is compared against the private enum cast to short, so the stored numbers 0 to
            // 5 must keep their current order. TRACK_OTHER and any unknown value fall to the
            // default case and count as out of date.
            switch (Freq)
            {
                case (short)TrackExchRateFrequency.TRACK_DAILY:
                    if (SimplyBaseDate.IsLesserEqualTo(currentDate, rate.Date.Value.AddDays(1)))
                    {
                        return true;
                    }
                    break;
                case (short)TrackExchRateFrequency.TRACK_WEEKLY:
                    if (SimplyBaseDate.IsLesserEqualTo(currentDate, rate.Date.Value.AddDays(7)))
                    {
                        return true;
                    }
                    break;
                case (short)TrackExchRateFrequency.TRACK_MONTHLY:
                    // AddMonths clamps to the end of a shorter month. A rate dated Jan 31
                    // therefore stays current through Feb 28, or Feb 29 in a leap year.
                    if (SimplyBaseDate.IsLesserEqualTo(currentDate, rate.Date.Value.AddMonths(1)))
                    {
                        return true;
                    }
                    break;
                case (short)TrackExchRateFrequency.TRACK_QUARTERLY:
                    if (SimplyBaseDate.IsLesserEqualTo(currentDate, rate.Date.Value.AddMonths(3)))
                    {
                        return true;
                    }
                    break;
                case (short)TrackExchRateFrequency.TRACK_SEMIANNUALLY:
                    if (SimplyBaseDate.IsLesserEqualTo(currentDate, rate.Date.Value.AddMonths(6)))
                    {
                        return true;
                    }
                    break;
                case (short)TrackExchRateFrequency.TRACK_ANNUALLY:
                    // AddYears moves Feb 29 to Feb 28 in a non-leap year, so such a rate expires
                    // one day earlier than its anniversary.
                    if (SimplyBaseDate.IsLesserEqualTo(currentDate, rate.Date.Value.AddYears(1)))
                    {
                        return true;
                    }
                    break;
                default:
                    return false;
            }
            // This is reached only when a known frequency's period has been exceeded.
            return false;
        }

        public string ConstructWarnOldMsg(DateTime? lastStoredDate, DateTime? currentDate)
        {
            string warnMessage = SimplyLanguage.Instance.GetString("Currency", "OLDRATEWARNING");

            // Both dates pass through the screen date format. Null dates are handed to FormatDate
            // as they are.
            DateFormatScreen format = new DateFormatScreen();

            // The format arguments go in the order {0} description, {1} last stored date, {2}
            // frequency text, {3} current date. The localized string must use these positions.
            return string.Format(warnMessage, Description, format.FormatDate(lastStoredDate),
                         GetWarnFrequencyString(), format.FormatDate(currentDate));
        }

        public bool IsSymbolLeading()
        {
            // Only POS_BEFORE counts as leading. Any other stored value is treated as "after".
            return (SymbolPosition == POS_BEFORE);
        }

        public IBasicList GetExchangeRates(int currID)
        {
            ExchangeRateList exchangeRates = new ExchangeRateList();
            // The list is built empty and then filtered to the given currency id. That id is a
            // parameter, so it need not be this record's ID.
            exchangeRates.SortAndFilter(new ExchRateByCurrencyIDFilter(currID));

            return exchangeRates;
        }

        public bool IsSymbolBeforeNumber()
        {
            return (SymbolPosition == POS_BEFORE);
        }

        /// <summary>
        /// This maps Freq to a resource key in the "Currency" table for use in the warning message.
        /// </summary>
        private string GetWarnFrequencyString()
        {
            string key = "";

            switch (Freq)
            {
                case (short)TrackExchRateFrequency.TRACK_DAILY:
                    key = "CURRONEDAY";
                    break;
                case (short)TrackExchRateFrequency.TRACK_WEEKLY:
                    key = "CURRONEWEEK";
                    break;
                case (short)TrackExchRateFrequency.TRACK_MONTHLY:
                    key = "CURRONEMONTH";
                    break;
                case (short)TrackExchRateFrequency.TRACK_QUARTERLY:
                    key = "CURRTHREEMONTH";
                    break;
                case (short)TrackExchRateFrequency.TRACK_SEMIANNUALLY:
                    key = "CURRSIXMONTH";
                    break;
                case (short)TrackExchRateFrequency.TRACK_ANNUALLY:
                    key = "CURRONEYEAR";
                    break;
                default:
                    // Unknown frequencies and TRACK_OTHER are shown as one day, even though
                    // CheckExchRateAge treats them as always out of date.
                    key = "CURRONEDAY";
                    break;

            }
            return SimplyLanguage.Instance.GetString("Currency", key);
        }
        #endregion
    }
}
