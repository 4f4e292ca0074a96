using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;



//*********************		Generated Code    ***********************
namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Provides entity support for the EmpDeductSum table.
	/// </summary>
	/// <remarks>
	///		<para>
	///			Entities are really just lightweight Data Transfer Objects. They implement IDataBoundObject so that they can be
	///			used in List Controls like Combo Boxes etc. (see documentation for details).  You can also use entities and entity
	///			Lists directly against UI grids.
	///		</para>
	///		<para>
	///			Entities are related to each other by collections.  These collections all inherit from
	///			DALRONO.ACS.Framework.BusinessLogic.EntityList and are strongly typed classes.
	///			See Details on DALRONO.ACS.Framework.BusinessLogic.EntityList for information on how these lists can be manipulated
	///			and searched. These collections will create the entity classes when the parent entity is loaded
	///		</para>
	///		<para>
	///			Note that the get and set property accessors of the entity are written using the MyDHO (defined in Entity Class).
	///		</para>
	///	</remarks>
	public class EmpDeductSum : SimplyEntity, IEmpDeductSum, IEmployeeSummary
	{
		#region Construction/ Finalization/ Initialization

		/// <summary>
		/// Initializes a new instance of this biz object with default values.
		/// This constructor is useful, when used with a data bound UI, to create a default constructed object. Once bound to the UI and fields are read from the UI
		/// the object will be either saved as a new object or if a UI read key value cause the object to be found in the database treated as a save of an existing object.
		/// </summary>
		public EmpDeductSum()
		{
			// Every constructor sets the same merge rule, so instances behave alike however they
			// are built.
			MergeRule = TableMergeRule.None;
		}


		/// <summary>
		/// Initializes a new instance of this biz object with default values and a parent and parent property to which the object should be attached.
		/// This constructor is useful, when used with a data bound UI, to create a default constructed object. Once bound to the UI and fields are read from the UI
		/// the object will be either saved as a new object or if a UI read key value cause the object to be found in the database treated as a save of an existing object.
		/// </summary>
		/// <param name="parent">
		/// The parent object to which the newly constructed object replaces the parentPropertyName
		/// properties value. If no parent is passed, the newly constructed object is attached to the global context.
		/// </param>
		/// <param name="parentPropertyName">
		/// The name of the parents property that the newly constructed object will be the new value of
		/// </param>
		public EmpDeductSum(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.None;
		}


		/// <summary>
		/// This constructor is used to construct a new EmpDeductSum and associate the supplied DHO with the new object.
		/// </summary>
		/// <param name="parent">
		/// The parent object to which the newly constructed object replaces the parentPropertyName
		/// properties value. If no parent is passed, the newly constructed object is attached to the global context.
		/// </param>
		/// <param name="parentPropertyName">
		/// The name of the parents property that the newly constructed object will be the new value of
		/// </param>
		public EmpDeductSum(ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.EmpDeductSumDHO dho) : base(parent, parentPropertyName)
		{
			// The DHO is attached before MergeRule is set, so the rule applies to the supplied
			// data rather than a default DHO.
			SetDHO(dho);
			MergeRule = TableMergeRule.None;
		}



		/// <summary>
		/// This constructor is used to construct a new EmpDeductSum and initialize its key so you can fetch it from the database.
		/// </summary>
		/// <param name="compId">
		/// which CompId this EmpDeductSum object represents
		/// </param>
		/// <param name="empId">
		/// which EmpId this EmpDeductSum object represents
		/// </param>
		/// <param name="deductID">
		/// which DeductID this EmpDeductSum object represents
		/// </param>
		public EmpDeductSum(int compId, int empId, int deductID)
		{
			// Writes the DHO directly to seed the key without raising property-change tracking, so
			// a fresh object is not marked as edited.
			MyDHO.CompId = compId;
			MyDHO.EmpId = empId;
			MyDHO.DeductID = deductID;

			MergeRule = TableMergeRule.None;

		}

        #endregion

		#region Properties and Associations

		protected Sage.Simply.DataAccess.EmpDeductSumDHO MyDHO
		{
			// The cast fails if a DHO of another type was attached through SetDHO.
			[DebuggerStepThrough]get { return (Sage.Simply.DataAccess.EmpDeductSumDHO) DHO;  }			}

		/// <summary>
		/// The key of this EmpDeductSum object
		/// This is a EmpPy2Key based key of which the CompId, EmpId, DeductID makes up the databases primary key for the EmpDeductSum table.
		/// </summary>
		public KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key> Key
		{ [DebuggerStepThrough]get { return (KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key>) MyDHO.Key; } }


		#endregion

	
		#region Data Access

		/// <summary>
		/// The instance of the DLO for this entity
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return EmpDeductSumDLO.Instance; }
		}


		/// <summary>
		/// beta 6 generator: I'm in simply entity CompId
		/// </summary>
		public virtual int CompId
		{
			[DebuggerStepThrough] get { return MyDHO.CompId; }
			set 
			{
				// Setting the same value is a no-op, so no change is tracked and no notifications
				// fire.
				if(CompId != value)
				{
					// PrePropertySet receives the old value before the DHO is written, which is
					// how the original is kept for Merge.
					PrePropertySet("CompId", CompId, value);
					try
					{
						MyDHO.CompId = value;
					}
					finally
					{
						// In a finally block so the post notification always pairs with the pre
						// notification, even if the DHO write throws.
						PostPropertySet("CompId", value);
					}
				}
			}
		}


		/// <summary>
		/// beta 6 generator: I'm in simply entity EmpId
		/// </summary>
		public virtual int EmpId
		{
			[DebuggerStepThrough] get { return MyDHO.EmpId; }
			set 
			{
				if(EmpId != value)
				{
					PrePropertySet("EmpId", EmpId, value);
					try
					{
						MyDHO.EmpId = value;
					}
					finally
					{
						PostPropertySet("EmpId", value);
					}
				}
			}
		}


		/// <summary>
		/// beta 6 generator: I'm in simply entity DeductID
		/// </summary>
		public virtual int DeductID
		{
			[DebuggerStepThrough] get { return MyDHO.DeductID; }
			set 
			{
				if(DeductID != value)
				{
					PrePropertySet("DeductID", DeductID, value);
					try
					{
						MyDHO.DeductID = value;
					}
					finally
					{
						PostPropertySet("DeductID", value);
					}
				}
			}
		}


		/// <summary>
		/// beta 6 generator: I'm in simply entity UseInSlip
		/// </summary>
		public virtual bool UseInSlip
		{
			[DebuggerStepThrough] get { return MyDHO.UseInSlip; }
			set 
			{
				if(UseInSlip != value)
				{
					PrePropertySet("UseInSlip", UseInSlip, value);
					try
					{
						MyDHO.UseInSlip = value;
					}
					finally
					{
						PostPropertySet("UseInSlip", value);
					}
				}
			}
		}


		/// <summary>
		/// beta 6 generator: I'm in simply entity DedPerPd
		/// </summary>
		public virtual double DedPerPd
		{
			[DebuggerStepThrough] get { return MyDHO.DedPerPd; }
			set 
			{
				// Exact double comparison: a value that differs only by rounding still counts as a
				// change.
				if(DedPerPd != value)
				{
					PrePropertySet("DedPerPd", DedPerPd, value);
					try
					{
						MyDHO.DedPerPd = value;
					}
					finally
					{
						PostPropertySet("DedPerPd", value);
					}
				}
			}
		}


		/// <summary>
		/// beta 6 generator: I'm in simply entity AmtHist
		/// </summary>
		public virtual double AmtHist
		{
			[DebuggerStepThrough] get { return MyDHO.AmtHist; }
			set 
			{
				if(AmtHist != value)
				{
					PrePropertySet("AmtHist", AmtHist, value);
					try
					{
						MyDHO.AmtHist = value;
					}
					finally
					{
						PostPropertySet("AmtHist", value);
					}
				}
			}
		}


		/// <summary>
		/// beta 6 generator: I'm in simply entity AmountYTD
		/// </summary>
		public virtual double AmountYTD
		{
			[DebuggerStepThrough] get { return MyDHO.AmountYTD; }
			set 
			{
				if(AmountYTD != value)
				{
					PrePropertySet("AmountYTD", AmountYTD, value);
					try
					{
						MyDHO.AmountYTD = value;
					}
					finally
					{
						PostPropertySet("AmountYTD", value);
					}
				}
			}
		}





		/// <summary>
		/// This method Locks the next PID
		/// </summary>
		public override int LockNextPID()
		{
			// All data calls use the shared global operation, so they join whatever transaction it
			// currently holds.
			return EmpDeductSumDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);

		}

		/// <summary>
		/// This method Gets the next PID
		/// </summary>
		public override int GetNextPID()
		{
			return EmpDeductSumDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);

		}



		/// <summary>
		/// Checks to see if this entity has changed its status from the database
		/// </summary>
		public override bool IsStatusChanged()
		{
			return EmpDeductSumDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);

		}



			/// <summary>
			/// Creates a new entity of the parent entity type
			/// </summary>
			/// <returns>SimplyEntity</returns>
			public override SimplyEntity CreateInstance()
			{
				return new EmpDeductSum();
			}

		
 
		/// <summary>
		/// The CreateDHO method forces the construction of a DHO. Normally used when no DHO is
		/// currently set.
		/// </summary>
		/// <returns>EntityDHO</returns>
		protected override EntityDHO CreateDHO()
		{
			return new EmpDeductSumDHO();
		}

		

		/// <summary>
		/// This method will Load a EmpDeductSum based on the CompId, EmpId, DeductID key.
		/// </summary>
		/// <returns>
		/// true if the existing entity is loaded. false if the entity does not exist. In this case calling save() will
		/// create a new record in the table. This allows a null value to be used as a unique key value when using
		/// a data bound interface to enter the key values into the database.
		/// </returns>
		public override bool Load()
		{
			// Loads by the key already held in the DHO, so the key fields must be set before
			// calling this.
			bool ret = Load( MyDHO.CompId, MyDHO.EmpId, MyDHO.DeductID );

			// Only a successful load is announced; on a miss the entity keeps its current values
			// and no change notice is raised.
			if (ret)
				PostPropertySet(string.Empty, null);

			return ret;
		}



		/// <summary>
		/// This method will Load a EmpDeductSum based on the key. If no entity matching the key is found the existing entity will not be modified (remains null if you constructed a new entity)
		/// This method is different than the normal Load method in that it preloads or eager fetches the dependent collections. Typically you would use this
		/// method to load an existing parent entity into an initial state ready to display in a UI, but where you know that you'll have to eventually load
		/// the dependent collections to display within the UI.
		/// </summary>
		/// <returns>
		/// true if the entity is loaded. false if the entity does not exist. 
		/// </returns>
		public bool LoadWithChildren(int compId, int empId, int deductID)
		{
	// The three ids form the composite primary key; their order matches the EmpPy2Key constructor.
	return LoadWithChildren(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key(compId, empId, deductID)));
		}



	
		/// <summary>
		/// Rejects any changes made to this entity
		/// </summary>
		public override void RejectChanges()
		{

			base.RejectChanges();

		}


		/// <summary>
		/// This internal method converts a non new object to a new one,ready for a insert command to be run.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// The base reset runs first, so these zeroed keys are not overwritten by it
			// afterwards.
			base.ResetAsAddedInternal();

			// A row reset to be inserted again drops its key; zero is the unset key value the
			// insert expects to replace.
			MyDHO.CompId = 0;
			MyDHO.EmpId = 0;
			MyDHO.DeductID = 0;
		}

		/// <summary>
		/// This method will take the fromDisk object and merge it into this existing instance.  This is called after 
		/// a primary key violation occurs during a save that is related to a lost optimistic concurrency update.  It is important
		/// to understand that under this scenario the EmpDeductSum object (this instance) is the current (in memory) most up to date
		/// data and the fromDisk version is the database version of the same record which will have been modified by some other user 
		/// after this instance was loaded. 
		/// </summary>
		/// <param name="fromDisk"> A EmpDeductSum that contains the latest updates for this entity which will already be in the database</param>
		/// <param name="throwIfMergeRequired"> a boolean indicating whether or not the merger should fail if the changes
		/// made to this entity instance appear to be in opposition to the changes already made in the database.
		/// </param>
		/// <remarks>
		/// <para>To determine if opposition exists a value chage or conflict exists if the new value in 
		/// the database for this record is different than the original value received when 
		/// the record was originally loaded AND the new value in the database is different than the current 
		/// value.  In this situation, the changes seem to be in opposition.  We are changing something that has
		/// also simultaneously changed.  This will result in a wealth of loss of information and hard to predict
		/// behavior so we will throw a MergePropertyException.</para> 
		/// <para>
		/// If no opposition exists then we will change the in memory value of this entity to 
		/// the value that is now the database value (the fromDisk value). This is a sound
		/// change because knowliing that the value in the database and this instance's value are different 
		/// in this situation is the result of someone else making a change to this PROPERTY in the database
		/// between the time this entity was first loaded and the time when we are attempting to save this new
		/// value to the database.</para>
		/// <para>
		/// This revised value should not be synchronized with the original so that we do not commit the change 
		/// to the database we just changed and read. The synchronization is error prone but seems to make the
		/// semantics less confusing.
		/// </para>
		/// This method also handles other tables through Inheritance or joined to us by a foriegn key constraint.
		/// </remarks>
		/// <exception cref="MergePropertyException">
		/// </exception>
		public override void Merge(Object fromDisk, bool throwIfMergeRequired)
		{
			EmpDeductSum diskEmpDeductSum=fromDisk as EmpDeductSum;
			// Anything that is not an EmpDeductSum, including null, cannot be merged field by
			// field, so it is rejected before any field is touched.
			if (diskEmpDeductSum == null) 
			{ 
				throw new MergePropertyException("EmpDeductSum", "none", this, null);
			}


			///-------------------EmpDeductSum::CompId---------------------
			object currentValue = null;
			// The merge baseline is the value first loaded when an original was recorded, else the
			// current value, so an unedited field compares against what is in memory.
			Boolean hadOriginalValue = GetOriginalFieldValue("CompId",ref currentValue);
			if (!hadOriginalValue)
			{
				currentValue = CompId;
			}
			// The disk value differs from the baseline, so another user changed this field since
			// it was loaded.
			if (!Equals(currentValue, diskEmpDeductSum.CompId))
			{
				// Opposition seems to exist, someone has changed the value on this instance and also changed the value in the database to something different.
				if (hadOriginalValue && !CompId.Equals(diskEmpDeductSum.CompId))
				{
					throw new MergePropertyException("EmpDeductSum", "CompId", this.CompId, diskEmpDeductSum.CompId);
				}

				// No opposition, so change the value in memory to the one that is now in the database.
				CompId = diskEmpDeductSum.CompId;

			}
				

			///-------------------EmpDeductSum::EmpId---------------------
			hadOriginalValue = GetOriginalFieldValue("EmpId",ref currentValue);
			if (!hadOriginalValue)
			{
				currentValue = EmpId;
			}
			if (!Equals(currentValue, diskEmpDeductSum.EmpId))
			{
				// Opposition seems to exist, someone has changed the value on this instance and also changed the value in the database to something different.
				if (hadOriginalValue && !EmpId.Equals(diskEmpDeductSum.EmpId))
				{
					throw new MergePropertyException("EmpDeductSum", "EmpId", this.EmpId, diskEmpDeductSum.EmpId);
				}

				// No opposition, so change the value in memory to the one that is now in the database.
				EmpId = diskEmpDeductSum.EmpId;

			}
				

			///-------------------EmpDeductSum::DeductID---------------------
			hadOriginalValue = GetOriginalFieldValue("DeductID",ref currentValue);
			if (!hadOriginalValue)
			{
				currentValue = DeductID;
			}
			if (!Equals(currentValue, diskEmpDeductSum.DeductID))
			{
				// Opposition seems to exist, someone has changed the value on this instance and also changed the value in the database to something different.
				if (hadOriginalValue && !DeductID.Equals(diskEmpDeductSum.DeductID))
				{
					throw new MergePropertyException("EmpDeductSum", "DeductID", this.DeductID, diskEmpDeductSum.DeductID);
				}

				// No opposition, so change the value in memory to the one that is now in the database.
				DeductID = diskEmpDeductSum.DeductID;

			}
				

			///-------------------EmpDeductSum::UseInSlip---------------------
			hadOriginalValue = GetOriginalFieldValue("UseInSlip",ref currentValue);
			if (!hadOriginalValue)
			{
				currentValue = UseInSlip;
			}
			if (!Equals(currentValue, diskEmpDeductSum.UseInSlip))
			{
				// Opposition seems to exist, someone has changed the value on this instance and also changed the value in the database to something different.
				if (hadOriginalValue && !UseInSlip.Equals(diskEmpDeductSum.UseInSlip))
				{
					throw new MergePropertyException("EmpDeductSum", "UseInSlip", this.UseInSlip, diskEmpDeductSum.UseInSlip);
				}

				// No opposition, so change the value in memory to the one that is now in the database.
				UseInSlip = diskEmpDeductSum.UseInSlip;

			}
				

			///-------------------EmpDeductSum::DedPerPd---------------------
			hadOriginalValue = GetOriginalFieldValue("DedPerPd",ref currentValue);
			if (!hadOriginalValue)
			{
				currentValue = DedPerPd;
			}
			if (!Equals(currentValue, diskEmpDeductSum.DedPerPd))
			{
				// Opposition seems to exist, someone has changed the value on this instance and also changed the value in the database to something different.
				if (hadOriginalValue && !DedPerPd.Equals(diskEmpDeductSum.DedPerPd))
				{
					throw new MergePropertyException("EmpDeductSum", "DedPerPd", this.DedPerPd, diskEmpDeductSum.DedPerPd);
				}

				// No opposition, so change the value in memory to the one that is now in the database.
				DedPerPd = diskEmpDeductSum.DedPerPd;

			}
				

			///-------------------EmpDeductSum::AmtHist---------------------
			hadOriginalValue = GetOriginalFieldValue("AmtHist",ref currentValue);
			if (!hadOriginalValue)
			{
				currentValue = AmtHist;
			}
			if (!Equals(currentValue, diskEmpDeductSum.AmtHist))
			{
				// Opposition seems to exist, someone has changed the value on this instance and also changed the value in the database to something different.
				if (hadOriginalValue && !AmtHist.Equals(diskEmpDeductSum.AmtHist))
				{
					throw new MergePropertyException("EmpDeductSum", "AmtHist", this.AmtHist, diskEmpDeductSum.AmtHist);
				}

				// No opposition, so change the value in memory to the one that is now in the database.
				AmtHist = diskEmpDeductSum.AmtHist;

			}
				

			///-------------------EmpDeductSum::AmountYTD---------------------
			hadOriginalValue = GetOriginalFieldValue("AmountYTD",ref currentValue);
			// The same baseline rule applies to every column, so a field never edited here always
			// takes the disk value.
			if (!hadOriginalValue)
			{
				currentValue = AmountYTD;
			}
			if (!Equals(currentValue, diskEmpDeductSum.AmountYTD))
			{
				// Opposition seems to exist, someone has changed the value on this instance and also changed the value in the database to something different.
				if (hadOriginalValue && !AmountYTD.Equals(diskEmpDeductSum.AmountYTD))
				{
					throw new MergePropertyException("EmpDeductSum", "AmountYTD", this.AmountYTD, diskEmpDeductSum.AmountYTD);
				}

				// No opposition, so change the value in memory to the one that is now in the database.
				AmountYTD = diskEmpDeductSum.AmountYTD;

			}
				

			// Runs after all columns are merged, so any extra merging sees the already reconciled
			// values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		///  This method is not normally used. This is a way for a parent object (like DepartmentTable) to get a new instance of dependent EmpDeductSum (Child) that
		/// has all its values set based on the current objects current state.
		/// </summary>
		/// <returns>
		/// An EmpDeductSum object loaded from the database by the key of the current object, ignoring any changes that the current object has made to itself.
		/// </returns>
		protected override Entity NewBasedOnCurrent()
		{
			EmpDeductSum aNew = new EmpDeductSum();
	
			// Loads by key alone, so unsaved edits on this instance are not copied; on a miss the
			// new instance keeps its defaults.
			aNew.LoadByKey (this.DHO.Key);
	         

			return aNew; 
		} 


		#endregion

		#region Behaviors

		/// <summary>
		/// This method will Load a EmpDeductSum based on the key. If no entity matching the key exists no change is made to the current instance.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{

			// Unlike Load(int, int, int) this raises no PostPropertySet after loading.
			Load(keyInfo); 
		}



		#endregion

		#region DataAccess Overloads

