using System;
using System.Diagnostics;
using System.Xml.Serialization;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;

using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;

using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	// Entity class representing a(n) InvtTrackSerialNum.
	/// </summary>
	[Serializable]
	public class InvtTrackSerialNum : SimplyEntity
	{
		#region Contstructors

		/// <summary>
		/// Default Constructor for InvtTrackSerialNum.
		/// </summary>
		public InvtTrackSerialNum():base()
		{
			// Concurrent edits to this record are resolved at system level, not by the user. Every
			// constructor sets the same rule, so a record merges the same way however it was made.
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.SystemLevelResolution;
		}

		/// <summary>
		/// Constructor with parent and name allowing for setting and 
		/// clearing etc.  This constructor is called by the EntityList
		/// and should not be called by outside code.
		/// </summary>
		public InvtTrackSerialNum(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.SystemLevelResolution;
		}

		/// <summary>
		/// This constructor is used by the EntityList to actually set the DHO.
		/// </summary>
		/// <param name="dho">The InvtTrackSerialNumDHO that will be used as the data handling
		/// object for this Entity.</param>
		public InvtTrackSerialNum(ITracksChanges parent, string parentPropertyName, InvtTrackSerialNumDHO dho)
		: base(parent, parentPropertyName)
		{
			// The DHO has to be attached before anything else touches MyDHO. The list passes one
			// it already holds, so this record and the list share that row data instead of
			// creating a fresh DHO.
			this.SetDHO(dho);
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.SystemLevelResolution;
		}
		
		/// <summary>
		/// Constructor allowing for setting of all key fields.
		/// </summary>
		public InvtTrackSerialNum(int iTRecId, System.Int16 lineNum, int lotId, int serialNumId)
		{
			// Writing straight to the DHO skips PrePropertySet and PostPropertySet, so setting the
			// key here raises no change notifications for a record that has not been saved yet.
			MyDHO.ITRecId = iTRecId;
			MyDHO.LineNum = lineNum;
			MyDHO.LotId = lotId;
			MyDHO.SerialNumId = serialNumId;
			this.MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.SystemLevelResolution;
		}
		#endregion // Constructors

		/// <summary>
		/// Returns the Entity's DHO.
		/// </summary>
		protected new InvtTrackSerialNumDHO MyDHO
		{
			[DebuggerStepThrough()]
			get
			{
				// This cast relies on every DHO given to this entity being an
				// InvtTrackSerialNumDHO. SetDHO with any other type fails here on the first
				// property access.
				return ((InvtTrackSerialNumDHO)(base.DHO));
			}
		}

		#region Key
		/// <summary>
		/// KeyInfo object used to reference the data of this entity.
		/// </summary>
		public KeyInfo<ITRSNumKey> Key
		{
			[DebuggerStepThrough()]
			get
			{
				// The composite key is made of four parts: ITRecId, LineNum, LotId and
				// SerialNumId. Changing any one of them points the record at a different row.
				return ((KeyInfo<ITRSNumKey>)(MyDHO.Key));
			}
		}
		#endregion

		/// <summary>
		/// Gets the DLO for this entity.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return InvtTrackSerialNumDLO.Instance;
			}
		}





		#region InvtTrackSerialNum Properties
		/// <summary>
		/// Gets and sets the ITRecId property in the underlying DHO.
		/// </summary>
		/// <remarks>
		/// Fires a PrePropertySet event before the set and
		/// a PostPropertySet event after the set.
		/// 
		/// 
		/// </remarks>
		public virtual System.Int32 ITRecId
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.ITRecId;
			}
			set
			{
				// An equal value returns early, so no pre or post events fire and nothing is
				// marked as changed.
				if (this.ITRecId != value)
				{
					this.PrePropertySet("ITRecId", this.ITRecId, value);
					try
					{
						// PostPropertySet sits in finally so the change tracking that
						// PrePropertySet began is closed even if the DHO setter throws.
						MyDHO.ITRecId = value;
					}
					finally
					{
						this.PostPropertySet("ITRecId", value);
					}
				}
			}
		}
		
		/// <summary>
		/// Gets and sets the LineNum property in the underlying DHO.
		/// </summary>
		/// <remarks>
		/// Fires a PrePropertySet event before the set and
		/// a PostPropertySet event after the set.
		/// 
		/// 
		/// </remarks>
		public virtual System.Int16 LineNum
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.LineNum;
			}
			set
			{
				// LineNum is an Int16, so a line number must fit from -32768 to 32767.
				if (this.LineNum != value)
				{
					this.PrePropertySet("LineNum", this.LineNum, value);
					try
					{
						MyDHO.LineNum = value;
					}
					finally
					{
						this.PostPropertySet("LineNum", value);
					}
				}
			}
		}
		
		/// <summary>
		/// Gets and sets the LotId property in the underlying DHO.
		/// </summary>
		/// <remarks>
		/// Fires a PrePropertySet event before the set and
		/// a PostPropertySet event after the set.
		/// 
		/// 
		/// </remarks>
		public virtual System.Int32 LotId
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.LotId;
			}
			set
			{
				if (this.LotId != value)
				{
					this.PrePropertySet("LotId", this.LotId, value);
					try
					{
						MyDHO.LotId = value;
					}
					finally
					{
						this.PostPropertySet("LotId", value);
					}
				}
			}
		}
		
		/// <summary>
		/// Gets and sets the SerialNumId property in the underlying DHO.
		/// </summary>
		/// <remarks>
		/// Fires a PrePropertySet event before the set and
		/// a PostPropertySet event after the set.
		/// 
		/// 
		/// </remarks>
		public virtual System.Int32 SerialNumId
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.SerialNumId;
			}
			set
			{
				if (this.SerialNumId != value)
				{
					this.PrePropertySet("SerialNumId", this.SerialNumId, value);
					try
					{
						MyDHO.SerialNumId = value;
					}
					finally
					{
						this.PostPropertySet("SerialNumId", value);
					}
				}
			}
		}
		
		/// <summary>
		/// Gets and sets the Status property in the underlying DHO.
		/// </summary>
		/// <remarks>
		/// Fires a PrePropertySet event before the set and
		/// a PostPropertySet event after the set.
		/// 
		/// 
		/// </remarks>
		public virtual System.Int16 Status
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.Status;
			}
			set
			{
				if (this.Status != value)
				{
					this.PrePropertySet("Status", this.Status, value);
					try
					{
						MyDHO.Status = value;
					}
					finally
					{
						this.PostPropertySet("Status", value);
					}
				}
			}
		}
		
		/// <summary>
		/// Gets and sets the NotRpt property in the underlying DHO.
		/// </summary>
		/// <remarks>
		/// Fires a PrePropertySet event before the set and
		/// a PostPropertySet event after the set.
		/// 
		/// 
		/// </remarks>
		public virtual System.Boolean NotRpt
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.NotRpt;
			}
			set
			{
				if (this.NotRpt != value)
				{
					this.PrePropertySet("NotRpt", this.NotRpt, value);
					try
					{
						MyDHO.NotRpt = value;
					}
					finally
					{
						this.PostPropertySet("NotRpt", value);
					}
				}
			}
		}
		
		#endregion // Properties


		/// <summary>
		/// Calls the Server Side Implementation/LockNextPID().
		/// </summary>
		/// <return>The nextKey.</return>
		public override int LockNextPID()
		{
			// Like the other PID calls, this goes through the shared global operation, so it runs
			// under whatever transaction is open there.
			return ((SimplyDLO)InvtTrackSerialNumDLO.Instance).LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Calls the Server Side Implementation/GetNextPID().
		/// </summary>
		/// <return>The nextKey.</return>
		public override int GetNextPID()
		{
			return ((SimplyDLO)InvtTrackSerialNumDLO.Instance).GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Calls the Server Side Implementation/IsStatusChanged().
		/// </summary>
		/// <return>The boolean.</return>
		public override bool IsStatusChanged()
		{
			return ((SimplyDLO)InvtTrackSerialNumDLO.Instance).IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates an instance of a InvtTrackSerialNum.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new InvtTrackSerialNum();
		}

		/// <summary>
		/// Creates an instance of a InvtTrackSerialNumDHO.
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new InvtTrackSerialNumDHO();
		}

		/// <summary>
		/// Loads the entity with current primary key field values.
		/// </summary>
		/// <returns>True if the Entity was loaded, 
		/// false otherwise.</returns>
		public override bool Load()
		{
			// The load uses the key fields already set on the DHO. On a new entity with a default
			// key, all four are 0 and it looks up that key.
			bool successfulLoad = Load(MyDHO.ITRecId, MyDHO.LineNum, MyDHO.LotId, MyDHO.SerialNumId);
			// Only a load that succeeds clears the dirty state. After a failed load the entity
			// keeps whatever changes it had.
			if (successfulLoad)
			{
				//Call an empty PostPropertySet to clear the MyDHO.IsDirty state.
				this.PostPropertySet(string.Empty, null);
			}
			return successfulLoad; 
		}

		/// <summary>
		/// Loads this and its children.
		/// This method should only be used when the children need to be loaded as a part of another transaction or connection.
		/// Otherwise, opening another transaction or connection here will be less performant than LoadWithChildren().
		/// This method also doesn't have the convenience of taking the keys as parameters like LoadWithChildren does.
		/// </summary>
		/// <param name="iTRecId">The iTRecId value.</param>
		/// <param name="lineNum">The lineNum value.</param>
		/// <param name="lotId">The lotId value.</param>
		/// <param name="serialNumId">The serialNumId value.</param>
		/// <returns>True if the Entity and children were loaded, 
		/// false otherwise.</returns>
		public bool LoadWithChildren(int iTRecId, System.Int16 lineNum, int lotId, int serialNumId)
		{
			return LoadWithChildren(new KeyInfo<ITRSNumKey>(new ITRSNumKey(iTRecId, lineNum, lotId, serialNumId)));
		}


		#region Reject Changes
		/// <summary>
		/// Rejects any changes made to the entity.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		/// <summary>
		/// Reset all the fields on the InvtTrackSerialNum
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// Only the four key fields are zeroed here. Status and NotRpt keep whatever the base
			// reset leaves in them.
			base.ResetAsAddedInternal();
			
			// Reset all fields on the DHO to their init value or 0.
			MyDHO.ITRecId = 0;
			MyDHO.LineNum = 0;
			MyDHO.LotId = 0;
			MyDHO.SerialNumId = 0;
		}
		#endregion // Reject Changes
		
		#region Merge
		/// <summary>
		/// Merge changes from the passed in copy of the entity with any changes
		/// we have made and save the changes from both to our entity.
		/// </summary>
		/// <remarks>
		/// <para>Use this method to resolve changes made to the same entity in different data sessions.
		/// we begin with the fromDisk entity, make a copy, 
		/// merge in the </para>
		/// Consider using entity override ResolveMergeConflict to handle special logic for resolving changes.
		/// 
		/// </remarks>
		/// <param name="fromDisk">An instance (copy) of this entity with the database version of values.</param>
		/// <param name="throwIfMergeRequired">If true, this overload will throw if its an internal error 
		/// that data could not be merged and the merge rule is not set to favor one or the other.  It will return the entity
		/// settings without actually saving the merged result.  If false, will save even if some properties in conflict.
		/// <para>When called with the PerformResolutionIfRequired Merge
		/// rule this parameter is irrelevant, as this will always return false.</para>
		/// </param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			InvtTrackSerialNum entityFromDisk = fromDisk as InvtTrackSerialNum;
			if (entityFromDisk == null)
			{
				// A null or wrong-typed copy is rejected before any field is touched, so a failed
				// type check never leaves a half-merged entity.
				throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("InvtTrackSerialNum", "none", this, null);
			}
			
			bool hasOriginalFieldValue;
			object originalFieldValue;
			// With no recorded original, the current value counts as the original. In that case a
			// disk value that differs is simply taken.
			hasOriginalFieldValue = this.GetOriginalFieldValue("ITRecId", out originalFieldValue);
			if (!hasOriginalFieldValue) 
			{
				originalFieldValue = this.ITRecId;
			}

			// Three-way rule. If disk still equals the original, the local value stands. If disk
			// changed and local did not, disk wins. If both changed to different values, the merge
			// throws. Example: original 5, local 7, disk 9 throws. Original 5, local 5, disk 9
			// gives 9.
			if (!Object.Equals(originalFieldValue, entityFromDisk.ITRecId))
			{
				// When both sides changed to the same value, nothing is thrown and the property is
				// set again to that same value.
				if (hasOriginalFieldValue && !Object.Equals(this.ITRecId, entityFromDisk.ITRecId))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException(nameof(InvtTrackSerialNum), nameof(ITRecId), this.ITRecId, entityFromDisk.ITRecId);
				}
				// This assignment goes through the property setter, so the merged value raises
				// change events and marks the entity dirty.
				this.ITRecId = entityFromDisk.ITRecId;
			}
			
			hasOriginalFieldValue = this.GetOriginalFieldValue("LineNum", out originalFieldValue);
			if (!hasOriginalFieldValue) 
			{
				originalFieldValue = this.LineNum;
			}

			if (!Object.Equals(originalFieldValue, entityFromDisk.LineNum))
			{
				if (hasOriginalFieldValue && !Object.Equals(this.LineNum, entityFromDisk.LineNum))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException(nameof(InvtTrackSerialNum), nameof(LineNum), this.LineNum, entityFromDisk.LineNum);
				}
				this.LineNum = entityFromDisk.LineNum;
			}
			
			hasOriginalFieldValue = this.GetOriginalFieldValue("LotId", out originalFieldValue);
			if (!hasOriginalFieldValue) 
			{
				originalFieldValue = this.LotId;
			}

			if (!Object.Equals(originalFieldValue, entityFromDisk.LotId))
			{
				if (hasOriginalFieldValue && !Object.Equals(this.LotId, entityFromDisk.LotId))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException(nameof(InvtTrackSerialNum), nameof(LotId), this.LotId, entityFromDisk.LotId);
				}
				this.LotId = entityFromDisk.LotId;
			}
			
			hasOriginalFieldValue = this.GetOriginalFieldValue("SerialNumId", out originalFieldValue);
			if (!hasOriginalFieldValue) 
			{
				originalFieldValue = this.SerialNumId;
			}

			if (!Object.Equals(originalFieldValue, entityFromDisk.SerialNumId))
			{
				if (hasOriginalFieldValue && !Object.Equals(this.SerialNumId, entityFromDisk.SerialNumId))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException(nameof(InvtTrackSerialNum), nameof(SerialNumId), this.SerialNumId, entityFromDisk.SerialNumId);
				}
				this.SerialNumId = entityFromDisk.SerialNumId;
			}
			
			hasOriginalFieldValue = this.GetOriginalFieldValue("Status", out originalFieldValue);
			if (!hasOriginalFieldValue) 
			{
				originalFieldValue = this.Status;
			}

			if (!Object.Equals(originalFieldValue, entityFromDisk.Status))
			{
				if (hasOriginalFieldValue && !Object.Equals(this.Status, entityFromDisk.Status))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException(nameof(InvtTrackSerialNum), nameof(Status), this.Status, entityFromDisk.Status);
				}
				this.Status = entityFromDisk.Status;
			}
			
			hasOriginalFieldValue = this.GetOriginalFieldValue("NotRpt", out originalFieldValue);
			if (!hasOriginalFieldValue) 
			{
				originalFieldValue = this.NotRpt;
			}

			if (!Object.Equals(originalFieldValue, entityFromDisk.NotRpt))
			{
				if (hasOriginalFieldValue && !Object.Equals(this.NotRpt, entityFromDisk.NotRpt))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException(nameof(InvtTrackSerialNum), nameof(NotRpt), this.NotRpt, entityFromDisk.NotRpt);
				}
				this.NotRpt = entityFromDisk.NotRpt;
			}
			
			// Fields are merged in declaration order. A conflict on a later field throws after
			// earlier fields were already overwritten from disk. Extra merge logic runs only after
			// every plain field has merged cleanly.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion

		/// <summary>
		/// Creates a copy of the current persisted record.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			InvtTrackSerialNum nEntity = new InvtTrackSerialNum();
			// The copy is loaded from the database by this entity's key. Any unsaved edits on this
			// instance are not carried over.
			nEntity.LoadByKey(this.DHO.Key);
			return nEntity;
		}


		/// <summary>
		/// Loads the Entity depending on expandable parameters and then notifies interested parties.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		
		#region Static Methods
		#region DeleteAll, CountAll, DoesAnyExist

		/// <summary>
		/// Delete all entities
		/// </summary>
		public static int DeleteAll()
		{
			int recordsAffected = 0;
			try
			{
				// Every row in the table is deleted, with no filter.
				recordsAffected = ((SimplyDLO)InvtTrackSerialNumDLO.Instance).DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbEx)
			{
				// Inside a transaction, the database error is rethrown so the caller can roll
				// back. Outside one, it is handed to the domain handler and the method returns 0.
				if ( SimplySystem.Instance.TransactionManager.InTransaction ) { throw; }
				DomainExceptionHandler.HandleException(dbEx);
			}
			return recordsAffected;
		}


		/// <summary>
		/// returns the number of entities in the Entiry table.
		/// </summary>
		/// <returns>Returns a long that indicates the number of entities.</returns>
		public static long CountAll()
		{
			// If the handled error path is taken, this 0 is returned. A caller cannot tell that
			// from an empty table.
			long entityCount = 0;
			try
			{
				entityCount = ((SimplyDLO)InvtTrackSerialNumDLO.Instance).CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbEx)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction ) { throw; }
				DomainExceptionHandler.HandleException(dbEx);
			}

			return entityCount;
		}


		/// <summary>
		/// returns true if there is at least one entity in the Entity table.
		/// </summary>
		/// <returns>Returns a bool indicating if there is at least one entity
		/// in the Entity table.</returns>
		public static bool DoesAnyExist()
		{
			// A handled database error leaves this false, the same answer as an empty table.
			bool anyExist = false;
			try
			{
				anyExist = InvtTrackSerialNumDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbEx)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction ) { throw; }
				DomainExceptionHandler.HandleException(dbEx);
			}

			return anyExist;
		}
		
		#endregion //DeleteAll, CountAll, DoesAnyExist
		
		/// <summary>
		/// Deletes the record corresponding to the specified primary key 
		/// information.
		/// </summary>
		/// <param name="iTRecId">The data key.</param>
		/// <param name="lineNum">The data key.</param>
		/// <param name="lotId">The data key.</param>
		/// <param name="serialNumId">The data key.</param>
		public static void Delete(int iTRecId, System.Int16 lineNum, int lotId, int serialNumId)
		{
			try
			{
				// The key is wrapped in a one-element array because DeleteKeys works on a batch of
				// keys.
				InvtTrackSerialNumDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<ITRSNumKey>(new ITRSNumKey(iTRecId, lineNum, lotId, serialNumId))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbEx)
			{
				// Rethrowing inside a transaction lets the whole transaction fail together.
				// Outside one, a failed delete is reported by the domain handler and not thrown to
				// the caller.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(dbEx);
			}
		}
		
		#region Load And Exists Methods
		/// <summary>
		/// Loads an Attempts to load a InvtTrackSerialNum this method differs
		/// from the normal Load method in that you can
		/// use it to determine if a particular entiy exists in the database and
		/// still leave it in the new state to be added.
		/// </summary>
		/// <param name="iTRecId">The data key.</param>
		/// <param name="lineNum">The data key.</param>
		/// <param name="lotId">The data key.</param>
		/// <param name="serialNumId">The data key.</param>
		/// <returns>True if the Entity was loaded.</returns>
		public bool Load(int iTRecId, System.Int16 lineNum, int lotId, int serialNumId)
		{
			
			// Try to load the Entity, and if successful, return true and notify interested parties.
			bool successfulLoad = TryLoad(new KeyInfo<ITRSNumKey>(new ITRSNumKey(iTRecId, lineNum, lotId, serialNumId)));
			// A missing record is not an error here. The entity stays new, so it can still be
			// added with these keys.
			if (successfulLoad)
			{
				//Clear the IsDirty state.
				this.PostPropertySet(string.Empty, null);
			}
			return successfulLoad;
		}


		/// <summary>
		/// Throws an exception if the Entity is not in the database.  The Entity will be in the unchanged state.
		/// </summary>
		/// <param name="iTRecId">The data key.</param>
		/// <param name="lineNum">The data key.</param>
		/// <param name="lotId">The data key.</param>
		/// <param name="serialNumId">The data key.</param>
		public void LoadExists(int iTRecId, System.Int16 lineNum, int lotId, int serialNumId)
		{
			// Throws an exception if it does not find an entity.
			base.Load(new KeyInfo<ITRSNumKey>(new ITRSNumKey(iTRecId, lineNum, lotId, serialNumId)));
			// This only runs if base.Load did not throw, which leaves the entity clean and
			// unchanged.
			this.PostPropertySet(string.Empty, null);
		}


		/// <summary>
		/// Checks the database to determine if a record with the same data key information
		/// as the current instance of this entity exists.
		/// </summary>
		/// <param name="iTRecId">The data key.</param>
		/// <param name="lineNum">The data key.</param>
		/// <param name="lotId">The data key.</param>
		/// <param name="serialNumId">The data key.</param>
		/// <returns>True if the database contains a record with the key values indicated, false if it does not.</returns>
		public static bool DoesExist(int iTRecId, System.Int16 lineNum, int lotId, int serialNumId)
		{
			// A handled database error returns false, so it reads the same as a record that does
			// not exist.
			bool entityExists = false;
			try
			{				
				entityExists = DoesEntityExist(new KeyInfo<ITRSNumKey>(new ITRSNumKey(iTRecId, lineNum, lotId, serialNumId)),InvtTrackSerialNumDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbEx)
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction ) { throw; }
				DomainExceptionHandler.HandleException(dbEx);
			}

			return entityExists;
		}
		#endregion // Load And Exists Methods
		
		#region Delete Static Filter Methods
		/// <summary>
		/// Deletes all matching records by passing a Filter object.
		/// </summary>
		/// <param name="filter">The filter to use for deletion.</param>
		public static void Delete( Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter )
		{
			try
			{
				((SimplyDLO)InvtTrackSerialNumDLO.Instance).Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbEx)
			{
				// Same error rule as the other static calls. A filter that matches no rows is
				// simply a delete with no effect.
				if ( SimplySystem.Instance.TransactionManager.InTransaction ) { throw; }
				DomainExceptionHandler.HandleException(dbEx);
			}
		}

		#endregion
		
		#endregion // Static Methods
		
		#region Events

		#region InvtTrackSerialNumSaved
		/// <summary>
		/// Event fired after a InvtTrackSerialNum is saved.
		/// </summary>
		/// <remarks>
		/// This event is registered using Weak References, so even if it is
		/// forgotten about, it will be cleaned up when the object is garbage 
		/// collected and there will not be a memory leak.
		/// </remarks>
		public static event SavedEventHandler InvtTrackSerialNumSaved
		{
			// Handlers are kept per entity type, so subscribing here sees saves of every
			// InvtTrackSerialNum, not of one instance.
			add { Entity.AddStaticSavedEventHandler(value, typeof(InvtTrackSerialNum)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(InvtTrackSerialNum)); }
		}
		#endregion InvtTrackSerialNumSaved
		
		#region InvtTrackSerialNumDeleted
		/// <summary>
		/// Event fired after a InvtTrackSerialNum is deleted.
		/// </summary>
		/// <remarks>
		/// This event is registered using Weak References, so even if it is
		/// forgotten about, it will be cleaned up when the object is garbage 
		/// collected and there will not be a memory leak.
		/// </remarks>
		public static event DeletedEventHandler InvtTrackSerialNumDeleted
		{
			// Removing a handler that was never added goes to the same per-type store as add. Pair
			// each add with its remove.
			add { Entity.AddStaticDeletedEventHandler(value, typeof(InvtTrackSerialNum)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(InvtTrackSerialNum)); }
		}
		#endregion InvtTrackSerialNumDeleted
		#endregion
	} // End of InvtTrackSerialNum : SimplyEntity
} // End of namespace
