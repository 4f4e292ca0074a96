/*
 * Represents one stored row keyed by RCAdjId, LineNumAc and LineNumPj, carrying a ProjectID and
 * three double amounts held in an RcEntryInvtAdjProjectDHO. Every property setter sends its change
 * through PrePropertySet and PostPropertySet, so the change tracking in the base classes sees old
 * and new values. Merge reconciles a copy read from disk field by field against recorded original
 * values. Database work goes through the RcEntryInvtAdjProjectDLO singleton with
 * ConnectionManager's global operation. The static helpers rethrow a DatabaseException inside a
 * transaction, and otherwise hand it to DomainExceptionHandler and return a default.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Every constructor sets MergeRule to TableOriginated, whichever of the four ways the entity
	/// is built.
	/// </summary>
	public class RcEntryInvtAdjProject : RcEntryBase
	{
		
		
		#region Constructors
		public RcEntryInvtAdjProject() : base() 
			  { MergeRule = (TableMergeRule)((int) TableMergeRule.TableOriginated); }

		public RcEntryInvtAdjProject( ITracksChanges parent, string parentPropertyName ) : base( parent, parentPropertyName ) 
			  { MergeRule = (TableMergeRule)((int) TableMergeRule.TableOriginated); }

		/// <summary>
		/// SetDHO runs before MergeRule is set, so the entity wraps the supplied DHO instead of a
		/// new one; RcEntryInvtAdjProjectList.TransformDHO builds items this way with "Data" as the
		/// property name.
		/// </summary>
		public RcEntryInvtAdjProject( Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, RcEntryInvtAdjProjectDHO dho ) :base(parent, parentPropertyName)
 		{
			SetDHO( dho );		
			MergeRule = (TableMergeRule)((int) TableMergeRule.TableOriginated);
		}
		
		/// <summary>
		/// The three key values are written straight to the DHO rather than through the property
		/// setters, so no PrePropertySet or PostPropertySet calls happen for them.
		/// </summary>
		public RcEntryInvtAdjProject( int rCAdjId, short lineNumAc, short lineNumPj ) : base()
 		{
			this.MyDHO.RCAdjId = rCAdjId;
			this.MyDHO.LineNumAc = lineNumAc;
			this.MyDHO.LineNumPj = lineNumPj;
			MergeRule = (TableMergeRule)((int) TableMergeRule.TableOriginated);
		}
		#endregion
	

		#region Properties

		/// <summary>
		/// The cast throws InvalidCastException if the base DHO is of any other DHO type.
		/// </summary>
		protected RcEntryInvtAdjProjectDHO MyDHO
		{
			[DebuggerStepThrough]get{return (RcEntryInvtAdjProjectDHO)DHO;}
		}

		/// <summary>
		/// This composite key is the same key type that RcEntryInvtAdjProjectList.GetByKey looks
		/// items up by.
		/// </summary>
		public KeyInfo<KeyInfoWrapper.RCAdjLPKey> Key { [DebuggerStepThrough]get{return (KeyInfo<KeyInfoWrapper.RCAdjLPKey>)MyDHO.Key;}}
		protected override EntityDLO DLO{get{return RcEntryInvtAdjProjectDLO.Instance;}}
		public virtual int RCAdjId
		{
			[DebuggerStepThrough]
			get{ return MyDHO.RCAdjId;}
			set
			{
				// Assigning the current value skips both notifications: if RCAdjId is 5 and 5 is
				// assigned, nothing is called or written. All seven setters follow this pattern.
				if (RCAdjId != value)
				{
					PrePropertySet("RCAdjId", RCAdjId, value);
					try
					{
						MyDHO.RCAdjId = value;
					}
					finally
					{
						// PostPropertySet sits in finally, so it still runs if the DHO write
						// throws after PrePropertySet has run.
						PostPropertySet("RCAdjId", value);
					}
				}
			}
		}
		public virtual short LineNumAc
		{
			[DebuggerStepThrough]
			get{ return MyDHO.LineNumAc;}
			set
			{
				if (LineNumAc != value)
				{
					PrePropertySet("LineNumAc", LineNumAc, value);
					try
					{
						MyDHO.LineNumAc = value;
					}
					finally
					{
						PostPropertySet("LineNumAc", value);
					}
				}
			}
		}
		public virtual short LineNumPj
		{
			[DebuggerStepThrough]
			get{ return MyDHO.LineNumPj;}
			set
			{
				if (LineNumPj != value)
				{
					PrePropertySet("LineNumPj", LineNumPj, value);
					try
					{
						MyDHO.LineNumPj = value;
					}
					finally
					{
						PostPropertySet("LineNumPj", value);
					}
				}
			}
		}
		public virtual int ProjectID
		{
			[DebuggerStepThrough]
			get{ return MyDHO.ProjectID;}
			set
			{
				if (ProjectID != value)
				{
					PrePropertySet("ProjectID", ProjectID, value);
					try
					{
						MyDHO.ProjectID = value;
					}
					finally
					{
						PostPropertySet("ProjectID", value);
					}
				}
			}
		}
		public virtual double Amt1
		{
			[DebuggerStepThrough]
			get{ return MyDHO.Amt1;}
			set
			{
				// The double amounts are compared with !=, which is exact: 0.1 + 0.2 assigned over
				// a stored 0.3 counts as a change.
				if (Amt1 != value)
				{
					PrePropertySet("Amt1", Amt1, value);
					try
					{
						MyDHO.Amt1 = value;
					}
					finally
					{
						PostPropertySet("Amt1", value);
					}
				}
			}
		}
		public virtual double Amt2
		{
			[DebuggerStepThrough]
			get{ return MyDHO.Amt2;}
			set
			{
				if (Amt2 != value)
				{
					PrePropertySet("Amt2", Amt2, value);
					try
					{
						MyDHO.Amt2 = value;
					}
					finally
					{
						PostPropertySet("Amt2", value);
					}
				}
			}
		}
		public virtual double Amt3
		{
			[DebuggerStepThrough]
			get{ return MyDHO.Amt3;}
			set
			{
				if (Amt3 != value)
				{
					PrePropertySet("Amt3", Amt3, value);
					try
					{
						MyDHO.Amt3 = value;
					}
					finally
					{
						PostPropertySet("Amt3", value);
					}
				}
			}
		}

		/// <summary>
		/// Prevent the use of PIDS while creating new entities and overwriting existing values.
		/// </summary>
		public override int LockNextPID()
		{
			// These three overrides pass nothing from this instance to the DLO, so every instance
			// gets the same answer at a given moment.
			return ( RcEntryInvtAdjProjectDLO.Instance ).LockNextPID( ConnectionManager.Instance.GlobalOperation );
		}

		/// <summary>
		/// Retrieve the next available PID from the database.
		/// </summary>
		public override int GetNextPID()
		{
			return ( RcEntryInvtAdjProjectDLO.Instance ).GetNextPID( ConnectionManager.Instance.GlobalOperation );
		}
		
		/// <summary>
		/// Check to see if the category has changed.
		/// </summary>
		public override bool IsStatusChanged()
		{
			return ( RcEntryInvtAdjProjectDLO.Instance ).IsStatusChanged( ConnectionManager.Instance.GlobalOperation );
		}

		#endregion
		#region Methods

		/// <summary>
		/// Returns a blank entity, not a copy of this one.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new RcEntryInvtAdjProject();	
		}

		protected override EntityDHO CreateDHO()
		{
			return new RcEntryInvtAdjProjectDHO();
		}

		/// <summary>
		///  Loads the entity based on the key
		/// </summary>
		public override bool Load()
		{
			// The key is read from the DHO, so RCAdjId, LineNumAc and LineNumPj must be set before
			// calling this overload.
			bool returnValue = Load( MyDHO.RCAdjId,MyDHO.LineNumAc,MyDHO.LineNumPj );
#region Post Property Set
			if (returnValue)
			{
				// The empty property name and null value are passed only when the row loaded; a
				// failed load leaves no notification.
				PostPropertySet(string.Empty, null);
			}
#endregion
			return returnValue;
		}
		
		/// <summary>
		///  Loads the entity based on the key
		/// </summary>
		public bool LoadWithChildren(int rCAdjId, short lineNumAc, short lineNumPj)
		{
			return LoadWithChildren( new KeyInfo<KeyInfoWrapper.RCAdjLPKey>( new KeyInfoWrapper.RCAdjLPKey(rCAdjId,lineNumAc,lineNumPj) ) );
		}



        
		/// <summary>
		/// Reject all unsaved changes to this entity.  If no database row existed for 
		/// this entity, then the save state for this entity will be New.  Otherwise, its
		/// change state will be reset so that no properties will appear as modified.
		/// </summary> 
		public override void RejectChanges()
		{
			// This entity has no child collections, so both Child Resets regions are empty.
			base.RejectChanges();
#region Child Resets
#endregion
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
#region Child Resets
#endregion
#region AddedInternal
			// The key fields are zeroed on the DHO directly, bypassing the setters and their
			// change notifications.
			MyDHO.RCAdjId = 0;   
			MyDHO.LineNumAc = 0;   
			MyDHO.LineNumPj = 0;   
#endregion
		}

		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// A null argument or one of another type both end up null here and raise
			// MergePropertyException with "none" as the field.
			RcEntryInvtAdjProject rcEntryInvtAdjProject = fromDisk as RcEntryInvtAdjProject;
			if (rcEntryInvtAdjProject == null)
			{ 
				throw new MergePropertyException("RcEntryInvtAdjProject", "none", this, null);
			}
			
#region Field RCAdjId [DBTYPE I4] TALMEZA:glrcaidnum SIDB:rcaidnum
			// Each field follows one rule. If the field's recorded original value (or the current
			// value when none is recorded) equals the disk value, local state is kept. Otherwise,
			// a conflict is raised only when an original is recorded and the current value differs
			// from disk, and else the disk value is taken. Example for Amt1: original 10, current
			// 12, disk 10 keeps 12. Original 10, current 12, disk 15 throws. No original recorded,
			// current 10, disk 15 assigns 15.
			bool hadOriginal = false;
			object original = null;
			hadOriginal = GetOriginalFieldValue(@"RCAdjId", out original);
			if (!hadOriginal)
			{
				original = RCAdjId;
			}

			if (!object.Equals(original, rcEntryInvtAdjProject.RCAdjId))
			{
				if (hadOriginal && !object.Equals(RCAdjId, rcEntryInvtAdjProject.RCAdjId))
				{
					throw new MergePropertyException("RcEntryInvtAdjProject", "RCAdjId", RCAdjId, rcEntryInvtAdjProject.RCAdjId);	
				}

				// The assignment goes through the setter, so the merged value is tracked like a
				// user edit.
				RCAdjId = rcEntryInvtAdjProject.RCAdjId;
			}					
#endregion

#region Field LineNumAc [DBTYPE I2] TALMEZA:rclineacnum SIDB:LineNumAc
			hadOriginal = false;
			original = null;
			hadOriginal = GetOriginalFieldValue(@"LineNumAc", out original);
			if (!hadOriginal)
			{
				original = LineNumAc;
			}

			if (!object.Equals(original, rcEntryInvtAdjProject.LineNumAc))
			{
				if (hadOriginal && !object.Equals(LineNumAc, rcEntryInvtAdjProject.LineNumAc))
				{
					throw new MergePropertyException("RcEntryInvtAdjProject", "LineNumAc", LineNumAc, rcEntryInvtAdjProject.LineNumAc);	
				}

				LineNumAc = rcEntryInvtAdjProject.LineNumAc;
			}					
#endregion

#region Field LineNumPj [DBTYPE I2] TALMEZA:rclinepjnum SIDB:LineNumPj
			hadOriginal = false;
			original = null;
			hadOriginal = GetOriginalFieldValue(@"LineNumPj", out original);
			if (!hadOriginal)
			{
				original = LineNumPj;
			}

			if (!object.Equals(original, rcEntryInvtAdjProject.LineNumPj))
			{
				if (hadOriginal && !object.Equals(LineNumPj, rcEntryInvtAdjProject.LineNumPj))
				{
					throw new MergePropertyException("RcEntryInvtAdjProject", "LineNumPj", LineNumPj, rcEntryInvtAdjProject.LineNumPj);	
				}

				LineNumPj = rcEntryInvtAdjProject.LineNumPj;
			}					
#endregion

#region Field ProjectID [DBTYPE I4] TALMEZA:gl2aidnum SIDB:ProjectID
			hadOriginal = false;
			original = null;
			hadOriginal = GetOriginalFieldValue(@"ProjectID", out original);
			if (!hadOriginal)
			{
				original = ProjectID;
			}

			if (!object.Equals(original, rcEntryInvtAdjProject.ProjectID))
			{
				if (hadOriginal && !object.Equals(ProjectID, rcEntryInvtAdjProject.ProjectID))
				{
					throw new MergePropertyException("RcEntryInvtAdjProject", "ProjectID", ProjectID, rcEntryInvtAdjProject.ProjectID);	
				}

				ProjectID = rcEntryInvtAdjProject.ProjectID;
			}					
#endregion

#region Field Amt1 [DBTYPE R8] TALMEZA:amtamtnum SIDB:NumAmt
			hadOriginal = false;
			original = null;
			hadOriginal = GetOriginalFieldValue(@"Amt1", out original);
			if (!hadOriginal)
			{
				original = Amt1;
			}

			if (!object.Equals(original, rcEntryInvtAdjProject.Amt1))
			{
				if (hadOriginal && !object.Equals(Amt1, rcEntryInvtAdjProject.Amt1))
				{
					throw new MergePropertyException("RcEntryInvtAdjProject", "Amt1", Amt1, rcEntryInvtAdjProject.Amt1);	
				}

				Amt1 = rcEntryInvtAdjProject.Amt1;
			}					
#endregion

#region Field Amt2 [DBTYPE R8] TALMEZA:amtamtnum1 SIDB:NumAmt1
			hadOriginal = false;
			original = null;
			hadOriginal = GetOriginalFieldValue(@"Amt2", out original);
			if (!hadOriginal)
			{
				original = Amt2;
			}

			if (!object.Equals(original, rcEntryInvtAdjProject.Amt2))
			{
				if (hadOriginal && !object.Equals(Amt2, rcEntryInvtAdjProject.Amt2))
				{
					throw new MergePropertyException("RcEntryInvtAdjProject", "Amt2", Amt2, rcEntryInvtAdjProject.Amt2);	
				}

				Amt2 = rcEntryInvtAdjProject.Amt2;
			}					
#endregion

#region Field Amt3 [DBTYPE R8] TALMEZA:amtamtnum2 SIDB:NumAmt2
			hadOriginal = false;
			original = null;
			hadOriginal = GetOriginalFieldValue(@"Amt3", out original);
			if (!hadOriginal)
			{
				original = Amt3;
			}

			if (!object.Equals(original, rcEntryInvtAdjProject.Amt3))
			{
				if (hadOriginal && !object.Equals(Amt3, rcEntryInvtAdjProject.Amt3))
				{
					throw new MergePropertyException("RcEntryInvtAdjProject", "Amt3", Amt3, rcEntryInvtAdjProject.Amt3);	
				}

				Amt3 = rcEntryInvtAdjProject.Amt3;
			}					
#endregion
			// This runs only after all seven fields have merged without a conflict.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Entity NewBasedOnCurrent()
		{
			// Builds a separate instance and loads it by this entity's key rather than copying
			// fields across.
			RcEntryInvtAdjProject newEntity = new RcEntryInvtAdjProject();
			newEntity.LoadByKey( this.DHO.Key );
			return newEntity;
		}
		private void LoadByKey( KeyInfoBase keyInfo )
		{
			base.Load( keyInfo );
		}
        
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler RcEntryInvtAdjProjectSaved
		{
			// Handlers are registered against the type, so a subscriber is shared by all instances
			// instead of attached to one.
			add{AddStaticSavedEventHandler( value, typeof( RcEntryInvtAdjProject ) );}
			remove{RemoveStaticSavedEventHandler( value, typeof( RcEntryInvtAdjProject ) );}
		}
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler RcEntryInvtAdjProjectDeleted
		{
			add{AddStaticDeletedEventHandler( value, typeof( RcEntryInvtAdjProject ) );}
			remove{RemoveStaticDeletedEventHandler( value, typeof( RcEntryInvtAdjProject ) );}
		}
				
		/// <summary>
		/// Deletes all RcEntryInvtAdjProjects.
		/// </summary>
		public static int DeleteAll()
		{
		    // The same pattern appears in every static helper: the default result stays in place
		    // if the DLO call fails.
		    int rowsAffected = 0;
			try
			{
				rowsAffected = RcEntryInvtAdjProjectDLO.Instance.DeleteAll( ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					// Inside a transaction the exception is rethrown so the caller managing the
					// transaction sees the failure.
					throw;
				}
				// Outside a transaction the exception goes to DomainExceptionHandler; if that
				// returns, the method reports 0 rows affected.
				DomainExceptionHandler.HandleException( e );
			}
			return rowsAffected;
		}
		/// <summary>
		/// Counts RcEntryInvtAdjProjects.
		/// </summary>	
		public static long CountAll()
		{
			long count = 0;
			try
			{
				count = RcEntryInvtAdjProjectDLO.Instance.CountAll( ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw;
				}

				DomainExceptionHandler.HandleException( e );
			}
			return count;
		}
		/// <summary>
		/// Determines if any RcEntryInvtAdjProject exist
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool returnValue = false;
			try
			{
				returnValue = RcEntryInvtAdjProjectDLO.Instance.DoesAnyExist( ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw;
				}
				DomainExceptionHandler.HandleException( e );
			}
			return returnValue;
		}

		/// <summary>
		/// Deletes RcEntryInvtAdjProject based upon the supplied values
		/// </summary>
		public static void Delete(int rCAdjId, short lineNumAc, short lineNumPj)
		{
			try
			{
				// The single composite key is wrapped in a one-element array because DeleteKeys
				// takes a batch of keys.
				RcEntryInvtAdjProjectDLO.Instance.DeleteKeys( new KeyInfoBase[]{new KeyInfo<KeyInfoWrapper.RCAdjLPKey>( new KeyInfoWrapper.RCAdjLPKey(rCAdjId,lineNumAc,lineNumPj) )}, ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw;
				}
				DomainExceptionHandler.HandleException( e );
			}
		}
		
		public bool Load(int rCAdjId, short lineNumAc, short lineNumPj)
		{
			// TryLoad reports a missing row as false; contrast LoadExists, which calls base.Load
			// and does not check a result.
			bool returnValue = TryLoad( new KeyInfo<KeyInfoWrapper.RCAdjLPKey>( new KeyInfoWrapper.RCAdjLPKey(rCAdjId,lineNumAc,lineNumPj) ) );
#region Post Property Set
			if (returnValue)
			{
				PostPropertySet(string.Empty, null);
			}
#endregion
			return returnValue;
		}
		
		public void LoadExists(int rCAdjId, short lineNumAc, short lineNumPj)
		{
			base.Load( new KeyInfo<KeyInfoWrapper.RCAdjLPKey>( new KeyInfoWrapper.RCAdjLPKey(rCAdjId,lineNumAc,lineNumPj) ) );

#region Post Property Set
			// Unlike Load, the notification here is raised on every call that gets past base.Load.
			PostPropertySet(string.Empty, null);
#endregion
		}
		
		public static bool DoesExist(int rCAdjId, short lineNumAc, short lineNumPj)
		{
			bool returnValue = false;
			try
			{
				// Existence is checked by key alone through the shared DoesEntityExist helper,
				// without building or loading an entity.
				returnValue = DoesEntityExist(new KeyInfo<KeyInfoWrapper.RCAdjLPKey>( new KeyInfoWrapper.RCAdjLPKey(rCAdjId,lineNumAc,lineNumPj) ), RcEntryInvtAdjProjectDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch( DatabaseException e )
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw;
				}
				DomainExceptionHandler.HandleException( e );
			}
			return returnValue;
		}
		/// <summary>
		/// Deletes RcEntryInvtAdjProjects based upon the filter
		/// </summary>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				RcEntryInvtAdjProjectDLO.Instance.Delete( filter, ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if ( SimplySystem.Instance.TransactionManager.InTransaction )
				{
					throw;
				}
				DomainExceptionHandler.HandleException( e );
			}
		}
		#endregion
	}
}
