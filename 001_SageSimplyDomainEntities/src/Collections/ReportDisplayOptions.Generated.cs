using System;
using System.Collections;
using System.Collections.Generic;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities.Collections
{
    #region Collections Declarations

    [Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(ReportDisplayOptions))]
    public class ReportDisplayOptionsList : SimplyEntityList
    {
        /// <summary>
        /// The default list builds its data source with the no-argument constructor. The
        /// two-argument form passes async to the data source and wantsPages to the base list.
        /// </summary>
        public ReportDisplayOptionsList() : base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.ReportDisplayOptionsDHODataSource())) { }
        public ReportDisplayOptionsList(EntityDHOList dhos) : base(dhos) { }
        public ReportDisplayOptionsList(bool wantsPages, bool async) : this(new Sage.Simply.DataAccess.Collections.ReportDisplayOptionsDHODataSource(async), wantsPages) { }
        public ReportDisplayOptionsList(Sage.Simply.DataAccess.Collections.ReportDisplayOptionsDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) { }

        #region List Methods

        /// <summary>
        /// Each DHO is wrapped with this list as its parent under "Data". A DHO of another type
        /// fails the cast.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
        {
            ReportDisplayOptionsDHO reportDisplayOptionsDHO = (ReportDisplayOptionsDHO) dho;
            return new ReportDisplayOptions(this, "Data", reportDisplayOptionsDHO);
        }
        
        // Add a ReportDisplayOptions to the end of the collection
        public int Add(ReportDisplayOptions reportDisplayOptions)
        {
            return this.ListInterface.Add(reportDisplayOptions);
        }

        // Remove an ReportDisplayOptions from the collection
        public void Remove(ReportDisplayOptions reportDisplayOptions)
        {
            this.ListInterface.Remove(reportDisplayOptions);
        }
        
        // Insert an ReportDisplayOptions into the collection at the supplied index
        public void Insert(Int32 index, ReportDisplayOptions reportDisplayOptions)
        {
            this.ListInterface.Insert(index, reportDisplayOptions);
        }
        
        // Return the index of the supplied ReportDisplayOptions
        public Int32 IndexOf(ReportDisplayOptions reportDisplayOptions)
        {
            return this.IndexOf((Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity) reportDisplayOptions);
        }
        
        // Check if a particular ReportDisplayOptions is in the collection
        public Boolean Contains(ReportDisplayOptions reportDisplayOptions)
        {
            return this.Contains((Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity) reportDisplayOptions);
        }
        
        // Copy the items in this collection to a 1 dimensional array starting at the supplied index
        public void CopyTo(ReportDisplayOptions[] array, Int32 startIndex)
        {
            this.ListInterface.CopyTo(array, startIndex);
        }

        // Get the 2+ KeyFields instance in this collection corresponding to the 2+ KeyFields values
        public ReportDisplayOptions GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.RptFrmtKey key)
        {
            // The lookup goes through the keyed index using an RptFrmtKey.
            return (ReportDisplayOptions) this.KeyedDataListInterface[new KeyInfo<RptFrmtKey>(key)];
        }
        
        // Convenience method to get the ReportDisplayOptions entity at the supplied index.
        // The method is present to allow the class to act a System.Collections.CollectionBase subclass
        // without the backwards compatibility issues involved when changing the underlying base class.
        public ReportDisplayOptions this[Int32 index]
        {
            get { return (ReportDisplayOptions) this.ListInterface[index];}
            set { this.ListInterface[index] = value; }
        }
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO { get {  return Sage.Simply.DataAccess.ReportDisplayOptionsDLO.Instance; } }
        
        #endregion
    }
    #endregion
    #region Collections Declarations

    [Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityList(typeof(ReportFilter))]
    public class ReportFilterList : SimplyEntityList
    {
        /// <summary>
        /// The default list builds its data source with the no-argument constructor. The
        /// two-argument form passes async to the data source and wantsPages to the base list.
        /// </summary>
        public ReportFilterList() : base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.ReportFilterDHODataSource())) { }
        public ReportFilterList(EntityDHOList dhos) : base(dhos) { }
        public ReportFilterList(bool wantsPages, bool async) : this(new Sage.Simply.DataAccess.Collections.ReportFilterDHODataSource(async), wantsPages) { }
        public ReportFilterList(Sage.Simply.DataAccess.Collections.ReportFilterDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages) { }

        #region List Methods

        /// <summary>
        /// Each DHO is wrapped with this list as its parent under "Data". A DHO of another type
        /// fails the cast.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
        {
            ReportFilterDHO reportFilterDHO = (ReportFilterDHO) dho;
            return new ReportFilter(this, "Data", reportFilterDHO);
        }
        
        // Add a ReportFilter to the end of the collection
        public int Add(ReportFilter reportFilter)
        {
            return this.ListInterface.Add(reportFilter);
        }

        // Remove an ReportFilter from the collection
        public void Remove(ReportFilter reportFilter)
        {
            this.ListInterface.Remove(reportFilter);
        }
        
        // Insert an ReportFilter into the collection at the supplied index
        public void Insert(Int32 index, ReportFilter reportFilter)
        {
            this.ListInterface.Insert(index, reportFilter);
        }
        
        // Return the index of the supplied ReportFilter
        public Int32 IndexOf(ReportFilter reportFilter)
        {
            return this.IndexOf((Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity) reportFilter);
        }
        
        // Check if a particular ReportFilter is in the collection
        public Boolean Contains(ReportFilter reportFilter)
        {
            return this.Contains((Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity) reportFilter);
        }
        
        // Copy the items in this collection to a 1 dimensional array starting at the supplied index
        public void CopyTo(ReportFilter[] array, Int32 startIndex)
        {
            this.ListInterface.CopyTo(array, startIndex);
        }

        // Get the 2+ KeyFields instance in this collection corresponding to the 2+ KeyFields values
        public ReportFilter GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.RptFltrKey key)
        {
            // The lookup goes through the keyed index using an RptFltrKey.
            return (ReportFilter) this.KeyedDataListInterface[new KeyInfo<RptFltrKey>(key)];
        }
        
        // Convenience method to get the ReportFilter entity at the supplied index.
        // The method is present to allow the class to act a System.Collections.CollectionBase subclass
        // without the backwards compatibility issues involved when changing the underlying base class.
        public ReportFilter this[Int32 index]
        {
            get { return (ReportFilter) this.ListInterface[index];}
            set { this.ListInterface[index] = value; }
        }
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO { get {  return Sage.Simply.DataAccess.ReportFilterDLO.Instance; } }
        
        #endregion
    }
    #endregion
}
