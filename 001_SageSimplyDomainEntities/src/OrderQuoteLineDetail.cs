using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Base class for OrderQuoteLineDetail entity.
    /// </summary>
    public abstract class OrderQuoteLineDetail:SimplyEntity
    {


	#region Initializers
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderQuoteLineDetail"/> class.
        /// </summary>
        public OrderQuoteLineDetail()
		{
			// Every constructor sets this rule, so each tax detail instance starts with the same
			// table merge rule.
			MergeRule = TableMergeRule.None;
		}
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderQuoteLineDetail"/> class.
        /// </summary>
        /// <param name="parent">The parent instance for this entity.</param>
        /// <param name="parentPropertyName">The name of the property on the parent that this entity is to be associated as.</param>
        public OrderQuoteLineDetail(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
			MergeRule = TableMergeRule.None;
		}
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderQuoteLineDetail"/> class.
        /// </summary>
        /// <param name="parent">The parent instance for this entity.</param>
        /// <param name="parentPropertyName">The name of the property on the parent that this entity is to be associated as.</param>
        /// <param name="dho">The data instance to be used to initialize this instance with.</param>
        public OrderQuoteLineDetail(ITracksChanges parent, string parentPropertyName, OrderQuoteLineDetailDHO dho)
            : base(parent, parentPropertyName)
        {
            // The data instance is attached first; all properties read and write through it.
            SetDHO(dho);
			MergeRule = TableMergeRule.None;
		}
        #endregion
        
        #region Entity Properties
        /// <summary>
        /// Gets the internal data instance associated with this entity.
        /// </summary>
        /// <value>
        /// OrderQuoteLineDetailDHO
        /// </value>
        protected OrderQuoteLineDetailDHO MyDHO
        {
            // The cast fails if the attached data instance is of another type.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (OrderQuoteLineDetailDHO)DHO; }
        }

        #region Field Property Definitions
        #region RecordId
        /// <summary>
        /// Gets or sets <c>RecordId</c> of <c>OrderQuoteLineDetail</c> for this row.
        /// </summary>
        public virtual int RecordId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.RecordId; }
            set
            {
                // An equal value is ignored, so no change is recorded.
                if (this.RecordId != value)
                {
                    // The old value is handed over before the store changes, so it can serve as
                    // the original value during Merge.
                    this.PrePropertySet("RecordId", this.RecordId, value);
                    try
                    {
                        MyDHO.RecordId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("RecordId", value);
                   }
                }
            }
        }

        #endregion
		#region LineNum
		/// <summary>
		/// Gets or sets <c>LineNum</c> of <c>OrderQuoteLineDetail</c> for this row.
		/// </summary>
		public virtual short LineNum
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.LineNum; }
			set
			{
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

		#endregion
		#region taxAuth
		/// <summary>
		/// Gets or sets <c>taxAuth</c> of <c>OrderQuoteLineDetail</c> for this row.
		/// </summary>
		public virtual int taxAuth
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.taxAuth; }
			set
			{
				if (this.taxAuth != value)
				{
					this.PrePropertySet("taxAuth", this.taxAuth, value);
					try
					{
						MyDHO.taxAuth = value;
					}
					finally
					{
						this.PostPropertySet("taxAuth", value);
					}
				}
			}
		}

		#endregion
		#region Exempt
		/// <summary>
		/// Gets or sets <c>Exempt</c> of <c>OrderQuoteLineDetail</c> for this row.
		/// </summary>
		public virtual bool Exempt
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.Exempt; }
			set
			{
				if (this.Exempt != value)
				{
					this.PrePropertySet("Exempt", this.Exempt, value);
					try
					{
						MyDHO.Exempt = value;
					}
					finally
					{
						this.PostPropertySet("Exempt", value);
					}
				}
			}
		}

		#endregion
		#region TaxAmtDef
		/// <summary>
		/// Gets or sets <c>TaxAmtDef</c> of <c>OrderQuoteLineDetail</c> for this row.
		/// </summary>
		public virtual bool TaxAmtDef
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.TaxAmtDef; }
			set
			{
				if (this.TaxAmtDef != value)
				{
					this.PrePropertySet("TaxAmtDef", this.TaxAmtDef, value);
					try
					{
						MyDHO.TaxAmtDef = value;
					}
					finally
					{
						this.PostPropertySet("TaxAmtDef", value);
					}
				}
			}
		}

		#endregion
		#region TaxAmount
		/// <summary>
		/// Gets or sets <c>TaxAmount</c> of <c>OrderQuoteLineDetail</c> for this row.
		/// </summary>
		public virtual double TaxAmount
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.TaxAmount; }
			set
			{
				if (this.TaxAmount != value)
				{
					this.PrePropertySet("TaxAmount", this.TaxAmount, value);
					try
					{
						MyDHO.TaxAmount = value;
					}
					finally
					{
						this.PostPropertySet("TaxAmount", value);
					}
				}
			}
		}

		#endregion
		#endregion
		#endregion
		
#region Methods
#region Custom Methods
        /// <summary>
        /// Rejects changes to this entity.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

#endregion

#region Reset Method
        /// <summary>
        /// Resets an entity to the added state.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
        }
#endregion
        #region Merge

