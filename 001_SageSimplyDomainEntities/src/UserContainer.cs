using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Saved column layout for one user and one screen area, keyed by user id, container id and
	/// line number, with column ids and widths packed into ColumnStr.
	/// </summary>
	public class UserContainer : SimplyEntity
	{
		/// <summary>
		/// Default constructor for NEW objects that do not yet have a parent.
		/// </summary>
		public UserContainer()
		{
			// Empty constructor for new tables have a rule of use "%"
			MergeRule = TableMergeRule.Wildcard;
		}

		/// <summary>
		/// Constructor with specified parent but no related DHO.
		/// </summary>
		/// <param name="parent">The parent object that is creating this Entity.</param>
		/// <param name="parentPropertyName">The name of the property in the parent that is creating this Entity.</param>
		public UserContainer(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			// Empty constructor for new tables have a rule of use "%"
			MergeRule = TableMergeRule.Wildcard;
		}

		/// <summary>
		/// Constructor with specified parent and a DHO presumably loaded by a collection of some kind.
		/// </summary>
		/// <param name="parent">The parent object that is creating this Entity.</param>
		/// <param name="parentPropertyName">The name of the property in the parent that is creating this Entity.</param>
		/// <param name="dho">The data holder object that this structure will wrap.</param>
		public UserContainer(ITracksChanges parent, string parentPropertyName, UserContainerDHO dho) : base(parent, parentPropertyName) 
		{
			// The DHO is set first so that the merge rule applies to the wrapped data rather than
			// a default holder.
			SetDHO(dho);
			// Empty constructor for new tables have a rule of use "%"
			MergeRule = TableMergeRule.Wildcard;
		}

		/// <remarks>
		/// This constructor should only be used if you are going to create a new item or load an item later.
		/// Please use one of the normal constructors or a Load method to create a instance of this class
		/// with an associated DHO.
		/// </remarks>
		public UserContainer(int userId, short cntId, short strLine) 
		{
			// Only the key fields are filled; the other fields keep the holder's defaults until
			// Load or the setters fill them.
			MyDHO.UserId = userId;
			MyDHO.CntId = cntId;
			MyDHO.StrLine = strLine;
			// Empty constructor for new tables have a rule of use "%"
			MergeRule = TableMergeRule.Wildcard;
		}

		/// <summary>
		/// Gets the UserContainerDHO associated with the Entity.
		/// </summary>
		/// <value>The UserContainerDHO associated with the Entity.</value>
		protected new UserContainerDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (UserContainerDHO)DHO; }
		}

		/// <summary>
		/// This returns the KeyInfo with the type UserCntKey.
		/// </summary>
		public  KeyInfo<KeyInfoWrapper.UserCntKey> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<KeyInfoWrapper.UserCntKey>) MyDHO.Key; }
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return UserContainerDLO.Instance; }
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public virtual int UserId
		{
			[DebuggerStepThrough]
			get { return MyDHO.UserId; }
			set 
			{
				// Setting an equal value does nothing, so no change is recorded and
				// Pre/PostPropertySet never fire.
				if (UserId != value)
				{
					// PostPropertySet runs in the finally block, so change tracking is closed out
					// even if the assignment throws.
					PrePropertySet("UserId", UserId, value);
					try
					{
						MyDHO.UserId = value;
					}
					finally
					{
						PostPropertySet("UserId", value);
					}
				}
			}
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public virtual short CntId
		{
			[DebuggerStepThrough]
			get { return MyDHO.CntId; }
			set 
			{
				if (CntId != value)
				{
					PrePropertySet("CntId", CntId, value);
					try
					{
						MyDHO.CntId = value;
					}
					finally
					{
						PostPropertySet("CntId", value);
					}
				}
			}
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public virtual short StrLine
		{
			[DebuggerStepThrough]
			get { return MyDHO.StrLine; }
			set 
			{
				if (StrLine != value)
				{
					PrePropertySet("StrLine", StrLine, value);
					try
					{
						MyDHO.StrLine = value;
					}
					finally
					{
						PostPropertySet("StrLine", value);
					}
				}
			}
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public const int LENGTH_COLUMN_STR = 255; 
		/// <summary>
		/// Validation caps the packed layout at 255 characters, and each column adds "id:width," to
		/// it, so long layouts can fail validation on save.
		/// </summary>
		[ValidateStringLength(MaxLength=LENGTH_COLUMN_STR)]
		public virtual string ColumnStr
		{
			[DebuggerStepThrough]
			get { return MyDHO.ColumnStr; }
			set 
			{
				if (ColumnStr != value)
				{
					PrePropertySet("ColumnStr", ColumnStr, value);
					try
					{
						MyDHO.ColumnStr = value;
					}
					finally
					{
						PostPropertySet("ColumnStr", value);
					}
				}
			}
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		public const int LENGTH_EX_COL_STR = 255; 
		[ValidateStringLength(MaxLength=LENGTH_EX_COL_STR)]
		public virtual string ExColStr
		{
			[DebuggerStepThrough]
			get { return MyDHO.ExColStr; }
			set 
			{
				if (ExColStr != value)
				{
					PrePropertySet("ExColStr", ExColStr, value);
					try
					{
						MyDHO.ExColStr = value;
					}
					finally
					{
						PostPropertySet("ExColStr", value);
					}
				}
			}
		}





		/// <summary>
		/// Lock a new PID so we don't have inserts getting the same key.
		/// </summary>
		/// <returns>The next PID value.</returns>
		public override int LockNextPID()
		{
			return UserContainerDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return UserContainerDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return UserContainerDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			return new UserContainer();
		}



		protected override EntityDHO CreateDHO()
		{
			return new UserContainerDHO();
		}


		/// <summary>
		/// The Load method connects to the data source and attempts to receive the
		/// data from the back-end data source(the Data Holder Object will be filled in).
		/// </summary>
		/// <returns><b>true</b> if the item is loaded<br/><b>false</b> if it is not</returns>
		/// <exception cref="DatabaseException">Thrown if a database exception occurs.</exception>
		public override bool Load()
		{
			// Reloads using the key already held in the DHO, so the key fields must be set before
			// calling this.
			bool result = Load(MyDHO.UserId,	MyDHO.CntId,	MyDHO.StrLine);
			if (result)
			{
				PostPropertySet();
			}
			return result;
		}

		/// <summary>
		/// This method should create and load a UserContainerList based on the loaded
		/// items primary keys.  It should attempt to load the items of the list.
		/// </summary>
		/// <returns><b>true</b>If the list was loaded without errors.<br/><b>false</b> If there was an error and
		/// the list was not loaded.</returns>
		public bool LoadWithChildren(int userId, short cntId, short strLine)
		{
			KeyInfo<KeyInfoWrapper.UserCntKey> keyInfo = new KeyInfo<KeyInfoWrapper.UserCntKey>(
				new KeyInfoWrapper.UserCntKey(userId, cntId, strLine));
			return base.LoadWithChildren(keyInfo); 
		}



		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			//Now reset as added
			base.ResetAsAddedInternal();

			// A row reset as added gets a zero key in all three parts, so the caller must set a
			// real key before saving.
			MyDHO.UserId = 0;
			MyDHO.CntId = 0;
			MyDHO.StrLine = 0;
		}

		/// <summary>
		/// Three-way merge per field. A field takes the disk value when the disk value differs from
		/// the original. If this object has its own edit that also differs from disk, a
		/// MergePropertyException is thrown instead.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			UserContainer diskItem = fromDisk as UserContainer;
			if (diskItem == null)
			{
				throw new MergePropertyException("UserContainer", "none", this, null);
			}

			// UserId
			object originalValue;
			bool useOriginal = GetOriginalFieldValue("UserId", out originalValue);
			if (!useOriginal)
			{
				// With no recorded original, the current value acts as the original. A disk change
				// is then always taken and never raises a conflict.
				originalValue = this.UserId;	
			}
			if (!Object.Equals(originalValue, diskItem.UserId))
			{
				if (useOriginal && !Object.Equals(this.UserId, diskItem.UserId))
				{
					throw new MergePropertyException("UserContainer", "UserId", this.UserId, diskItem.UserId);
				}
				this.UserId = diskItem.UserId;
			}

			// CntId
			useOriginal = GetOriginalFieldValue("CntId", out originalValue);
			if (!useOriginal)
			{
				originalValue = this.CntId;	
			}
			if (!Object.Equals(originalValue, diskItem.CntId))
			{
				if (useOriginal && !Object.Equals(this.CntId, diskItem.CntId))
				{
					throw new MergePropertyException("UserContainer", "CntId", this.CntId, diskItem.CntId);
				}
				this.CntId = diskItem.CntId;
			}

			// StrLine
			useOriginal = GetOriginalFieldValue("StrLine", out originalValue);
			if (!useOriginal)
			{
				originalValue = this.StrLine;	
			}
			if (!Object.Equals(originalValue, diskItem.StrLine))
			{
				if (useOriginal && !Object.Equals(this.StrLine, diskItem.StrLine))
				{
					throw new MergePropertyException("UserContainer", "StrLine", this.StrLine, diskItem.StrLine);
				}
				this.StrLine = diskItem.StrLine;
			}

			// ColumnStr
			useOriginal = GetOriginalFieldValue("ColumnStr", out originalValue);
			if (!useOriginal)
			{
				originalValue = this.ColumnStr;	
			}
			if (!Object.Equals(originalValue, diskItem.ColumnStr))
			{
				if (useOriginal && !Object.Equals(this.ColumnStr, diskItem.ColumnStr))
				{
					throw new MergePropertyException("UserContainer", "ColumnStr", this.ColumnStr, diskItem.ColumnStr);
				}
				this.ColumnStr = diskItem.ColumnStr;
			}

			// ExColStr
			useOriginal = GetOriginalFieldValue("ExColStr", out originalValue);
			if (!useOriginal)
			{
				originalValue = this.ExColStr;	
			}
			if (!Object.Equals(originalValue, diskItem.ExColStr))
			{
				if (useOriginal && !Object.Equals(this.ExColStr, diskItem.ExColStr))
				{
					throw new MergePropertyException("UserContainer", "ExColStr", this.ExColStr, diskItem.ExColStr);
				}
				this.ExColStr = diskItem.ExColStr;
			}

			// Runs after all plain fields are merged, so any special handling sees the merged
			// values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Entity NewBasedOnCurrent()
		{
			UserContainer newItem = new UserContainer();
			// A fresh copy is reloaded from storage by this object's key, so unsaved edits are not
			// carried over.
			newItem.LoadByKey(DHO.Key);
			return newItem;
		}



		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}


	
		/// <summary>
		/// This method deletes all the UserContainers in the database.
		/// </summary>
		/// <returns>The number of items deleted.</returns>
		/// <exception cref="DatabaseException">Thrown if a database exception occurs.</exception>
		public static int DeleteAll()
		{
			int result = 0;
			try
			{
				result = UserContainerDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside a transaction the error is rethrown so the caller can roll back. Outside
				// one it is handled here, and the default result (0, false) is returned.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}

		/// <summary>
		/// This method counts all the UserContainer objects in the database.
		/// </summary>
		/// <returns>The number of UserContainers in the database.</returns>
		/// <exception cref="DatabaseException">Thrown if a database exception occurs.</exception>
		public static long CountAll()
		{
			long result = 0;
			try
			{
				result = UserContainerDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}

		/// <summary>
		/// Checks to see if any UserContainers exist.
		/// </summary>
		/// <returns><b>True</b> if any exist <br/><b>False</b> if no objects exist.</returns>
		/// <exception cref="DatabaseException">Thrown if a database exception occurs.</exception>
		public static bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				result = UserContainerDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		/// <exception cref="DatabaseException">Thrown if a database exception occurs.</exception>
		public static void Delete(int userId, short cntId, short strLine)
		{
			try
			{
				UserContainerDLO.Instance.DeleteKeys(
					new KeyInfoBase[] 
					{ 
						new KeyInfo<KeyInfoWrapper.UserCntKey>(
						new KeyInfoWrapper.UserCntKey(userId, cntId, strLine))
					},
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		/// <returns><b>true</b> if loaded, <br/><b>false</b> if not the load did not find the item.</returns>
		/// <exception cref="DatabaseException">Thrown if a database exception occurs.</exception>
		public bool Load(int userId, short cntId, short strLine)
		{
			bool result = TryLoad(
				new KeyInfo<KeyInfoWrapper.UserCntKey>(
				new KeyInfoWrapper.UserCntKey(userId, cntId, strLine))
				);
			if (result)
			{
				PostPropertySet();
			}
			return result;
		}

		/// <summary>
		/// This loads, or else throws a DOES NOT EXIST error, throwing a DatabaseException
		/// if anything goes wrong. Use this method in cases where you know your object should
		/// exist and you just want to load it, and if it doesn't, that's an error.
		/// </summary>
		public void LoadExists(int userId, short cntId, short strLine)
		{
			// Unlike Load, this calls the base Load directly, so a missing row surfaces as an
			// error instead of a false result.
			base.Load(new KeyInfo<KeyInfoWrapper.UserCntKey>(
				new KeyInfoWrapper.UserCntKey(userId, cntId, strLine)));
			PostPropertySet();
		}

		/// <summary>
		/// Documentation unavailable
		/// </summary>
		/// <returns><b>true</b> if loaded, <br/><b>false</b> if not the load did not find the item.</returns>
		/// <exception cref="DatabaseException">Thrown if a database exception occurs.</exception>
		public static bool DoesExist(int userId, short cntId, short strLine)
		{
			bool result = false;
			try
			{
				result = DoesEntityExist(
					new KeyInfo<KeyInfoWrapper.UserCntKey>(
					new KeyInfoWrapper.UserCntKey(userId, cntId, strLine)),
					UserContainerDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}

		public static void Delete(EntityFilter filter)
		{
			try
			{
				UserContainerDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Triggered after the Save operation completes, only on the object whose type the event is subscribed with.
		/// </summary>
		public static event SavedEventHandler UserContainerSaved
		{
			add { Entity.AddStaticSavedEventHandler(value, typeof(UserContainer)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(UserContainer)); }
		}

		/// <summary>
		/// Triggered after the Delete operation completes, only on the object whose type the event is subscribed with.
		/// </summary>
		public static event DeletedEventHandler UserContainerDeleted
		{
			add { Entity.AddStaticDeletedEventHandler(value, typeof(UserContainer)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(UserContainer)); }
		}


		//will populate and return column state from ColumnState string
		private List<ColumnState> m_columnStates;
		/// <summary>
		/// Parsed once from ColumnStr and cached. Later changes to ColumnStr are not reflected
		/// until the cache is rebuilt. For example, "3:120,7:80," gives (3,120) and (7,80), and the
		/// empty piece after the trailing comma is skipped.
		/// </summary>
		public List<ColumnState> ColumnStates
		{
			get
			{
				//only concerned with populating this once.
				if (m_columnStates == null)
				{
					m_columnStates = new List<ColumnState>();
					//make sure there are some column states to parse
					if (this.ColumnStr != null && this.ColumnStr != "")
					{
						// Each column is written as "id:width". A piece without a colon or with
						// non-numeric parts makes int.Parse or the indexing throw.
						string[] columns = this.ColumnStr.Split(',');
						//we've got multiple column states
						foreach (string state in columns)
						{
							if (state != null && state != "")
							{
								string[] pieces = state.Split(':');
								//each column state is delimited by a colon
								m_columnStates.Add(new ColumnState(int.Parse(pieces[0]), int.Parse(pieces[1])));
							}
						}
					}
				}
				return m_columnStates;
			}
		}

		//will reconstruct the ColumnState string from the collection of column states
		public override void Save() 
		{
			// Reading ColumnStates before ColumnStr is cleared matters: otherwise a list not yet
			// parsed would be built from the empty string and the layout lost.
			List<ColumnState> states = ColumnStates;
			ColumnStr = "";
			foreach (ColumnState state in states)
			{
				// Every entry, the last included, ends with a comma, for example "3:120,7:80,".
				// The parser tolerates this because empty pieces are skipped.
				ColumnStr += state.ColumnId.ToString() + ":" + state.ColumnSize.ToString() + ",";
			}
			base.Save();
		}

		//simple class to hold pair of column id, column size because we may add more in the future.
		public class ColumnState
		{
			private int m_colId;
			private int m_colSize;

			public ColumnState(int colId, int colSize)
			{
				m_colId = colId;
				m_colSize = colSize;
			}

			public int ColumnSize
			{
				get
				{
					return m_colSize;
				}
			}

			public int ColumnId
			{
				get
				{
					return m_colId;
				}
			}
		}

	}
}
