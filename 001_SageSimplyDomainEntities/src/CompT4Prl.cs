using System;
using System.Diagnostics;
using DALRONO = Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Entity for the single payroll settings record used for year-end tax slips, keyed by company
	/// id and type id. It holds the form box for each benefit, deduction and income item, the leave
	/// entitlement limits, tracking values and clear flags, and hours worked.
	/// </summary>
	public class CompT4Prl : CompanySetting
	{
        /// <summary>
        /// Type id part of the key for the one cached record that Instance loads.
        /// </summary>
        private const short T4_ID = 1;
        
        /// <summary>
        /// The singleton instance, DO NOT MODIFY!
        /// </summary>
        private static CompT4Prl m_instance;

        /// <summary>
        /// Gets the current instance of CompT4Prl, do not cache the instance
        /// </summary>
        public static CompT4Prl Instance
        {
            get
            {
                // The instance is created and loaded on first access only. Later calls return the
                // cached object until PurgeSetting or SetInstance replaces it.
                if (m_instance == null)
                {
                    // The key is fixed at company id 1 and type T4_ID, so the cached setting
                    // always refers to the same record.
                    m_instance = new CompT4Prl(1, T4_ID);  
                    try
                    {
		                // The record is loaded before it is registered, so the manager never
		                // receives an instance whose load failed.
		                m_instance.LoadSetting();
		                CompanySettingsManager.Instance.RegisterSetting(m_instance);
		            }
		            catch
		            {
		                // The cache is cleared on failure so the next access retries the load
		                // instead of returning a half-loaded object. The bare throw keeps the
		                // original stack trace.
		                m_instance = null;
		                throw;
		            }
                }
                return m_instance;
            }
        }
		
		/// <summary>
        /// called to erase the cached setting instance.
        /// </summary>
        public override void PurgeSetting()
        {
            // The instance is unregistered before the field is cleared, while the manager can
            // still be given the same reference it registered.
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            // The next read of Instance reloads from the data source and registers again.
            m_instance = null;
        }
        
        /// <summary>
        /// called to set the cached setting instance with a new setting copy.  Note the passed in instance is cloned by the concrete class.
        /// </summary>
        public override void SetInstance(ICompanySetting ICompanySetting)
        {
            // A clone is stored, so later edits to the passed-in object do not reach the cache.
            // This throws InvalidCastException if the argument is not a ValidatingComponent or its
            // clone is not a CompT4Prl. Unlike the Instance getter, this does not register
            // anything with the manager.
            m_instance = (CompT4Prl)((ValidatingComponent)ICompanySetting).Clone();
        }

		
		/// <summary>
		/// Constructs a CompT4Prl entity.
		/// </summary>
		public CompT4Prl() : base()
		{
            // Every constructor sets the same merge rule, so each instance is merged the same way
            // whichever constructor built it.
            MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// Constructs a CompT4Prl entity that is the child of the passed in ITracksChanges parent
		/// </summary>
		public CompT4Prl(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
            MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// Constructs a CompT4Prl entity based on the passed in DHO.
		/// </summary>
		public CompT4Prl( ITracksChanges parent, string parentPropertyName, CompT4PrlDHO dho ) : base(parent, parentPropertyName)
		{
			// The data handling object is attached before the merge rule is set.
			SetDHO( dho );
            MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// Constructs an CompT4Prl entity with known data from the physical data source.  
		/// Call Load on the newly constructed entity to load and fill it with the data.
		/// </summary>
		public CompT4Prl( int compId, short typeId ) : base()
		{
			// Only the key fields are set here. All other values keep their defaults until the
			// entity is loaded.
			MyDHO.CompId = compId;
			MyDHO.TypeId = typeId;
            MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// Returns the Data Handling Object (DHO) cast to the type of the actual data handling object used by this entity. 
		/// Use MyDHO instead of casting DHO.
		/// </summary>
		protected new CompT4PrlDHO MyDHO
		{
			// This cast is valid because CreateDHO always returns a CompT4PrlDHO.
			[DebuggerStepThrough]get { return (CompT4PrlDHO)DHO; }
		}

		/// <summary>
		/// Returns a KeyInfo type object representing the record in the database layer.
		/// </summary>
		public new KeyInfo<CompPy4Key> Key
		{
			// The key is read from the data handling object, so it changes whenever CompId or
			// TypeId is assigned.
			[DebuggerStepThrough]get { return (KeyInfo<CompPy4Key>)MyDHO.Key; }
		}
		
		/// <summary>
		/// Represents the DLO entity stored in the DLOEntityMap in DatabaseEntityMap.xml
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return CompT4PrlDLO.Instance; }
		}
		
		
		
		//--------------------------------------------------------------------
		//	Accessors for properties mapped directly to physical data layer
		//--------------------------------------------------------------------
		


		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.BenQT4Box physical data.
		/// </summary>
		public virtual System.Int16 BenQT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.BenQT4Box; }
			set 
			{
				// Assigning the current value is a no-op, so no change is recorded and no
				// notification is raised. Every property setter below follows this same pattern.
				if (BenQT4Box != value)
				{
					// The old and new values are passed before the write, so the change can be
					// recorded with its original value. Merge later reads that original back
					// through GetOriginalFieldValue.
					PrePropertySet("BenQT4Box", BenQT4Box, value);
					try
					{
						MyDHO.BenQT4Box = value;
					}
					finally
	    			{
	    				// This runs in finally, so the post-set notification is sent even if
	    				// writing to the data handling object throws.
	    				PostPropertySet("BenQT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.BenT4Box physical data.
		/// </summary>
		public virtual System.Int16 BenT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.BenT4Box; }
			set 
			{
				if (BenT4Box != value)
				{
					PrePropertySet("BenT4Box", BenT4Box, value);
					try
					{
						MyDHO.BenT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("BenT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int32 implementation value representing the BD.CompId physical data.
		/// </summary>
		public virtual System.Int32 CompId
		{
			[DebuggerStepThrough]get { return MyDHO.CompId; }
			set 
			{
				if (CompId != value)
				{
					PrePropertySet("CompId", CompId, value);
					try
					{
						// CompId is part of the record key, so changing it also changes the value
						// returned by Key.
						MyDHO.CompId = value;
					}
					finally
	    			{
	    				PostPropertySet("CompId", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedAT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedAT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedAT4Box; }
			set 
			{
				if (DedAT4Box != value)
				{
					PrePropertySet("DedAT4Box", DedAT4Box, value);
					try
					{
						MyDHO.DedAT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedAT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedBT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedBT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedBT4Box; }
			set 
			{
				if (DedBT4Box != value)
				{
					PrePropertySet("DedBT4Box", DedBT4Box, value);
					try
					{
						MyDHO.DedBT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedBT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedCT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedCT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedCT4Box; }
			set 
			{
				if (DedCT4Box != value)
				{
					PrePropertySet("DedCT4Box", DedCT4Box, value);
					try
					{
						MyDHO.DedCT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedCT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedDT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedDT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedDT4Box; }
			set 
			{
				if (DedDT4Box != value)
				{
					PrePropertySet("DedDT4Box", DedDT4Box, value);
					try
					{
						MyDHO.DedDT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedDT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedET4Box physical data.
		/// </summary>
		public virtual System.Int16 DedET4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedET4Box; }
			set 
			{
				if (DedET4Box != value)
				{
					PrePropertySet("DedET4Box", DedET4Box, value);
					try
					{
						MyDHO.DedET4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedET4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedFT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedFT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedFT4Box; }
			set 
			{
				if (DedFT4Box != value)
				{
					PrePropertySet("DedFT4Box", DedFT4Box, value);
					try
					{
						MyDHO.DedFT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedFT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedGT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedGT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedGT4Box; }
			set 
			{
				if (DedGT4Box != value)
				{
					PrePropertySet("DedGT4Box", DedGT4Box, value);
					try
					{
						MyDHO.DedGT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedGT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedHT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedHT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedHT4Box; }
			set 
			{
				if (DedHT4Box != value)
				{
					PrePropertySet("DedHT4Box", DedHT4Box, value);
					try
					{
						MyDHO.DedHT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedHT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedIT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedIT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedIT4Box; }
			set 
			{
				if (DedIT4Box != value)
				{
					PrePropertySet("DedIT4Box", DedIT4Box, value);
					try
					{
						MyDHO.DedIT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedIT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedJT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedJT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedJT4Box; }
			set 
			{
				if (DedJT4Box != value)
				{
					PrePropertySet("DedJT4Box", DedJT4Box, value);
					try
					{
						MyDHO.DedJT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedJT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedKT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedKT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedKT4Box; }
			set 
			{
				if (DedKT4Box != value)
				{
					PrePropertySet("DedKT4Box", DedKT4Box, value);
					try
					{
						MyDHO.DedKT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedKT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedLT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedLT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedLT4Box; }
			set 
			{
				if (DedLT4Box != value)
				{
					PrePropertySet("DedLT4Box", DedLT4Box, value);
					try
					{
						MyDHO.DedLT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedLT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedMT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedMT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedMT4Box; }
			set 
			{
				if (DedMT4Box != value)
				{
					PrePropertySet("DedMT4Box", DedMT4Box, value);
					try
					{
						MyDHO.DedMT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedMT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedNT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedNT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedNT4Box; }
			set 
			{
				if (DedNT4Box != value)
				{
					PrePropertySet("DedNT4Box", DedNT4Box, value);
					try
					{
						MyDHO.DedNT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedNT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedOT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedOT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedOT4Box; }
			set 
			{
				if (DedOT4Box != value)
				{
					PrePropertySet("DedOT4Box", DedOT4Box, value);
					try
					{
						MyDHO.DedOT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedOT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedPT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedPT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedPT4Box; }
			set 
			{
				if (DedPT4Box != value)
				{
					PrePropertySet("DedPT4Box", DedPT4Box, value);
					try
					{
						MyDHO.DedPT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedPT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedQT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedQT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedQT4Box; }
			set 
			{
				if (DedQT4Box != value)
				{
					PrePropertySet("DedQT4Box", DedQT4Box, value);
					try
					{
						MyDHO.DedQT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedQT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedRT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedRT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedRT4Box; }
			set 
			{
				if (DedRT4Box != value)
				{
					PrePropertySet("DedRT4Box", DedRT4Box, value);
					try
					{
						MyDHO.DedRT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedRT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedST4Box physical data.
		/// </summary>
		public virtual System.Int16 DedST4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedST4Box; }
			set 
			{
				if (DedST4Box != value)
				{
					PrePropertySet("DedST4Box", DedST4Box, value);
					try
					{
						MyDHO.DedST4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedST4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.DedTT4Box physical data.
		/// </summary>
		public virtual System.Int16 DedTT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.DedTT4Box; }
			set 
			{
				if (DedTT4Box != value)
				{
					PrePropertySet("DedTT4Box", DedTT4Box, value);
					try
					{
						MyDHO.DedTT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("DedTT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncAT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncAT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncAT4Box; }
			set 
			{
				if (IncAT4Box != value)
				{
					PrePropertySet("IncAT4Box", IncAT4Box, value);
					try
					{
						MyDHO.IncAT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncAT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncBT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncBT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncBT4Box; }
			set 
			{
				if (IncBT4Box != value)
				{
					PrePropertySet("IncBT4Box", IncBT4Box, value);
					try
					{
						MyDHO.IncBT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncBT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncCT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncCT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncCT4Box; }
			set 
			{
				if (IncCT4Box != value)
				{
					PrePropertySet("IncCT4Box", IncCT4Box, value);
					try
					{
						MyDHO.IncCT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncCT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncDT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncDT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncDT4Box; }
			set 
			{
				if (IncDT4Box != value)
				{
					PrePropertySet("IncDT4Box", IncDT4Box, value);
					try
					{
						MyDHO.IncDT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncDT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncET4Box physical data.
		/// </summary>
		public virtual System.Int16 IncET4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncET4Box; }
			set 
			{
				if (IncET4Box != value)
				{
					PrePropertySet("IncET4Box", IncET4Box, value);
					try
					{
						MyDHO.IncET4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncET4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncFT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncFT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncFT4Box; }
			set 
			{
				if (IncFT4Box != value)
				{
					PrePropertySet("IncFT4Box", IncFT4Box, value);
					try
					{
						MyDHO.IncFT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncFT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncGT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncGT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncGT4Box; }
			set 
			{
				if (IncGT4Box != value)
				{
					PrePropertySet("IncGT4Box", IncGT4Box, value);
					try
					{
						MyDHO.IncGT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncGT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncHT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncHT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncHT4Box; }
			set 
			{
				if (IncHT4Box != value)
				{
					PrePropertySet("IncHT4Box", IncHT4Box, value);
					try
					{
						MyDHO.IncHT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncHT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncIT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncIT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncIT4Box; }
			set 
			{
				if (IncIT4Box != value)
				{
					PrePropertySet("IncIT4Box", IncIT4Box, value);
					try
					{
						MyDHO.IncIT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncIT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncJT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncJT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncJT4Box; }
			set 
			{
				if (IncJT4Box != value)
				{
					PrePropertySet("IncJT4Box", IncJT4Box, value);
					try
					{
						MyDHO.IncJT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncJT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncKT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncKT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncKT4Box; }
			set 
			{
				if (IncKT4Box != value)
				{
					PrePropertySet("IncKT4Box", IncKT4Box, value);
					try
					{
						MyDHO.IncKT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncKT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncLT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncLT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncLT4Box; }
			set 
			{
				if (IncLT4Box != value)
				{
					PrePropertySet("IncLT4Box", IncLT4Box, value);
					try
					{
						MyDHO.IncLT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncLT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncMT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncMT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncMT4Box; }
			set 
			{
				if (IncMT4Box != value)
				{
					PrePropertySet("IncMT4Box", IncMT4Box, value);
					try
					{
						MyDHO.IncMT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncMT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncNT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncNT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncNT4Box; }
			set 
			{
				if (IncNT4Box != value)
				{
					PrePropertySet("IncNT4Box", IncNT4Box, value);
					try
					{
						MyDHO.IncNT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncNT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncOT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncOT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncOT4Box; }
			set 
			{
				if (IncOT4Box != value)
				{
					PrePropertySet("IncOT4Box", IncOT4Box, value);
					try
					{
						MyDHO.IncOT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncOT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncPT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncPT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncPT4Box; }
			set 
			{
				if (IncPT4Box != value)
				{
					PrePropertySet("IncPT4Box", IncPT4Box, value);
					try
					{
						MyDHO.IncPT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncPT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncQT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncQT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncQT4Box; }
			set 
			{
				if (IncQT4Box != value)
				{
					PrePropertySet("IncQT4Box", IncQT4Box, value);
					try
					{
						MyDHO.IncQT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncQT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncRT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncRT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncRT4Box; }
			set 
			{
				if (IncRT4Box != value)
				{
					PrePropertySet("IncRT4Box", IncRT4Box, value);
					try
					{
						MyDHO.IncRT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncRT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncST4Box physical data.
		/// </summary>
		public virtual System.Int16 IncST4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncST4Box; }
			set 
			{
				if (IncST4Box != value)
				{
					PrePropertySet("IncST4Box", IncST4Box, value);
					try
					{
						MyDHO.IncST4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncST4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the DB.IncTT4Box physical data.
		/// </summary>
		public virtual System.Int16 IncTT4Box
		{
			[DebuggerStepThrough]get { return MyDHO.IncTT4Box; }
			set 
			{
				if (IncTT4Box != value)
				{
					PrePropertySet("IncTT4Box", IncTT4Box, value);
					try
					{
						MyDHO.IncTT4Box = value;
					}
					finally
	    			{
	    				PostPropertySet("IncTT4Box", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Boolean implementation value representing the DB.EntitlementAClear physical data.
		/// </summary>
		public virtual System.Boolean EntitlementAClear
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementAClear; }
			set 
			{
				if (EntitlementAClear != value)
				{
					PrePropertySet("EntitlementAClear", EntitlementAClear, value);
					try
					{
						MyDHO.EntitlementAClear = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementAClear", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementAMaxDays physical data.
		/// </summary>
		public virtual System.Double EntitlementAMaxDays
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementAMaxDays; }
			set 
			{
				// The exact double comparison means any change, even a tiny rounding difference,
				// counts as a change.
				if (EntitlementAMaxDays != value)
				{
					PrePropertySet("EntitlementAMaxDays", EntitlementAMaxDays, value);
					try
					{
						MyDHO.EntitlementAMaxDays = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementAMaxDays", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementATrack physical data.
		/// </summary>
		public virtual System.Double EntitlementATrack
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementATrack; }
			set 
			{
				if (EntitlementATrack != value)
				{
					PrePropertySet("EntitlementATrack", EntitlementATrack, value);
					try
					{
						MyDHO.EntitlementATrack = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementATrack", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Boolean implementation value representing the DB.EntitlementBClear physical data.
		/// </summary>
		public virtual System.Boolean EntitlementBClear
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementBClear; }
			set 
			{
				if (EntitlementBClear != value)
				{
					PrePropertySet("EntitlementBClear", EntitlementBClear, value);
					try
					{
						MyDHO.EntitlementBClear = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementBClear", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementBMaxDays physical data.
		/// </summary>
		public virtual System.Double EntitlementBMaxDays
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementBMaxDays; }
			set 
			{
				if (EntitlementBMaxDays != value)
				{
					PrePropertySet("EntitlementBMaxDays", EntitlementBMaxDays, value);
					try
					{
						MyDHO.EntitlementBMaxDays = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementBMaxDays", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementBTrack physical data.
		/// </summary>
		public virtual System.Double EntitlementBTrack
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementBTrack; }
			set 
			{
				if (EntitlementBTrack != value)
				{
					PrePropertySet("EntitlementBTrack", EntitlementBTrack, value);
					try
					{
						MyDHO.EntitlementBTrack = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementBTrack", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Boolean implementation value representing the DB.EntitlementCClear physical data.
		/// </summary>
		public virtual System.Boolean EntitlementCClear
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementCClear; }
			set 
			{
				if (EntitlementCClear != value)
				{
					PrePropertySet("EntitlementCClear", EntitlementCClear, value);
					try
					{
						MyDHO.EntitlementCClear = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementCClear", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementCMaxDays physical data.
		/// </summary>
		public virtual System.Double EntitlementCMaxDays
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementCMaxDays; }
			set 
			{
				if (EntitlementCMaxDays != value)
				{
					PrePropertySet("EntitlementCMaxDays", EntitlementCMaxDays, value);
					try
					{
						MyDHO.EntitlementCMaxDays = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementCMaxDays", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementCTrack physical data.
		/// </summary>
		public virtual System.Double EntitlementCTrack
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementCTrack; }
			set 
			{
				if (EntitlementCTrack != value)
				{
					PrePropertySet("EntitlementCTrack", EntitlementCTrack, value);
					try
					{
						MyDHO.EntitlementCTrack = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementCTrack", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Boolean implementation value representing the DB.EntitlementDClear physical data.
		/// </summary>
		public virtual System.Boolean EntitlementDClear
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementDClear; }
			set 
			{
				if (EntitlementDClear != value)
				{
					PrePropertySet("EntitlementDClear", EntitlementDClear, value);
					try
					{
						MyDHO.EntitlementDClear = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementDClear", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementDMaxDays physical data.
		/// </summary>
		public virtual System.Double EntitlementDMaxDays
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementDMaxDays; }
			set 
			{
				if (EntitlementDMaxDays != value)
				{
					PrePropertySet("EntitlementDMaxDays", EntitlementDMaxDays, value);
					try
					{
						MyDHO.EntitlementDMaxDays = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementDMaxDays", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementDTrack physical data.
		/// </summary>
		public virtual System.Double EntitlementDTrack
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementDTrack; }
			set 
			{
				if (EntitlementDTrack != value)
				{
					PrePropertySet("EntitlementDTrack", EntitlementDTrack, value);
					try
					{
						MyDHO.EntitlementDTrack = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementDTrack", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Boolean implementation value representing the DB.EntitlementEClear physical data.
		/// </summary>
		public virtual System.Boolean EntitlementEClear
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementEClear; }
			set 
			{
				if (EntitlementEClear != value)
				{
					PrePropertySet("EntitlementEClear", EntitlementEClear, value);
					try
					{
						MyDHO.EntitlementEClear = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementEClear", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementEMaxDays physical data.
		/// </summary>
		public virtual System.Double EntitlementEMaxDays
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementEMaxDays; }
			set 
			{
				if (EntitlementEMaxDays != value)
				{
					PrePropertySet("EntitlementEMaxDays", EntitlementEMaxDays, value);
					try
					{
						MyDHO.EntitlementEMaxDays = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementEMaxDays", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.EntitlementETrack physical data.
		/// </summary>
		public virtual System.Double EntitlementETrack
		{
			[DebuggerStepThrough]get { return MyDHO.EntitlementETrack; }
			set 
			{
				if (EntitlementETrack != value)
				{
					PrePropertySet("EntitlementETrack", EntitlementETrack, value);
					try
					{
						MyDHO.EntitlementETrack = value;
					}
					finally
	    			{
	    				PostPropertySet("EntitlementETrack", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Double implementation value representing the DB.HoursWorked physical data.
		/// </summary>
		public virtual System.Double HoursWorked
		{
			[DebuggerStepThrough]get { return MyDHO.HoursWorked; }
			set 
			{
				if (HoursWorked != value)
				{
					PrePropertySet("HoursWorked", HoursWorked, value);
					try
					{
						MyDHO.HoursWorked = value;
					}
					finally
	    			{
	    				PostPropertySet("HoursWorked", value);
	    			}
    			}
			}
		}
		

		/// <summary>
		/// Gets or sets a System.Int16 implementation value representing the BD.TypeId physical data.
		/// </summary>
		public virtual System.Int16 TypeId
		{
			[DebuggerStepThrough]get { return MyDHO.TypeId; }
			set 
			{
				if (TypeId != value)
				{
					PrePropertySet("TypeId", TypeId, value);
					try
					{
						// TypeId is part of the record key, so changing it also changes the value
						// returned by Key.
						MyDHO.TypeId = value;
					}
					finally
	    			{
	    				PostPropertySet("TypeId", value);
	    			}
    			}
			}
		}
		


		/// <summary>
		/// Called to lock the corresponding scope or range to use for PID (primary identifier) generation.
		/// </summary>
		public override int LockNextPID()
		{
			// All three id methods below pass the shared global operation from ConnectionManager
			// to the data layer object.
			return CompT4PrlDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Called to compute a unique primary identifier for this entity.
		/// </summary>
		public override int GetNextPID()
		{
			return CompT4PrlDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Indicates whether a company scope or id range change requires a re-query for the next available id.
		/// </summary>
		public override bool IsStatusChanged()
        {
        	return CompT4PrlDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

		
		/// <summary>
		/// This returns a blank entity with no key set. Load it before use.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new CompT4Prl();
		}
		
		#region Protected/Private Methods
		
		/// <summary>
		/// Called to create a DHO in this entity.
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
            return new CompT4PrlDHO();
		}
		
		#endregion Protected/Private Methods
		
		#region Generated Entity methods		// This region is potentially overwritten by the codesmith generator!
		
		/// <summary>
		/// Loads this entity based on current key.
		/// </summary>
		public override bool Load()
		{
			// The load uses the key fields currently stored in the data handling object.
			bool result = Load(MyDHO.CompId, MyDHO.TypeId);
			if (result)
            {
                // The empty property name and null value are sent only after a successful load. A
                // failed load sends no notification.
                PostPropertySet("", null);
            }			
			return result;
		}

		/// <summary>
		/// Loads this entity based on the passed in relation
		/// </summary>
		public bool LoadWithChildren(int compId, short typeId)
		{
			// The key is built from the arguments, not from this entity's current key.
			return base.LoadWithChildren( new KeyInfo<CompPy4Key>( new CompPy4Key(compId, typeId) ) );
		}
		
		/// <summary>
		/// Reverts those properties that were modified to their original value, resets child collections
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		/// <summary>
		/// Called to reset the key in this entity after it was saved -- was part of db id generation -- no longer relevant in Simply.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// The base reset runs first, then both key parts are set to zero.
			base.ResetAsAddedInternal();
			MyDHO.CompId = 0;
			MyDHO.TypeId = 0;
		}
		
		/// <summary>
		/// Merges the properties of this entity with the properties of the passed in entity, if any were changed.
		/// </summary>
		/// <param name="fromDisk">entity that was already saved by someone else that we want to merge with</param>
		/// <param name="throwIfMergeRequired">indicates whether an exception is thrown if merge required</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Each field below is merged three ways against the copy on disk. If the field was
			// never changed locally (no original value is recorded), the disk value is taken. If
			// it was changed locally and the disk value differs from both the original and the
			// local value, MergePropertyException is thrown. Example: original 5, local 7, disk 9
			// throws. Original 5, local 7, disk 7 keeps 7. Unchanged local 5, disk 9 takes 9.
			// Original 5, local 7, disk 5 keeps the local 7.
			bool foundOriginalValue;
			object originalValue;
			CompT4Prl disk = fromDisk as CompT4Prl;
			
			// Passing null or another type throws, with "none" given as the property name.
			if(disk == null)
			{
				throw new MergePropertyException( "CompT4Prl", "none", this, null);
			}
			// Fields are merged one at a time in this order. If a conflict throws partway through,
			// the fields already taken from disk stay assigned to this entity.
			foundOriginalValue = GetOriginalFieldValue( "BenQT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				// With no recorded original, the current value stands in for it. The conflict test
				// below is then skipped because foundOriginalValue is false.
				originalValue = BenQT4Box;
			}
			// object.Equals compares boxed values, so the recorded original must have the same
			// boxed type as the property for them to count as equal.
			if (!object.Equals( originalValue, disk.BenQT4Box))
			{
				if (foundOriginalValue && !BenQT4Box.Equals(disk.BenQT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "BenQT4Box", BenQT4Box, disk.BenQT4Box);
				}
				// This assignment goes through the property setter, so it is itself recorded as a
				// change.
				BenQT4Box = disk.BenQT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "BenT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = BenT4Box;
			}
			if (!object.Equals( originalValue, disk.BenT4Box))
			{
				if (foundOriginalValue && !BenT4Box.Equals(disk.BenT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "BenT4Box", BenT4Box, disk.BenT4Box);
				}
				BenT4Box = disk.BenT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "CompId", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = CompId;
			}
			if (!object.Equals( originalValue, disk.CompId))
			{
				if (foundOriginalValue && !CompId.Equals(disk.CompId))
				{
					throw new MergePropertyException( "CompT4Prl", "CompId", CompId, disk.CompId);
				}
				// The key fields are merged like any other field, so a differing CompId on disk
				// can change this entity's key.
				CompId = disk.CompId;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedAT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedAT4Box;
			}
			if (!object.Equals( originalValue, disk.DedAT4Box))
			{
				if (foundOriginalValue && !DedAT4Box.Equals(disk.DedAT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedAT4Box", DedAT4Box, disk.DedAT4Box);
				}
				DedAT4Box = disk.DedAT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedBT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedBT4Box;
			}
			if (!object.Equals( originalValue, disk.DedBT4Box))
			{
				if (foundOriginalValue && !DedBT4Box.Equals(disk.DedBT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedBT4Box", DedBT4Box, disk.DedBT4Box);
				}
				DedBT4Box = disk.DedBT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedCT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedCT4Box;
			}
			if (!object.Equals( originalValue, disk.DedCT4Box))
			{
				if (foundOriginalValue && !DedCT4Box.Equals(disk.DedCT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedCT4Box", DedCT4Box, disk.DedCT4Box);
				}
				DedCT4Box = disk.DedCT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedDT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedDT4Box;
			}
			if (!object.Equals( originalValue, disk.DedDT4Box))
			{
				if (foundOriginalValue && !DedDT4Box.Equals(disk.DedDT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedDT4Box", DedDT4Box, disk.DedDT4Box);
				}
				DedDT4Box = disk.DedDT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedET4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedET4Box;
			}
			if (!object.Equals( originalValue, disk.DedET4Box))
			{
				if (foundOriginalValue && !DedET4Box.Equals(disk.DedET4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedET4Box", DedET4Box, disk.DedET4Box);
				}
				DedET4Box = disk.DedET4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedFT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedFT4Box;
			}
			if (!object.Equals( originalValue, disk.DedFT4Box))
			{
				if (foundOriginalValue && !DedFT4Box.Equals(disk.DedFT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedFT4Box", DedFT4Box, disk.DedFT4Box);
				}
				DedFT4Box = disk.DedFT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedGT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedGT4Box;
			}
			if (!object.Equals( originalValue, disk.DedGT4Box))
			{
				if (foundOriginalValue && !DedGT4Box.Equals(disk.DedGT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedGT4Box", DedGT4Box, disk.DedGT4Box);
				}
				DedGT4Box = disk.DedGT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedHT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedHT4Box;
			}
			if (!object.Equals( originalValue, disk.DedHT4Box))
			{
				if (foundOriginalValue && !DedHT4Box.Equals(disk.DedHT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedHT4Box", DedHT4Box, disk.DedHT4Box);
				}
				DedHT4Box = disk.DedHT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedIT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedIT4Box;
			}
			if (!object.Equals( originalValue, disk.DedIT4Box))
			{
				if (foundOriginalValue && !DedIT4Box.Equals(disk.DedIT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedIT4Box", DedIT4Box, disk.DedIT4Box);
				}
				DedIT4Box = disk.DedIT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedJT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedJT4Box;
			}
			if (!object.Equals( originalValue, disk.DedJT4Box))
			{
				if (foundOriginalValue && !DedJT4Box.Equals(disk.DedJT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedJT4Box", DedJT4Box, disk.DedJT4Box);
				}
				DedJT4Box = disk.DedJT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedKT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedKT4Box;
			}
			if (!object.Equals( originalValue, disk.DedKT4Box))
			{
				if (foundOriginalValue && !DedKT4Box.Equals(disk.DedKT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedKT4Box", DedKT4Box, disk.DedKT4Box);
				}
				DedKT4Box = disk.DedKT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedLT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedLT4Box;
			}
			if (!object.Equals( originalValue, disk.DedLT4Box))
			{
				if (foundOriginalValue && !DedLT4Box.Equals(disk.DedLT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedLT4Box", DedLT4Box, disk.DedLT4Box);
				}
				DedLT4Box = disk.DedLT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedMT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedMT4Box;
			}
			if (!object.Equals( originalValue, disk.DedMT4Box))
			{
				if (foundOriginalValue && !DedMT4Box.Equals(disk.DedMT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedMT4Box", DedMT4Box, disk.DedMT4Box);
				}
				DedMT4Box = disk.DedMT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedNT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedNT4Box;
			}
			if (!object.Equals( originalValue, disk.DedNT4Box))
			{
				if (foundOriginalValue && !DedNT4Box.Equals(disk.DedNT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedNT4Box", DedNT4Box, disk.DedNT4Box);
				}
				DedNT4Box = disk.DedNT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedOT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedOT4Box;
			}
			if (!object.Equals( originalValue, disk.DedOT4Box))
			{
				if (foundOriginalValue && !DedOT4Box.Equals(disk.DedOT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedOT4Box", DedOT4Box, disk.DedOT4Box);
				}
				DedOT4Box = disk.DedOT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedPT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedPT4Box;
			}
			if (!object.Equals( originalValue, disk.DedPT4Box))
			{
				if (foundOriginalValue && !DedPT4Box.Equals(disk.DedPT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedPT4Box", DedPT4Box, disk.DedPT4Box);
				}
				DedPT4Box = disk.DedPT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedQT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedQT4Box;
			}
			if (!object.Equals( originalValue, disk.DedQT4Box))
			{
				if (foundOriginalValue && !DedQT4Box.Equals(disk.DedQT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedQT4Box", DedQT4Box, disk.DedQT4Box);
				}
				DedQT4Box = disk.DedQT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedRT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedRT4Box;
			}
			if (!object.Equals( originalValue, disk.DedRT4Box))
			{
				if (foundOriginalValue && !DedRT4Box.Equals(disk.DedRT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedRT4Box", DedRT4Box, disk.DedRT4Box);
				}
				DedRT4Box = disk.DedRT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedST4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedST4Box;
			}
			if (!object.Equals( originalValue, disk.DedST4Box))
			{
				if (foundOriginalValue && !DedST4Box.Equals(disk.DedST4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedST4Box", DedST4Box, disk.DedST4Box);
				}
				DedST4Box = disk.DedST4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "DedTT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = DedTT4Box;
			}
			if (!object.Equals( originalValue, disk.DedTT4Box))
			{
				if (foundOriginalValue && !DedTT4Box.Equals(disk.DedTT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "DedTT4Box", DedTT4Box, disk.DedTT4Box);
				}
				DedTT4Box = disk.DedTT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncAT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncAT4Box;
			}
			if (!object.Equals( originalValue, disk.IncAT4Box))
			{
				if (foundOriginalValue && !IncAT4Box.Equals(disk.IncAT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncAT4Box", IncAT4Box, disk.IncAT4Box);
				}
				IncAT4Box = disk.IncAT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncBT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncBT4Box;
			}
			if (!object.Equals( originalValue, disk.IncBT4Box))
			{
				if (foundOriginalValue && !IncBT4Box.Equals(disk.IncBT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncBT4Box", IncBT4Box, disk.IncBT4Box);
				}
				IncBT4Box = disk.IncBT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncCT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncCT4Box;
			}
			if (!object.Equals( originalValue, disk.IncCT4Box))
			{
				if (foundOriginalValue && !IncCT4Box.Equals(disk.IncCT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncCT4Box", IncCT4Box, disk.IncCT4Box);
				}
				IncCT4Box = disk.IncCT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncDT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncDT4Box;
			}
			if (!object.Equals( originalValue, disk.IncDT4Box))
			{
				if (foundOriginalValue && !IncDT4Box.Equals(disk.IncDT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncDT4Box", IncDT4Box, disk.IncDT4Box);
				}
				IncDT4Box = disk.IncDT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncET4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncET4Box;
			}
			if (!object.Equals( originalValue, disk.IncET4Box))
			{
				if (foundOriginalValue && !IncET4Box.Equals(disk.IncET4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncET4Box", IncET4Box, disk.IncET4Box);
				}
				IncET4Box = disk.IncET4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncFT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncFT4Box;
			}
			if (!object.Equals( originalValue, disk.IncFT4Box))
			{
				if (foundOriginalValue && !IncFT4Box.Equals(disk.IncFT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncFT4Box", IncFT4Box, disk.IncFT4Box);
				}
				IncFT4Box = disk.IncFT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncGT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncGT4Box;
			}
			if (!object.Equals( originalValue, disk.IncGT4Box))
			{
				if (foundOriginalValue && !IncGT4Box.Equals(disk.IncGT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncGT4Box", IncGT4Box, disk.IncGT4Box);
				}
				IncGT4Box = disk.IncGT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncHT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncHT4Box;
			}
			if (!object.Equals( originalValue, disk.IncHT4Box))
			{
				if (foundOriginalValue && !IncHT4Box.Equals(disk.IncHT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncHT4Box", IncHT4Box, disk.IncHT4Box);
				}
				IncHT4Box = disk.IncHT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncIT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncIT4Box;
			}
			if (!object.Equals( originalValue, disk.IncIT4Box))
			{
				if (foundOriginalValue && !IncIT4Box.Equals(disk.IncIT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncIT4Box", IncIT4Box, disk.IncIT4Box);
				}
				IncIT4Box = disk.IncIT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncJT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncJT4Box;
			}
			if (!object.Equals( originalValue, disk.IncJT4Box))
			{
				if (foundOriginalValue && !IncJT4Box.Equals(disk.IncJT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncJT4Box", IncJT4Box, disk.IncJT4Box);
				}
				IncJT4Box = disk.IncJT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncKT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncKT4Box;
			}
			if (!object.Equals( originalValue, disk.IncKT4Box))
			{
				if (foundOriginalValue && !IncKT4Box.Equals(disk.IncKT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncKT4Box", IncKT4Box, disk.IncKT4Box);
				}
				IncKT4Box = disk.IncKT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncLT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncLT4Box;
			}
			if (!object.Equals( originalValue, disk.IncLT4Box))
			{
				if (foundOriginalValue && !IncLT4Box.Equals(disk.IncLT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncLT4Box", IncLT4Box, disk.IncLT4Box);
				}
				IncLT4Box = disk.IncLT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncMT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncMT4Box;
			}
			if (!object.Equals( originalValue, disk.IncMT4Box))
			{
				if (foundOriginalValue && !IncMT4Box.Equals(disk.IncMT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncMT4Box", IncMT4Box, disk.IncMT4Box);
				}
				IncMT4Box = disk.IncMT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncNT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncNT4Box;
			}
			if (!object.Equals( originalValue, disk.IncNT4Box))
			{
				if (foundOriginalValue && !IncNT4Box.Equals(disk.IncNT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncNT4Box", IncNT4Box, disk.IncNT4Box);
				}
				IncNT4Box = disk.IncNT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncOT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncOT4Box;
			}
			if (!object.Equals( originalValue, disk.IncOT4Box))
			{
				if (foundOriginalValue && !IncOT4Box.Equals(disk.IncOT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncOT4Box", IncOT4Box, disk.IncOT4Box);
				}
				IncOT4Box = disk.IncOT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncPT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncPT4Box;
			}
			if (!object.Equals( originalValue, disk.IncPT4Box))
			{
				if (foundOriginalValue && !IncPT4Box.Equals(disk.IncPT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncPT4Box", IncPT4Box, disk.IncPT4Box);
				}
				IncPT4Box = disk.IncPT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncQT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncQT4Box;
			}
			if (!object.Equals( originalValue, disk.IncQT4Box))
			{
				if (foundOriginalValue && !IncQT4Box.Equals(disk.IncQT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncQT4Box", IncQT4Box, disk.IncQT4Box);
				}
				IncQT4Box = disk.IncQT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncRT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncRT4Box;
			}
			if (!object.Equals( originalValue, disk.IncRT4Box))
			{
				if (foundOriginalValue && !IncRT4Box.Equals(disk.IncRT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncRT4Box", IncRT4Box, disk.IncRT4Box);
				}
				IncRT4Box = disk.IncRT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncST4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncST4Box;
			}
			if (!object.Equals( originalValue, disk.IncST4Box))
			{
				if (foundOriginalValue && !IncST4Box.Equals(disk.IncST4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncST4Box", IncST4Box, disk.IncST4Box);
				}
				IncST4Box = disk.IncST4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "IncTT4Box", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = IncTT4Box;
			}
			if (!object.Equals( originalValue, disk.IncTT4Box))
			{
				if (foundOriginalValue && !IncTT4Box.Equals(disk.IncTT4Box))
				{
					throw new MergePropertyException( "CompT4Prl", "IncTT4Box", IncTT4Box, disk.IncTT4Box);
				}
				IncTT4Box = disk.IncTT4Box;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementAClear", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementAClear;
			}
			if (!object.Equals( originalValue, disk.EntitlementAClear))
			{
				if (foundOriginalValue && !EntitlementAClear.Equals(disk.EntitlementAClear))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementAClear", EntitlementAClear, disk.EntitlementAClear);
				}
				EntitlementAClear = disk.EntitlementAClear;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementAMaxDays", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementAMaxDays;
			}
			if (!object.Equals( originalValue, disk.EntitlementAMaxDays))
			{
				if (foundOriginalValue && !EntitlementAMaxDays.Equals(disk.EntitlementAMaxDays))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementAMaxDays", EntitlementAMaxDays, disk.EntitlementAMaxDays);
				}
				EntitlementAMaxDays = disk.EntitlementAMaxDays;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementATrack", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementATrack;
			}
			if (!object.Equals( originalValue, disk.EntitlementATrack))
			{
				if (foundOriginalValue && !EntitlementATrack.Equals(disk.EntitlementATrack))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementATrack", EntitlementATrack, disk.EntitlementATrack);
				}
				EntitlementATrack = disk.EntitlementATrack;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementBClear", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementBClear;
			}
			if (!object.Equals( originalValue, disk.EntitlementBClear))
			{
				if (foundOriginalValue && !EntitlementBClear.Equals(disk.EntitlementBClear))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementBClear", EntitlementBClear, disk.EntitlementBClear);
				}
				EntitlementBClear = disk.EntitlementBClear;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementBMaxDays", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementBMaxDays;
			}
			if (!object.Equals( originalValue, disk.EntitlementBMaxDays))
			{
				if (foundOriginalValue && !EntitlementBMaxDays.Equals(disk.EntitlementBMaxDays))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementBMaxDays", EntitlementBMaxDays, disk.EntitlementBMaxDays);
				}
				EntitlementBMaxDays = disk.EntitlementBMaxDays;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementBTrack", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementBTrack;
			}
			if (!object.Equals( originalValue, disk.EntitlementBTrack))
			{
				if (foundOriginalValue && !EntitlementBTrack.Equals(disk.EntitlementBTrack))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementBTrack", EntitlementBTrack, disk.EntitlementBTrack);
				}
				EntitlementBTrack = disk.EntitlementBTrack;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementCClear", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementCClear;
			}
			if (!object.Equals( originalValue, disk.EntitlementCClear))
			{
				if (foundOriginalValue && !EntitlementCClear.Equals(disk.EntitlementCClear))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementCClear", EntitlementCClear, disk.EntitlementCClear);
				}
				EntitlementCClear = disk.EntitlementCClear;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementCMaxDays", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementCMaxDays;
			}
			if (!object.Equals( originalValue, disk.EntitlementCMaxDays))
			{
				if (foundOriginalValue && !EntitlementCMaxDays.Equals(disk.EntitlementCMaxDays))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementCMaxDays", EntitlementCMaxDays, disk.EntitlementCMaxDays);
				}
				EntitlementCMaxDays = disk.EntitlementCMaxDays;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementCTrack", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementCTrack;
			}
			if (!object.Equals( originalValue, disk.EntitlementCTrack))
			{
				if (foundOriginalValue && !EntitlementCTrack.Equals(disk.EntitlementCTrack))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementCTrack", EntitlementCTrack, disk.EntitlementCTrack);
				}
				EntitlementCTrack = disk.EntitlementCTrack;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementDClear", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementDClear;
			}
			if (!object.Equals( originalValue, disk.EntitlementDClear))
			{
				if (foundOriginalValue && !EntitlementDClear.Equals(disk.EntitlementDClear))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementDClear", EntitlementDClear, disk.EntitlementDClear);
				}
				EntitlementDClear = disk.EntitlementDClear;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementDMaxDays", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementDMaxDays;
			}
			if (!object.Equals( originalValue, disk.EntitlementDMaxDays))
			{
				if (foundOriginalValue && !EntitlementDMaxDays.Equals(disk.EntitlementDMaxDays))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementDMaxDays", EntitlementDMaxDays, disk.EntitlementDMaxDays);
				}
				EntitlementDMaxDays = disk.EntitlementDMaxDays;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementDTrack", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementDTrack;
			}
			if (!object.Equals( originalValue, disk.EntitlementDTrack))
			{
				if (foundOriginalValue && !EntitlementDTrack.Equals(disk.EntitlementDTrack))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementDTrack", EntitlementDTrack, disk.EntitlementDTrack);
				}
				EntitlementDTrack = disk.EntitlementDTrack;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementEClear", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementEClear;
			}
			if (!object.Equals( originalValue, disk.EntitlementEClear))
			{
				if (foundOriginalValue && !EntitlementEClear.Equals(disk.EntitlementEClear))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementEClear", EntitlementEClear, disk.EntitlementEClear);
				}
				EntitlementEClear = disk.EntitlementEClear;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementEMaxDays", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementEMaxDays;
			}
			if (!object.Equals( originalValue, disk.EntitlementEMaxDays))
			{
				if (foundOriginalValue && !EntitlementEMaxDays.Equals(disk.EntitlementEMaxDays))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementEMaxDays", EntitlementEMaxDays, disk.EntitlementEMaxDays);
				}
				EntitlementEMaxDays = disk.EntitlementEMaxDays;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "EntitlementETrack", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = EntitlementETrack;
			}
			if (!object.Equals( originalValue, disk.EntitlementETrack))
			{
				if (foundOriginalValue && !EntitlementETrack.Equals(disk.EntitlementETrack))
				{
					throw new MergePropertyException( "CompT4Prl", "EntitlementETrack", EntitlementETrack, disk.EntitlementETrack);
				}
				EntitlementETrack = disk.EntitlementETrack;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "HoursWorked", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = HoursWorked;
			}
			if (!object.Equals( originalValue, disk.HoursWorked))
			{
				if (foundOriginalValue && !HoursWorked.Equals(disk.HoursWorked))
				{
					throw new MergePropertyException( "CompT4Prl", "HoursWorked", HoursWorked, disk.HoursWorked);
				}
				HoursWorked = disk.HoursWorked;
			}
			
			foundOriginalValue = GetOriginalFieldValue( "TypeId", out originalValue );
			if (!foundOriginalValue)
			{
				originalValue = TypeId;
			}
			if (!object.Equals( originalValue, disk.TypeId))
			{
				if (foundOriginalValue && !TypeId.Equals(disk.TypeId))
				{
					throw new MergePropertyException( "CompT4Prl", "TypeId", TypeId, disk.TypeId);
				}
				// TypeId is the last field merged, so a conflict on it is raised only after every
				// other field has been taken from disk.
				TypeId = disk.TypeId;
			}
			
			// This runs only if no field conflict was thrown above.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		
		/// <summary>
		/// Override to create a new instance of this type based on original value.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			// A new entity is loaded from storage by this entity's key, so it holds the stored
			// values and none of the in-memory edits.
			CompT4Prl T4new = new CompT4Prl();
			T4new.LoadByKey( DHO.Key);
			return T4new;
		}
		
		/// <summary>
		/// Performs a key load using specified key.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load( keyInfo);
		}


		#endregion Generated Entity methods

		#region Static Entity methods		// This region is potentially overwritten by the codesmith generator!

		#region Static DeleteAll Methods

		/// <summary>
		/// Deletes all CompT4Prl records. Returns the number of records deleted.
		/// </summary>
		public static int DeleteAll()
		{
			int result = 0;
			try
			{
				// This deletes every record the data layer object covers, using the global
				// operation.
				result = CompT4PrlDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				// Inside a transaction, the database exception is passed up to the caller. Outside
				// one, it goes to DomainExceptionHandler, and 0 is returned unless the handler
				// throws. The static methods below use the same rule.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException( exc );
			}
			return result;
		}
		#endregion

		#region Static CountAll Methods
		/// <summary>
		/// Returns the entity count of all CompT4Prl records within the Company Scope
		/// </summary>
		public static long CountAll()
		{
			long result = 0L;
			try
			{
				// The count is limited to the current company scope, as the data layer object
				// defines it.
				result = CompT4PrlDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				// If the handler does not throw, 0 is returned, so a failure cannot be told apart
				// from an empty table.
				DomainExceptionHandler.HandleException( exc );
			}
			return result;

		}
		#endregion

		#region Static DoesAnyExist Methods
		/// <summary>
		/// Returns true if any CompT4Prl records exist within the Company Scope
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				result = CompT4PrlDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				// If the handler does not throw, false is returned, the same as when no record
				// exists.
				DomainExceptionHandler.HandleException( exc );
			}
			return result;
		}
		#endregion

		#region Static Delete Methods
		/// <summary>
		/// Deletes a single CompT4Prl record based on the parameters that make up the underlying key.
		/// </summary>
		public static void Delete(int compId, short typeId)
		{
			try
			{
				// A record that does not exist is handled by the data layer object. Nothing here
				// checks for it first.
				CompT4PrlDLO.Instance.DeleteKeys( new KeyInfoBase[] { new KeyInfo<CompPy4Key>( new CompPy4Key(compId, typeId) ) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException( exc );
			}
		}
		#endregion

		#region Static Load Methods
		/// <summary>
		/// Loads a single CompT4Prl entity based on the parameters that make up the underlying DHO key.
		/// </summary>
		public bool Load(int compId, short typeId)
		{
			// TryLoad is used so that a missing record gives false here instead of a result from a
			// throwing call.
			bool result = TryLoad( new KeyInfo<CompPy4Key>( new CompPy4Key(compId, typeId) ) );
			if (result)
			{
				PostPropertySet("", null);
			}
			return result;
		}
		
		/// <summary>
		/// Loads this entity based on the parameters that make up the underlying key.
		/// </summary>
		public void LoadExists(int compId, short typeId)
		{
			// Unlike Load(int, short), this uses the base Load and sends the notification without
			// checking a result.
			Load( new KeyInfo<CompPy4Key>( new CompPy4Key(compId, typeId) ) );
			PostPropertySet("", null);
		}
		#endregion

		#region Static DoesExist Methods
		/// <summary>
		/// Returns true if a CompT4Prl entity exists based on the parameters that make up the underlying key.
		/// </summary>
		public static bool DoesExist(int compId, short typeId)
		{
			bool result = false;
			try
			{
				// This checks existence by key without loading the entity.
				result = Entity.DoesEntityExist( new KeyInfo<CompPy4Key>( new CompPy4Key(compId, typeId) ), CompT4PrlDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException( exc );
			}
			return result;
		}
		#endregion

		#region Static Delete Filter Methods
		/// <summary>
		/// Deletes all CompT4Prl records that match the filter.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				CompT4PrlDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				// If the handler does not throw, this returns normally with no sign of how many
				// records were deleted.
				DomainExceptionHandler.HandleException( exc );
			}

		}
		#endregion

		#endregion Static Entity methods

		#region Static Event Handler Hookups
		
		public static event SavedEventHandler CompT4PrlSaved
		{
			// Handlers are stored by type, so they fire for CompT4Prl saves and not for other
			// entity types.
			add { AddStaticSavedEventHandler(value, typeof(CompT4Prl));}
			remove { RemoveStaticSavedEventHandler(value, typeof(CompT4Prl));}
		}
		
		public static event DeletedEventHandler CompT4PrlDeleted
		{
			// Delete handlers are stored by type in the same way as save handlers.
			add { AddStaticDeletedEventHandler(value, typeof(CompT4Prl));}
			remove { RemoveStaticDeletedEventHandler(value, typeof(CompT4Prl));}
		}
		
		#endregion
	}
}