#region Method: Merge
        /// <summary>
        /// Merges the from disk.
        /// </summary>
        /// <param name="fromDisk">From disk.</param>
        /// <param name="throwIfMergeRequired">if set to <c>true</c> [throw if merge required].</param>
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.MergePropertyException">
		/// A property could not be merged accordingly.
		/// </exception>
        public override void Merge(Object fromDisk, bool throwIfMergeRequired)
        {
            // The stored copy must be an OrderQuoteLineDetail; otherwise the merge stops before
            // any field is touched.
            OrderQuoteLineDetail entity = fromDisk as OrderQuoteLineDetail;
            if (entity == null)
            {
                throw new MergePropertyException("OrderQuoteLineDetail", "none", this, null);
            }
#region Merge RecordId
            // The baseline is the value recorded before the first local edit, or the current value
            // when none is recorded, meaning no local change.
            if (GetOriginalFieldValue("RecordId", out object _RecordId) == false)
            {
                _RecordId = RecordId;
            }
            if (!object.Equals(_RecordId, entity.RecordId))
            {
                // A conflict is raised only when both sides changed and disagree. For example,
                // baseline 1, current 2, stored 3 throws; baseline 1, current 1, stored 3 takes 3.
                if
                (
                    GetOriginalFieldValue("RecordId", out object _originalRecordId) == true &&
                    !object.Equals(RecordId, entity.RecordId)
                )
                {
                    throw new MergePropertyException("OrderQuoteLineDetail", "RecordId", RecordId, entity.RecordId);
                }
                else
                {
                    // The key fields are merged like any other, so a changed RecordId or LineNum
                    // on disk is copied into this entity.
                    RecordId = entity.RecordId;
                }
            }
#endregion
#region Merge LineNum
            if (GetOriginalFieldValue("LineNum", out object _LineNum) == false)
            {
                _LineNum = LineNum;
            }
            if (!object.Equals(_LineNum, entity.LineNum))
            {
                if
                (
                    GetOriginalFieldValue("LineNum", out object _originalLineNum) == true &&
                    !object.Equals(LineNum, entity.LineNum)
                )
                {
                    throw new MergePropertyException("OrderQuoteLineDetail", "LineNum", LineNum, entity.LineNum);
                }
                else
                {
                    LineNum = entity.LineNum;
                }
            }
#endregion
#region Merge taxAuth
            if (GetOriginalFieldValue("taxAuth", out object _taxAuth) == false)
            {
                _taxAuth = taxAuth;
            }
            if (!object.Equals(_taxAuth, entity.taxAuth))
            {
                if
                (
                    GetOriginalFieldValue("taxAuth", out object _originaltaxAuth) == true &&
                    !object.Equals(taxAuth, entity.taxAuth)
                )
                {
                    throw new MergePropertyException("OrderQuoteLineDetail", "taxAuth", taxAuth, entity.taxAuth);
                }
                else
                {
                    taxAuth = entity.taxAuth;
                }
            }
#endregion
#region Merge Exempt
            if (GetOriginalFieldValue("Exempt", out object _Exempt) == false)
            {
                _Exempt = Exempt;
            }
            if (!object.Equals(_Exempt, entity.Exempt))
            {
                if
                (
                    GetOriginalFieldValue("Exempt", out object _originalExempt) == true &&
                    !object.Equals(Exempt, entity.Exempt)
                )
                {
                    throw new MergePropertyException("OrderQuoteLineDetail", "Exempt", Exempt, entity.Exempt);
                }
                else
                {
                    Exempt = entity.Exempt;
                }
            }
#endregion
#region Merge TaxAmtDef
            if (GetOriginalFieldValue("TaxAmtDef", out object _TaxAmtDef) == false)
            {
                _TaxAmtDef = TaxAmtDef;
            }
            if (!object.Equals(_TaxAmtDef, entity.TaxAmtDef))
            {
                if
                (
                    GetOriginalFieldValue("TaxAmtDef", out object _originalTaxAmtDef) == true &&
                    !object.Equals(TaxAmtDef, entity.TaxAmtDef)
                )
                {
                    throw new MergePropertyException("OrderQuoteLineDetail", "TaxAmtDef", TaxAmtDef, entity.TaxAmtDef);
                }
                else
                {
                    TaxAmtDef = entity.TaxAmtDef;
                }
            }
#endregion
#region Merge TaxAmount
            if (GetOriginalFieldValue("TaxAmount", out object _TaxAmount) == false)
            {
                _TaxAmount = TaxAmount;
            }
            // The tax amount is a double compared exactly, so a tiny rounding difference still
            // counts as a change.
            if (!object.Equals(_TaxAmount, entity.TaxAmount))
            {
                if
                (
                    GetOriginalFieldValue("TaxAmount", out object _originalTaxAmount) == true &&
                    !object.Equals(TaxAmount, entity.TaxAmount)
                )
                {
                    throw new MergePropertyException("OrderQuoteLineDetail", "TaxAmount", TaxAmount, entity.TaxAmount);
                }
                else
                {
                    TaxAmount = entity.TaxAmount;
                }
            }
#endregion

            // Runs only after every field has merged without conflict.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
#endregion
#endregion

        #endregion

    }
}
