/*
 * Maps one company message row, keyed by company id and message type, onto a change-tracked entity
 * backed by a CompMessageDHO. Property setters route each change through PrePropertySet and
 * PostPropertySet, the Load methods fill the DHO by key, and Merge reconciles this copy with one
 * read from disk, field by field. Static helpers run counts, existence checks and deletes through
 * the CompMessageDLO singleton on the global operation, all sharing one pattern for database
 * errors. Every constructor leaves MergeRule set to Ours, directly or by chaining.
 */
using System;
using System.Diagnostics;

using Simply.Domain.Utility;

using Sage.Simply.Common;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
	public class CompMessage : Sage.Simply.Domain.Entities.SimplyEntity, IListItem
	{
		public const int LENGTH_MESSAGE = 536870910;
		public const int LENGTH_MESSAGE_FRENCH = 536870910;
		#region Constructors
		/// <summary>
		/// Chains to the (compId, msgType) constructor, so the key fields and MergeRule are set
		/// before Message is assigned through its tracked setter.
		/// </summary>
		public CompMessage(int CompId, short MsgType, string MsgStr) : this(CompId, MsgType)
		{
			this.Message = MsgStr;
		}
		/// <summary>
		/// The list item id is the message type, so lookups by ID compare against MsgType.
		/// </summary>
		public int ID
		{
			get { return this.MsgType; }
		}

		/// <summary>
		/// Known CompanyMessageId values map to a localized label from the Misc resource group; any
		/// other type returns a fixed literal.
		/// </summary>
		public string DisplayString
		{
			get
			{
					switch (this.MsgType)
					{
						case (short)CompanyMessageId.STINVOICEMSG: return SimplyLanguage.Instance.GetString("Misc", "STINVOICEMSG");
						case (short)CompanyMessageId.STPORDERMSG: return SimplyLanguage.Instance.GetString("Misc", "STPORDERMSG");
						case (short)CompanyMessageId.STSORDERMSG: return SimplyLanguage.Instance.GetString("Misc", "STSORDERMSG");
						case (short)CompanyMessageId.STQUOTESMSG: return SimplyLanguage.Instance.GetString("Misc", "STQUOTESMSG");
						case (short)CompanyMessageId.STRCPTMSG: return SimplyLanguage.Instance.GetString("Misc", "STRCPTMSG");
						case (short)CompanyMessageId.STSTMTMSG: return SimplyLanguage.Instance.GetString("Misc", "STSTMTMSG");
						case (short)CompanyMessageId.STVENQUOTECONFMSG: return SimplyLanguage.Instance.GetString("Misc", "STVENQUOTECONFMSG");
						case (short)CompanyMessageId.STVENINVCONFMSG: return SimplyLanguage.Instance.GetString("Misc", "STVENINVCONFMSG");
					default: return ("Not Implemented");
				}
			}
		}

		public CompMessage()
		{
			this.MergeRule = TableMergeRule.Ours;
		}

		public CompMessage(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.Ours;
		}

		/// <summary>
		/// Used when a list materializes rows: the supplied DHO is attached rather than a new one
		/// being created.
		/// </summary>
		public CompMessage
			(ITracksChanges parent, string parentPropertyName, CompMessageDHO dho)
			: base(parent, parentPropertyName)
		{
			base.SetDHO(dho);
			this.MergeRule = TableMergeRule.Ours;
		}
		/// <summary>
		/// Writes the key straight into the DHO, bypassing the setters, so no change notification
		/// is raised.
		/// </summary>
		public CompMessage(int compId, short msgType) 
		{
			this.MyDHO.CompId = compId;
			this.MyDHO.MsgType = msgType;	
			this.MergeRule = TableMergeRule.Ours;
		}
		#endregion
		#region Properties
		
		/// <summary>
		/// Typed view of the base DHO; the cast throws if a DHO of another type was attached.
		/// </summary>
		protected CompMessageDHO MyDHO
		{
			[DebuggerStepThrough()]
			get { return (CompMessageDHO)this.DHO; }
		}

		public KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey> Key
		{
			[DebuggerStepThrough()]
			get { return (KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey>) MyDHO.Key; }
		}

		/// <summary>
		/// Same DLO singleton that the static helpers and overrides below call directly.
		/// </summary>
		override protected Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return CompMessageDLO.Instance; }
		}
		
		public virtual int CompId
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.CompId;
			}
			set
			{
				// Setting an equal value is a no-op, so nothing is recorded. PostPropertySet sits
				// in finally so it always pairs with PrePropertySet, even if the DHO assignment
				// throws; the other setters follow the same pattern.
				if (this.CompId != value)
				{
					this.PrePropertySet("CompId", this.CompId, value);
					try
					{
						MyDHO.CompId = value;
					}
					finally
					{
						this.PostPropertySet("CompId", value);
					}
				}
			}
		}
		/// <summary>
		/// The maximum length is enforced by the validation attribute, not by the setter, which
		/// accepts any string.
		/// </summary>
		[ValidateStringLength(MaxLength=CompMessage.LENGTH_MESSAGE)]		
		public virtual string Message
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.Message;
			}
			set
			{
				if (this.Message != value)
				{
					this.PrePropertySet("Message", this.Message, value);
					try
					{
						MyDHO.Message = value;
					}
					finally
					{
						this.PostPropertySet("Message", value);
					}
				}
			}
		}
		[ValidateStringLength(MaxLength=CompMessage.LENGTH_MESSAGE_FRENCH)]		
		public virtual string MessageFrench
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.MessageFrench;
			}
			set
			{
				if (this.MessageFrench != value)
				{
					this.PrePropertySet("MessageFrench", this.MessageFrench, value);
					try
					{
						MyDHO.MessageFrench = value;
					}
					finally
					{
						this.PostPropertySet("MessageFrench", value);
					}
				}
			}
		}
		/// <summary>
		/// Together with CompId this forms the CompMsgKey that Load, LoadExists, Delete and
		/// DoesExist build.
		/// </summary>
		public virtual short MsgType
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.MsgType;
			}
			set
			{
				if (this.MsgType != value)
				{
					this.PrePropertySet("MsgType", this.MsgType, value);
					try
					{
						MyDHO.MsgType = value;
					}
					finally
					{
						this.PostPropertySet("MsgType", value);
					}
				}
			}
		}
		#endregion

		#region DataLogicOverrides
		/// <summary>
		/// These three overrides forward to the DLO singleton on the global operation and use no
		/// field of this instance.
		/// </summary>
		public override int LockNextPID()
		{
			return Sage.Simply.DataAccess.CompMessageDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		public override int GetNextPID()
		{
			return Sage.Simply.DataAccess.CompMessageDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		public override bool IsStatusChanged()
		{
			return Sage.Simply.DataAccess.CompMessageDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		#endregion

		#region SetNew and Pre/Post Property Changed Code
		public override SimplyEntity CreateInstance()
		{
			return new CompMessage();
		}

		[DebuggerStepThrough()]
		override protected EntityDHO CreateDHO()
		{ 
			return new Sage.Simply.DataAccess.CompMessageDHO();
		}

		/// <summary>
		/// Reloads by the key currently held in the DHO; the notification with an empty property
		/// name is raised only when a row was found.
		/// </summary>
		public override bool Load()
		{
			bool loaded = Load(MyDHO.CompId, MyDHO.MsgType);
			if (loaded)
			{
			    this.PostPropertySet("", null);
			}
			return loaded;
		}

		/// <summary>
		/// Builds the same composite key as Load and hands it to the base overload that also loads
		/// children.
		/// </summary>
		public bool LoadWithChildren(int compId, short msgType)
		{
			return this.LoadWithChildren(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey(compId, msgType)));
		}

		
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// After the base reset the key fields are zeroed in the DHO directly, so no change
		/// notifications are raised.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			MyDHO.CompId = 0;
			MyDHO.MsgType = 0;
		}

		#endregion

		#region Merge Code

		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			CompMessage record = fromDisk as CompMessage;

			// Anything that is not a CompMessage, including null, throws before any field is
			// touched.
			if (record == null)
			{
				throw new MergePropertyException(SimplyLanguage.Instance.EntityText.GetString("Filecode"),
												 "none",
												 this,
												 null);
			}

			object oldValue;
			bool oldValueExists;

			// Merge all of the individual properties of the entity
			oldValueExists = GetOriginalFieldValue("CompId", out oldValue);
			// Without a recorded original, the current value becomes the baseline and the conflict
			// check below cannot fire, so a differing disk value simply wins.
			if (!oldValueExists) oldValue = this.CompId;
			if (!object.Equals(oldValue, record.CompId)) // has server value changed
			{
				if (oldValueExists && !object.Equals(this.CompId, record.CompId)) //has user changed it 
				{
					throw new MergePropertyException(SimplyLanguage.Instance.EntityText.GetString("Filecode"),
													 "CompId",
													 this.CompId,
													 record.CompId);
				}
				this.CompId = record.CompId;
			}
			oldValueExists = GetOriginalFieldValue("Message", out oldValue);
			if (!oldValueExists) oldValue = this.Message;
			// Example: original "A" and disk "C". If the user still has "A", "C" is taken; if the
			// user typed "B", a MergePropertyException reports "B" against "C"; if the user typed
			// "C", there is no conflict and the setter sees no change. A user edit is kept when
			// the disk value still equals the original.
			if (!object.Equals(oldValue, record.Message)) // has server value changed
			{
				if (oldValueExists && !object.Equals(this.Message, record.Message)) //has user changed it 
				{
					throw new MergePropertyException(SimplyLanguage.Instance.EntityText.GetString("Filecode"),
													 "Message",
													 this.Message,
													 record.Message);
				}
				this.Message = record.Message;
			}
			oldValueExists = GetOriginalFieldValue("MessageFrench", out oldValue);
			if (!oldValueExists) oldValue = this.MessageFrench;
			if (!object.Equals(oldValue, record.MessageFrench)) // has server value changed
			{
				if (oldValueExists && !object.Equals(this.MessageFrench, record.MessageFrench)) //has user changed it 
				{
					throw new MergePropertyException(SimplyLanguage.Instance.EntityText.GetString("Filecode"),
													 "MessageFrench",
													 this.MessageFrench,
													 record.MessageFrench);
				}
				this.MessageFrench = record.MessageFrench;
			}
			oldValueExists = GetOriginalFieldValue("MsgType", out oldValue);
			if (!oldValueExists) oldValue = this.MsgType;
			if (!object.Equals(oldValue, record.MsgType)) // has server value changed
			{
				if (oldValueExists && !object.Equals(this.MsgType, record.MsgType)) //has user changed it 
				{
					throw new MergePropertyException(SimplyLanguage.Instance.EntityText.GetString("Filecode"),
													 "MsgType",
													 this.MsgType,
													 record.MsgType);
				}
				this.MsgType = record.MsgType;
			}

			// Runs only after all four fields merged without conflict; a throw above skips it,
			// while fields already assigned before that throw keep their disk values.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
        
		#endregion

		#region Override Factory Methods

		/// <summary>
		/// The new entity is filled by loading this entity's current key from storage, not by
		/// copying this entity's field values.
		/// </summary>
		protected override DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			CompMessage newEntity = new Sage.Simply.Domain.Entities.CompMessage();

			newEntity.LoadByKey(this.DHO.Key);

			return newEntity;
		}

		#endregion

		#region Static Persistence Methods

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion

		#region Static Finder Methods

		/// <summary>
		/// On a DatabaseException outside a transaction, the handler is called and the default
		/// result is returned, 0 here; inside a transaction the exception propagates. Every static
		/// helper below uses the same pattern.
		/// </summary>
		public static int DeleteAll()
		{
			int result = 0;
			try
			{
				result = Sage.Simply.DataAccess.CompMessageDLO.Instance.DeleteAll(
					Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exp)
			{
				// if we are in a transaction, this will be handled by tranPanel
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// A handled error yields 0, the same result as an empty table.
		/// </summary>
		public static long CountAll()
		{
			long result = 0;
			try
			{
				result = Sage.Simply.DataAccess.CompMessageDLO.Instance.CountAll(
					Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exp)
			{
				// if we are in a transaction, this will be handled by tranPanel
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// A handled error yields false.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				result = Sage.Simply.DataAccess.CompMessageDLO.Instance.DoesAnyExist(
					Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exp)
			{
				// if we are in a transaction, this will be handled by tranPanel
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes only the row whose composite key matches, passed as a one-element key array.
		/// </summary>
		public static void Delete(int compId, short msgType)
		{
			try
			{
				Sage.Simply.DataAccess.CompMessageDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey(compId, msgType))},
					Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exp)
			{
				// if we are in a transaction, this will be handled by tranPanel
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exp);
				}
			}
		}

		/// <summary>
		/// Uses TryLoad, so a missing row is reported as false and no notification is raised.
		/// </summary>
		public bool Load(int compId, short msgType) 
		{
			bool loaded = TryLoad(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey> (new Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey(compId, msgType)));
			if (loaded)
			{
				this.PostPropertySet("", null);
			}
			return loaded;
		}

		/// <summary>
		/// Goes through base.Load rather than TryLoad and raises the notification without checking
		/// any result.
		/// </summary>
		public void LoadExists(int compId, short msgType) 
		{
			base.Load(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey> (new Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey(compId, msgType)));
			this.PostPropertySet("", null);
		}

		/// <summary>
		/// Checks by key through Entity.DoesEntityExist without loading into an instance; a handled
		/// error yields false.
		/// </summary>
		public static bool DoesExist(int compId, short msgType)
		{
			bool result = false;

			try
			{
				result = Entity.DoesEntityExist(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.CompMsgKey(compId, msgType)),
					Sage.Simply.DataAccess.CompMessageDLO.Instance,
					Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exp)
			{
				// if we are in a transaction, this will be handled by tranPanel
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes every row matching the filter in one DLO call.
		/// </summary>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				Sage.Simply.DataAccess.CompMessageDLO.Instance.Delete(filter,
					Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exp)
			{
				// if we are in a transaction, this will be handled by tranPanel
				if(SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exp);
				}
			}
		}
	
	
		#endregion
		#region Static Saved and Deleted event handlers.

		/// <summary>
		/// Handlers are registered against the CompMessage type in the base static registry rather
		/// than on one instance; Deleted below works the same way.
		/// </summary>
		public static event SavedEventHandler CompMessageSaved
		{
			add
			{
				AddStaticSavedEventHandler(value, typeof(CompMessage));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(CompMessage));
			}
		}

		public static event DeletedEventHandler CompMessageDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(CompMessage));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(CompMessage));
			}
		}
	
	#endregion
	}
	


}
