#region Using Directives

using System;
using System.Diagnostics;
using System.Linq;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;

#endregion


namespace Sage.Simply.Domain.Entities
{
    #region JournalEntry

    /// <summary>
    /// Base for a journal entry header whose fields live in a JournalEntryDHO; subclasses supply
    /// the account line type and the list that holds those lines.
    /// </summary>
    public abstract class JournalEntry : SimplyEntity
    {

        #region Constructors

        /// <summary>
        /// Create a new JournalEntry object
        /// </summary>
        public JournalEntry ()
        {
            // Every constructor sets the merge rule to Disallowed, so an entry never inherits a
            // more permissive rule from the base.
            this.MergeRule = TableMergeRule.Disallowed ;
        }

        /// <summary>
        /// Create a new JournalEntry object, sent the parent and parentPropertyName.
        /// </summary>
        /// <param name="parent">The parent ITracksChanges object</param>
        /// <param name="parentPropertyName">The parent property name.</param>
        public JournalEntry ( ITracksChanges parent , string parentPropertyName )
            : base ( parent , parentPropertyName )
        {
            this.MergeRule = TableMergeRule.Disallowed ;
        }

        /// <summary>
        /// Create a new JournalEntry object, sent the parent,parentPropertyName and Data Holding Object.
        /// </summary>
        /// <param name="parent">The parent ITracksChanges object</param>
        /// <param name="parentPropertyName">The parent property name.</param>
        /// <param name="dho">The JournalEntryDHO</param>
        public JournalEntry ( ITracksChanges parent , string parentPropertyName , JournalEntryDHO dho )
            : base ( parent , parentPropertyName )
        {
            // The DHO is attached before the merge rule is set, so the field accessors are already
            // backed when the entity is first touched.
            this.SetDHO ( dho ) ;
            this.MergeRule = TableMergeRule.Disallowed ;
        }

        #endregion

        #region Collections

        /// <summary>
        /// Factory for the line type that AddNewAccountLine appends; subclasses decide the concrete
        /// line class.
        /// </summary>
        protected abstract JEntAcctLine CreateJEntAcctLine ( ) ;

        public abstract IBasicList JournalAccounts { get; }

        #endregion

        #region DHO

        /// <summary>
        /// Gets the JournalEntryDHO wrapped by this entity
        /// </summary>
        protected JournalEntryDHO MyDHO
        {
            [DebuggerStepThrough]
            get { return ( JournalEntryDHO ) this.DHO ; }
        }

        #endregion

        #region Fields

        #region JourDate