#region DeleteAll
		/// <summary>
		/// This method will delete all EmpDeductSum's. If there are dependent entities that also need to be deleted, they will also be automatically deleted by the database. 
		/// </summary>
		/// <returns>
		/// The number of deleted rows
		/// </returns>
		public static int DeleteAll()
		{
			int deletedRows = 0;
			try
			{
				// On a handled error the method returns 0, so zero does not prove the table was
				// empty.
				deletedRows = EmpDeductSumDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException d)
			{
				// If using transactions, rethrow the exception instead of Handling it because we don't want
				// a input screen going away and erasing everything entered.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				// Outside a transaction the error is handled here and execution falls through to
				// return the default.
				DomainExceptionHandler.HandleException(d);
			}
			return deletedRows;
		}
#endregion

#region CountAll
		/// <summary>
		/// This method count all the EmpDeductSum's. 
		/// </summary>
		/// <returns>
		/// The number of rows
		/// </returns>
		public static long CountAll()
		{
			long rows = 0;
			try
			{
				// A handled failure returns 0, indistinguishable from an empty table.
				rows = EmpDeductSumDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException d)
			{
				// If using transactions, rethrow the exception instead of Handling it because we don't want
				// a input screen going away and erasing everything entered.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(d);
			}
			return rows;
		}
