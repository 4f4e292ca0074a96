/*
 * Abstract change-tracked payroll setting entity that keeps an id, a linked account number and
 * department, a name and a system-generated flag in a PayrollSettingBaseDHO. Each property setter
 * ignores unchanged values and wraps the DHO write in PrePropertySet and PostPropertySet, so
 * change tracking sees both old and new values. Merge reconciles the five fields one after another
 * against a copy read from disk, taking disk values unless both sides changed to different values,
 * and then calls PerformSpecialMerging.
 */
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// The base class that all native Sage.Simply.Domain.Entities.PayrollSettingBase 
   /// classes should subclass from.
	/// 
	/// </summary>
   public abstract class PayrollSettingBase : SimplyEntity
	{
      #region Constructors

      public PayrollSettingBase()
		{
			// Every constructor sets the Discard merge rule; the three-argument one attaches the
			// DHO before doing so.
			this.MergeRule = TableMergeRule.Discard;
		}

 
		public PayrollSettingBase( ITracksChanges parent, string parentPropertyName ) : 
														  base( parent, parentPropertyName )
		{
			this.MergeRule = TableMergeRule.Discard;
		}

 
		public PayrollSettingBase( ITracksChanges parent, 
								string parentPropertyName, 
								PayrollSettingBaseDHO dho ) : 
														  base( parent, parentPropertyName )
		{
			this.SetDHO(dho);
			
			this.MergeRule = TableMergeRule.Discard;
		}

		#endregion Constructors


      #region Properties


		/// <summary>
		/// Casts base.DHO on each access; a DHO that is not a PayrollSettingBaseDHO makes the first
		/// property read throw InvalidCastException.
		/// </summary>
		protected PayrollSettingBaseDHO MyDHO																								         
		{
			[DebuggerStepThrough()]
			get { return (PayrollSettingBaseDHO) base.DHO; }
		}

      /// <summary>
      /// All five properties share one pattern: an equal value returns early with nothing tracked,
      /// and the finally block makes PostPropertySet run even if the DHO write throws.
      /// </summary>
      public virtual int ID 
		{
			[DebuggerStepThrough()]
			get { return MyDHO.ID; }
			set  
			{
				if ( this.ID != value )
				{
					this.PrePropertySet( "ID", this.ID, value );
					try
					{
						MyDHO.ID = value;
					}
					finally
					{
	               this.PostPropertySet( "ID", value );
					}
				}
			}
		}

      /// <summary>
      /// Protected: outside code reaches the account through the derived LinkedAcctNum, which
      /// writes this field and LinkedAcctDeptID as two separately tracked changes.
      /// </summary>
      protected virtual int LinkedAcctNumAsID 
		{
			[DebuggerStepThrough()]
			get { return MyDHO.LinkedAcctNumAsID; }
			set  
			{
				if ( this.LinkedAcctNumAsID != value )
				{
					this.PrePropertySet( "LinkedAcctNumAsID", this.LinkedAcctNumAsID, value );
					try
					{
						MyDHO.LinkedAcctNumAsID = value;
					}
					finally
					{
	               this.PostPropertySet( "LinkedAcctNumAsID", value );
					}
				}
			}
		}

      protected virtual int LinkedAcctDeptID 
		{
			[DebuggerStepThrough()]
			get { return MyDHO.LinkedAcctDeptID; }
			set  
			{
				if ( this.LinkedAcctDeptID != value )
				{
					this.PrePropertySet( "LinkedAcctDeptID", this.LinkedAcctDeptID, value );
					try
					{
						MyDHO.LinkedAcctDeptID = value;
					}
					finally
					{
	               this.PostPropertySet( "LinkedAcctDeptID", value );
					}
				}
			}
		}

      /// <summary>
      /// Compared with string inequality, so only a change of value is tracked, not a new string
      /// instance with the same text.
      /// </summary>
      public virtual string Name 
		{
			[DebuggerStepThrough()]
			get { return MyDHO.Name; }
			set  
			{
				if ( this.Name != value )
				{
					this.PrePropertySet( "Name", this.Name, value );
					try
					{
						MyDHO.Name = value;
					}
					finally
					{
	               this.PostPropertySet( "Name", value );
					}
				}
			}
		}

      public virtual bool IsSystemGenerated 
		{
			[DebuggerStepThrough()]
			get { return MyDHO.IsSystemGenerated; }
			set  
			{
				if ( this.IsSystemGenerated != value )
				{
					this.PrePropertySet( "IsSystemGenerated", this.IsSystemGenerated, value );
					try
					{
						MyDHO.IsSystemGenerated = value;
					}
					finally
					{
	               this.PostPropertySet( "IsSystemGenerated", value );
					}
				}
			}
		}


		#endregion Properties


      #region Database Properties




		#endregion Database Properties
      
      #region Methods

		
		public override void RejectChanges()
		{
         base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
         base.ResetAsAddedInternal();
		}

		/// <summary>
		/// Three-way merge per field using the tracked original, the local value and the disk
		/// value. A fromDisk that is not a PayrollSettingBase, including null, throws
		/// MergePropertyException with property name none.
		/// </summary>
		public override void Merge( object fromDisk, 
											bool   throwIfMergeRequired )
		{
         PayrollSettingBase fromDiskPayrollSettingBase = fromDisk as PayrollSettingBase;
         if ( fromDiskPayrollSettingBase == null )
         {
				string className = "PayrollSettingBase";
				string propertyName = "none";
				object myLocalValue = this;
				object diskValue = null;
				throw new MergePropertyException( className, 
                                              propertyName, 
                                              myLocalValue, 
                                              diskValue );
         }

			// origValue is reused across fields; when no original is known it is replaced by the
			// current local value, so that field's merge simply adopts any differing disk value.
			bool bKnowOrigValue;
			object origValue = null;
			bKnowOrigValue = GetOriginalFieldValue("ID", ref origValue); 
			
			if ( !bKnowOrigValue )   
			{
				origValue = this.ID; 
			}
			// Nothing changes when the disk still holds the original value, whatever the local
			// edit.
			if ( !Object.Equals( origValue, fromDiskPayrollSettingBase.ID ) )
			{
				// A conflict only when both sides moved to different values. Worked: original 5,
				// local 6, disk 7 throws; original 5, local 5, disk 7 copies 7; original 5, local
				// 7, disk 7 copies 7, which the setter skips as unchanged.
				if( bKnowOrigValue && !Object.Equals( origValue, this.ID ) && !Object.Equals( this.ID, fromDiskPayrollSettingBase.ID ) )
				{
					string className = "PayrollSettingBase";
					string propertyName = "ID";
					object myLocalValue = this.ID;
					object diskValue = fromDiskPayrollSettingBase.ID; 
					throw new MergePropertyException( className, 
	                                              propertyName, 
	                                              myLocalValue, 
	                                              diskValue );
	            }
	            else
	            {
	               // The disk value is written through the tracked setter, so it passes through
	               // PrePropertySet and PostPropertySet like a local edit.
	               this.ID = fromDiskPayrollSettingBase.ID; 
				}
			}
			
			// The remaining fields repeat the same steps; a conflict on any field throws before
			// later fields are merged and leaves disk values already taken for earlier fields in
			// place.
			bKnowOrigValue = GetOriginalFieldValue("LinkedAcctNumAsID", ref origValue); 
			
			if ( !bKnowOrigValue )   
			{
				origValue = this.LinkedAcctNumAsID; 
			}
			if ( !Object.Equals( origValue, fromDiskPayrollSettingBase.LinkedAcctNumAsID ) )
			{
				if( bKnowOrigValue && !Object.Equals( origValue, this.LinkedAcctNumAsID ) && !Object.Equals( this.LinkedAcctNumAsID, fromDiskPayrollSettingBase.LinkedAcctNumAsID ) )
				{
					string className = "PayrollSettingBase";
					string propertyName = "LinkedAcctNumAsID";
					object myLocalValue = this.LinkedAcctNumAsID;
					object diskValue = fromDiskPayrollSettingBase.LinkedAcctNumAsID; 
					throw new MergePropertyException( className, 
	                                              propertyName, 
	                                              myLocalValue, 
	                                              diskValue );
	            }
	            else
	            {
	               this.LinkedAcctNumAsID = fromDiskPayrollSettingBase.LinkedAcctNumAsID; 
				}
			}
			
			bKnowOrigValue = GetOriginalFieldValue("LinkedAcctDeptID", ref origValue); 
			
			if ( !bKnowOrigValue )   
			{
				origValue = this.LinkedAcctDeptID; 
			}
			if ( !Object.Equals( origValue, fromDiskPayrollSettingBase.LinkedAcctDeptID ) )
			{
				if( bKnowOrigValue && !Object.Equals( origValue, this.LinkedAcctDeptID ) && !Object.Equals( this.LinkedAcctDeptID, fromDiskPayrollSettingBase.LinkedAcctDeptID ) )
				{
					string className = "PayrollSettingBase";
					string propertyName = "LinkedAcctDeptID";
					object myLocalValue = this.LinkedAcctDeptID;
					object diskValue = fromDiskPayrollSettingBase.LinkedAcctDeptID; 
					throw new MergePropertyException( className, 
	                                              propertyName, 
	                                              myLocalValue, 
	                                              diskValue );
	            }
	            else
	            {
	               this.LinkedAcctDeptID = fromDiskPayrollSettingBase.LinkedAcctDeptID; 
				}
			}
			
			bKnowOrigValue = GetOriginalFieldValue("Name", ref origValue); 
			
			if ( !bKnowOrigValue )   
			{
				origValue = this.Name; 
			}
			if ( !Object.Equals( origValue, fromDiskPayrollSettingBase.Name ) )
			{
				if( bKnowOrigValue && !Object.Equals( origValue, this.Name ) && !Object.Equals( this.Name, fromDiskPayrollSettingBase.Name ) )
				{
					string className = "PayrollSettingBase";
					string propertyName = "Name";
					object myLocalValue = this.Name;
					object diskValue = fromDiskPayrollSettingBase.Name; 
					throw new MergePropertyException( className, 
	                                              propertyName, 
	                                              myLocalValue, 
	                                              diskValue );
	            }
	            else
	            {
	               this.Name = fromDiskPayrollSettingBase.Name; 
				}
			}
			
			bKnowOrigValue = GetOriginalFieldValue("IsSystemGenerated", ref origValue); 
			
			if ( !bKnowOrigValue )   
			{
				origValue = this.IsSystemGenerated; 
			}
			if ( !Object.Equals( origValue, fromDiskPayrollSettingBase.IsSystemGenerated ) )
			{
				if( bKnowOrigValue && !Object.Equals( origValue, this.IsSystemGenerated ) && !Object.Equals( this.IsSystemGenerated, fromDiskPayrollSettingBase.IsSystemGenerated ) )
				{
					string className = "PayrollSettingBase";
					string propertyName = "IsSystemGenerated";
					object myLocalValue = this.IsSystemGenerated;
					object diskValue = fromDiskPayrollSettingBase.IsSystemGenerated; 
					throw new MergePropertyException( className, 
	                                              propertyName, 
	                                              myLocalValue, 
	                                              diskValue );
	            }
	            else
	            {
	               this.IsSystemGenerated = fromDiskPayrollSettingBase.IsSystemGenerated; 
				}
			}
			
			// Reached only when none of the five fields raised a conflict.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);  
		}

		#endregion Methods

	}
}
