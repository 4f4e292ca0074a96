using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

/////////////////////////////////////////////////////////////////
// Generated file: Do not edit manually, all edits will be lost!
/////////////////////////////////////////////////////////////////

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// COMMON:
    /// BPR Template
    /// </summary>
    public class RcEntryPur : RcEntryHeader
    {
        public const int LENGTH_RC_ENTRY_NAME = 40;
        public const int LENGTH_CONTACT = 75;
        public const int LENGTH_ADDRESS1 = 75;
        public const int LENGTH_ADDRESS2 = 75;
        public const int LENGTH_ADDRESS3 = 75;
        public const int LENGTH_ADDRESS4 = 75;
        public const int LENGTH_SHIP_TO1 = 75;
        public const int LENGTH_SHIP_TO2 = 75;
        public const int LENGTH_SHIP_TO3 = 75;
        public const int LENGTH_SHIP_TO4 = 75;
        public const int LENGTH_SHIP_TO5 = 75;
        public const int LENGTH_SHIP_TO6 = 75;
        public const int LENGTH_SHIPPER = 20;
        public const int LENGTH_CC_NAME = 13;
        public const int LENGTH_ONE_TM_NAME = 52;

        private RcEntryPurLineList m_purAccountLines;

        /************************************************/
        #region Public Methods
        /************************************************/
        public RcEntryPur()
        {
            this.MergeRule = TableMergeRule.NeverMerge;
        }

        public RcEntryPur(ITracksChanges parent, String parentPropertyName) : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.NeverMerge;
        }

        public RcEntryPur(ITracksChanges parent, String parentPropertyName, RcEntryPurDHO dho)
            : base(parent, parentPropertyName)
        {
            SetDHO(dho);
            this.MergeRule = TableMergeRule.NeverMerge;
        }

        public RcEntryPur(int id)
        {
            MyDHO.ID = id;
            this.MergeRule = TableMergeRule.NeverMerge;
        }

        #endregion

        /************************************************/
        #region Public Properties
        /************************************************/

        protected RcEntryPurDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return (RcEntryPurDHO)this.DHO;
            }
        }

        public KeyInfo<int> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return (KeyInfo<int>)this.MyDHO.Key;
            }
        }

        /// <summary>
        /// Returns true if this Entity has one or more children entities,
        /// otherwise false.
        /// </summary>
        protected override bool HasAChild
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Data Logic Object that provides access to the data storage
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return RcEntryPurDLO.Instance; }
        }

        /// <summary>
        /// Template name. Must be unique
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 40)]
        public override string RcEntryName
        {
            get { return base.RcEntryName; }
            set { base.RcEntryName = value; }
        }

        /// <summary>
        /// Vendor ID
        /// </summary>
        public virtual int VenId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.VenId;
            }

            set
            {
                if (VenId != value)
                {
                    PrePropertySet("VenId", VenId, value);
                    try
                    {
                        MyDHO.VenId = value;
                    }
                    finally
                    {
                        PostPropertySet("VenId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Contact
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string Contact
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Contact;
            }

            set
            {
                if (Contact != value)
                {
                    PrePropertySet("Contact", Contact, value);
                    try
                    {
                        MyDHO.Contact = value;
                    }
                    finally
                    {
                        PostPropertySet("Contact", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-from address line1
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string Address1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Address1;
            }

            set
            {
                if (Address1 != value)
                {
                    PrePropertySet("Address1", Address1, value);
                    try
                    {
                        MyDHO.Address1 = value;
                    }
                    finally
                    {
                        PostPropertySet("Address1", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-from address line2
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string Address2
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Address2;
            }

            set
            {
                if (Address2 != value)
                {
                    PrePropertySet("Address2", Address2, value);
                    try
                    {
                        MyDHO.Address2 = value;
                    }
                    finally
                    {
                        PostPropertySet("Address2", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-from address line3
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string Address3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Address3;
            }

            set
            {
                if (Address3 != value)
                {
                    PrePropertySet("Address3", Address3, value);
                    try
                    {
                        MyDHO.Address3 = value;
                    }
                    finally
                    {
                        PostPropertySet("Address3", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-from address line4
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string Address4
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Address4;
            }

            set
            {
                if (Address4 != value)
                {
                    PrePropertySet("Address4", Address4, value);
                    try
                    {
                        MyDHO.Address4 = value;
                    }
                    finally
                    {
                        PostPropertySet("Address4", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-to address line 1
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string ShipTo1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.ShipTo1;
            }

            set
            {
                if (ShipTo1 != value)
                {
                    PrePropertySet("ShipTo1", ShipTo1, value);
                    try
                    {
                        MyDHO.ShipTo1 = value;
                    }
                    finally
                    {
                        PostPropertySet("ShipTo1", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-to address line2
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string ShipTo2
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.ShipTo2;
            }

            set
            {
                if (ShipTo2 != value)
                {
                    PrePropertySet("ShipTo2", ShipTo2, value);
                    try
                    {
                        MyDHO.ShipTo2 = value;
                    }
                    finally
                    {
                        PostPropertySet("ShipTo2", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-to address line3
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string ShipTo3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.ShipTo3;
            }

            set
            {
                if (ShipTo3 != value)
                {
                    PrePropertySet("ShipTo3", ShipTo3, value);
                    try
                    {
                        MyDHO.ShipTo3 = value;
                    }
                    finally
                    {
                        PostPropertySet("ShipTo3", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-to address line4
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string ShipTo4
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.ShipTo4;
            }

            set
            {
                if (ShipTo4 != value)
                {
                    PrePropertySet("ShipTo4", ShipTo4, value);
                    try
                    {
                        MyDHO.ShipTo4 = value;
                    }
                    finally
                    {
                        PostPropertySet("ShipTo4", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-to address line5
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string ShipTo5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.ShipTo5;
            }

            set
            {
                if (ShipTo5 != value)
                {
                    PrePropertySet("ShipTo5", ShipTo5, value);
                    try
                    {
                        MyDHO.ShipTo5 = value;
                    }
                    finally
                    {
                        PostPropertySet("ShipTo5", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ship-to address line6
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 75)]
        public virtual string ShipTo6
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.ShipTo6;
            }

            set
            {
                if (ShipTo6 != value)
                {
                    PrePropertySet("ShipTo6", ShipTo6, value);
                    try
                    {
                        MyDHO.ShipTo6 = value;
                    }
                    finally
                    {
                        PostPropertySet("ShipTo6", value);
                    }
                }
            }
        }

        /// <summary>
        /// Does template use cash purchase?
        /// </summary>
        public virtual bool CashPur
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.CashPur;
            }

            set
            {
                if (CashPur != value)
                {
                    PrePropertySet("CashPur", CashPur, value);
                    try
                    {
                        MyDHO.CashPur = value;
                    }
                    finally
                    {
                        PostPropertySet("CashPur", value);
                    }
                }
            }
        }

        /// <summary>
        /// Is the template a one-time template?
        /// </summary>
        public virtual bool OneTime
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.OneTime;
            }

            set
            {
                if (OneTime != value)
                {
                    PrePropertySet("OneTime", OneTime, value);
                    try
                    {
                        MyDHO.OneTime = value;
                    }
                    finally
                    {
                        PostPropertySet("OneTime", value);
                    }
                }
            }
        }

        /// <summary>
        /// Does PO form entry need to be printed?
        /// </summary>
        public virtual bool PO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.PO;
            }

            set
            {
                if (PO != value)
                {
                    PrePropertySet("PO", PO, value);
                    try
                    {
                        MyDHO.PO = value;
                    }
                    finally
                    {
                        PostPropertySet("PO", value);
                    }
                }
            }
        }

        /// <summary>
        /// Is this entry a Quote?
        /// </summary>
        public virtual bool Quote
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Quote;
            }

            set
            {
                if (Quote != value)
                {
                    PrePropertySet("Quote", Quote, value);
                    try
                    {
                        MyDHO.Quote = value;
                    }
                    finally
                    {
                        PostPropertySet("Quote", value);
                    }
                }
            }
        }

        /// <summary>
        /// Has this been paid by cash?
        /// </summary>
        public virtual bool PdByCash
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.PdByCash;
            }

            set
            {
                if (PdByCash != value)
                {
                    PrePropertySet("PdByCash", PdByCash, value);
                    try
                    {
                        MyDHO.PdByCash = value;
                    }
                    finally
                    {
                        PostPropertySet("PdByCash", value);
                    }
                }
            }
        }

        /// <summary>
        /// Has this been paid by credit card?
        /// </summary>
        public virtual bool PdByCC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.PdByCC;
            }

            set
            {
                if (PdByCC != value)
                {
                    PrePropertySet("PdByCC", PdByCC, value);
                    try
                    {
                        MyDHO.PdByCC = value;
                    }
                    finally
                    {
                        PostPropertySet("PdByCC", value);
                    }
                }
            }
        }

        /// <summary>
        /// Discount percentage
        /// </summary>
        public virtual double DiscPer
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.DiscPer;
            }

            set
            {
                if (DiscPer != value)
                {
                    PrePropertySet("DiscPer", DiscPer, value);
                    try
                    {
                        MyDHO.DiscPer = value;
                    }
                    finally
                    {
                        PostPropertySet("DiscPer", value);
                    }
                }
            }
        }

        /// <summary>
        /// Discount day
        /// </summary>
        public virtual short DiscDay
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.DiscDay;
            }

            set
            {
                if (DiscDay != value)
                {
                    PrePropertySet("DiscDay", DiscDay, value);
                    try
                    {
                        MyDHO.DiscDay = value;
                    }
                    finally
                    {
                        PostPropertySet("DiscDay", value);
                    }
                }
            }
        }

        /// <summary>
        /// Net day
        /// </summary>
        public virtual short NetDay
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.NetDay;
            }

            set
            {
                if (NetDay != value)
                {
                    PrePropertySet("NetDay", NetDay, value);
                    try
                    {
                        MyDHO.NetDay = value;
                    }
                    finally
                    {
                        PostPropertySet("NetDay", value);
                    }
                }
            }
        }

        /// <summary>
        /// Discount amount
        /// </summary>
        public virtual double DiscAmt
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.DiscAmt;
            }

            set
            {
                if (DiscAmt != value)
                {
                    PrePropertySet("DiscAmt", DiscAmt, value);
                    try
                    {
                        MyDHO.DiscAmt = value;
                    }
                    finally
                    {
                        PostPropertySet("DiscAmt", value);
                    }
                }
            }
        }

        /// <summary>
        /// Selected shipper
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        public virtual string Shipper
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Shipper;
            }

            set
            {
                if (this.Shipper != value)
                {
                    PrePropertySet("Shipper", this.Shipper, value);
                    try
                    {
                        MyDHO.Shipper = value;
                    }
                    finally
                    {
                        PostPropertySet("Shipper", value);
                    }
                }
            }
        }

        /// <summary>
        /// Template's Credit Card name
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 13)]
        public virtual string CCName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.CCName;
            }

            set
            {
                if (CCName != value)
                {
                    PrePropertySet("CCName", CCName, value);
                    try
                    {
                        MyDHO.CCName = value;
                    }
                    finally
                    {
                        PostPropertySet("CCName", value);
                    }
                }
            }
        }

        /// <summary>
        /// Is foreign currency used?
        /// </summary>
        public virtual bool UseFCurr
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.UseFCurr;
            }

            set
            {
                if (UseFCurr != value)
                {
                    PrePropertySet("UseFCurr", UseFCurr, value);
                    try
                    {
                        MyDHO.UseFCurr = value;
                    }
                    finally
                    {
                        PostPropertySet("UseFCurr", value);
                    }
                }
            }
        }

        /// <summary>
        /// Selected currency to use for purchase order
        /// </summary>
        public virtual int CurrncyId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.CurrncyId;
            }

            set
            {
                if (CurrncyId != value)
                {
                    PrePropertySet("CurrncyId", CurrncyId, value);
                    try
                    {
                        MyDHO.CurrncyId = value;
                    }
                    finally
                    {
                        PostPropertySet("CurrncyId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Exchange rate
        /// </summary>
        public virtual double ExchRate
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.ExchRate;
            }

            set
            {
                if (ExchRate != value)
                {
                    PrePropertySet("ExchRate", ExchRate, value);
                    try
                    {
                        MyDHO.ExchRate = value;
                    }
                    finally
                    {
                        PostPropertySet("ExchRate", value);
                    }
                }
            }
        }

        public virtual int BankActId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.BankActId;
            }

            set
            {
                if (BankActId != value)
                {
                    PrePropertySet("BankActId", BankActId, value);
                    try
                    {
                        MyDHO.BankActId = value;
                    }
                    finally
                    {
                        PostPropertySet("BankActId", value);
                    }
                }
            }
        }

        /// <summary>
        /// One-time template name
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 52)]
        public virtual string OneTmName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.OneTmName;
            }

            set
            {
                if (OneTmName != value)
                {
                    PrePropertySet("OneTmName", OneTmName, value);
                    try
                    {
                        MyDHO.OneTmName = value;
                    }
                    finally
                    {
                        PostPropertySet("OneTmName", value);
                    }
                }
            }
        }

        /// <summary>
        /// Tells whether store duty is selected or not.
        /// </summary>
        public virtual bool StoreDuty
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.StoreDuty;
            }

            set
            {
                if (StoreDuty != value)
                {
                    PrePropertySet("StoreDuty", StoreDuty, value);
                    try
                    {
                        MyDHO.StoreDuty = value;
                    }
                    finally
                    {
                        PostPropertySet("StoreDuty", value);
                    }
                }
            }
        }

        /// <summary>
        /// Bank Department ID
        /// </summary>
        public virtual int BankDptId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.BankDptId;
            }

            set
            {
                if (BankDptId != value)
                {
                    PrePropertySet("BankDptId", BankDptId, value);
                    try
                    {
                        MyDHO.BankDptId = value;
                    }
                    finally
                    {
                        PostPropertySet("BankDptId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Is the department allocated to all items in the group?
        /// </summary>
        public virtual bool AlocToAll
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.AlocToAll;
            }

            set
            {
                if (AlocToAll != value)
                {
                    PrePropertySet("AlocToAll", AlocToAll, value);
                    try
                    {
                        MyDHO.AlocToAll = value;
                    }
                    finally
                    {
                        PostPropertySet("AlocToAll", value);
                    }
                }
            }
        }

        /// <summary>
        /// Inventory Location id to use
        /// </summary>
        public virtual int InvLocId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.InvLocId;
            }

            set
            {
                if (InvLocId != value)
                {
                    PrePropertySet("InvLocId", InvLocId, value);
                    try
                    {
                        MyDHO.InvLocId = value;
                    }
                    finally
                    {
                        PostPropertySet("InvLocId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Template type (Item, Account or Item and Account
        /// </summary>
        public virtual short TmplType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.TmplType;
            }

            set
            {
                if (TmplType != value)
                {
                    PrePropertySet("TmplType", TmplType, value);
                    try
                    {
                        MyDHO.TmplType = value;
                    }
                    finally
                    {
                        PostPropertySet("TmplType", value);
                    }
                }
            }
        }

        /// <summary>
        /// Selected print form language
        /// </summary>
        public virtual short LangPref
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.LangPref;
            }

            set
            {
                if (LangPref != value)
                {
                    PrePropertySet("LangPref", LangPref, value);
                    try
                    {
                        MyDHO.LangPref = value;
                    }
                    finally
                    {
                        PostPropertySet("LangPref", value);
                    }
                }
            }
        }

        /************************************************/
        #region Related Entities
        /************************************************/

        /// <summary>
        /// Collection of RcEntryPurLine objects
        /// </summary>
        public virtual RcEntryPurLineList PurAccountLines
        {
            get
            {
                if (m_purAccountLines == null)
                {
                    m_purAccountLines = new RcEntryPurLineList(MyDHO.PurAccountLines);
                    m_purAccountLines.SetParentInfo(this, "PurAccountLines");
                    // If the parent entity is new, do not load data
                    if (!IsAdded && !MyDHO.PurAccountLines.HasAnyDataBeenLoaded)
                    {
                        m_purAccountLines.LoadAll();
                    }
                }

                return m_purAccountLines;
            }
        }

        #endregion

        /************************************************/
        #region Methods
        /************************************************/

        public override int LockNextPID()
        {
            return RcEntryPurDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return RcEntryPurDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return RcEntryPurDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }


        public override SimplyEntity CreateInstance()
        {
            return new RcEntryPur();
        }

        protected override EntityDHO CreateDHO()
        {
            return new RcEntryPurDHO();
        }

        public override bool Load()
        {
            bool returnValue = Load(this.MyDHO.ID);
            if (returnValue)
            {
                PostPropertySet("", null);
            }

            return returnValue;
        }

        public bool LoadWithChildren(int id)
        {
            return LoadWithChildren(new KeyInfo<Int32>(id));
        }


        public override void RejectChanges()
        {
            // Call base class method First
            base.RejectChanges();

            // Restore MyDHO's related entity arrays to their original state
            if (this.MyDHO.HasPurAccountLinesBeenLoaded)
            {
                this.PurAccountLines.RejectChanges();
            }
        }

        protected override void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation)
        {
            // Save this entity first
            base.SaveInternal(mergeRule, dbOperation);

            // Save any related
            if (this.MyDHO.HasPurAccountLinesBeenLoaded)
            {
                this.PurAccountLines.SaveForParent(dbOperation);
            }
        }

        public override void AcceptChanges()
        {
            // Save the current state to be able to backout changes
            this.PrepareToAcceptChanges();

            // Save any related
            if (this.MyDHO.HasPurAccountLinesBeenLoaded)
            {
                this.PurAccountLines.AcceptChanges();
            }

            base.AcceptChanges();
        }

        protected override void DeleteInternal(DbOperationContext dbOperation)
        {
            // Delete any related
            Sage.Simply.DataAccess.RcEntryPurLineDLO.Instance.DeleteForParent(MyDHO, dbOperation);

            base.DeleteInternal(dbOperation);
        }

        public override void MarkAsDeleted()
        {
            // Mark any children as deleted
            if (this.MyDHO.HasPurAccountLinesBeenLoaded)
            {
                this.PurAccountLines.MarkAsDeleted();
            }

            base.MarkAsDeleted();
        }

        public override bool LoadChildren()
        {
            foreach (RcEntryPurLine child in this.PurAccountLines)
            {
                if (!child.LoadChildren())
                {
                    return false;
                }
            }

            return true;
        }

        public override bool Validate(ValidationProblemList problemList)
        {
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Validation))
            {
                Log.Debug(LogCategory.Validation, "Validating entire RcEntryPur");
            }

            if (this.MyDHO.HasPurAccountLinesBeenLoaded)
            {
                this.PurAccountLines.Validate(problemList);
            }


            return base.Validate(problemList);
        }

        #endregion

        #endregion

        #region Protected Methods
        /************************************************/

        #region Dealing with DHO/DLO &  Initialization


        /// <summary>
        /// Resets all wrapper arrays encapsulated in this object
        /// </summary>
        private void DetachFromWrappers()
        {
            this.m_purAccountLines = null;

        }

        protected override void AttachToDataSource(EntityDHO dho)
        {
            this.DetachFromWrappers();

            base.AttachToDataSource(dho);

        }

        /// <summary>
        /// Detaches this entity from the underlying data source object
        /// </summary>
        protected override void DetachFromDataSource()
        {
            this.DetachFromWrappers();

            base.DetachFromDataSource();
        }

        #endregion

        #region Copy
        /// <summary>
        /// Resets all fields in the DHO to the "added" state
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();

            this.MyDHO.ID = 0;

            if (this.DHO != null)
            {
                if (this.MyDHO.HasPurAccountLinesBeenLoaded)
                {
                    this.PurAccountLines.ResetAsAdded();
                }
            }
        }

        /// <summary>
        /// Copies from this instance all fields that are not in the DHO to
        /// the given target which must be of just this type
        /// </summary>
        protected override void CopyNonDHOFieldsInChildrenTo(object target)
        {
            RcEntryPur typedEntity = target as RcEntryPur;

            if (typedEntity == null)
            {
                throw new ArgumentException("Parameter Target is null", "target");
            }

            base.CopyNonDHOFieldsInChildrenTo(target);

            if (this.DHO != null)
            {
                if (this.MyDHO.HasPurAccountLinesBeenLoaded)
                {
                    for (int i = 0; i < this.PurAccountLines.Count; i++)
                    {
                        this.PurAccountLines[i].CopyNonDHOFieldsTo(typedEntity.PurAccountLines[i]);
                    }
                }
            }
        }
        #endregion

        #region Merge

        /// <summary>
        /// Merges the specified instance's field with this one.
        /// </summary>
        /// <param name="fromDisk">The entity from the database.</param>
        /// <param name="throwIfMergeRequired">if set to <c>true</c> [throw if merge required].</param>

        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            RcEntryPur typedFromDisk = fromDisk as RcEntryPur;

            if (typedFromDisk == null)
            {
                throw new MergePropertyException("RcEntryPur", "none", this, null);
            }

            // Merge ID
            bool originalHasValue;
            object fieldValue;
            originalHasValue = GetOriginalFieldValue("ID", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.ID;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.ID))
            {
                if (originalHasValue && !Object.Equals(this.ID, typedFromDisk.ID))
                {
                    this.ThrowMergeException("RcEntryPur", "ID", this.ID, typedFromDisk.ID);
                }
                else
                {
                    this.ID = typedFromDisk.ID;
                }
            }
            // Merge NextDue
            originalHasValue = GetOriginalFieldValue("NextDue", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.NextDue;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.NextDue))
            {
                if (originalHasValue && !Object.Equals(this.NextDue, typedFromDisk.NextDue))
                {
                    this.ThrowMergeException("RcEntryPur", "NextDue", this.NextDue, typedFromDisk.NextDue);
                }
                else
                {
                    this.NextDue = typedFromDisk.NextDue;
                }
            }
            // Merge RcEntryName
            originalHasValue = GetOriginalFieldValue("RcEntryName", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.RcEntryName;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.RcEntryName))
            {
                if (originalHasValue && !Object.Equals(this.RcEntryName, typedFromDisk.RcEntryName))
                {
                    this.ThrowMergeException("RcEntryPur", "RcEntryName", this.RcEntryName, typedFromDisk.RcEntryName);
                }
                else
                {
                    this.RcEntryName = typedFromDisk.RcEntryName;
                }
            }
            // Merge LastPosted
            originalHasValue = GetOriginalFieldValue("LastPosted", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.LastPosted;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.LastPosted))
            {
                if (originalHasValue && !Object.Equals(this.LastPosted, typedFromDisk.LastPosted))
                {
                    this.ThrowMergeException("RcEntryPur", "LastPosted", this.LastPosted, typedFromDisk.LastPosted);
                }
                else
                {
                    this.LastPosted = typedFromDisk.LastPosted;
                }
            }
            // Merge EndOfMonth
            originalHasValue = GetOriginalFieldValue("EndOfMonth", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.EndOfMonth;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.EndOfMonth))
            {
                if (originalHasValue && !Object.Equals(this.EndOfMonth, typedFromDisk.EndOfMonth))
                {
                    this.ThrowMergeException("RcEntryPur", "EndOfMonth", this.EndOfMonth, typedFromDisk.EndOfMonth);
                }
                else
                {
                    this.EndOfMonth = typedFromDisk.EndOfMonth;
                }
            }
            // Merge Frequency
            originalHasValue = GetOriginalFieldValue("Frequency", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.Frequency;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.Frequency))
            {
                if (originalHasValue && !Object.Equals(this.Frequency, typedFromDisk.Frequency))
                {
                    this.ThrowMergeException("RcEntryPur", "Frequency", this.Frequency, typedFromDisk.Frequency);
                }
                else
                {
                    this.Frequency = typedFromDisk.Frequency;
                }
            }
            // Merge VenId
            originalHasValue = GetOriginalFieldValue("VenId", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.VenId;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.VenId))
            {
                if (originalHasValue && !Object.Equals(this.VenId, typedFromDisk.VenId))
                {
                    this.ThrowMergeException("RcEntryPur", "VenId", this.VenId, typedFromDisk.VenId);
                }
                else
                {
                    this.VenId = typedFromDisk.VenId;
                }
            }
            // Merge Contact
            originalHasValue = GetOriginalFieldValue("Contact", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.Contact;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.Contact))
            {
                if (originalHasValue && !Object.Equals(this.Contact, typedFromDisk.Contact))
                {
                    this.ThrowMergeException("RcEntryPur", "Contact", this.Contact, typedFromDisk.Contact);
                }
                else
                {
                    this.Contact = typedFromDisk.Contact;
                }
            }
            // Merge Address1
            originalHasValue = GetOriginalFieldValue("Address1", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.Address1;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.Address1))
            {
                if (originalHasValue && !Object.Equals(this.Address1, typedFromDisk.Address1))
                {
                    this.ThrowMergeException("RcEntryPur", "Address1", this.Address1, typedFromDisk.Address1);
                }
                else
                {
                    this.Address1 = typedFromDisk.Address1;
                }
            }
            // Merge Address2
            originalHasValue = GetOriginalFieldValue("Address2", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.Address2;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.Address2))
            {
                if (originalHasValue && !Object.Equals(this.Address2, typedFromDisk.Address2))
                {
                    this.ThrowMergeException("RcEntryPur", "Address2", this.Address2, typedFromDisk.Address2);
                }
                else
                {
                    this.Address2 = typedFromDisk.Address2;
                }
            }
            // Merge Address3
            originalHasValue = GetOriginalFieldValue("Address3", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.Address3;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.Address3))
            {
                if (originalHasValue && !Object.Equals(this.Address3, typedFromDisk.Address3))
                {
                    this.ThrowMergeException("RcEntryPur", "Address3", this.Address3, typedFromDisk.Address3);
                }
                else
                {
                    this.Address3 = typedFromDisk.Address3;
                }
            }
            // Merge Address4
            originalHasValue = GetOriginalFieldValue("Address4", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.Address4;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.Address4))
            {
                if (originalHasValue && !Object.Equals(this.Address4, typedFromDisk.Address4))
                {
                    this.ThrowMergeException("RcEntryPur", "Address4", this.Address4, typedFromDisk.Address4);
                }
                else
                {
                    this.Address4 = typedFromDisk.Address4;
                }
            }
            // Merge ShipTo1
            originalHasValue = GetOriginalFieldValue("ShipTo1", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.ShipTo1;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.ShipTo1))
            {
                if (originalHasValue && !Object.Equals(this.ShipTo1, typedFromDisk.ShipTo1))
                {
                    this.ThrowMergeException("RcEntryPur", "ShipTo1", this.ShipTo1, typedFromDisk.ShipTo1);
                }
                else
                {
                    this.ShipTo1 = typedFromDisk.ShipTo1;
                }
            }
            // Merge ShipTo2
            originalHasValue = GetOriginalFieldValue("ShipTo2", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.ShipTo2;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.ShipTo2))
            {
                if (originalHasValue && !Object.Equals(this.ShipTo2, typedFromDisk.ShipTo2))
                {
                    this.ThrowMergeException("RcEntryPur", "ShipTo2", this.ShipTo2, typedFromDisk.ShipTo2);
                }
                else
                {
                    this.ShipTo2 = typedFromDisk.ShipTo2;
                }
            }
            // Merge ShipTo3
            originalHasValue = GetOriginalFieldValue("ShipTo3", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.ShipTo3;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.ShipTo3))
            {
                if (originalHasValue && !Object.Equals(this.ShipTo3, typedFromDisk.ShipTo3))
                {
                    this.ThrowMergeException("RcEntryPur", "ShipTo3", this.ShipTo3, typedFromDisk.ShipTo3);
                }
                else
                {
                    this.ShipTo3 = typedFromDisk.ShipTo3;
                }
            }
            // Merge ShipTo4
            originalHasValue = GetOriginalFieldValue("ShipTo4", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.ShipTo4;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.ShipTo4))
            {
                if (originalHasValue && !Object.Equals(this.ShipTo4, typedFromDisk.ShipTo4))
                {
                    this.ThrowMergeException("RcEntryPur", "ShipTo4", this.ShipTo4, typedFromDisk.ShipTo4);
                }
                else
                {
                    this.ShipTo4 = typedFromDisk.ShipTo4;
                }
            }
            // Merge ShipTo5
            originalHasValue = GetOriginalFieldValue("ShipTo5", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.ShipTo5;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.ShipTo5))
            {
                if (originalHasValue && !Object.Equals(this.ShipTo5, typedFromDisk.ShipTo5))
                {
                    this.ThrowMergeException("RcEntryPur", "ShipTo5", this.ShipTo5, typedFromDisk.ShipTo5);
                }
                else
                {
                    this.ShipTo5 = typedFromDisk.ShipTo5;
                }
            }
            // Merge ShipTo6
            originalHasValue = GetOriginalFieldValue("ShipTo6", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.ShipTo6;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.ShipTo6))
            {
                if (originalHasValue && !Object.Equals(this.ShipTo6, typedFromDisk.ShipTo6))
                {
                    this.ThrowMergeException("RcEntryPur", "ShipTo6", this.ShipTo6, typedFromDisk.ShipTo6);
                }
                else
                {
                    this.ShipTo6 = typedFromDisk.ShipTo6;
                }
            }
            // Merge CashPur
            originalHasValue = GetOriginalFieldValue("CashPur", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.CashPur;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.CashPur))
            {
                if (originalHasValue && !Object.Equals(this.CashPur, typedFromDisk.CashPur))
                {
                    this.ThrowMergeException("RcEntryPur", "CashPur", this.CashPur, typedFromDisk.CashPur);
                }
                else
                {
                    this.CashPur = typedFromDisk.CashPur;
                }
            }
            // Merge OneTime
            originalHasValue = GetOriginalFieldValue("OneTime", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.OneTime;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.OneTime))
            {
                if (originalHasValue && !Object.Equals(this.OneTime, typedFromDisk.OneTime))
                {
                    this.ThrowMergeException("RcEntryPur", "OneTime", this.OneTime, typedFromDisk.OneTime);
                }
                else
                {
                    this.OneTime = typedFromDisk.OneTime;
                }
            }
            // Merge PO
            originalHasValue = GetOriginalFieldValue("PO", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.PO;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.PO))
            {
                if (originalHasValue && !Object.Equals(this.PO, typedFromDisk.PO))
                {
                    this.ThrowMergeException("RcEntryPur", "PO", this.PO, typedFromDisk.PO);
                }
                else
                {
                    this.PO = typedFromDisk.PO;
                }
            }
            // Merge Quote
            originalHasValue = GetOriginalFieldValue("Quote", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.Quote;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.Quote))
            {
                if (originalHasValue && !Object.Equals(this.Quote, typedFromDisk.Quote))
                {
                    this.ThrowMergeException("RcEntryPur", "Quote", this.Quote, typedFromDisk.Quote);
                }
                else
                {
                    this.Quote = typedFromDisk.Quote;
                }
            }
            // Merge PdByCash
            originalHasValue = GetOriginalFieldValue("PdByCash", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.PdByCash;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.PdByCash))
            {
                if (originalHasValue && !Object.Equals(this.PdByCash, typedFromDisk.PdByCash))
                {
                    this.ThrowMergeException("RcEntryPur", "PdByCash", this.PdByCash, typedFromDisk.PdByCash);
                }
                else
                {
                    this.PdByCash = typedFromDisk.PdByCash;
                }
            }
            // Merge PdByCC
            originalHasValue = GetOriginalFieldValue("PdByCC", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.PdByCC;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.PdByCC))
            {
                if (originalHasValue && !Object.Equals(this.PdByCC, typedFromDisk.PdByCC))
                {
                    this.ThrowMergeException("RcEntryPur", "PdByCC", this.PdByCC, typedFromDisk.PdByCC);
                }
                else
                {
                    this.PdByCC = typedFromDisk.PdByCC;
                }
            }
            // Merge DiscPer
            originalHasValue = GetOriginalFieldValue("DiscPer", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.DiscPer;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.DiscPer))
            {
                if (originalHasValue && !Object.Equals(this.DiscPer, typedFromDisk.DiscPer))
                {
                    this.ThrowMergeException("RcEntryPur", "DiscPer", this.DiscPer, typedFromDisk.DiscPer);
                }
                else
                {
                    this.DiscPer = typedFromDisk.DiscPer;
                }
            }
            // Merge DiscDay
            originalHasValue = GetOriginalFieldValue("DiscDay", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.DiscDay;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.DiscDay))
            {
                if (originalHasValue && !Object.Equals(this.DiscDay, typedFromDisk.DiscDay))
                {
                    this.ThrowMergeException("RcEntryPur", "DiscDay", this.DiscDay, typedFromDisk.DiscDay);
                }
                else
                {
                    this.DiscDay = typedFromDisk.DiscDay;
                }
            }
            // Merge NetDay
            originalHasValue = GetOriginalFieldValue("NetDay", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.NetDay;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.NetDay))
            {
                if (originalHasValue && !Object.Equals(this.NetDay, typedFromDisk.NetDay))
                {
                    this.ThrowMergeException("RcEntryPur", "NetDay", this.NetDay, typedFromDisk.NetDay);
                }
                else
                {
                    this.NetDay = typedFromDisk.NetDay;
                }
            }
            // Merge DiscAmt
            originalHasValue = GetOriginalFieldValue("DiscAmt", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.DiscAmt;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.DiscAmt))
            {
                if (originalHasValue && !Object.Equals(this.DiscAmt, typedFromDisk.DiscAmt))
                {
                    this.ThrowMergeException("RcEntryPur", "DiscAmt", this.DiscAmt, typedFromDisk.DiscAmt);
                }
                else
                {
                    this.DiscAmt = typedFromDisk.DiscAmt;
                }
            }
            // Merge Shipper
            originalHasValue = GetOriginalFieldValue("Shipper", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.Shipper;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.Shipper))
            {
                if (originalHasValue && !Object.Equals(this.Shipper, typedFromDisk.Shipper))
                {
                    this.ThrowMergeException("RcEntryPur", "Shipper", this.Shipper, typedFromDisk.Shipper);
                }
                else
                {
                    this.Shipper = typedFromDisk.Shipper;
                }
            }
            // Merge CCName
            originalHasValue = GetOriginalFieldValue("CCName", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.CCName;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.CCName))
            {
                if (originalHasValue && !Object.Equals(this.CCName, typedFromDisk.CCName))
                {
                    this.ThrowMergeException("RcEntryPur", "CCName", this.CCName, typedFromDisk.CCName);
                }
                else
                {
                    this.CCName = typedFromDisk.CCName;
                }
            }
            // Merge UseFCurr
            originalHasValue = GetOriginalFieldValue("UseFCurr", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.UseFCurr;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.UseFCurr))
            {
                if (originalHasValue && !Object.Equals(this.UseFCurr, typedFromDisk.UseFCurr))
                {
                    this.ThrowMergeException("RcEntryPur", "UseFCurr", this.UseFCurr, typedFromDisk.UseFCurr);
                }
                else
                {
                    this.UseFCurr = typedFromDisk.UseFCurr;
                }
            }
            // Merge CurrncyId
            originalHasValue = GetOriginalFieldValue("CurrncyId", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.CurrncyId;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.CurrncyId))
            {
                if (originalHasValue && !Object.Equals(this.CurrncyId, typedFromDisk.CurrncyId))
                {
                    this.ThrowMergeException("RcEntryPur", "CurrncyId", this.CurrncyId, typedFromDisk.CurrncyId);
                }
                else
                {
                    this.CurrncyId = typedFromDisk.CurrncyId;
                }
            }
            // Merge ExchRate
            originalHasValue = GetOriginalFieldValue("ExchRate", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.ExchRate;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.ExchRate))
            {
                if (originalHasValue && !Object.Equals(this.ExchRate, typedFromDisk.ExchRate))
                {
                    this.ThrowMergeException("RcEntryPur", "ExchRate", this.ExchRate, typedFromDisk.ExchRate);
                }
                else
                {
                    this.ExchRate = typedFromDisk.ExchRate;
                }
            }
            // Merge BankActId
            originalHasValue = GetOriginalFieldValue("BankActId", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.BankActId;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.BankActId))
            {
                if (originalHasValue && !Object.Equals(this.BankActId, typedFromDisk.BankActId))
                {
                    this.ThrowMergeException("RcEntryPur", "BankActId", this.BankActId, typedFromDisk.BankActId);
                }
                else
                {
                    this.BankActId = typedFromDisk.BankActId;
                }
            }
            // Merge OneTmName
            originalHasValue = GetOriginalFieldValue("OneTmName", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.OneTmName;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.OneTmName))
            {
                if (originalHasValue && !Object.Equals(this.OneTmName, typedFromDisk.OneTmName))
                {
                    this.ThrowMergeException("RcEntryPur", "OneTmName", this.OneTmName, typedFromDisk.OneTmName);
                }
                else
                {
                    this.OneTmName = typedFromDisk.OneTmName;
                }
            }
            // Merge StoreDuty
            originalHasValue = GetOriginalFieldValue("StoreDuty", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.StoreDuty;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.StoreDuty))
            {
                if (originalHasValue && !Object.Equals(this.StoreDuty, typedFromDisk.StoreDuty))
                {
                    this.ThrowMergeException("RcEntryPur", "StoreDuty", this.StoreDuty, typedFromDisk.StoreDuty);
                }
                else
                {
                    this.StoreDuty = typedFromDisk.StoreDuty;
                }
            }
            // Merge BankDptId
            originalHasValue = GetOriginalFieldValue("BankDptId", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.BankDptId;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.BankDptId))
            {
                if (originalHasValue && !Object.Equals(this.BankDptId, typedFromDisk.BankDptId))
                {
                    this.ThrowMergeException("RcEntryPur", "BankDptId", this.BankDptId, typedFromDisk.BankDptId);
                }
                else
                {
                    this.BankDptId = typedFromDisk.BankDptId;
                }
            }
            // Merge AlocToAll
            originalHasValue = GetOriginalFieldValue("AlocToAll", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.AlocToAll;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.AlocToAll))
            {
                if (originalHasValue && !Object.Equals(this.AlocToAll, typedFromDisk.AlocToAll))
                {
                    this.ThrowMergeException("RcEntryPur", "AlocToAll", this.AlocToAll, typedFromDisk.AlocToAll);
                }
                else
                {
                    this.AlocToAll = typedFromDisk.AlocToAll;
                }
            }
            // Merge InvLocId
            originalHasValue = GetOriginalFieldValue("InvLocId", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.InvLocId;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.InvLocId))
            {
                if (originalHasValue && !Object.Equals(this.InvLocId, typedFromDisk.InvLocId))
                {
                    this.ThrowMergeException("RcEntryPur", "InvLocId", this.InvLocId, typedFromDisk.InvLocId);
                }
                else
                {
                    this.InvLocId = typedFromDisk.InvLocId;
                }
            }
            // Merge TmplType
            originalHasValue = GetOriginalFieldValue("TmplType", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.TmplType;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.TmplType))
            {
                if (originalHasValue && !Object.Equals(this.TmplType, typedFromDisk.TmplType))
                {
                    this.ThrowMergeException("RcEntryPur", "TmplType", this.TmplType, typedFromDisk.TmplType);
                }
                else
                {
                    this.TmplType = typedFromDisk.TmplType;
                }
            }
            // Merge LangPref
            originalHasValue = GetOriginalFieldValue("LangPref", out fieldValue);
            if (originalHasValue == false)
            {
                fieldValue = this.LangPref;
            }

            if (!Object.Equals(fieldValue, typedFromDisk.LangPref))
            {
                if (originalHasValue && !Object.Equals(this.LangPref, typedFromDisk.LangPref))
                {
                    this.ThrowMergeException("RcEntryPur", "LangPref", this.LangPref, typedFromDisk.LangPref);
                }
                else
                {
                    this.LangPref = typedFromDisk.LangPref;
                }
            }
            
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        #endregion

        #region Load

        protected override Entity NewBasedOnCurrent()
        {
            RcEntryPur returnValue = new RcEntryPur();
            returnValue.LoadByKey(DHO.Key);

            return returnValue;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        #endregion

        #endregion

        #region Protected Methods

        #region Instance Static DLO Wrapper Methods

        /// <summary>
        /// Permanently deletes all records in the database.
        /// WARNING: Use this with extreme care!
        /// </summary>
        /// <returns>The number of records deleted</returns>
        /// <exception cref="Sage.Simply.Common.Utility.AuthenticationException">
        /// Current user is not authenticated to perform the Delete operation
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
        /// The database threw an exception while attempting to execute a query,
        /// which caused this method to throw.
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.UnhandledException">
        /// Unhandled exception occurred. Something very bad happened. Catch <code>UnhandledException</code>
        /// separately to take action in the case of such rare situations.
        /// </exception>
        public static int DeleteAll()
        {
            int returnValue = 0;
            try
            {
                returnValue = RcEntryPurDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // If we are handling exceptions in a transaction, let TM take over
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(e);
            }

            return returnValue;
        }

        /// <summary>
        /// Counts the number of rows in the database to which the user is granted Select access
        /// </summary>
        /// <returns>The number of records exist in the database.</returns>
        /// <exception cref="Sage.Simply.Common.Utility.AuthenticationException">
        /// Current user is not authenticated to perform the Select operation
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
        /// The database threw an exception while attempting to execute a query,
        /// which caused this method to throw.
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.UnhandledException">
        /// Unhandled exception occurred. Something very bad happened. Catch <code>UnhandledException</code>
        /// separately to take action in the case of such rare situations.
        /// </exception>
        public static long CountAll()
        {
            long returnValue = 0;
            try
            {
                returnValue = RcEntryPurDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // If we are handling exceptions in a transaction, let TM take over
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(e);
            }

            return returnValue;
        }

        /// <summary>
        /// Returns true if any of the entity exists in the data store, false otherwise.
        /// </summary>
        /// <returns>True if exists, otherwise false</returns>
        /// <exception cref="Sage.Simply.Common.Utility.AuthenticationException">
        /// Current user is not authenticated to perform the Select operation
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
        /// The database threw an exception while attempting to execute a query,
        /// which caused this method to throw.
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.UnhandledException">
        /// Unhandled exception occurred. Something very bad happened. Catch <code>UnhandledException</code>
        /// separately to take action in the case of such rare situations.
        /// </exception>
        public static bool DoesAnyExist()
        {
            bool returnValue = false;
            try
            {
                returnValue = RcEntryPurDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // If we are handling exceptions in a transaction, let TM take over
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(e);
            }

            return returnValue;
        }

        /// <summary>
        /// Deletes the record with the given id from the database.
        /// </summary>
        /// <param name="id">Id of the record to delete</param>
        public static void Delete(int id)
        {
            try
            {
                RcEntryPurDLO dlo = RcEntryPurDLO.Instance;
                KeyInfoBase[] keys = new KeyInfoBase[1];
                keys[0] = new KeyInfo<Int32>(id);
                dlo.DeleteKeys(keys, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // If we are handling exceptions in a transaction, let TM take over
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(e);
            }
        }

        #endregion

        #region Instance Methods that use GlobalOperation and do NOT throw AuthenticationExceptions and have SimplyEntities as parameters
        /// <summary>
        /// <para>Loads the object with field values given the entity key.</para>
        /// <para>This method will generally be invoked only by generated code.
        /// If this method is not found to be invoked by any code, it is a good
        /// indicator that this DLO may be obsolete</para>
        /// <para>Caller of this method must handle <CODE>DatabaseException</CODE> and
        /// <CODE>UnhandledException</CODE> that this method might throw.</para>
        /// </summary>
        /// <param name="id">Key value to use when loading the object</param>
        /// <returns>True on success, false if record with given keys is not found</returns>
        /// <exception cref="Sage.Simply.Common.Utility.AuthenticationException">
        /// Current user is not authenticated to perform the Select operation
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
        /// The database threw an exception while attempting to execute a query,
        /// which caused this method to throw.
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.UnhandledException">
        /// Unhandled exception occurred. Something very bad happened. Catch <code>UnhandledException</code>
        /// separately to take action in the case of such rare situations.
        /// </exception>
        public bool Load (int id)
        {
            bool returnValue = TryLoad(new KeyInfo<Int32>(id));
            if (returnValue)
            {
                PostPropertySet("", null);
            }

            return returnValue;
        }

        /// <summary>
        /// <para>Loads the object with field values given the entity key.</para>
        /// <para>This method will generally be invoked only by generated code.
        /// If this method is not found to be invoked by any code, it is a good
        /// indicator that this DLO may be obsolete.</para>
        /// <para>Do note that the Load method of this object does not automatically
        /// raise an exception if the entity does not exist. Entity can check if an
        /// entity exists by checking the IsAdded property</para>
        /// <para>Caller of this method must handle any <CODE>SimplyDomainException</CODE> that
        /// this method might throw.</para>
        /// </summary>
        /// <param name="id">Key value to use when loading the object</param>
        /// <exception cref="Sage.Simply.Common.Utility.AuthenticationException">
        /// Current user is not authenticated to perform the Select operation
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
        /// The database threw an exception while attempting to execute a query,
        /// which caused this method to throw.
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.UnhandledException">
        /// Unhandled exception occurred. Something very bad happened. Catch <code>UnhandledException</code>
        /// separately to take action in the case of such rare situations.
        /// </exception>
        public void LoadExists(int id)
        {
            this.Load(new KeyInfo<Int32>(id));
            PostPropertySet("", null);
        }


        #endregion

        #region Instance Static Methods that use GlobalOperation and do NOT throw AuthenticationExceptions and have SimplyEntities as parameters

        /// <summary>
        /// Returns true if the entity exists in the data store, false otherwise.
        /// </summary>
        /// <returns>True if exists, otherwise false</returns>
        /// <exception cref="Sage.Simply.Common.Utility.AuthenticationException">
        /// Current user is not authenticated to perform the Select operation
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
        /// The database threw an exception while attempting to execute a query,
        /// which caused this method to throw.
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.UnhandledException">
        /// Unhandled exception occurred. Something very bad happened. Catch <code>UnhandledException</code>
        /// separately to take action in the case of such rare situations.
        /// </exception>
		public static bool DoesExist (int id)
		{
			bool returnValue = false;
			try
			{
				returnValue = DoesEntityExist(new KeyInfo<Int32>(id), RcEntryPurDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException e)
			{
				// If we are handling exceptions in a transaction, let TM take over
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
				    throw;
				}

				DomainExceptionHandler.HandleException(e);
			}

			return returnValue;
		}
        #endregion


        #region Instance Static DLO Wrapper Methods - taking a List<KeyInfoBase>

        /// <summary>
        /// Deletes all rows from the database that matches the specified filter to which the user is granted
        /// Delete access.
        /// </summary>
        /// <exception cref="Sage.Simply.Common.Utility.AuthenticationException">
        /// Current user is not authenticated to perform the Delete operation
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">
        /// The database threw an exception while attempting to execute a query,
        /// which caused this method to throw.
        /// </exception>
        /// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.UnhandledException">
        /// Unhandled exception occurred. Something very bad happened. Catch <code>UnhandledException</code>
        /// separately to take action in the case of such rare situations.
        /// </exception>
        public static void Delete (EntityFilter filter)
        {
            try
            {
                RcEntryPurDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch(DatabaseException e)
            {
                // If we are handling exceptions in a transaction, let TM take over
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(e);
            }
        }
        #endregion


        #endregion

        #region Events
        #region Save and Delete Events

        public static event SavedEventHandler RcEntryPurSaved
        {
            add
            {
                AddStaticSavedEventHandler(value, typeof(RcEntryPur));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(RcEntryPur));
            }
        }

        public static event DeletedEventHandler RcEntryPurDeleted
        {
            add
            {
                AddStaticDeletedEventHandler(value, typeof(RcEntryPur));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(RcEntryPur));
            }
        }

        #endregion
        #endregion

    }
}
