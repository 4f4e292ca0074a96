/*
 * Wraps one PayrollSumDHO record, keyed by the int EmpId, as a domain entity and adds load, merge,
 * delete, count and existence operations around it. Instance and static methods reach the database
 * only through the PayrollSumDLO singleton and the ConnectionManager global operation, and every
 * constructor sets MergeRule to IncomingWins. Merge reconciles this entity with a copy read from
 * disk one property at a time. It throws when a local edit and a disk change to the same property
 * disagree, then passes control to PerformSpecialMerging. All static database methods share one
 * error rule: a DatabaseException is rethrown inside a transaction and otherwise handed to
 * DomainExceptionHandler.
 */
using System;
using Sage.Simply.DataAccess;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    public class PayrollSum : PayrollSumBase
    {
        #region Constructors

        public PayrollSum( ) : base( )
        {
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.IncomingWins;
        }

        /// <summary>
        /// Used with a parent of type ITracksChanges; unlike the overload below, this one attaches
        /// no existing record.
        /// </summary>
        public PayrollSum( Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName ) : base( parent, parentPropertyName)
        {
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.IncomingWins;
        }

        public PayrollSum( Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.PayrollSumDHO dho) : base( parent, parentPropertyName)
        {
            // Attaches the record passed in, such as the one PayrollSumList.TransformDHO supplies,
            // so the entity exposes that record's values instead of an empty one.
            SetDHO( dho );
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.IncomingWins;
        }

        public PayrollSum( int empId )
        {
            // The key is written straight into MyDHO, so the DHO present after base construction
            // must already be a PayrollSumDHO. Nothing is loaded here; a later Load() reads the
            // record using this EmpId.
            MyDHO.EmpId = empId;
            MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.IncomingWins;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Typed view of the inherited DHO. The cast throws InvalidCastException if a DHO of
        /// another type was set; the int constructor, Load() and ResetAsAddedInternal all reach
        /// EmpId through it.
        /// </summary>
        protected PayrollSumDHO MyDHO
        {
            [DebuggerStepThrough]
            get { return ( PayrollSumDHO ) DHO; }
        }

        /// <summary>
        /// Exposes the record's key cast to KeyInfo&lt;int&gt;. The load and delete methods below
        /// build this same key type from an int empId.
        /// </summary>
        public KeyInfo<int> Key
        {
            [DebuggerStepThrough]
            get { return ( KeyInfo<int> )MyDHO.Key; }
        }

        #endregion

        protected override EntityDLO DLO
        {
            get
            {
                return PayrollSumDLO.Instance;
            }
        }

        /// <summary>
        /// LockNextPID, GetNextPID and IsStatusChanged add no logic of their own: each forwards to
        /// the PayrollSumDLO singleton with the ConnectionManager global operation.
        /// </summary>
        public override int LockNextPID()
        {
            return PayrollSumDLO.Instance.LockNextPID(
                ConnectionManager.Instance.GlobalOperation );
        }

        public override int GetNextPID()
        {
            return PayrollSumDLO.Instance.GetNextPID(
                ConnectionManager.Instance.GlobalOperation );
        }

        /// <summary>
        /// The answer comes from the DLO and the global operation, not from any field of this
        /// instance.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return PayrollSumDLO.Instance.IsStatusChanged(
                ConnectionManager.Instance.GlobalOperation );
        }

        /// <summary>
        /// Returns a new instance through the parameterless constructor, so the new object also
        /// starts with IncomingWins set.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new PayrollSum();
        }

        protected override EntityDHO CreateDHO()
        {
            // Supplies the concrete PayrollSumDHO that the MyDHO cast expects; any other type
            // returned here would make MyDHO throw.
            return new PayrollSumDHO();
        }

        #region Overridden Entity methods that need supplemental code

        public override bool Load()
        {
            // Uses the EmpId already held in the record as the key. For example, after new
            // PayrollSum(42), Load() tries key 42. This call resolves to Load(int) below and
            // passes back the result of TryLoad.
            bool ret = Load( MyDHO.EmpId );
            if ( ret )
            {
                // PostPropertySet is reached only when the load succeeded.
                this.PostPropertySet( String.Empty, null );
            }
            return ret;
        }

        /// <summary>
        /// Empty child collections that need to be loaded are refreshed from the database.
        /// Children that aren't loaded, are created and then loaded.
        /// Children and their descendants that are dirty or marked for deletion are resolved before trying to load.
        /// Children removed from their collections are also deleted, if already known to the database.
        /// Returns false if the entity doesn't already exist in the database.
        /// </summary>
        public bool LoadWithChildren( int empId )
        {
            // Converts empId to the KeyInfo<int> that the base overload takes; all child handling
            // is done by the base.
            return base.LoadWithChildren( new KeyInfo<int>( empId ) );
        }

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first and EmpId is cleared afterwards, so the zero is what
            // remains. An entity that held EmpId 42 ends up with EmpId 0.
            base.ResetAsAddedInternal();
            MyDHO.EmpId = 0;
        }

        public override void Merge( object fromDisk, bool throwIfMergeRequired )
        {
            #region Ensure we received an appropriate entity type

            // fromDisk must be a PayrollSum. Any other type, or null, makes the 'as' cast yield
            // null and produces a MergePropertyException with "none" as the property name.
            PayrollSum fdEntity = fromDisk as PayrollSum;
            if( fdEntity == null )
            {
                throw new MergePropertyException( "PayrollSum", "none", this, null );
            }

            #endregion

            #region Property-level merging

            		// Every property block below reuses origExists and origObj, and each block
            		// overwrites both before reading them.
            		bool origExists;
            		object origObj = null;


            // Each block applies the same three-way rule. GetOriginalFieldValue reports whether an
            // original value is recorded; if none is, the current value serves as the baseline. If
            // disk equals the baseline, nothing happens. If disk differs, a recorded original
            // exists and the current value also differs from disk, then both sides changed and a
            // MergePropertyException is thrown. Otherwise the disk value is taken.
            origExists = GetOriginalFieldValue( "EmpId", out origObj );
            if( !origExists )
            {
                origObj = EmpId;
            }
            if( !Object.Equals( origObj, fdEntity.EmpId ) )
            {
                // Only a recorded original counts as a local edit here. With none recorded, the
                // disk value is taken even though the current value differs from it.
                if( origExists && !Object.Equals( EmpId, fdEntity.EmpId ) )
                {
                    // The exception carries the entity name, the property name, the local value
                    // and the disk value.
                    throw new MergePropertyException( "PayrollSum", "EmpId", EmpId, fdEntity.EmpId );
                }
                else
                {
                    // EmpId is the key and is merged first, so a conflict on it throws before any
                    // other property has been changed.
                    EmpId = fdEntity.EmpId;
                }
            }

            origExists = GetOriginalFieldValue( "EIEarn", out origObj );
            if( !origExists )
            {
                origObj = EIEarn;
            }
            // Worked cases: original 100, current 120, disk 150 throws. Original 100, current 120,
            // disk 100 keeps 120. No original, current 100, disk 150 takes 150. Original 100,
            // current 150, disk 150 assigns 150 again.
            if( !Object.Equals( origObj, fdEntity.EIEarn ) )
            {
                if( origExists && !Object.Equals( EIEarn, fdEntity.EIEarn ) )
                {
                    throw new MergePropertyException( "PayrollSum", "EIEarn", EIEarn, fdEntity.EIEarn );
                }
                else
                {
                    EIEarn = fdEntity.EIEarn;
                }
            }

            origExists = GetOriginalFieldValue( "QTipSales", out origObj );
            if( !origExists )
            {
                origObj = QTipSales;
            }
            if( !Object.Equals( origObj, fdEntity.QTipSales ) )
            {
                if( origExists && !Object.Equals( QTipSales, fdEntity.QTipSales ) )
                {
                    throw new MergePropertyException( "PayrollSum", "QTipSales", QTipSales, fdEntity.QTipSales );
                }
                else
                {
                    QTipSales = fdEntity.QTipSales;
                }
            }

            origExists = GetOriginalFieldValue( "QTipFromSales", out origObj );
            if( !origExists )
            {
                origObj = QTipFromSales;
            }
            if( !Object.Equals( origObj, fdEntity.QTipFromSales ) )
            {
                if( origExists && !Object.Equals( QTipFromSales, fdEntity.QTipFromSales ) )
                {
                    throw new MergePropertyException( "PayrollSum", "QTipFromSales", QTipFromSales, fdEntity.QTipFromSales );
                }
                else
                {
                    QTipFromSales = fdEntity.QTipFromSales;
                }
            }

            origExists = GetOriginalFieldValue( "QTipOther", out origObj );
            if( !origExists )
            {
                origObj = QTipOther;
            }
            if( !Object.Equals( origObj, fdEntity.QTipOther ) )
            {
                if( origExists && !Object.Equals( QTipOther, fdEntity.QTipOther ) )
                {
                    throw new MergePropertyException( "PayrollSum", "QTipOther", QTipOther, fdEntity.QTipOther );
                }
                else
                {
                    QTipOther = fdEntity.QTipOther;
                }
            }

            origExists = GetOriginalFieldValue( "QTipAlloc", out origObj );
            if( !origExists )
            {
                origObj = QTipAlloc;
            }
            if( !Object.Equals( origObj, fdEntity.QTipAlloc ) )
            {
                if( origExists && !Object.Equals( QTipAlloc, fdEntity.QTipAlloc ) )
                {
                    // QTipAlloc and the blocks around it differ only in the property name given to
                    // GetOriginalFieldValue and to the exception.
                    throw new MergePropertyException( "PayrollSum", "QTipAlloc", QTipAlloc, fdEntity.QTipAlloc );
                }
                else
                {
                    QTipAlloc = fdEntity.QTipAlloc;
                }
            }

            origExists = GetOriginalFieldValue( "QTipFederalTaxTip", out origObj );
            if( !origExists )
            {
                origObj = QTipFederalTaxTip;
            }
            if( !Object.Equals( origObj, fdEntity.QTipFederalTaxTip ) )
            {
                if( origExists && !Object.Equals( QTipFederalTaxTip, fdEntity.QTipFederalTaxTip ) )
                {
                    throw new MergePropertyException( "PayrollSum", "QTipFederalTaxTip", QTipFederalTaxTip, fdEntity.QTipFederalTaxTip );
                }
                else
                {
                    QTipFederalTaxTip = fdEntity.QTipFederalTaxTip;
                }
            }

            origExists = GetOriginalFieldValue( "QTipTaxTip", out origObj );
            if( !origExists )
            {
                origObj = QTipTaxTip;
            }
            if( !Object.Equals( origObj, fdEntity.QTipTaxTip ) )
            {
                if( origExists && !Object.Equals( QTipTaxTip, fdEntity.QTipTaxTip ) )
                {
                    throw new MergePropertyException( "PayrollSum", "QTipTaxTip", QTipTaxTip, fdEntity.QTipTaxTip );
                }
                else
                {
                    QTipTaxTip = fdEntity.QTipTaxTip;
                }
            }

            origExists = GetOriginalFieldValue( "EmpEntDayAYtd", out origObj );
            if( !origExists )
            {
                origObj = EmpEntDayAYtd;
            }
            if( !Object.Equals( origObj, fdEntity.EmpEntDayAYtd ) )
            {
                if( origExists && !Object.Equals( EmpEntDayAYtd, fdEntity.EmpEntDayAYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "EmpEntDayAYtd", EmpEntDayAYtd, fdEntity.EmpEntDayAYtd );
                }
                else
                {
                    EmpEntDayAYtd = fdEntity.EmpEntDayAYtd;
                }
            }

            origExists = GetOriginalFieldValue( "EmpEntDayBYtd", out origObj );
            if( !origExists )
            {
                origObj = EmpEntDayBYtd;
            }
            if( !Object.Equals( origObj, fdEntity.EmpEntDayBYtd ) )
            {
                if( origExists && !Object.Equals( EmpEntDayBYtd, fdEntity.EmpEntDayBYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "EmpEntDayBYtd", EmpEntDayBYtd, fdEntity.EmpEntDayBYtd );
                }
                else
                {
                    EmpEntDayBYtd = fdEntity.EmpEntDayBYtd;
                }
            }

            origExists = GetOriginalFieldValue( "EmpEntDayCYtd", out origObj );
            if( !origExists )
            {
                origObj = EmpEntDayCYtd;
            }
            if( !Object.Equals( origObj, fdEntity.EmpEntDayCYtd ) )
            {
                if( origExists && !Object.Equals( EmpEntDayCYtd, fdEntity.EmpEntDayCYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "EmpEntDayCYtd", EmpEntDayCYtd, fdEntity.EmpEntDayCYtd );
                }
                else
                {
                    EmpEntDayCYtd = fdEntity.EmpEntDayCYtd;
                }
            }

            origExists = GetOriginalFieldValue( "EmpEntDayDYtd", out origObj );
            if( !origExists )
            {
                origObj = EmpEntDayDYtd;
            }
            if( !Object.Equals( origObj, fdEntity.EmpEntDayDYtd ) )
            {
                if( origExists && !Object.Equals( EmpEntDayDYtd, fdEntity.EmpEntDayDYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "EmpEntDayDYtd", EmpEntDayDYtd, fdEntity.EmpEntDayDYtd );
                }
                else
                {
                    EmpEntDayDYtd = fdEntity.EmpEntDayDYtd;
                }
            }

            origExists = GetOriginalFieldValue( "EmpEntDayEYtd", out origObj );
            if( !origExists )
            {
                origObj = EmpEntDayEYtd;
            }
            if( !Object.Equals( origObj, fdEntity.EmpEntDayEYtd ) )
            {
                if( origExists && !Object.Equals( EmpEntDayEYtd, fdEntity.EmpEntDayEYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "EmpEntDayEYtd", EmpEntDayEYtd, fdEntity.EmpEntDayEYtd );
                }
                else
                {
                    EmpEntDayEYtd = fdEntity.EmpEntDayEYtd;
                }
            }

            origExists = GetOriginalFieldValue( "UserDefinedExpAYtd", out origObj );
            if( !origExists )
            {
                origObj = UserDefinedExpAYtd;
            }
            if( !Object.Equals( origObj, fdEntity.UserDefinedExpAYtd ) )
            {
                if( origExists && !Object.Equals( UserDefinedExpAYtd, fdEntity.UserDefinedExpAYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "UserDefinedExpAYtd", UserDefinedExpAYtd, fdEntity.UserDefinedExpAYtd );
                }
                else
                {
                    UserDefinedExpAYtd = fdEntity.UserDefinedExpAYtd;
                }
            }

            origExists = GetOriginalFieldValue( "UserDefinedExpBYtd", out origObj );
            if( !origExists )
            {
                origObj = UserDefinedExpBYtd;
            }
            if( !Object.Equals( origObj, fdEntity.UserDefinedExpBYtd ) )
            {
                if( origExists && !Object.Equals( UserDefinedExpBYtd, fdEntity.UserDefinedExpBYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "UserDefinedExpBYtd", UserDefinedExpBYtd, fdEntity.UserDefinedExpBYtd );
                }
                else
                {
                    UserDefinedExpBYtd = fdEntity.UserDefinedExpBYtd;
                }
            }

            origExists = GetOriginalFieldValue( "UserDefinedExpCYtd", out origObj );
            if( !origExists )
            {
                origObj = UserDefinedExpCYtd;
            }
            if( !Object.Equals( origObj, fdEntity.UserDefinedExpCYtd ) )
            {
                if( origExists && !Object.Equals( UserDefinedExpCYtd, fdEntity.UserDefinedExpCYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "UserDefinedExpCYtd", UserDefinedExpCYtd, fdEntity.UserDefinedExpCYtd );
                }
                else
                {
                    UserDefinedExpCYtd = fdEntity.UserDefinedExpCYtd;
                }
            }

            origExists = GetOriginalFieldValue( "UserDefinedExpDYtd", out origObj );
            if( !origExists )
            {
                origObj = UserDefinedExpDYtd;
            }
            if( !Object.Equals( origObj, fdEntity.UserDefinedExpDYtd ) )
            {
                if( origExists && !Object.Equals( UserDefinedExpDYtd, fdEntity.UserDefinedExpDYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "UserDefinedExpDYtd", UserDefinedExpDYtd, fdEntity.UserDefinedExpDYtd );
                }
                else
                {
                    UserDefinedExpDYtd = fdEntity.UserDefinedExpDYtd;
                }
            }

            origExists = GetOriginalFieldValue( "UserDefinedExpEYtd", out origObj );
            if( !origExists )
            {
                origObj = UserDefinedExpEYtd;
            }
            if( !Object.Equals( origObj, fdEntity.UserDefinedExpEYtd ) )
            {
                if( origExists && !Object.Equals( UserDefinedExpEYtd, fdEntity.UserDefinedExpEYtd ) )
                {
                    throw new MergePropertyException( "PayrollSum", "UserDefinedExpEYtd", UserDefinedExpEYtd, fdEntity.UserDefinedExpEYtd );
                }
                else
                {
                    UserDefinedExpEYtd = fdEntity.UserDefinedExpEYtd;
                }
            }

            // Blocks run in order, so a throw in a later block such as this one leaves every
            // earlier property already updated from disk.
            origExists = GetOriginalFieldValue( "ExtraTaxYTD", out origObj );
            if( !origExists )
            {
                origObj = ExtraTaxYTD;
            }
            if( !Object.Equals( origObj, fdEntity.ExtraTaxYTD ) )
            {
                if( origExists && !Object.Equals( ExtraTaxYTD, fdEntity.ExtraTaxYTD ) )
                {
                    throw new MergePropertyException( "PayrollSum", "ExtraTaxYTD", ExtraTaxYTD, fdEntity.ExtraTaxYTD );
                }
                else
                {
                    ExtraTaxYTD = fdEntity.ExtraTaxYTD;
                }
            }

            origExists = GetOriginalFieldValue( "PensionEarn", out origObj );
            if( !origExists )
            {
                origObj = PensionEarn;
            }
            if( !Object.Equals( origObj, fdEntity.PensionEarn ) )
            {
                if( origExists && !Object.Equals( PensionEarn, fdEntity.PensionEarn ) )
                {
                    throw new MergePropertyException( "PayrollSum", "PensionEarn", PensionEarn, fdEntity.PensionEarn );
                }
                else
                {
                    PensionEarn = fdEntity.PensionEarn;
                }
            }

            origExists = GetOriginalFieldValue( "QPipEarn", out origObj );
            if( !origExists )
            {
                origObj = QPipEarn;
            }
            if( !Object.Equals( origObj, fdEntity.QPipEarn ) )
            {
                if( origExists && !Object.Equals( QPipEarn, fdEntity.QPipEarn ) )
                {
                    throw new MergePropertyException( "PayrollSum", "QPipEarn", QPipEarn, fdEntity.QPipEarn );
                }
                else
                {
                    QPipEarn = fdEntity.QPipEarn;
                }
            }


            #endregion

            // perform custom merging to handle "N/A" properties or otherwise confusing merging.
            PerformSpecialMerging( fromDisk, throwIfMergeRequired );
        }

        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent( )
        {
            // Builds a separate entity and reloads it from the database by this entity's current
            // key. This method copies none of this entity's values into it.
            PayrollSum newSum = new PayrollSum();
            // LoadByKey runs the base Load(KeyInfoBase) on newSum and passes the key object
            // unchanged instead of going through an int.
            newSum.LoadByKey( this.DHO.Key );
            return newSum;
        }

        private void LoadByKey( KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        #endregion

        #region STATIC methods

        /// <summary>
        /// The static methods all follow one pattern. They call the DLO with the global operation.
        /// On DatabaseException they rethrow while a transaction is open, so the failure reaches
        /// the code running that transaction. Otherwise they hand the exception to
        /// DomainExceptionHandler and return the initial value.
        /// </summary>
        public static int DeleteAll( )
        {
            // Stays 0 if the delete fails outside a transaction and the handler returns, so a
            // result of 0 can mean either no rows or a handled failure.
            int count = 0;
            try
            {
            	count = PayrollSumDLO.Instance.DeleteAll( ConnectionManager.Instance.GlobalOperation );
            }
            catch( Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbEx )
            {
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException( dbEx );
                }
            }
            return count;
        }

        public static long CountAll( )
        {
            // CountAll uses a long count; a handled failure leaves it at 0.
            long count = 0;
            try
            {
            	count = PayrollSumDLO.Instance.CountAll( ConnectionManager.Instance.GlobalOperation );
            }
            catch( Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbEx )
            {
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException( dbEx );
                }
            }
            return count;
        }

        public static bool DoesAnyExist( )
        {
            // A handled failure returns false, the same answer as for an empty table.
            bool doesExist = false;
            try
            {
            	doesExist = PayrollSumDLO.Instance.DoesAnyExist( ConnectionManager.Instance.GlobalOperation );
            }
            catch( Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbEx )
            {
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException( dbEx );
                }
            }
            return doesExist;
        }

        /// <summary>
        /// Deletes a PayrollSum record from the database, using the supplied key.
        /// </summary>
        /// <param name="empId"></param>
        public static void Delete( int empId )
        {
            try
            {
                // The single key is wrapped in a one-element KeyInfoBase array because DeleteKeys
                // takes a set of keys; this method returns no count.
                PayrollSumDLO dlo = PayrollSumDLO.Instance;
                dlo.DeleteKeys( new KeyInfoBase[ ] { new KeyInfo<int>( empId ) }, ConnectionManager.Instance.GlobalOperation );
            }
            catch( Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbEx )
            {
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                    throw;
                else
                    DomainExceptionHandler.HandleException( dbEx );
            }
        }

        public bool Load( int empId)
        {
            // The result of TryLoad is returned as is, and PostPropertySet runs only when that
            // result is true; when TryLoad returns false, nothing else happens.
            bool ret = base.TryLoad(new KeyInfo<int>( empId ));

            if ( ret )
            {
                this.PostPropertySet( String.Empty, null );
            }
            return ( ret );
        }
        /// <summary>
        /// Will attempt to load this from the database. If the record isn't there,
        /// it will throw an exception.
        /// </summary>
        /// <param name="empId"></param>
        public void LoadExists( int empId)
        {
            // Uses base.Load rather than TryLoad and returns nothing. PostPropertySet runs
            // whenever base.Load returns, and a missing record is reported only by whatever
            // base.Load does.
            base.Load(new KeyInfo<int>( empId ));
            this.PostPropertySet( String.Empty, null );
        }
        /// <summary>
        /// Checks to see if a record exists, using the key provided.
        /// </summary>
        /// <param name="empId"></param>
        public static bool DoesExist( int empId)
        {
            // Starts as false, which is also what a handled failure returns.
            bool result = false;
            try
            {
                // Existence is checked through Entity.DoesEntityExist with this type's DLO,
                // without loading the record into an instance.
                result = Entity.DoesEntityExist( new KeyInfo<int>( empId ), PayrollSumDLO.Instance, ConnectionManager.Instance.GlobalOperation );
            }
            catch( Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbEx )
            {
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                {
                    // No else is needed, because throw leaves the method; the handler therefore
                    // runs only outside a transaction.
                    throw;
                }
                DomainExceptionHandler.HandleException( dbEx );
            }

            return result;
        }

        public static void Delete( EntityFilter filter )
        {
            try
            {
            	// The filter is passed to the DLO unchanged, and this method reports no count of
            	// deleted rows.
            	PayrollSumDLO.Instance.Delete( filter, ConnectionManager.Instance.GlobalOperation );
            }
            catch( Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbEx )
            {
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                {
                    throw;
                }
                DomainExceptionHandler.HandleException( dbEx );
            }
        }

        #endregion

        #region STATIC events

        /// <summary>
        /// Occurrs after the PayrollSum entity has been saved successfully.
        /// </summary>
        public static event SavedEventHandler PayrollSumSaved
        {
            add
            {
                // Handlers are registered with Entity against typeof(PayrollSum), so a
                // subscription belongs to the type as a whole rather than to a single object.
                Entity.AddStaticSavedEventHandler( value, typeof( PayrollSum ) );
            }
            remove
            {
                Entity.RemoveStaticSavedEventHandler( value, typeof( PayrollSum ) );
            }
        }

        /// <summary>
        /// Occurrs after the PayrollSum entity has been deleted successfully.
        /// </summary>
        public static event DeletedEventHandler PayrollSumDeleted
        {
            add
            {
                // The deleted event uses the same per-type registration as PayrollSumSaved,
                // through its own add and remove pair on Entity.
                Entity.AddStaticDeletedEventHandler( value, typeof( PayrollSum ) );
            }
            remove
            {
                Entity.RemoveStaticDeletedEventHandler( value, typeof( PayrollSum ) );
            }
        }

        #endregion

    }
}