#endregion

#region DoesAnyExist
		/// <summary>
		/// This method will check for the existence of any EmpDeductSums
		/// </summary>
		/// <returns>
		/// indication of whether or not there are any EmpDeductSums
		/// </returns>
		public static bool DoesAnyExist()
		{
			bool ret = false;
			try
			{
				// A handled failure returns false, the same as finding no rows.
				ret = EmpDeductSumDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException d)
			{
				// If using transactions, rethrow the exception instead of Handling it because we don't want
				// a input screen going away and erasing everything entered.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(d);
			}
			return ret;
		}
#endregion

#region Delete
		/// <summary>
		/// This method will delete a EmpDeductSum based on the CompId, EmpId, DeductID key.
		/// </summary>
		/// <param name="compId">
		/// which CompId this EmpDeductSum object represents
		/// </param>
		/// <param name="empId">
		/// which EmpId this EmpDeductSum object represents
		/// </param>
		/// <param name="deductID">
		/// which DeductID this EmpDeductSum object represents
		/// </param>
		public static void Delete(int compId, int empId, int deductID)
		{
			try
			{
				// Wraps the single key in an array because the delete call takes a batch of keys.
				EmpDeductSumDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key(compId, empId, deductID)) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException d)
			{
				// If using transactions, rethrow the exception instead of Handling it because we don't want
				// a input screen going away and erasing everything entered.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(d);
			}
		}
