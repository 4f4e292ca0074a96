/*
 * Gives PayrollSum records the shape of a typed, bindable entity list derived from
 * SimplyEntityList. The constructors put a PayrollSumDHODataSource (optionally async and
 * optionally paged) or a caller-supplied EntityDHOList under the base. The base turns each held
 * DHO into an entity through TransformDHO, which creates a PayrollSum through its parent/DHO
 * constructor. The typed Add, Remove, Insert, CopyTo and indexer forward to ListInterface, and
 * GetByKey does a keyed lookup by int. Database access for the list is routed to the PayrollSumDLO
 * singleton through the DLO override.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Sage.Simply.Domain.Entities.Collections
{
    [BindableEntityListAttribute( typeof( Sage.Simply.Domain.Entities.PayrollSum ) )]
    public class PayrollSumList : SimplyEntityList
    {
        #region Constructors

        public PayrollSumList( ) : base( new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList( new Sage.Simply.DataAccess.Collections.PayrollSumDHODataSource( ) ) )
        {
        }

        /// <summary>
        /// INTERNAL: Use this constructor only if you know exactly what you are doing,
        /// since it bypasses the normal DataSource construction/population processsing.
        /// </summary>
        /// <param name="dhos">Preferably a Sage.DALRONO.ACS.Framework.DataAccess.Collections.EntityDHOList.</param>
        public PayrollSumList( Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos ) : base( dhos )
        {
        }

        /// <summary>
        /// The async flag only affects how the data source is built; paging is decided by the
        /// constructor this one chains to.
        /// </summary>
        public PayrollSumList( bool wantsPages, bool async ) : this( new Sage.Simply.DataAccess.Collections.PayrollSumDHODataSource( async ), wantsPages )
        {
        }

        public PayrollSumList( Sage.Simply.DataAccess.Collections.PayrollSumDHODataSource dataSource, bool wantsPages ) : base( new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList( dataSource ), wantsPages )
        {
        }
        #endregion

        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO( Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho )
        {
            // Any DHO that is not a PayrollSumDHO fails this cast with InvalidCastException, so
            // the data source must produce only that type.
            Sage.Simply.DataAccess.PayrollSumDHO tdho = ( Sage.Simply.DataAccess.PayrollSumDHO )dho;
            // The resulting entity receives this list as its ITracksChanges parent, together with
            // the property name "Data", and the DHO is attached through SetDHO.
            return new PayrollSum( this, "Data", tdho );
        }
        #region Explicit List contract to strong type wrapper and other methods

        public int Add( PayrollSum payrollSum )
        {
            return this.ListInterface.Add( payrollSum );
        }

        public void Remove( PayrollSum payrollSum )
        {
            // ADO.NET EF doesn't have Remove, the About Framework only does Deletes, and there is no way to distinguish between the two types
            // of deletes, so we'll leave this the way it is, until EF/AF get smart.
            this.ListInterface.Remove( payrollSum );
        }

        public void Insert( int index, PayrollSum payrollSum )
        {
            this.ListInterface.Insert( index, payrollSum );
        }

        public int IndexOf( PayrollSum payrollSum )
        {
            return base.IndexOf( payrollSum );
        }

        public bool Contains( PayrollSum payrollSum )
        {
            return base.Contains( payrollSum );
        }

        public void CopyTo( PayrollSum[ ] array, int startIndex )
        {
            this.ListInterface.CopyTo( array, startIndex );
        }

        public PayrollSum GetByKey( int key )
        {
            // Lookup uses the same KeyInfo<int> key type that PayrollSum builds from an empId in
            // its load and delete methods.
            return ( PayrollSum )KeyedDataListInterface[ new KeyInfo<int>( key ) ];
        }

        public PayrollSum this[ int index ]
        {
            // The getter casts each stored item back to PayrollSum; the setter stores whatever
            // PayrollSum it is given through ListInterface.
            get { return ( PayrollSum )this.ListInterface[ index ]; }
            set { this.ListInterface[ index ] = value; }
        }

        #endregion

        protected override EntityDLO DLO
        {
            get
            {
                return PayrollSumDLO.Instance;
            }
        }

    }

}