        /// <summary>
        /// Gets and sets the JourDate property
        /// </summary>
        ///
        public virtual DateTime ? JourDate
        {
            [DebuggerStepThrough]
            get { return MyDHO.JourDate ; }
            set
            {
                // A set to the same value returns early, so no change is recorded and
                // PrePropertySet and PostPropertySet are not called.
                if ( JourDate != value )
                {
                    // PrePropertySet gets the old value before the DHO is written; calling it
                    // after the write would record the new value as the old one.
                    PrePropertySet( "JourDate" , JourDate , value ) ;
                    try
                    {
                        MyDHO.JourDate = value ;
                    }
                    finally
                    {
                        // PostPropertySet runs in a finally block, so the change bracket is closed
                        // even when the DHO write throws.
                        PostPropertySet( "JourDate" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region Module

        /// <summary>
        /// Gets and sets the Module property
        /// </summary>
        ///
        public virtual MODULES Module
        {
            [DebuggerStepThrough]
            get { return MyDHO.Module ; }
            set
            {
                if ( Module != value )
                {
                    PrePropertySet( "Module" , Module , value ) ;
                    try
                    {
                        MyDHO.Module = value ;
                    }
                    finally
                    {
                        PostPropertySet( "Module" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region Type

        /// <summary>
        /// Gets and sets the Type property
        /// </summary>
        ///
        public virtual JOURNALTYPES Type
        {
            [DebuggerStepThrough]
            get { return MyDHO.Type ; }
            set
            {
                if ( Type != value )
                {
                    PrePropertySet( "Type" , Type , value ) ;
                    try
                    {
                        MyDHO.Type = value ;
                    }
                    finally
                    {
                        PostPropertySet( "Type" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region Source

        /// <summary>
        /// Gets and sets the Source property
        /// </summary>
        ///
        public virtual string Source
        {
            [DebuggerStepThrough]
            get { return MyDHO.Source ; }
            set
            {
                if ( Source != value )
                {
                    PrePropertySet( "Source" , Source , value ) ;
                    try
                    {
                        MyDHO.Source = value ;
                    }
                    finally
                    {
                        PostPropertySet( "Source" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region Comment

        /// <summary>
        /// Gets and sets the Comment property
        /// </summary>
        ///
        public virtual string Comment
        {
            [DebuggerStepThrough]
            get { return MyDHO.Comment ; }
            set
            {
                if ( Comment != value )
                {
                    PrePropertySet( "Comment" , Comment , value ) ;
                    try
                    {
                        MyDHO.Comment = value ;
                    }
                    finally
                    {
                        PostPropertySet( "Comment" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region Currency

        /// <summary>
        /// Gets and sets the Currency property
        /// </summary>
        ///
        public virtual CurrencyInfo Currency
        {
            // The DHO keeps only a currency ID, and each get resolves a CurrencyInfo through
            // Currencies.Instance.
            get { return Currencies.Instance.GetCurrency ( MyDHO.Currency ) ; }
            set
            {
                // Currencies are compared and tracked by ID only, so a CurrencyInfo with the same
                // ID but other details is not seen as a change; value must not be null.
                if ( Currency.ID != value.ID )
                {
                    PrePropertySet( "Currency" , Currency.ID , value.ID ) ;
                    try
                    {
                        MyDHO.Currency = value.ID ;
                    }
                    finally
                    {
                        PostPropertySet( "Currency" , value.ID ) ;
                    }

                }
            }
        }
        #endregion
        #region ExchRate

        /// <summary>
        /// Gets and sets the ExchRate property
        /// </summary>
        ///
        public virtual double ExchRate
        {
            [DebuggerStepThrough]
            get { return MyDHO.ExchRate ; }
            set
            {
                if ( ExchRate != value )
                {
                    PrePropertySet( "ExchRate" , ExchRate , value ) ;
                    try
                    {
                        MyDHO.ExchRate = value ;
                    }
                    finally
                    {
                        PostPropertySet( "ExchRate" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region RecId

        /// <summary>
        /// Gets and sets the RecId property
        /// </summary>
        ///
        public virtual int RecId
        {
            [DebuggerStepThrough]
            get { return MyDHO.RecId ; }
            set
            {
                if ( RecId != value )
                {
                    PrePropertySet( "RecId" , RecId , value ) ;
                    try
                    {
                        MyDHO.RecId = value ;
                    }
                    finally
                    {
                        PostPropertySet( "RecId" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region PymtClass

        /// <summary>
        /// Gets and sets the PymtClass property
        /// </summary>
        ///
        public virtual short PymtClass
        {
            [DebuggerStepThrough]
            get { return MyDHO.PymtClass ; }
            set
            {
                if ( PymtClass != value )
                {
                    PrePropertySet( "PymtClass" , PymtClass , value ) ;
                    try
                    {
                        MyDHO.PymtClass = value ;
                    }
                    finally
                    {
                        PostPropertySet( "PymtClass" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region Comment2

        /// <summary>
        /// Gets and sets the Comment2 property
        /// </summary>
        ///
        public virtual string Comment2
        {
            [DebuggerStepThrough]
            get { return MyDHO.Comment2 ; }
            set
            {
                if ( Comment2 != value )
                {
                    PrePropertySet( "Comment2" , Comment2 , value ) ;
                    try
                    {
                        MyDHO.Comment2 = value ;
                    }
                    finally
                    {
                        PostPropertySet( "Comment2" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region Cmt2Date

        /// <summary>
        /// Gets and sets the Cmt2Date property
        /// </summary>
        ///
        public virtual DateTime ? Cmt2Date
        {
            [DebuggerStepThrough]
            get { return MyDHO.Cmt2Date ; }
            set
            {
                if ( Cmt2Date != value )
                {
                    PrePropertySet( "Cmt2Date" , Cmt2Date , value ) ;
                    try
                    {
                        MyDHO.Cmt2Date = value ;
                    }
                    finally
                    {
                        PostPropertySet( "Cmt2Date" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region ID

        /// <summary>
        /// Gets and sets the ID property
        /// </summary>
        ///
        public virtual int ID
        {
            [DebuggerStepThrough]
            get { return MyDHO.ID ; }
            set
            {
                if ( ID != value )
                {
                    PrePropertySet( "ID" , ID , value ) ;
                    try
                    {
                        MyDHO.ID = value ;
                    }
                    finally
                    {
                        PostPropertySet( "ID" , value ) ;
                    }
                }
            }
        }
        #endregion
        #region CompId

        /// <summary>
        /// Gets and sets the CompId property
        /// </summary>
        ///
        public virtual int CompId
        {
            [DebuggerStepThrough]
            get { return MyDHO.CompId ; }
            set
            {
                if ( CompId != value )
                {
                    PrePropertySet( "CompId" , CompId , value ) ;
                    try
                    {
                        MyDHO.CompId = value ;
                    }
                    finally
                    {
                        PostPropertySet( "CompId" , value ) ;
                    }
                }
            }
        }
        #endregion

        #endregion


        #region Methods

        #region Entity interface support
        /// <summary>
        /// Reject the changes to the object and property changes.
        /// </summary>
        /// <remarks>
        /// This will recursively RejectChanges on the owned properties, e.g. sub entities, lists, reference ff properties that
        /// correspond to data content.
        /// </remarks>
        public override void RejectChanges ( )
        {
            base.RejectChanges ( ) ;
        }



        /// <summary>
        /// The body is empty, so attach and detach do nothing here beyond what the base does.
        /// </summary>
        private void DetachFromWrappers ( )
        {
        }


        /// <summary>
        /// Attach the object to the DHO
        /// </summary>
        /// <param name="dho"></param>
        protected override void AttachToDataSource ( EntityDHO dho )
        {
            // Wrappers are released before the base rebinds, so they are not left holding the
            // previous DHO.
            DetachFromWrappers ( ) ;
            base.AttachToDataSource ( dho ) ;
        }


        /// <summary>
        /// Detach from the DHO
        /// </summary>
        protected override void DetachFromDataSource ( )
        {
            DetachFromWrappers ( ) ;
            base.DetachFromDataSource ( ) ;
        }
        /// <summary>
        /// Reset as added without resetting the sue number
        /// </summary>
        protected override void ResetAsAddedInternal ( )
        {
            base.ResetAsAddedInternal ( ) ;
        }
        /// <summary>
        /// Merge the on disk entity with this one, based on the rules of merge ability.
        /// </summary>
        /// <remarks>
        /// This will throw exceptions if the merge is disallowed, or if a conflict is detected.
        /// At the end, the callers instance will be modified to include the merged properties.
        /// </remarks>
        /// <param name="fromDisk">The entity as it currently exists on the server.</param>
        /// <param name="throwIfMergeRequired">True if the merge operation should for a merge failure when
        /// the other entity has old data</param>
        public override void Merge ( object fromDisk , bool throwIfMergeRequired )
        {
            // A fromDisk that is not a JournalEntry, null included, is reported as a merge failure
            // on the property "none".
            JournalEntry fromDiskEnt = fromDisk as JournalEntry ;
            if ( fromDiskEnt == null )
            {
                throw new MergePropertyException ( "JournalEntry" , "none" , this , null ) ;
            }

            #region JourDate
            // Each field follows the same three-way rule. If the on-disk value equals the original
            // value, the local value is kept. If it differs and the local value was never changed,
            // the disk value is copied in. If both sides changed to different values, the merge
            // throws. If both sides changed to the same value, the merge passes.
            object origValue;
            // When there is no original, the current value stands in for it, so any difference on
            // disk counts as a disk-only change and is taken without a conflict.
            bool hasOriginal = GetOriginalFieldValue ( "JourDate" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.JourDate ;
            if ( !Object.Equals ( origValue , fromDiskEnt.JourDate ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.JourDate , fromDiskEnt.JourDate ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "JourDate" , this.JourDate ,
                        fromDiskEnt.JourDate ) ;
                }
                // Assigning through the property setter marks the field as changed again on this
                // instance.
                this.JourDate = fromDiskEnt.JourDate ;
            }
            #endregion
            #region Module
            hasOriginal = GetOriginalFieldValue ( "Module" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.Module ;
            if ( !Object.Equals ( origValue , fromDiskEnt.Module ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.Module , fromDiskEnt.Module ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "Module" , this.Module ,
                        fromDiskEnt.Module ) ;
                }
                this.Module = fromDiskEnt.Module ;
            }
            #endregion
            #region Type
            hasOriginal = GetOriginalFieldValue ( "Type" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.Type ;
            if ( !Object.Equals ( origValue , fromDiskEnt.Type ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.Type , fromDiskEnt.Type ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "Type" , this.Type ,
                        fromDiskEnt.Type ) ;
                }
                this.Type = fromDiskEnt.Type ;
            }
            #endregion
            #region Source
            hasOriginal = GetOriginalFieldValue ( "Source" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.Source ;
            if ( !Object.Equals ( origValue , fromDiskEnt.Source ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.Source , fromDiskEnt.Source ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "Source" , this.Source ,
                        fromDiskEnt.Source ) ;
                }
                this.Source = fromDiskEnt.Source ;
            }
            #endregion
            #region Comment
            hasOriginal = GetOriginalFieldValue ( "Comment" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.Comment ;
            if ( !Object.Equals ( origValue , fromDiskEnt.Comment ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.Comment , fromDiskEnt.Comment ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "Comment" , this.Comment ,
                        fromDiskEnt.Comment ) ;
                }
                this.Comment = fromDiskEnt.Comment ;
            }
            #endregion
            #region Currency
            hasOriginal = GetOriginalFieldValue ( "Currency" , out origValue ) ;
            // Currency follows the same three-way rule as the other fields, compared by
            // currency ID, since the original value is tracked as an ID.
            if ( !hasOriginal )
                origValue = this.Currency.ID ;
            if ( !Object.Equals ( origValue , fromDiskEnt.Currency.ID ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.Currency.ID , fromDiskEnt.Currency.ID ) )
                {
                    throw new MergePropertyException ( "JournalEntry" , "Currency" , this.Currency ,
                        fromDiskEnt.Currency ) ;
                }
                this.Currency = fromDiskEnt.Currency ;
            }
            #endregion
            #region ExchRate
            hasOriginal = GetOriginalFieldValue ( "ExchRate" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.ExchRate ;
            // ExchRate is a double boxed into object, so Object.Equals compares exactly and a tiny
            // rounding difference counts as a change.
            if ( !Object.Equals ( origValue , fromDiskEnt.ExchRate ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.ExchRate , fromDiskEnt.ExchRate ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "ExchRate" , this.ExchRate ,
                        fromDiskEnt.ExchRate ) ;
                }
                this.ExchRate = fromDiskEnt.ExchRate ;
            }
            #endregion
            #region RecId
            hasOriginal = GetOriginalFieldValue ( "RecId" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.RecId ;
            if ( !Object.Equals ( origValue , fromDiskEnt.RecId ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.RecId , fromDiskEnt.RecId ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "RecId" , this.RecId ,
                        fromDiskEnt.RecId ) ;
                }
                this.RecId = fromDiskEnt.RecId ;
            }
            #endregion
            #region PymtClass
            hasOriginal = GetOriginalFieldValue ( "PymtClass" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.PymtClass ;
            if ( !Object.Equals ( origValue , fromDiskEnt.PymtClass ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.PymtClass , fromDiskEnt.PymtClass ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "PymtClass" , this.PymtClass ,
                        fromDiskEnt.PymtClass ) ;
                }
                this.PymtClass = fromDiskEnt.PymtClass ;
            }
            #endregion
            #region Comment2
            hasOriginal = GetOriginalFieldValue ( "Comment2" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.Comment2 ;
            if ( !Object.Equals ( origValue , fromDiskEnt.Comment2 ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.Comment2 , fromDiskEnt.Comment2 ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "Comment2" , this.Comment2 ,
                        fromDiskEnt.Comment2 ) ;
                }
                this.Comment2 = fromDiskEnt.Comment2 ;
            }
            #endregion
            #region Cmt2Date
            hasOriginal = GetOriginalFieldValue ( "Cmt2Date" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.Cmt2Date ;
            if ( !Object.Equals ( origValue , fromDiskEnt.Cmt2Date ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.Cmt2Date , fromDiskEnt.Cmt2Date ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "Cmt2Date" , this.Cmt2Date ,
                        fromDiskEnt.Cmt2Date ) ;
                }
                this.Cmt2Date = fromDiskEnt.Cmt2Date ;
            }
            #endregion
            #region ID
            // ID and CompId are merged the same way as ordinary fields, so a key that differs on
            // disk is either copied in or raised as a conflict.
            hasOriginal = GetOriginalFieldValue ( "ID" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.ID ;
            if ( !Object.Equals ( origValue , fromDiskEnt.ID ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.ID , fromDiskEnt.ID ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "ID" , this.ID ,
                        fromDiskEnt.ID ) ;
                }
                this.ID = fromDiskEnt.ID ;
            }
            #endregion
            #region CompId
            hasOriginal = GetOriginalFieldValue ( "CompId" , out origValue ) ;
            if ( !hasOriginal )
                origValue = this.CompId ;
            if ( !Object.Equals ( origValue , fromDiskEnt.CompId ) )
            {
                // The property has been changed on disk.
                if ( hasOriginal &&
                    !Object.Equals ( this.CompId , fromDiskEnt.CompId ) )
                {
                    // ok, it we didn't have the merge do it, and the value is different now, we have a conflict.
                    throw new MergePropertyException ( "JournalEntry" , "CompId" , this.CompId ,
                        fromDiskEnt.CompId ) ;
                }
                this.CompId = fromDiskEnt.CompId ;
            }
            #endregion
            // Runs only after every header field has merged without a conflict; any conflict
            // thrown above skips it.
            PerformSpecialMerging ( fromDisk , throwIfMergeRequired ) ;
        }

        #endregion // Entity interface support
        #region utility methods
        /// <summary>
        /// Is the Journal Entry foreign paid in a home transaction.
        /// </summary>
        public bool IsForeignEntry
        {
            get
            {
                // An entry counts as foreign only while the company has multi-currency turned on;
                // with it off, even a non-home currency reads as not foreign.
                return CompOther.Instance.UseMultiCurr && !Currency.IsHome ;
            }
        }
        
        /// <summary>
        /// Sets the key fields before loading, because LoadWithChildren reads KeyAsBaseType. This
        /// overload always uses company ID 1.
        /// </summary>
        public bool ReadWholeRecord(int jourNum)
        {
            this.ID = jourNum ;
            // Setting the key fires change tracking for ID and CompId before the load.
            this.CompId = 1 ;

            return LoadWithChildren(KeyAsBaseType) ;
        }

        public bool ReadWholeRecord(int jourNum, int companyID)
        {
            this.ID = jourNum ;
            this.CompId = companyID ;

            return LoadWithChildren(KeyAsBaseType) ;
        }

        #endregion

        public bool IsReversedOrReversal ( )
        {
            // True for both the reversing entry and the entry it reversed.
            return Type == JOURNALTYPES.Reversal || Type == JOURNALTYPES.Reversed ;
        }

        #region CRUD

        public JEntAcctLine AddNewAccountLine ( )
        {
            JEntAcctLine jEntAcctLine = this.CreateJEntAcctLine ( ) ;
            // The new line is appended at the end of JournalAccounts; its line number is not set
            // here.
            this.JournalAccounts.Add ( jEntAcctLine ) ;
            return jEntAcctLine ;
        }

        public virtual void CreateNewJournalEntry ( )
        {
            // The ID is saved first because ResetAsAdded could clear it, and it is written back
            // right after; the company is forced to 1.
            int savedId = this.ID ;

            this.ResetAsAdded ( ) ;

            this.ID = savedId ;
            this.CompId = 1 ;


            // Account lines are numbered 1, 2, 3 in list order. Each line's project lines start
            // again at 1 and take the number of their account line. For example, the second
            // account line with three project lines gives LineNumAc 2 and LineNumPj 1, 2 and 3.
            short lineNum = 0 ;
            for ( int i = 0 ; i < this.JournalAccounts.Count ; i ++ )
            {
                JEntAcctLine acctLine = ( JEntAcctLine ) this.JournalAccounts [ i ] ;
                // LineNum is a short, so beyond 32767 lines the pre-increment wraps to a negative
                // value without throwing.
                acctLine.LineNum = ++ lineNum ;

                short projectLineNum = 0 ;

                for ( int j = 0 ; j < acctLine.ProjectLines.Count ; j ++ )
                {
                    JEntProjLine projLine = ( JEntProjLine ) acctLine.ProjectLines [ j ] ;

                    projLine.LineNumAc = lineNum ;
                    projLine.LineNumPj = ++ projectLineNum ;
                }
            }

            this.SetTaxRecords ( ) ;

            // Saves with the new numbering; the numbers are not checked against rows already
            // stored.
            this.Save ( ) ;
        }

        #endregion CRUD

        #region Visibility



        /// <summary>
        /// Only the debit side is returned. AccumulateCreditDebit splits each line's amount into
        /// the two running totals by account number, and the other total is dropped.
        /// </summary>
        public Money GetTotal ( )
        {
            // Both totals start at 0, so an entry with no lines gives a zero Money in the entry
            // currency.
            double fromdouble = 0 ;
            double todouble = 0 ;
            foreach ( JEntAcctLine item in this.JournalAccounts )
            {
                AccountRanges.Instance.AccumulateCreditDebit ( item.AccountNumber , AmountToAccumulate ( item ) ,
                    ref fromdouble , ref todouble ) ;
            }
            return new Money ( fromdouble , this.Currency ) ;
        }

        protected virtual void SetTaxRecords ( )
        {
        }

        private double AmountToAccumulate ( JEntAcctLine acctLine )
        {
            // Uses the home amount when the entry currency is home and the foreign amount
            // otherwise, so the total is always in this.Currency.
            return this.Currency.IsHome
                              ? acctLine.HomeAmount.Amount
                              : acctLine.ForeignAmount.Amount ;
        }

        #endregion
        #endregion // Methods
    }
    #endregion // JournalEntry
}
