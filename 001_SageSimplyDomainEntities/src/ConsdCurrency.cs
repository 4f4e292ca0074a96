/*
 * Wraps one row of the Consd Currency table, keyed by CurrId and CompId, whose values live in a
 * ConsdCurrencyDHO that every property reads and writes through MyDHO. Each property setter
 * surrounds the store with PrePropertySet and PostPropertySet so the base entity can track edits,
 * and Merge walks the same fields in the same order to reconcile this instance with a copy read
 * from disk. Load, LoadExists, LoadWithChildren and NewBasedOnCurrent all build or reuse the
 * two-part CnCurrKey and hand it to base loading routines. The static members send table-wide work
 * to the ConsdCurrencyDLO singleton on ConnectionManager's global operation; database errors are
 * rethrown inside a transaction and passed to DomainExceptionHandler outside one. CreateCurrency
 * copies the loaded values into a CurrencyInfo.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    //!Consd Currency table entity.
    /*! \ingroup BusinessLogic */
    public class ConsdCurrency : SimplyEntity
    {
        #region Constants
        /// <summary>
        /// Maximum string lengths, used as MaxLength by the ValidateStringLength attributes on the
        /// matching string properties below. The two separator limits of 1 fit CreateCurrency,
        /// which reads only the first character of each separator.
        /// </summary>
        public const int LENGTH_CURR_DESC = 30;
        public const int LENGTH_CURR_CODE = 3;
        public const int LENGTH_SYMBOL = 4;
        public const int LENGTH_DEC_SEP = 1;
        public const int LENGTH_THOU_SEP = 1;
        public const int LENGTH_CENT_DESC = 20;
        public const int LENGTH_DENOM_DESC = 30;

        #endregion //Constants

        /// <summary>
        /// Builds a new CurrencyInfo from the current property values. Some names change along the
        /// way: SymPos becomes SymbolPosition, Home becomes IsHome and CurrId becomes ID. The
        /// result is a separate object, so later edits to it do not reach this entity's change
        /// tracking.
        /// </summary>
        public CurrencyInfo CreateCurrency()
        {
            CurrencyInfo ci = new CurrencyInfo();
            ci.ID = CurrId;
            ci.Description = CurrDesc;
            ci.CurrCode = CurrCode;
            ci.Freq = Freq;
            ci.Symbol = Symbol;
            ci.SymbolPosition = SymPos;
            ci.DecPlace = DecPlace;
            // Only the first character of the separator string is kept. An empty DecSep makes the
            // [0] index throw IndexOutOfRangeException, and a null one throws
            // NullReferenceException. The same applies to ThouSep on the next line.
            ci.DecSep = DecSep.ToCharArray()[0];
            ci.ThouSep = ThouSep.ToCharArray()[0];
            ci.Used = Used;
            ci.WarnOld = WarnOld;
            ci.IsHome = Home;
            ci.CentDesc = CentDesc;
            ci.DenomDesc = DenomDesc;
            return ci;
        }

        #region Constructors
        /*!
             This constructor is required for abstract factory functionality.
        */
        public ConsdCurrency() : base()
        {
            // Every constructor sets this same merge rule, so an instance gets it whichever way it
            // is created, including through CreateInstance.
            MergeRule = TableMergeRule.DeleteFirst;
        }

        /*!
            This constructor can be used when the current Entity is a child of another Entity.
            \param parent
                This is the parent Entity that is doing the change tracking on behalf of the current Entity.
            \param parentPropertyName
                This is the name of the property that the child Entity is associated with in the parent.
        */
        public ConsdCurrency(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.DeleteFirst;
        }
        /*!
            This constructor sets the given DHO on the current Entity.
            \param parent
                This is the parent Entity that is doing the change tracking on behalf of the current Entity.
            \param parentPropertyName
                This is the name of the property that the child Entity is associated with in the parent.
            \param dho
                This is the business logic specific DHO associated with current Entity.
        */
        public ConsdCurrency(ITracksChanges parent, string parentPropertyName, ConsdCurrencyDHO dho)
            : base(parent, parentPropertyName)
        {
            // Installs the supplied DHO so that MyDHO, and through it every property, works on
            // that object. The merge rule is set after it, as in the other constructors.
            SetDHO(dho);
            MergeRule = TableMergeRule.DeleteFirst;
        }

        /*!
            This constructor sets the primary key of the entity.
            \param currId
                This is part of the primary key for the Consd Currency table.
            \param compId
                This is part of the primary key for the Consd Currency table.
        */
        public ConsdCurrency(int currId, int compId)
        {
            // The key parts are written straight into the DHO and bypass the CurrId and CompId
            // setters, so no PrePropertySet or PostPropertySet notifications fire for them.
            MyDHO.CurrId = currId;
            MyDHO.CompId = compId;
            MergeRule = TableMergeRule.DeleteFirst;
        }

        #endregion //Constructors


        #region Helper Properties
        /// <summary>
        /// Casts the base DHO on each access. If the DHO is not a ConsdCurrencyDHO, every property
        /// access throws InvalidCastException.
        /// </summary>
        protected ConsdCurrencyDHO MyDHO { [DebuggerStepThrough] get { return (ConsdCurrencyDHO)DHO; } }
        /// <summary>
        /// Exposes the DHO's key typed as the two-part CnCurrKey made of CurrId and CompId.
        /// </summary>
        public KeyInfo<KeyInfoWrapper.CnCurrKey> Key { [DebuggerStepThrough] get { return (KeyInfo<KeyInfoWrapper.CnCurrKey>)MyDHO.Key; } }
        /// <summary>
        /// Gives the base entity the shared data-layer singleton. The static methods below use the
        /// same instance directly.
        /// </summary>
        protected override EntityDLO DLO { get { return ConsdCurrencyDLO.Instance; } }
        #endregion //Helper Properties
        #region Fields
        /*! 
            \brief
                Access to the CurrId field in the Consd Currency table
            */
        public virtual int CurrId
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.CurrId;
            }
            set
            {
                // Pattern shared by every property setter: an equal value returns early with no
                // notification. Otherwise PrePropertySet receives the old and new values, the DHO
                // is updated, and PostPropertySet runs in finally so it fires even if the store
                // throws.
                if (CurrId != value)
                {
                    PrePropertySet("CurrId", CurrId, value);
                    try
                    {
                        MyDHO.CurrId = value;
                    }
                    finally
                    {
                        PostPropertySet("CurrId", value);
                    }
                } //if
            } //set
        } //CurrId
        /*! 
            \brief
                Access to the CompId field in the Consd Currency table
            */
        public virtual int CompId
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.CompId;
            }
            set
            {
                // CompId is the second key part. Changing it here raises change notifications,
                // unlike the key constructor and ResetAsAddedInternal, which write the DHO
                // directly.
                if (CompId != value)
                {
                    PrePropertySet("CompId", CompId, value);
                    try
                    {
                        MyDHO.CompId = value;
                    }
                    finally
                    {
                        PostPropertySet("CompId", value);
                    }
                } //if
            } //set
        } //CompId
        /*! 
            \brief
                Access to the CurrDesc field in the Consd Currency table
            */
        [ValidateStringLength(MaxLength=LENGTH_CURR_DESC)]
        public virtual string CurrDesc
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.CurrDesc;
            }
            set
            {
                // The string != operator compares by value, so assigning an equal string held in a
                // different instance does nothing. Null and "" still count as different values and
                // trigger the notifications.
                if (CurrDesc != value)
                {
                    PrePropertySet("CurrDesc", CurrDesc, value);
                    try
                    {
                        MyDHO.CurrDesc = value;
                    }
                    finally
                    {
                        PostPropertySet("CurrDesc", value);
                    }
                } //if
            } //set
        } //CurrDesc
        /*! 
            \brief
                Access to the CurrCode field in the Consd Currency table
            */
        [ValidateStringLength(MaxLength=LENGTH_CURR_CODE)]
        public virtual string CurrCode
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.CurrCode;
            }
            set
            {
                if (CurrCode != value)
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
                } //if
            } //set
        } //CurrCode
        /*! 
            \brief
                Access to the Freq field in the Consd Currency table
            */
        public virtual short Freq
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Freq;
            }
            set
            {
                // Value-type comparison: assigning the same short leaves tracking untouched, so
                // reassigning an unchanged value never marks the entity edited.
                if (Freq != value)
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
                } //if
            } //set
        } //Freq
        /*! 
            \brief
                Access to the Symbol field in the Consd Currency table
            */
        [ValidateStringLength(MaxLength=LENGTH_SYMBOL)]
        public virtual string Symbol
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Symbol;
            }
            set
            {
                if (Symbol != value)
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
                } //if
            } //set
        } //Symbol
        /*! 
            \brief
                Access to the SymPos field in the Consd Currency table
            */
        public virtual short SymPos
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.SymPos;
            }
            set
            {
                if (SymPos != value)
                {
                    PrePropertySet("SymPos", SymPos, value);
                    try
                    {
                        MyDHO.SymPos = value;
                    }
                    finally
                    {
                        PostPropertySet("SymPos", value);
                    }
                } //if
            } //set
        } //SymPos
        /*! 
            \brief
                Access to the DecPlace field in the Consd Currency table
            */
        public virtual short DecPlace
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.DecPlace;
            }
            set
            {
                if (DecPlace != value)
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
                } //if
            } //set
        } //DecPlace
        /*! 
            \brief
                Access to the DecSep field in the Consd Currency table
            */
        [ValidateStringLength(MaxLength=LENGTH_DEC_SEP)]
        public virtual string DecSep
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.DecSep;
            }
            set
            {
                // ValidateStringLength allows at most LENGTH_DEC_SEP characters here, which
                // matches CreateCurrency reading a single character.
                if (DecSep != value)
                {
                    PrePropertySet("DecSep", DecSep, value);
                    try
                    {
                        MyDHO.DecSep = value;
                    }
                    finally
                    {
                        PostPropertySet("DecSep", value);
                    }
                } //if
            } //set
        } //DecSep
        /*! 
            \brief
                Access to the ThouSep field in the Consd Currency table
            */
        [ValidateStringLength(MaxLength=LENGTH_THOU_SEP)]
        public virtual string ThouSep
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.ThouSep;
            }
            set
            {
                if (ThouSep != value)
                {
                    PrePropertySet("ThouSep", ThouSep, value);
                    try
                    {
                        MyDHO.ThouSep = value;
                    }
                    finally
                    {
                        PostPropertySet("ThouSep", value);
                    }
                } //if
            } //set
        } //ThouSep
        /*! 
            \brief
                Access to the Used field in the Consd Currency table
            */
        public virtual bool Used
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Used;
            }
            set
            {
                if (Used != value)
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
                } //if
            } //set
        } //Used
        /*! 
            \brief
                Access to the WarnOld field in the Consd Currency table
            */
        public virtual bool WarnOld
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.WarnOld;
            }
            set
            {
                if (WarnOld != value)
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
                } //if
            } //set
        } //WarnOld
        /*! 
            \brief
                Access to the Home field in the Consd Currency table
            */
        public virtual bool Home
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Home;
            }
            set
            {
                // Boolean fields use the same skip-if-equal rule, so toggling twice produces two
                // notification pairs while setting the same value twice produces none.
                if (Home != value)
                {
                    PrePropertySet("Home", Home, value);
                    try
                    {
                        MyDHO.Home = value;
                    }
                    finally
                    {
                        PostPropertySet("Home", value);
                    }
                } //if
            } //set
        } //Home
        /*! 
            \brief
                Access to the CentDesc field in the Consd Currency table
            */
        [ValidateStringLength(MaxLength=LENGTH_CENT_DESC)]
        public virtual string CentDesc
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.CentDesc;
            }
            set
            {
                if (CentDesc != value)
                {
                    PrePropertySet("CentDesc", CentDesc, value);
                    try
                    {
                        MyDHO.CentDesc = value;
                    }
                    finally
                    {
                        PostPropertySet("CentDesc", value);
                    }
                } //if
            } //set
        } //CentDesc
        /*! 
            \brief
                Access to the DenomDesc field in the Consd Currency table
            */
        [ValidateStringLength(MaxLength=LENGTH_DENOM_DESC)]
        public virtual string DenomDesc
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.DenomDesc;
            }
            set
            {
                if (DenomDesc != value)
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
                } //if
            } //set
        } //DenomDesc
        #endregion //Fields

        #region EntityBase Methods

        /// <summary>
        /// LockNextPID, GetNextPID and IsStatusChanged read no instance state; each forwards to the
        /// DLO singleton on the global operation.
        /// </summary>
        override public int LockNextPID()
        {
            return ConsdCurrencyDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        override public int GetNextPID()
        {
            return ConsdCurrencyDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        override public bool IsStatusChanged()
        {
            return ConsdCurrencyDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// The stray second semicolon is an empty statement. The new instance gets the DeleteFirst
        /// merge rule from the default constructor.
        /// </summary>
        override public SimplyEntity CreateInstance()
        {
            return new ConsdCurrency(); ;
        }
        /// <summary>
        /// Supplies the DHO type that MyDHO casts to, so the two must stay in step.
        /// </summary>
        override protected EntityDHO CreateDHO()
        {
            return new ConsdCurrencyDHO();
        }
        /// <summary>
        /// Reloads using the key currently held in the DHO. Load(int, int) already raises the
        /// empty-name PostPropertySet on success, and this method raises it once more.
        /// </summary>
        override public bool Load()
        {
            bool loaded = Load(MyDHO.CurrId, MyDHO.CompId)	;
            if (loaded)
                PostPropertySet("", null);
            return loaded;
        }
        /// <summary>
        /// Wraps the two key parts in a CnCurrKey and defers to the base overload, which decides
        /// how child data is loaded.
        /// </summary>
        public bool LoadWithChildren(int currId, int compId)
        {
	        return LoadWithChildren(new KeyInfo<KeyInfoWrapper.CnCurrKey>(new KeyInfoWrapper.CnCurrKey(currId, compId)));
        }
        public override void RejectChanges()
        {
            base.RejectChanges();
        }
        /// <summary>
        /// After the base reset, both key parts are zeroed directly in the DHO with no change
        /// notifications, so a caller must assign a key before the row can be saved under a real
        /// key.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            MyDHO.CurrId = 0;
            MyDHO.CompId = 0;
        }
        /// <summary>
        /// Three-way merge for each field: original value, local value and disk value. Example for
        /// CurrDesc: original "A", local "B", disk "C" throws MergePropertyException. Original "A",
        /// local "A", disk "C" takes "C". Original "C", local "B", disk "C" keeps the local "B".
        /// throwIfMergeRequired is only passed on to PerformSpecialMerging.
        /// </summary>
        override public void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null argument or one of another type makes the as-cast yield null, which leads to
            // a MergePropertyException with "none" as the field name.
            ConsdCurrency fromDiskInstance = fromDisk as ConsdCurrency;
	        if (fromDiskInstance == null)
	        {
		        throw new MergePropertyException("ConsdCurrency","none", this, null);
	        }
	        else
	        {
		        object origValue;
		        // When GetOriginalFieldValue finds no recorded original, the current value is used
		        // instead, so the field is treated as unedited and any disk difference is simply
		        // taken.
		        bool hasOrigValue = GetOriginalFieldValue("CurrId", out origValue);
		        if (!hasOrigValue)
			        origValue = CurrId;
    
		        if (!object.Equals(origValue, fromDiskInstance.CurrId))
		        {
			        // The merge throws only when an original was recorded, the disk value moved
			        // away from it, and the local value also differs from the disk value. If local
			        // and disk already agree, the assignment below changes nothing.
			        if (hasOrigValue && !object.Equals(CurrId, fromDiskInstance.CurrId))
					        throw new MergePropertyException("ConsdCurrency", "CurrId", CurrId, fromDiskInstance.CurrId);
			        // The assignment goes through the property setter, so the merged-in value
			        // raises the usual change notifications.
			        CurrId = fromDiskInstance.CurrId;
		        }
		        hasOrigValue = GetOriginalFieldValue("CompId", out origValue);
		        if (!hasOrigValue)
			        origValue = CompId;
    
		        if (!object.Equals(origValue, fromDiskInstance.CompId))
		        {
			        if (hasOrigValue && !object.Equals(CompId, fromDiskInstance.CompId))
					        throw new MergePropertyException("ConsdCurrency", "CompId", CompId, fromDiskInstance.CompId);
			        CompId = fromDiskInstance.CompId;
		        }
		        hasOrigValue = GetOriginalFieldValue("CurrDesc", out origValue);
		        if (!hasOrigValue)
			        origValue = CurrDesc;
    
		        if (!object.Equals(origValue, fromDiskInstance.CurrDesc))
		        {
			        if (hasOrigValue && !object.Equals(CurrDesc, fromDiskInstance.CurrDesc))
					        throw new MergePropertyException("ConsdCurrency", "CurrDesc", CurrDesc, fromDiskInstance.CurrDesc);
			        CurrDesc = fromDiskInstance.CurrDesc;
		        }
		        // Key fields, descriptions and codes all follow the same rule, so a conflict on
		        // any single field stops the merge at that point, leaving earlier fields already
		        // merged and later ones untouched.
		        hasOrigValue = GetOriginalFieldValue("CurrCode", out origValue);
		        if (!hasOrigValue)
			        origValue = CurrCode;
    
		        if (!object.Equals(origValue, fromDiskInstance.CurrCode))
		        {
			        if (hasOrigValue && !object.Equals(CurrCode, fromDiskInstance.CurrCode))
					        throw new MergePropertyException("ConsdCurrency", "CurrCode", CurrCode, fromDiskInstance.CurrCode);
			        CurrCode = fromDiskInstance.CurrCode;
		        }
		        hasOrigValue = GetOriginalFieldValue("Freq", out origValue);
		        if (!hasOrigValue)
			        origValue = Freq;
    
		        if (!object.Equals(origValue, fromDiskInstance.Freq))
		        {
			        if (hasOrigValue && !object.Equals(Freq, fromDiskInstance.Freq))
					        throw new MergePropertyException("ConsdCurrency", "Freq", Freq, fromDiskInstance.Freq);
			        Freq = fromDiskInstance.Freq;
		        }
		        hasOrigValue = GetOriginalFieldValue("Symbol", out origValue);
		        if (!hasOrigValue)
			        origValue = Symbol;
    
		        if (!object.Equals(origValue, fromDiskInstance.Symbol))
		        {
			        if (hasOrigValue && !object.Equals(Symbol, fromDiskInstance.Symbol))
					        throw new MergePropertyException("ConsdCurrency", "Symbol", Symbol, fromDiskInstance.Symbol);
			        Symbol = fromDiskInstance.Symbol;
		        }
		        hasOrigValue = GetOriginalFieldValue("SymPos", out origValue);
		        if (!hasOrigValue)
			        origValue = SymPos;
    
		        if (!object.Equals(origValue, fromDiskInstance.SymPos))
		        {
			        if (hasOrigValue && !object.Equals(SymPos, fromDiskInstance.SymPos))
					        throw new MergePropertyException("ConsdCurrency", "SymPos", SymPos, fromDiskInstance.SymPos);
			        SymPos = fromDiskInstance.SymPos;
		        }
		        hasOrigValue = GetOriginalFieldValue("DecPlace", out origValue);
		        if (!hasOrigValue)
			        origValue = DecPlace;
    
		        if (!object.Equals(origValue, fromDiskInstance.DecPlace))
		        {
			        if (hasOrigValue && !object.Equals(DecPlace, fromDiskInstance.DecPlace))
					        throw new MergePropertyException("ConsdCurrency", "DecPlace", DecPlace, fromDiskInstance.DecPlace);
			        DecPlace = fromDiskInstance.DecPlace;
		        }
		        hasOrigValue = GetOriginalFieldValue("DecSep", out origValue);
		        if (!hasOrigValue)
			        origValue = DecSep;
    
		        if (!object.Equals(origValue, fromDiskInstance.DecSep))
		        {
			        if (hasOrigValue && !object.Equals(DecSep, fromDiskInstance.DecSep))
					        throw new MergePropertyException("ConsdCurrency", "DecSep", DecSep, fromDiskInstance.DecSep);
			        DecSep = fromDiskInstance.DecSep;
		        }
		        hasOrigValue = GetOriginalFieldValue("ThouSep", out origValue);
		        if (!hasOrigValue)
			        origValue = ThouSep;
    
		        if (!object.Equals(origValue, fromDiskInstance.ThouSep))
		        {
			        if (hasOrigValue && !object.Equals(ThouSep, fromDiskInstance.ThouSep))
					        throw new MergePropertyException("ConsdCurrency", "ThouSep", ThouSep, fromDiskInstance.ThouSep);
			        ThouSep = fromDiskInstance.ThouSep;
		        }
		        hasOrigValue = GetOriginalFieldValue("Used", out origValue);
		        if (!hasOrigValue)
			        origValue = Used;
    
		        if (!object.Equals(origValue, fromDiskInstance.Used))
		        {
			        if (hasOrigValue && !object.Equals(Used, fromDiskInstance.Used))
					        throw new MergePropertyException("ConsdCurrency", "Used", Used, fromDiskInstance.Used);
			        Used = fromDiskInstance.Used;
		        }
		        hasOrigValue = GetOriginalFieldValue("WarnOld", out origValue);
		        if (!hasOrigValue)
			        origValue = WarnOld;
    
		        if (!object.Equals(origValue, fromDiskInstance.WarnOld))
		        {
			        if (hasOrigValue && !object.Equals(WarnOld, fromDiskInstance.WarnOld))
					        throw new MergePropertyException("ConsdCurrency", "WarnOld", WarnOld, fromDiskInstance.WarnOld);
			        WarnOld = fromDiskInstance.WarnOld;
		        }
		        hasOrigValue = GetOriginalFieldValue("Home", out origValue);
		        if (!hasOrigValue)
			        origValue = Home;
    
		        if (!object.Equals(origValue, fromDiskInstance.Home))
		        {
			        if (hasOrigValue && !object.Equals(Home, fromDiskInstance.Home))
					        throw new MergePropertyException("ConsdCurrency", "Home", Home, fromDiskInstance.Home);
			        Home = fromDiskInstance.Home;
		        }
		        hasOrigValue = GetOriginalFieldValue("CentDesc", out origValue);
		        if (!hasOrigValue)
			        origValue = CentDesc;
    
		        if (!object.Equals(origValue, fromDiskInstance.CentDesc))
		        {
			        if (hasOrigValue && !object.Equals(CentDesc, fromDiskInstance.CentDesc))
					        throw new MergePropertyException("ConsdCurrency", "CentDesc", CentDesc, fromDiskInstance.CentDesc);
			        CentDesc = fromDiskInstance.CentDesc;
		        }
		        hasOrigValue = GetOriginalFieldValue("DenomDesc", out origValue);
		        if (!hasOrigValue)
			        origValue = DenomDesc;
    
		        if (!object.Equals(origValue, fromDiskInstance.DenomDesc))
		        {
			        if (hasOrigValue && !object.Equals(DenomDesc, fromDiskInstance.DenomDesc))
					        throw new MergePropertyException("ConsdCurrency", "DenomDesc", DenomDesc, fromDiskInstance.DenomDesc);
			        DenomDesc = fromDiskInstance.DenomDesc;
		        }
		        // Runs once every mapped field has merged without conflict, giving hooks outside
		        // this sequence a chance to act.
		        PerformSpecialMerging(fromDisk, throwIfMergeRequired);
	        }
        }
        /// <summary>
        /// Makes a fresh instance and loads it with this entity's DHO key. LoadByKey calls the base
        /// Load, so unlike Load(int, int) no empty-name PostPropertySet is raised here.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
	        ConsdCurrency currInstance = new ConsdCurrency();
	        currInstance.LoadByKey(this.DHO.Key);
	        return currInstance;
        }
        #endregion //EntityBase Methods

        #region Load Methods
        /// <summary>
        /// Thin private wrapper that calls the base key-based Load for NewBasedOnCurrent.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            Load(keyInfo);
        }
        #endregion //Load Methods

        #region Static Methods
        /// <summary>
        /// Returns the number of rows deleted. If the DatabaseException is handled outside a
        /// transaction, execution falls through and 0 is returned.
        /// </summary>
        public static int DeleteAll()
        {
            int deleteCount = 0;
            try
            {
                deleteCount = ConsdCurrencyDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                // Inside a transaction the error is rethrown so the code that owns the transaction
                // sees the failure. Outside one, DomainExceptionHandler deals with it and the
                // method goes on to return its default.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
				DomainExceptionHandler.HandleException(de);
   
            }
            return deleteCount;
        }
        
        /// <summary>
        /// Returns 0 when the database error is handled outside a transaction, which cannot be told
        /// apart from an empty table.
        /// </summary>
        public static long CountAll()
        {
            long countAll = 0;
            try
            {
                countAll = ConsdCurrencyDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
				DomainExceptionHandler.HandleException(de);
   
            }
            return countAll;
        }

        /// <summary>
        /// Returns false when the database error is handled outside a transaction, the same result
        /// as an empty table.
        /// </summary>
        public static bool DoesAnyExist()
        {
            bool exists = false;
            try
            {
                exists = ConsdCurrencyDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
				DomainExceptionHandler.HandleException(de);
   
            }
            return exists;
        }
        /// <summary>
        /// Deletes a single row by wrapping its two-part key in a one-element array for DeleteKeys,
        /// with the same transaction-aware error handling.
        /// </summary>
        public static void Delete(int currId, int compId)
        {
            try
            {
                ConsdCurrencyDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.CnCurrKey>(new KeyInfoWrapper.CnCurrKey(currId, compId)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
				DomainExceptionHandler.HandleException(de);
   
            }
        }
        /// <summary>
        ///  Load the Consd Currency instance.
        /// </summary>
        /// \param currId
        ///     This field is part of the primary key for the Consd Currency table.
        /// \param compId
        ///     This field is part of the primary key for the Consd Currency table.
        /// \return
        ///     True if the instance was successfully loaded; false otherwise.
        public bool Load(int currId, int compId)
        {
            // Uses TryLoad and returns its bool. The empty-name PostPropertySet, which signals a
            // change across the whole entity, fires only when a row was actually loaded.
            bool loaded = TryLoad(new KeyInfo<KeyInfoWrapper.CnCurrKey>(new KeyInfoWrapper.CnCurrKey(currId, compId)));
            if (loaded)
                PostPropertySet("", null);
            return loaded;
        }
        public void LoadExists(int currId, int compId)
        {
            // Calls the base Load rather than TryLoad and raises PostPropertySet unconditionally,
            // so callers use it when the row is expected to exist.
            base.Load(new KeyInfo<KeyInfoWrapper.CnCurrKey>(new KeyInfoWrapper.CnCurrKey(currId, compId)));
            PostPropertySet("", null);
        }
        /// <summary>
        /// Checks for a row with this key through the base Entity helper without loading it.
        /// Returns false when a database error is handled outside a transaction.
        /// </summary>
        public static bool DoesExist(int currId, int compId)
        {
            bool exists = false;
            try
            {
                exists = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.CnCurrKey>(new KeyInfoWrapper.CnCurrKey(currId, compId)), ConsdCurrencyDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
				DomainExceptionHandler.HandleException(de);
   
            }
            return exists;
        }
        /// <summary>
        /// Deletes every row matching the filter through the DLO, with the same rethrow-or-handle
        /// rule as the other static methods.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                ConsdCurrencyDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
				DomainExceptionHandler.HandleException(de);
   
            }
        }
        #endregion //Static Methods
        #region Events
        /// <summary>
        ///  Event to be called after a Consd Currency instance has been saved.
        /// </summary>
        public static event SavedEventHandler ConsdCurrencySaved
        {
	        // Handlers are stored by the base class under the ConsdCurrency type, not per
	        // instance, so a single subscription covers saves of any ConsdCurrency.
	        add {AddStaticSavedEventHandler(value, typeof(ConsdCurrency));}
	        remove {RemoveStaticSavedEventHandler(value, typeof(ConsdCurrency));}
        }
        /// <summary>
        ///  Event to be called after a Consd Currency instance has been deleted.
        /// </summary>
        public static event DeletedEventHandler ConsdCurrencyDeleted
        {
	        // Delete handlers are registered the same way, keyed by the type, through the base
	        // static helpers.
	        add {AddStaticDeletedEventHandler(value, typeof(ConsdCurrency));}
	        remove {RemoveStaticDeletedEventHandler(value, typeof(ConsdCurrency));}
        }
        #endregion //Events
    
    } // class
} // namespace
