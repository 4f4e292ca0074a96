using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// A collection of StatementDownloadDetailLines.
    /// </summary>
    [BindableEntityListAttribute(typeof(StatementDownloadDetailLine))] 
    public class StatementDownloadDetailLineList : SimplyEntityList
    {
        #region Constructors

        /// <summary>
        /// Creates a new StatementDownloadDetailLineList without data pages.
        /// </summary>
        public StatementDownloadDetailLineList()
            : base(new EntityDHOList(new StatementDownloadDetailLineDHODataSource()))
        {
        }

        /// <summary>
        /// Creates a new StatementDownloadDetailLineList based off of an already loaded EntityDHOList.
        /// </summary>
        public StatementDownloadDetailLineList(EntityDHOList dhos)
            : base(dhos)
        {
        }

        /// <summary>
        /// Creates a new StatementDownloadDetailLineList.
        /// </summary>
        /// <param name="wantsPages">Whether or not data pages should be used.</param>
        /// <param name="async">If property is set to TRUE, the wantsPages flag will be ignored and sets the datasource to NOT implement pages</param>
        public StatementDownloadDetailLineList(bool wantsPages, bool async)
            : this(new StatementDownloadDetailLineDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        /// Creates a new StatementDownloadDetailLineList.
        /// </summary>
        /// <param name="dataSource">StatementDownloadDetailLineDHODataSource instance that should be used by the list to get data.</param>
        /// <param name="wantsPages">Whether or not data pages should be used.</param>
        public StatementDownloadDetailLineList(StatementDownloadDetailLineDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

        #region Overriden methods

        /// <summary>
        /// Wraps each raw DHO in an entity with this list as parent under the property name "Data".
        /// The cast throws if the data source yields any other DHO type.
        /// </summary>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            StatementDownloadDetailLineDHO realDho = (StatementDownloadDetailLineDHO) dho;
            return new StatementDownloadDetailLine(this, "Data", realDho);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Adds an object to the end of the StatementDownloadDetailLineList.
        /// </summary>
        /// <param name="statementDownloadDetailLine">StatementDownloadDetailLine to be added to the end of the StatementDownloadDetailLineList.</param>
        public int Add(StatementDownloadDetailLine statementDownloadDetailLine)
        {
            // Goes through ListInterface rather than the base method, so the base list's add
            // handling applies. The returned value is what ListInterface.Add returns.
            return ListInterface.Add(statementDownloadDetailLine);
        }
        
        /// <summary>
        /// Removes an object from the StatementDownloadDetailLineList.
        /// </summary>
        /// <param name="statementDownloadDetailLine">StatementDownloadDetailLine to be removed from the StatementDownloadDetailLineList.</param>
        public void Remove(StatementDownloadDetailLine statementDownloadDetailLine)
        {
            ListInterface.Remove(statementDownloadDetailLine);
        }

        /// <summary>
        /// Inserts an element into the StatementDownloadDetailLineList at the specified index.
        /// </summary>
        /// <param name="index">The zero-based index at which <i>StatementDownloadDetailLine</i> should be inserted.</param>
        /// <param name="statementDownloadDetailLine">StatementDownloadDetailLine to add to the StatementDownloadDetailLineList.</param>
        public void Insert(int index, StatementDownloadDetailLine statementDownloadDetailLine)
        {
            ListInterface.Insert(index, statementDownloadDetailLine);
        }

        /// <summary>
        /// Determines the index of StatementDownloadDetailLine in the StatementDownloadDetailLineList.
        /// </summary>
        /// <param name="statementDownloadDetailLine">StatementDownloadDetailLine to find in the StatementDownloadDetailLineList.</param>
        /// <returns>Returns the index of the element in the StatementDownloadDetailLineList.</returns>
        public int IndexOf(StatementDownloadDetailLine statementDownloadDetailLine)
        {
            // IndexOf and Contains go to base instead of ListInterface. That difference should be
            // kept in mind if the two routes ever behave differently.
            return base.IndexOf(statementDownloadDetailLine);
        }

        /// <summary>
        /// Determines whether an element is in the StatementDownloadDetailLineList.
        /// </summary>
        /// <param name="statementDownloadDetailLine">StatementDownloadDetailLine to locate in the StatementDownloadDetailLineList.</param>
        /// <returns>Returns true if the item is found in the StatementDownloadDetailLineList; otherwise, false.</returns>
        public bool Contains(StatementDownloadDetailLine statementDownloadDetailLine)
        {
            return base.Contains(statementDownloadDetailLine);
        }
        
        /// <summary>
        /// Copies the elements of the StatementDownloadDetailLineList to an array.
        /// </summary>
        /// <param name="array">The one-dimensional array that is the destination of the StatementDownloadDetailLines copied from StatementDownloadDetailLineList.</param>
        /// <param name="startIndex">The zero-based index in the array at which copying begins.</param>
        public void CopyTo(StatementDownloadDetailLine[] array, int startIndex)
        {
            ListInterface.CopyTo(array,startIndex);
        }

        /// <summary>
        /// Looks up by a single int key through the keyed view, not by position in the list. The
        /// cast assumes the stored item is a StatementDownloadDetailLine.
        /// </summary>
        public StatementDownloadDetailLine GetByKey(int key)
        {
            return (StatementDownloadDetailLine) KeyedDataListInterface[new KeyInfo<int>(key)];
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets or sets the StatementDownloadDetailLine at the specified index.
        /// </summary>
        /// <param name="index">Index into the StatementDownloadDetailLineList.</param>
        /// <returns>Returns the StatementDownloadDetailLine at the specified index in the StatementDownloadDetailLineList.</returns>
        public new StatementDownloadDetailLine this[int index]
        {
            get
            {
                return (StatementDownloadDetailLine) ListInterface[index];
            }
            set
            {
                ListInterface[index] = value;
            }
        }
        #endregion

        #region Private / Internal properties
        
        /// <summary>
        /// Gets the DataLayerObject interface that will be used to interact with the DataAccess service.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                return StatementDownloadDetailLineDLO.Instance;
            }
        }
        #endregion
    }
}
