/*
 * Presents PayrollSumLY rows as a strongly typed, bindable list of entities on top of
 * SimplyEntityList. Each constructor wraps a PayrollSumLYDHODataSource, or takes an EntityDHOList
 * the caller built, and hands it to the base. The base then calls TransformDHO to turn each
 * PayrollSumLYDHO it holds into a PayrollSumLY entity whose parent is this list. The typed members
 * are thin wrappers: adds, removals, inserts, copies and indexing go through ListInterface,
 * IndexOf and Contains go through the base, and GetByKey goes through KeyedDataListInterface. DLO
 * ties the list to the PayrollSumLYDLO singleton.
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
    [BindableEntityListAttribute( typeof( Sage.Simply.Domain.Entities.PayrollSumLY ) )]
    public class PayrollSumLYList : SimplyEntityList
    {
        #region Constructors

        /// <summary>
        /// Default path: the data source is built with its parameterless constructor and no paging
        /// flag is passed to the base.
        /// </summary>
        public PayrollSumLYList( ) : base( new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList( new Sage.Simply.DataAccess.Collections.PayrollSumLYDHODataSource( ) ) )
        {
        }

        /// <summary>
        /// INTERNAL: Use this constructor only if you know exactly what you are doing,
        /// since it bypasses the normal DataSource construction/population processsing.
        /// </summary>
        /// <param name="dhos">Preferably a Sage.DALRONO.ACS.Framework.DataAccess.Collections.EntityDHOList.</param>
        public PayrollSumLYList( Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos ) : base( dhos )
        {
        }

        /// <summary>
        /// Builds the data source with the async flag and chains to the next constructor, so both
        /// flags reach the base by a single path.
        /// </summary>
        public PayrollSumLYList( bool wantsPages, bool async ) : this( new Sage.Simply.DataAccess.Collections.PayrollSumLYDHODataSource( async ), wantsPages )
        {
        }

        public PayrollSumLYList( Sage.Simply.DataAccess.Collections.PayrollSumLYDHODataSource dataSource, bool wantsPages ) : base( new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList( dataSource ), wantsPages )
        {
        }
        #endregion

        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO( Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho )
        {
            // The cast assumes the data source yields only PayrollSumLYDHO objects; any other
            // EntityDHO type throws InvalidCastException here.
            Sage.Simply.DataAccess.PayrollSumLYDHO tdho = ( Sage.Simply.DataAccess.PayrollSumLYDHO )dho;
            return new PayrollSumLY( this, "Data", tdho );
        }
        #region Explicit List contract to strong type wrapper and other methods

        public int Add( PayrollSumLY payrollSumLY )
        {
            return this.ListInterface.Add( payrollSumLY );
        }

        public void Remove( PayrollSumLY payrollSumLY )
        {
            // ADO.NET EF doesn't have Remove, the About Framework only does Deletes, and there is no way to distinguish between the two types
            // of deletes, so we'll leave this the way it is, until EF/AF get smart.
            this.ListInterface.Remove( payrollSumLY );
        }

        public void Insert( int index, PayrollSumLY payrollSumLY )
        {
            this.ListInterface.Insert( index, payrollSumLY );
        }

        public int IndexOf( PayrollSumLY payrollSumLY )
        {
            return base.IndexOf( payrollSumLY );
        }

        public bool Contains( PayrollSumLY payrollSumLY )
        {
            return base.Contains( payrollSumLY );
        }

        public void CopyTo( PayrollSumLY[ ] array, int startIndex )
        {
            this.ListInterface.CopyTo( array, startIndex );
        }

        public PayrollSumLY GetByKey( int key )
        {
            // The int key is wrapped in KeyInfo<int> to match the keyed lookup, and the stored
            // entity is cast back to PayrollSumLY.
            return ( PayrollSumLY )KeyedDataListInterface[ new KeyInfo<int>( key ) ];
        }

        public PayrollSumLY this[ int index ]
        {
            get { return ( PayrollSumLY )this.ListInterface[ index ]; }
            set { this.ListInterface[ index ] = value; }
        }

        #endregion

        protected override EntityDLO DLO
        {
            get
            {
                return PayrollSumLYDLO.Instance;
            }
        }

    }

}