#endregion

#region LoadByKey
		/// <summary>
		/// This method will Load a EmpDeductSum based on the CompId, EmpId, DeductID key.  This method works like the LoadExists method in that if no database row is found for the key
		/// the current object is left unmodified.
		/// </summary>
		/// <returns>
		/// true if the existing entity is loaded. false if the entity does not exist. In this case calling save() will
		/// create a new record in the table. 
		/// </returns>
		public bool Load(int compId, int empId, int deductID)
		{
			bool ret = TryLoad(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key(compId, empId, deductID)));
			// On a miss TryLoad leaves the object untouched, which lets a save insert a new row
			// with this key.
			if (ret)
				PostPropertySet(string.Empty, null);

			return ret;
		}
#endregion
#region LoadExists
		/// <summary>
		/// This method will Load an existing EmpDeductSum based on the CompId, EmpId, DeductID key.  This method works like the LoadKey method in that if no database row is found for the key
		/// the current object is left unmodified and no exception is raised.
		/// </summary>
		public void LoadExists(int compId, int empId, int deductID)
		{
			// An exception will be raised if the object does not exist.
			Load(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key(compId, empId, deductID)));

			// Raised unconditionally, because reaching this line means the load above did not
			// throw.
			PostPropertySet(string.Empty, null);

		}
