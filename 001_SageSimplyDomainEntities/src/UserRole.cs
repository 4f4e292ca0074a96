using System;
using System.Diagnostics;

using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	public class UserRole : SimplyEntity
	{
		#region Constants

		/// <summary>
		/// These limits feed the ValidateStringLength attributes on the matching properties.
		/// Changing one changes what validation accepts.
		/// </summary>
		public const int LENGTH_NAME = 25;
		public const int LENGTH_NAME_FR = 25;
		public const int LENGTH_DESCRIPTION = 75;
		public const int LENGTH_DESCRIPTION_FR = 75;

		#endregion

		#region Constructor

		public UserRole () : base()
		{
			// Every constructor sets the same merge rule, so any new constructor must do the same
			// to merge consistently.
			base.MergeRule = TableMergeRule.Normal;
		}
			
		public UserRole (ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			base.MergeRule = TableMergeRule.Normal;
		}
	
		public UserRole (ITracksChanges parent, string parentPropertyName, UserRoleDHO dho) : base(parent, parentPropertyName)
		{
			// The supplied data holder is adopted before the merge rule is set, so the entity
			// starts out with that holder's values.
			base.SetDHO(dho);
			base.MergeRule = TableMergeRule.Normal;
		}
		
			public UserRole (int id) : base()
			{
				// The id is written straight into the data holder, not through the ID setter.
				// Neither PrePropertySet nor PostPropertySet runs, so it is not recorded as an
				// edit.
				this.MyDHO.ID = id;
				base.MergeRule = TableMergeRule.Normal;
			}
			#endregion

		#region Entity specific code

		protected UserRoleDHO MyDHO
		{
			[DebuggerStepThrough]get {return (UserRoleDHO) this.DHO;}
		}

		/// <summary>
		/// The key is a cast of the data holder's key, so it reflects the current ID, including the
		/// 0 set for a record about to be added.
		/// </summary>
		public KeyInfo<Int32> Key
		{
			[DebuggerStepThrough]get {return (KeyInfo<Int32>) this.DHO.Key;}
		}

		protected override EntityDLO DLO
		{
			get {return UserRoleDLO.Instance;}
		}

		#endregion

		#region Properties

		public virtual System.Int32 ID
		{
			[DebuggerStepThrough]
			get {return MyDHO.ID;}
			set {
				// The setter returns early when the value is unchanged, so setting the same value
				// records no change and raises no notifications. The same pattern holds for every
				// property below.
				if(this.ID != value)
				{
					this.PrePropertySet("ID", this.ID, value);
					// PostPropertySet sits in finally, so it runs even if the assignment throws,
					// keeping it paired with the PrePropertySet call above.
					try
					{
						MyDHO.ID = value;
					}
					finally
					{
						this.PostPropertySet("ID", value);
					}
				}
			}
		}

		/// <summary>
		/// Name may hold at most LENGTH_NAME (25) characters. The setter itself does not enforce
		/// this; the attribute is read by framework validation.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength=UserRole.LENGTH_NAME)]
		public virtual System.String Name
		{
			[DebuggerStepThrough]
			get {return MyDHO.Name;}
			set {
				if(this.Name != value)
				{
					this.PrePropertySet("Name", this.Name, value);
					try
					{
						MyDHO.Name = value;
					}
					finally
					{
						this.PostPropertySet("Name", value);
					}
				}
			}
		}

		/// <summary>
		/// The French name has its own limit, LENGTH_NAME_FR (25), kept separate from the English
		/// one.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength=UserRole.LENGTH_NAME_FR)]
		public virtual System.String NameFr
		{
			[DebuggerStepThrough]
			get {return MyDHO.NameFr;}
			set {
				if(this.NameFr != value)
				{
					this.PrePropertySet("NameFr", this.NameFr, value);
					try
					{
						MyDHO.NameFr = value;
					}
					finally
					{
						this.PostPropertySet("NameFr", value);
					}
				}
			}
		}

		/// <summary>
		/// The description may hold at most LENGTH_DESCRIPTION (75) characters, checked by the
		/// attribute rather than the setter.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength=UserRole.LENGTH_DESCRIPTION)]
		public virtual System.String Description
		{
			[DebuggerStepThrough]
			get {return MyDHO.Description;}
			set {
				if(this.Description != value)
				{
					this.PrePropertySet("Description", this.Description, value);
					try
					{
						MyDHO.Description = value;
					}
					finally
					{
						this.PostPropertySet("Description", value);
					}
				}
			}
		}

		/// <summary>
		/// The French description has its own 75-character limit, LENGTH_DESCRIPTION_FR.
		/// </summary>
		[Sage.DALRONO.RALNONO.Framework.DataTypes.ValidateStringLength(MaxLength=UserRole.LENGTH_DESCRIPTION_FR)]
		public virtual System.String DescriptionFr
		{
			[DebuggerStepThrough]
			get {return MyDHO.DescriptionFr;}
			set {
				if(this.DescriptionFr != value)
				{
					this.PrePropertySet("DescriptionFr", this.DescriptionFr, value);
					try
					{
						MyDHO.DescriptionFr = value;
					}
					finally
					{
						this.PostPropertySet("DescriptionFr", value);
					}
				}
			}
		}

		/// <summary>
		/// Each module and journal access level is a 16-bit value. No range is checked here, so any
		/// Int16 is accepted and tracked.
		/// </summary>
		public virtual System.Int16 GLAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.GLAccess;}
			set {
				if(this.GLAccess != value)
				{
					this.PrePropertySet("GLAccess", this.GLAccess, value);
					try
					{
						MyDHO.GLAccess = value;
					}
					finally
					{
						this.PostPropertySet("GLAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 PAAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.PAAccess;}
			set {
				if(this.PAAccess != value)
				{
					this.PrePropertySet("PAAccess", this.PAAccess, value);
					try
					{
						MyDHO.PAAccess = value;
					}
					finally
					{
						this.PostPropertySet("PAAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 REAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.REAccess;}
			set {
				if(this.REAccess != value)
				{
					this.PrePropertySet("REAccess", this.REAccess, value);
					try
					{
						MyDHO.REAccess = value;
					}
					finally
					{
						this.PostPropertySet("REAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 PRAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.PRAccess;}
			set {
				if(this.PRAccess != value)
				{
					this.PrePropertySet("PRAccess", this.PRAccess, value);
					try
					{
						MyDHO.PRAccess = value;
					}
					finally
					{
						this.PostPropertySet("PRAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 INAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.INAccess;}
			set {
				if(this.INAccess != value)
				{
					this.PrePropertySet("INAccess", this.INAccess, value);
					try
					{
						MyDHO.INAccess = value;
					}
					finally
					{
						this.PostPropertySet("INAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 PJAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.PJAccess;}
			set {
				if(this.PJAccess != value)
				{
					this.PrePropertySet("PJAccess", this.PJAccess, value);
					try
					{
						MyDHO.PJAccess = value;
					}
					finally
					{
						this.PostPropertySet("PJAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 TBAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.TBAccess;}
			set {
				if(this.TBAccess != value)
				{
					this.PrePropertySet("TBAccess", this.TBAccess, value);
					try
					{
						MyDHO.TBAccess = value;
					}
					finally
					{
						this.PostPropertySet("TBAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 GJAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.GJAccess;}
			set {
				if(this.GJAccess != value)
				{
					this.PrePropertySet("GJAccess", this.GJAccess, value);
					try
					{
						MyDHO.GJAccess = value;
					}
					finally
					{
						this.PostPropertySet("GJAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 PUJAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.PUJAccess;}
			set {
				if(this.PUJAccess != value)
				{
					this.PrePropertySet("PUJAccess", this.PUJAccess, value);
					try
					{
						MyDHO.PUJAccess = value;
					}
					finally
					{
						this.PostPropertySet("PUJAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 PYJAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.PYJAccess;}
			set {
				if(this.PYJAccess != value)
				{
					this.PrePropertySet("PYJAccess", this.PYJAccess, value);
					try
					{
						MyDHO.PYJAccess = value;
					}
					finally
					{
						this.PostPropertySet("PYJAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 SJAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.SJAccess;}
			set {
				if(this.SJAccess != value)
				{
					this.PrePropertySet("SJAccess", this.SJAccess, value);
					try
					{
						MyDHO.SJAccess = value;
					}
					finally
					{
						this.PostPropertySet("SJAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 RJAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.RJAccess;}
			set {
				if(this.RJAccess != value)
				{
					this.PrePropertySet("RJAccess", this.RJAccess, value);
					try
					{
						MyDHO.RJAccess = value;
					}
					finally
					{
						this.PostPropertySet("RJAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 PRJAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.PRJAccess;}
			set {
				if(this.PRJAccess != value)
				{
					this.PrePropertySet("PRJAccess", this.PRJAccess, value);
					try
					{
						MyDHO.PRJAccess = value;
					}
					finally
					{
						this.PostPropertySet("PRJAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 IJAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.IJAccess;}
			set {
				if(this.IJAccess != value)
				{
					this.PrePropertySet("IJAccess", this.IJAccess, value);
					try
					{
						MyDHO.IJAccess = value;
					}
					finally
					{
						this.PostPropertySet("IJAccess", value);
					}
				}
			}
		}

		/// <summary>
		/// This flag is stored and merged like the per-area levels, and nothing in this class ties
		/// it to them.
		/// </summary>
		public virtual System.Boolean FullAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.FullAccess;}
			set {
				if(this.FullAccess != value)
				{
					this.PrePropertySet("FullAccess", this.FullAccess, value);
					try
					{
						MyDHO.FullAccess = value;
					}
					finally
					{
						this.PostPropertySet("FullAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 BRAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.BRAccess;}
			set {
				if(this.BRAccess != value)
				{
					this.PrePropertySet("BRAccess", this.BRAccess, value);
					try
					{
						MyDHO.BRAccess = value;
					}
					finally
					{
						this.PostPropertySet("BRAccess", value);
					}
				}
			}
		}

		public virtual System.Int16 DSAccess
		{
			[DebuggerStepThrough]
			get {return MyDHO.DSAccess;}
			set {
				if(this.DSAccess != value)
				{
					this.PrePropertySet("DSAccess", this.DSAccess, value);
					try
					{
						MyDHO.DSAccess = value;
					}
					finally
					{
						this.PostPropertySet("DSAccess", value);
					}
				}
			}
		}

		#endregion

		public override int LockNextPID()
		{
			// Both key-number calls run on the global operation, so they share its connection and
			// any transaction open on it.
			return UserRoleDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return UserRoleDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		#region ITracksStatusChanges methods

		public override bool IsStatusChanged()
		{
			// The status check is made against the whole table through the data layer, not against
			// this instance's fields.
			return UserRoleDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		#endregion

		#region Entity implementation

		// Return a new copy of an entity (not loaded)
		public override SimplyEntity CreateInstance()
		{
			// The new instance is returned without loading, so its fields hold the data holder's
			// defaults.
			return new UserRole();
		}

		// Create a new Data Holder Object instance
		protected override EntityDHO CreateDHO()
		{
			return new UserRoleDHO();
		}

		// Either creates a new copy of the Entity based on current or 
		// loads it based on the key
		protected override Entity NewBasedOnCurrent()
		{
			UserRole entity = new UserRole();
			// A fresh instance is loaded from storage by this entity's key, so unsaved edits on
			// this instance are not carried over.
			entity.LoadByKey(this.DHO.Key);
			return entity;
		}

		// This load without private methods see LoadWithChildren
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}


		#endregion

		#region Overrides

		/// <summary>
		/// Loads the entity from the database with the primary key (see Key) field data.
		/// </summary>
		/// <returns>True if the entity was loaded.  False if any of the primary key values are null.</returns>
		public override bool Load()
		{
			// The load uses the ID currently held in the data holder. It returns false without
			// throwing when no row matches.
			bool blnRet = this.Load(MyDHO.ID);

			if (blnRet)
			{
				// PostPropertySet with an empty name and a null value is raised once after a
				// successful load, as a whole-entity notification rather than a single-field one.
				// A failed load raises nothing.
				this.PostPropertySet("", null);
			}

			return blnRet;
		}

		// Load this entity and all it's children
		public bool LoadWithChildren(Int32 id)
		{
			// Only the id is wrapped in a key here; the base class decides which children are
			// loaded.
			return base.LoadWithChildren(new KeyInfo<Int32>(id));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		// Do this to reset the key fields when saving your new record
		// this allows the data access layer to autoassign a new record
		// the sub save routine will populate your entity with new data
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// ID 0 marks the record as new, so the data layer assigns a fresh key when it is saved
			// and writes it back into this entity.
			MyDHO.ID = 0;
		}

		/// <summary>
		/// Merges the data between two objects of the same type.  If
		/// a property in this.Object has been changed then don't copy it from 
		/// objFromDisk.  A merge exception shall be thrown if a property
		/// was changed in both this.Object and objFromDisk and they are different
		/// </summary>
		/// <param name="fromDisk">The object to merge from.  Must be the same type as the implementing object</param>
		/// <param name="throwIfMergeRequired">If true then MergeException will be thrown if a property was changed in both objFromDisk and this</param>
		/// <exception cref="MergeException">A merge exception shall be thrown if a property
		/// was changed in both this.Object and objFromDisk and they are different</exception>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// A source that is null or not a UserRole cannot be merged at all, so the whole merge
			// fails before any field is touched.
			UserRole entity = fromDisk as UserRole;
			if (entity == null)
				throw new MergePropertyException("UserRole", "none", this, null);

			// This value is reused for every field in turn. Each block overwrites it, either
			// through the ref argument or from the current property, before it is compared.
			Object objCurrentValue = null;
			// The same three-way rule repeats for every field below. The original value (as first
			// loaded) is the baseline when the field was edited here, and the current value is the
			// baseline when it was not. Example: loaded Name "Clerk", edited here to "Senior
			// Clerk", disk now holds "Admin". The baseline "Clerk" differs from "Admin" and the
			// local value differs from disk, so this is a conflict and the merge throws. If disk
			// also held "Senior Clerk", nothing would be copied. If Name had not been edited here,
			// "Admin" would simply be copied in.
			bool blnRet = this.GetOriginalFieldValue("ID", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.ID;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.ID))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.ID, entity.ID))
				{
					// The merge stops at the first conflicting field. Fields earlier in this
					// sequence have already been copied from disk, and fields after it stay
					// untouched.
					throw new MergePropertyException ("UserRole", "ID", this.ID, entity.ID);
				}
				// The assignment goes through the property setter, so copying from disk is
				// change-tracked like a user edit.
				this.ID = entity.ID;
			}

			blnRet = this.GetOriginalFieldValue("Name", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.Name;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.Name))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.Name, entity.Name))
				{
					throw new MergePropertyException ("UserRole", "Name", this.Name, entity.Name);
				}
				this.Name = entity.Name;
			}

			blnRet = this.GetOriginalFieldValue("NameFr", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.NameFr;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.NameFr))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.NameFr, entity.NameFr))
				{
					throw new MergePropertyException ("UserRole", "NameFr", this.NameFr, entity.NameFr);
				}
				this.NameFr = entity.NameFr;
			}

			blnRet = this.GetOriginalFieldValue("Description", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.Description;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.Description))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.Description, entity.Description))
				{
					throw new MergePropertyException ("UserRole", "Description", this.Description, entity.Description);
				}
				this.Description = entity.Description;
			}

			blnRet = this.GetOriginalFieldValue("DescriptionFr", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.DescriptionFr;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.DescriptionFr))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.DescriptionFr, entity.DescriptionFr))
				{
					throw new MergePropertyException ("UserRole", "DescriptionFr", this.DescriptionFr, entity.DescriptionFr);
				}
				this.DescriptionFr = entity.DescriptionFr;
			}

			blnRet = this.GetOriginalFieldValue("GLAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.GLAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.GLAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.GLAccess, entity.GLAccess))
				{
					throw new MergePropertyException ("UserRole", "GLAccess", this.GLAccess, entity.GLAccess);
				}
				this.GLAccess = entity.GLAccess;
			}

			blnRet = this.GetOriginalFieldValue("PAAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.PAAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.PAAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.PAAccess, entity.PAAccess))
				{
					throw new MergePropertyException ("UserRole", "PAAccess", this.PAAccess, entity.PAAccess);
				}
				this.PAAccess = entity.PAAccess;
			}

			blnRet = this.GetOriginalFieldValue("REAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.REAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.REAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.REAccess, entity.REAccess))
				{
					throw new MergePropertyException ("UserRole", "REAccess", this.REAccess, entity.REAccess);
				}
				this.REAccess = entity.REAccess;
			}

			blnRet = this.GetOriginalFieldValue("PRAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.PRAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.PRAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.PRAccess, entity.PRAccess))
				{
					throw new MergePropertyException ("UserRole", "PRAccess", this.PRAccess, entity.PRAccess);
				}
				this.PRAccess = entity.PRAccess;
			}

			blnRet = this.GetOriginalFieldValue("INAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.INAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.INAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.INAccess, entity.INAccess))
				{
					throw new MergePropertyException ("UserRole", "INAccess", this.INAccess, entity.INAccess);
				}
				this.INAccess = entity.INAccess;
			}

			blnRet = this.GetOriginalFieldValue("PJAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.PJAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.PJAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.PJAccess, entity.PJAccess))
				{
					throw new MergePropertyException ("UserRole", "PJAccess", this.PJAccess, entity.PJAccess);
				}
				this.PJAccess = entity.PJAccess;
			}

			blnRet = this.GetOriginalFieldValue("TBAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.TBAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.TBAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.TBAccess, entity.TBAccess))
				{
					throw new MergePropertyException ("UserRole", "TBAccess", this.TBAccess, entity.TBAccess);
				}
				this.TBAccess = entity.TBAccess;
			}

			blnRet = this.GetOriginalFieldValue("GJAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.GJAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.GJAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.GJAccess, entity.GJAccess))
				{
					throw new MergePropertyException ("UserRole", "GJAccess", this.GJAccess, entity.GJAccess);
				}
				this.GJAccess = entity.GJAccess;
			}

			blnRet = this.GetOriginalFieldValue("PUJAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.PUJAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.PUJAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.PUJAccess, entity.PUJAccess))
				{
					throw new MergePropertyException ("UserRole", "PUJAccess", this.PUJAccess, entity.PUJAccess);
				}
				this.PUJAccess = entity.PUJAccess;
			}

			blnRet = this.GetOriginalFieldValue("PYJAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.PYJAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.PYJAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.PYJAccess, entity.PYJAccess))
				{
					throw new MergePropertyException ("UserRole", "PYJAccess", this.PYJAccess, entity.PYJAccess);
				}
				this.PYJAccess = entity.PYJAccess;
			}

			blnRet = this.GetOriginalFieldValue("SJAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.SJAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.SJAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.SJAccess, entity.SJAccess))
				{
					throw new MergePropertyException ("UserRole", "SJAccess", this.SJAccess, entity.SJAccess);
				}
				this.SJAccess = entity.SJAccess;
			}

			blnRet = this.GetOriginalFieldValue("RJAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.RJAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.RJAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.RJAccess, entity.RJAccess))
				{
					throw new MergePropertyException ("UserRole", "RJAccess", this.RJAccess, entity.RJAccess);
				}
				this.RJAccess = entity.RJAccess;
			}

			blnRet = this.GetOriginalFieldValue("PRJAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.PRJAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.PRJAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.PRJAccess, entity.PRJAccess))
				{
					throw new MergePropertyException ("UserRole", "PRJAccess", this.PRJAccess, entity.PRJAccess);
				}
				this.PRJAccess = entity.PRJAccess;
			}

			blnRet = this.GetOriginalFieldValue("IJAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.IJAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.IJAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.IJAccess, entity.IJAccess))
				{
					throw new MergePropertyException ("UserRole", "IJAccess", this.IJAccess, entity.IJAccess);
				}
				this.IJAccess = entity.IJAccess;
			}

			blnRet = this.GetOriginalFieldValue("FullAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.FullAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.FullAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.FullAccess, entity.FullAccess))
				{
					throw new MergePropertyException ("UserRole", "FullAccess", this.FullAccess, entity.FullAccess);
				}
				this.FullAccess = entity.FullAccess;
			}

			blnRet = this.GetOriginalFieldValue("BRAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.BRAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.BRAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.BRAccess, entity.BRAccess))
				{
					throw new MergePropertyException ("UserRole", "BRAccess", this.BRAccess, entity.BRAccess);
				}
				this.BRAccess = entity.BRAccess;
			}

			blnRet = this.GetOriginalFieldValue("DSAccess", ref objCurrentValue);
			// first make sure the field was not edited so there is no merge conflict
			if (blnRet == false)
			{
				objCurrentValue = this.DSAccess;
			}

			// if the values in the fields are different then we need to merge
			if (!object.Equals(objCurrentValue, entity.DSAccess))
			{
				// if the value was edited and differs from disk then there is a merge conflict
				if (blnRet == true && !object.Equals(this.DSAccess, entity.DSAccess))
				{
					throw new MergePropertyException ("UserRole", "DSAccess", this.DSAccess, entity.DSAccess);
				}
				this.DSAccess = entity.DSAccess;
			}


			// Use this stub to put in special case merging behavior (null is different that String.Empty, Etc.)
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		#endregion

		#region Static Methods

		public static int DeleteAll ()
		{
			// Outside a transaction a database error is handed to the shared handler, and this
			// method then returns 0. A result of 0 can therefore mean either that nothing was
			// deleted or that the call failed.
			int returnValue = 0;

			try
			{
				returnValue = UserRoleDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
			{
				// If we're in a transaction, then rethrow the exception so that the business layer handles it.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					// Inside a transaction the error is rethrown so the business layer can roll
					// back. Swallowing it would leave the transaction to continue with a failed
					// step.
					throw;
				}
				
				DomainExceptionHandler.HandleException(ex);
			}
			return returnValue;
		}

		public static long CountAll ()
		{
			// On a handled database error outside a transaction, the count comes back as 0.
			long returnValue = 0;

			try
			{
				returnValue = UserRoleDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// If we're in a transaction, then rethrow the exception so that the business layer handles it.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(ex);
			}
			return returnValue;
		}

		public static bool DoesAnyExist ()
		{
			// On a handled database error outside a transaction, this returns false, the same as
			// an empty table.
			bool returnValue = false;

			try
			{
				returnValue = UserRoleDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// If we're in a transaction, then rethrow the exception so that the business layer handles it.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(ex);
			}
			return returnValue;
		}

		public static void Delete(Int32 id)
		{
			try
			{
				// A single id is wrapped in a one-element key array because the data layer deletes
				// by a batch of keys.
				UserRoleDLO.Instance.DeleteKeys(new KeyInfoBase [] { new KeyInfo<Int32>(id) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// If we're in a transaction, then rethrow the exception so that the business layer handles it.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(ex);
			}
		}

		public bool Load(Int32 id)
		{
			// TryLoad reports a missing row through the return value, so a missing id yields false
			// instead of an exception.
			bool blnRet = this.TryLoad(new KeyInfo<Int32>(id));
			if (blnRet)
			{
				this.PostPropertySet("", null);
			}
			return blnRet;
		}
		
		public void LoadExists(Int32 id)
		{
			// Unlike Load(id), this uses base.Load and returns nothing. The caller is expected to
			// know the row exists, and the notification is always raised afterwards.
			base.Load(new KeyInfo<Int32>(id));
			this.PostPropertySet("", null);
		}


		public static bool DoesExist(Int32 id)
		{
			// On a handled database error outside a transaction, this returns false, the same as a
			// missing row.
			bool returnValue = false;
			
			try
			{
				returnValue = DoesEntityExist(new KeyInfo<Int32>(id), UserRoleDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// If we're in a transaction, then rethrow the exception so that the business layer handles it.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(ex);
			}
			return returnValue;
		}

		#endregion

		#region EntityFilter Methods

		public static void Delete (EntityFilter filter)
		{
			try
			{
				// The filter is passed to the data layer as given, and every row it matches is
				// removed.
				UserRoleDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// If we're in a transaction, then rethrow the exception so that the business layer handles it.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(ex);
			}
		}
		#endregion

		#region Static Events

		public static event SavedEventHandler UserRoleSaved
		{
			// Handlers are registered per type, so they fire for saves of any UserRole instance,
			// not of one object.
			add {Entity.AddStaticSavedEventHandler(value, typeof(UserRole));}
			remove {Entity.RemoveStaticSavedEventHandler(value, typeof(UserRole));}
		}

		public static event DeletedEventHandler UserRoleDeleted
		{
			// Delete handlers are kept per type in the same way. Removing a handler needs the same
			// delegate that was added.
			add {Entity.AddStaticDeletedEventHandler(value, typeof(UserRole));}
			remove {Entity.RemoveStaticDeletedEventHandler(value, typeof(UserRole));}
		}

		#endregion
	}
}
