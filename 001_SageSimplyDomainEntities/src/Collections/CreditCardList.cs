namespace Sage.Simply.Domain.Entities.Collections
{
	#region Using Declarations

    using System;
    using System.ComponentModel;

	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;

	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

	#endregion /* Using Declarations */
	
	/// <summary>
    /// Code for entity list <see cref="CreditCardList"/>.
    /// </summary>
    /// <date>1/4/2007 3:12:38 PM</date>
	[BindableEntityList(typeof(CreditCard))]
	public partial class CreditCardList : SimplyEntityList
	{
        #region Constructors

        /// <summary>
        /// Creates a new CreditCardList.
        /// </summary>
        public CreditCardList()
            : base(new EntityDHOList(new CreditCardDHODataSource()))
        {
        }

        /// <summary>
        /// Creates a new CreditCardList with the list of <see cref="EntityDHO"/>.
        /// </summary>
        /// <param name="dhos">The <see cref="EntityDHOList"/>.</param>
        public CreditCardList(EntityDHOList dhos)
            : base(dhos)
        {
        }

        /// <summary>
        /// Creates a new CreditCardList with <c>wantsPages</c> and <c>async</c>.
        /// </summary>
        /// <param name="wantsPages">Whether or not this list wants pages.</param>
        /// <param name="async"><c>true</c> if this list should asynchronously
        /// fetch, <c>false</c> otherwise.</param>
        /// <exception cref="InvalidOperationException">
        /// Thrown when wantsPages = true and async = true since we can't know
        /// the total count until the fetch is complete.</exception>
        public CreditCardList(bool wantsPages, bool async)
            : this(new CreditCardDHODataSource(async), wantsPages)
        {
        }

        /// <summary>
        /// Creates a new CreditCardList with <see cref="CreditCardDHODataSource"/> and <c>wantsPages</c>.
        /// </summary>
        /// <param name="dataSource">The <see cref="CreditCardDHODataSource"/>.</param>
        /// <param name="wantsPages">Whether or not this list wants pages.</param>
        public CreditCardList(CreditCardDHODataSource dataSource, bool wantsPages)
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion /* Constructors */
                
        #region EntityList overrides...

        /// <summary>
        /// <see cref="EntityList.TransformDHO"/>.
        /// </summary>
        /// <param name="dho">The <see cref="EntityDHO"/> to transform.</param>
        /// <returns>The transformed entity.</returns>
        protected override Entity TransformDHO(EntityDHO dho)
        {
            CreditCardDHO concreteDHO = (CreditCardDHO)dho;
            // Each DHO is wrapped in a new entity whose parent is this list under the property
            // name "Data", so edits report to the list.
            return new CreditCard(this, "Data", concreteDHO);
        }
        #endregion /* EntityList overrides */

        #region IBindingList-like methods...
        
        /// <summary>
        /// <see cref="DataList.Add"/>.
        /// </summary>
        /// <param name="creditCard">The <see cref="CreditCard"/> to add.</param>
        /// <returns>The index at which the new <see cref="CreditCard"/> was added.</returns>
        public int Add(CreditCard creditCard)
        {
            return this.ListInterface.Add(creditCard);
        }

        /// <summary>
        /// <see cref="DataList.Remove"/>.
        /// </summary>
        /// <param name="creditCard">The <see cref="CreditCard"/> to remove.</param>
        public void Remove(CreditCard creditCard)
        {
            this.ListInterface.Remove(creditCard);
        }

        /// <summary>
        /// <see cref="DataList.Insert"/>.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="creditCard">The <see cref="CreditCard"/> to insert.</param>
        public void Insert(int index, CreditCard creditCard)
        {
            this.ListInterface.Insert(index, creditCard);
        }
        
        /// <summary>
        /// <see cref="DataList.IndexOf"/>.
        /// </summary>
        /// <param name="creditCard">The <see cref="CreditCard"/> to get the index of.</param>
        /// <returns>The index.</returns>
        public int IndexOf(CreditCard creditCard)
        {
            // The cast to Entity selects the base overload; without it this method would call
            // itself forever.
            return this.IndexOf((Entity)creditCard);
        }
        
        /// <summary>
        /// <see cref="DataList.Contains"/>.
        /// </summary>
        /// <param name="creditCard">The <see cref="CreditCard"/> to check membership for.</param>
        /// <returns><c>true</c> if the <see cref="CreditCard"/> is in this list, <c>false</c> otherwise.</returns>
        public bool Contains(CreditCard creditCard)
        {
            return this.Contains((Entity)creditCard);
        }

        /// <summary>
        /// Copies <c>this</c> to an array of <see cref="CreditCard"/>.
        /// </summary>
        /// <param name="array">The array of <see cref="CreditCard"/> to copy to.</param>
        /// <param name="startIndex">The index to start the copy to.</param>
        public void CopyTo(CreditCard[] array, int startIndex)
        {
            this.ListInterface.CopyTo(array, startIndex);
        }
        #endregion /* IBindingList-like methods */

        #region IKeyedDataList-like methods...

        /// <summary>
        /// Locates a CreditCard by key.
        /// </summary>
        /// <param name="key">The ID.</param>
        /// <returns>The CreditCard or null if it can not be found.</returns>
        public CreditCard GetByKey(int key)
        {
            // The key is wrapped as KeyInfo<int> to match the key type the entity exposes; the
            // summary says a missing key yields null.
            return (CreditCard)this.KeyedDataListInterface[new KeyInfo<int>(key)];
        }

        #endregion /* IKeyedDataList-like methods */

        #region IList-like properties and methods for using the Item[] indexer...

        /// <summary>
        /// Gets or sets a CreditCard via array index.
        /// </summary>
        /// <param name="index">The array index.</param>
        /// <returns>The CreditCard located at the array index.</returns>
        public CreditCard this[int index]
        {
            get
            {
                return (CreditCard)this.ListInterface[index];
            }
            set
            {
                this.ListInterface[index] = value;
            }
        }

        #endregion /* IList-like properties and methods for using the Item[] indexer */

        #region Required Generated Overridden Properties...

        /// <summary>
        /// Gets the concrete <c>EntityDLO</c> object for this 
        /// Simply Business Entity.
        /// </summary>
        protected override EntityDLO DLO
        {
            get 
            { 
                return CreditCardDLO.Instance;
            }
        }
        #endregion
	}
}
