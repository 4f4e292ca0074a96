/*
 * Typed list of PayrollHeader entities backed by an EntityDHOList of data-holder records from a
 * PayrollHeaderDHODataSource. TransformDHO turns each record into a PayrollHeader tied to this
 * list, and the typed members forward to the base list interfaces and cast results back.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using DALRONO = Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using DA = Sage.DALRONO.RALNONO.Framework.DataAccess;
namespace Sage.Simply.Domain.Entities.Collections
{
    [BindableEntityList(typeof(PayrollHeader))]
    public class PayrollHeaderList : SimplyEntityList
    {
        #region Constructors
        public PayrollHeaderList() : base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.PayrollHeaderDHODataSource()))
        { }

        public PayrollHeaderList(EntityDHOList dhos)
            : base(dhos)
        { }

        /// <summary>
        /// The async flag goes to the new data source, while wantsPages goes to the base list.
        /// </summary>
        public PayrollHeaderList(bool wantsPages, bool async)
            : this(new Sage.Simply.DataAccess.Collections.PayrollHeaderDHODataSource(async), wantsPages)
        { }

        public PayrollHeaderList(Sage.Simply.DataAccess.Collections.PayrollHeaderDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion Constructors



        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(DA.EntityDHO dho)
        {
            // This cast throws InvalidCastException if the record is not a PayrollHeaderDHO.
            PayrollHeaderDHO d = (PayrollHeaderDHO)dho;
            // The new entity receives this list and the record it wraps.
            return new PayrollHeader(this, "Data", d);
        }

        public int Add(PayrollHeader payrollHeader)
        {
            return this.ListInterface.Add(payrollHeader);
        }
        
        public void Remove(PayrollHeader payrollHeader)
        {
            this.ListInterface.Remove(payrollHeader);
        }

        public void Insert(int index, PayrollHeader payrollHeader)
        {
            this.ListInterface.Insert(index, payrollHeader);
        }

        public int IndexOf(PayrollHeader payrollHeader)
        {
            return base.IndexOf(payrollHeader);
        }

        public bool Contains(PayrollHeader payrollHeader)
        {
            return base.Contains(payrollHeader);
        }

        public void CopyTo(PayrollHeader[] array, int startIndex)
        {
            this.ListInterface.CopyTo(array, startIndex);
        }

        public PayrollHeader GetByKey(int key)
        {
            // The integer key is wrapped in KeyInfo<int> to match the keyed list's index, so
            // GetByKey(5) looks up KeyInfo<int>(5) and casts the result.
            return (PayrollHeader)(this.KeyedDataListInterface[new DA.KeyInfo<int>(key)]);
        }

        public PayrollHeader this[int index]
        {
            // This cast throws if the stored element is not a PayrollHeader.
            get { return (PayrollHeader)this.ListInterface[index]; }
            set { this.ListInterface[index] = value; }
        }


        protected override DA.EntityDLO DLO
        {
            // Each call returns the same shared PayrollHeaderDLO.Instance.
            get { return Sage.Simply.DataAccess.PayrollHeaderDLO.Instance; }
        }
    }
}