#endregion
#region DoesExist
		/// <summary>
		/// This method will determine if a EmpDeductSum with the given CompId, EmpId, DeductID key value exists or not.
		/// </summary>
		/// <param name="compId">
		/// which CompId this EmpDeductSum object represents
		/// </param>
		/// <param name="empId">
		/// which EmpId this EmpDeductSum object represents
		/// </param>
		/// <param name="deductID">
		/// which DeductID this EmpDeductSum object represents
		/// </param>
		/// <returns>
		///	indication of whether the object exists
		/// </returns>
		public static bool DoesExist(int compId, int empId, int deductID)
		{
			bool ret = false;
			try
			{
				// A handled failure returns false, the same as a missing row.
				ret = DoesEntityExist(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy2Key(compId, empId, deductID)), EmpDeductSumDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException d)
			{
				// If using transactions, rethrow the exception instead of Handling it because we don't want
				// a input screen going away and erasing everything entered.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(d);
			}
			return ret;
		}
#endregion
#region DeleteByCustomFilter
		/// <summary>
		/// This method will delete EmpDeductSum records in bulk based on a custom filter
		/// </summary>
		/// <param name="filter">
		/// A filter to limit the EmpDeductSum records that will be deleted
		/// </param>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				// The filter decides which rows go; the result count is not returned.
				EmpDeductSumDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException d)
			{
				// If using transactions, rethrow the exception instead of Handling it because we don't want
				// a input screen going away and erasing everything entered.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(d);
			}
		}
