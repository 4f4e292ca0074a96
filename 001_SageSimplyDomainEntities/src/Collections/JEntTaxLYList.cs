using System;
using System.Linq;
using System.Web;



using System.Linq;

using System.Collections.Generic;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// This collection is obtained by traversing a relationship defined between
    /// JEntTax(LY) and JournalEntryLY.Although you could get all JEntTaxLY objects(with certain limitations)by not 
    /// traversing this relationship, 
    /// in the majority of cases you will want to get only JEntTaxLY objects 
    /// related to a given JournalEntryLY object. 
    /// </summary>
    [BindableEntityList( typeof(Sage.Simply.Domain.Entities.JEntTaxLY) )]
	public class JEntTaxLYList : SimplyEntityList
	{

	    #region Constructors

        public JEntTaxLYList() : base ( new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.JEntTaxLYDHODataSource())  )
        {
        }

        public JEntTaxLYList( Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos ) : base ( dhos  )
        {
        }
        
        /// <param name="wantsPages">If you don't want pages, don't pass them in. If you pass in true,it will page - otherwise, you'll get all 
        /// data!</param>
        public JEntTaxLYList( bool wantsPages, bool async) : this( new Sage.Simply.DataAccess.Collections.JEntTaxLYDHODataSource(async), wantsPages)
        {
         
        }
		
        /// <param name="dataSource">The user defined data source</param>
        /// <param name="wantsPages">If you don't want pages, don't pass them in. If you pass in true,it will page - otherwise, you'll get all 
        /// data!</param>
        public JEntTaxLYList( Sage.Simply.DataAccess.Collections.JEntTaxLYDHODataSource dataSource, bool wantsPages ) :  base ( new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages )
        {         
            
        }

	    #endregion

		#region Protected Methods
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
        {
            JEntTaxLYDHO mydho = (JEntTaxLYDHO)dho;
            // Every row wraps into an entity whose parent is this list under the property name
            // "Data", so changes report to the list.
            return new JEntTaxLY(this, "Data", mydho);
        }
		/// <summary>
		/// Binds the data source filter to the parent journal entry's id and company, so only that
		/// entry's tax lines are fetched.
		/// </summary>
		protected override void ResolveMyParentRelationships(Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity parent)
        {
                        
            EntityDHOList EntityDHOList = (EntityDHOList)DataSource;
            Sage.Simply.DataAccess.Collections.JEntTaxLYDHODataSource ds = (Sage.Simply.DataAccess.Collections.JEntTaxLYDHODataSource)EntityDHOList.DataSource;
            
            // For any other parent type the filter is left as it was.
            if ( parent is Sage.Simply.Domain.Entities.JournalEntryLY )
            {            
                Sage.Simply.Domain.Entities.JournalEntryLY relationshipObject = (Sage.Simply.Domain.Entities.JournalEntryLY)parent;
                
                ds.JEntIdJournalEntryLY = relationshipObject.ID ;
                ds.CompIdJournalEntryLY = relationshipObject.CompId ;
                
            }   
        }

        #endregion

		#region Public Methods
		public int Add(JEntTaxLY jEntTaxLY)
		{
			return ListInterface.Add(jEntTaxLY);
		}

		public void Remove(JEntTaxLY jEntTaxLY)
		{
			ListInterface.Remove(jEntTaxLY);
		}

		public void Insert(int index, JEntTaxLY jEntTaxLY)
		{
			ListInterface.Insert(index, jEntTaxLY);
		}

        public int IndexOf(JEntTaxLY jEntTaxLY)
        {
            return base.IndexOf(jEntTaxLY);
        }

        public bool Contains(JEntTaxLY jEntTaxLY)
        {
            return base.Contains(jEntTaxLY);
        }

        public void CopyTo(JEntTaxLY[] array, int startIndex)
        {
            ListInterface.CopyTo(array, startIndex);
        }
        
        public JEntTaxLY GetByKey( Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYTKey key)
        {
			// Looks the entity up by key among the items in the list instead of loading it from
			// storage.
			return (JEntTaxLY)KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntLYTKey>(key)];

        }
        #endregion


		public JEntTaxLY this[int index]
		{
			get 
			{
				return (JEntTaxLY)ListInterface[index];
		    }
			set 
			{
				ListInterface[index] = value;
			}
		}

        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                return JEntTaxLYDLO.Instance;
            }
        }

    }

}