#endregion
#endregion

		#region Events

		#region saved event
		/// <summary>
		/// Event description: An EmpDeductSum Has been saved to the database
		/// </summary>
		/// <param name="sender">
		/// The object that is raising the event
		/// </param>
		/// <param name="args">
		/// Arguments to the Event, in this case the EmpDeductSum that was saved is returned
		/// </param>
		/// <remarks>
		/// In order to get notified of this event you should create a method in your class that matches the SavedEventHandler delegate signature.
		/// Then you would add this method to the Saved delegate. Note that you should only have to do this
		/// once per class. In your method that you wish to be called when the event fires, you can then make use
		/// of the SavedEventArgs class to do whatever you need to do based on the entity being saved or the fact that
		/// it was a new object etc.
		/// </remarks>
		public static event SavedEventHandler EmpDeductSumSaved
		{
		// The handler is registered against the type, not the instance, so it fires for every
		// EmpDeductSum saved.
		add { AddStaticSavedEventHandler(value, typeof(EmpDeductSum)); }
		remove { RemoveStaticSavedEventHandler(value, typeof(EmpDeductSum)); }
		}
        #endregion		
		#region deleted event
		/// <summary>
		/// Event description: An EmpDeductSum has been deleted from the database
		/// </summary>
		/// <param name="sender">
		/// The object that is raising the event
		/// </param>
		/// <param name="args">
		/// Arguments to the Event, in this case the EmpDeductSum that was deleted is returned.
		/// </param>
		/// <remarks>
		/// In order to get notified of this event you should create a method in your class that matches the DeletedEventHandler delegate signature.
		/// Then you would add this method to the Saved delegate. Note that you should only have to do this
		/// once per class. In your method that you wish to be called when the event fires, you can then make use
		/// of the DeletedEventArgs class to do whatever you need to do based on the entity being deleted.
		/// </remarks>
		public static event DeletedEventHandler EmpDeductSumDeleted
		{
		// Type level registration like the saved event; keep the remove call paired to avoid
		// holding handlers alive.
		add { AddStaticDeletedEventHandler(value, typeof(EmpDeductSum)); }
		remove { RemoveStaticDeletedEventHandler(value, typeof(EmpDeductSum)); }
		}
		#endregion
	
		#endregion
	}
}
