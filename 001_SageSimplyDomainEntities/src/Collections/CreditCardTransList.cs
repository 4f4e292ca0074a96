/*
 * Holds a typed list of CreditCardTrans entities on top of SimplyEntityList. The constructors give
 * the base an EntityDHOList built from a CreditCardTransDHODataSource, which can be async and
 * paged. TransformDHO wraps each loaded CreditCardTransDHO as a CreditCardTrans under the "Data"
 * property. The helpers cast to and from the untyped ListInterface, and key lookups go through
 * KeyedDataListInterface.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.Common;

  /// <summary>
  /// Summary description for the collection of CreditCardTrans
  /// </summary>
  [BindableEntityListAttribute(typeof(CreditCardTrans))]
  public class CreditCardTransList : SimplyEntityList
  {
		#region Constructors
		public CreditCardTransList()
			: base(new EntityDHOList(new CreditCardTransDHODataSource()))
		{
		}

    public CreditCardTransList(EntityDHOList dhos) : base(dhos)
    {
    }

    /// <summary>
    /// Chains to the data-source constructor, so async goes to the data source and wantsPages goes
    /// to the base list.
    /// </summary>
    public CreditCardTransList(bool wantsPages, bool async)
      : this(new CreditCardTransDHODataSource(async), wantsPages)
    {
    }

    public CreditCardTransList(CreditCardTransDHODataSource dataSource, bool wantsPages)
      : base(new EntityDHOList(dataSource), wantsPages)
    {
    }

    /// <summary>
    /// Creates an entity object from the passed in DHO
    /// </summary>
    protected override Entity TransformDHO(EntityDHO dho)
    {
			// The cast throws InvalidCastException if the list hands over a DHO of any other type.
			CreditCardTransDHO creditCardTransDHO = (CreditCardTransDHO) dho;
			return new CreditCardTrans(this, "Data", creditCardTransDHO);
    }
		#endregion

		#region List helper functions
		public int Add(CreditCardTrans creditCardTrans)
		{
			return (ListInterface.Add(creditCardTrans));
		}

		public void Remove(CreditCardTrans creditCardTrans)
		{
			ListInterface.Remove(creditCardTrans);
		}

		public void Insert(int index, CreditCardTrans creditCardTrans)
		{
			ListInterface.Insert(index, creditCardTrans);
		}

		public int IndexOf(CreditCardTrans creditCardTrans)
		{
			// The cast to Entity binds the call to the base IndexOf(Entity); without it, overload
			// resolution would pick this method again and recurse forever.
			return (IndexOf((Entity) creditCardTrans));
		}

		public bool Contains(CreditCardTrans creditCardTrans)
		{
			// Cast to Entity for the same reason as IndexOf, to avoid calling this overload
			// recursively.
			return (Contains((Entity) creditCardTrans));
		}

		/// <summary>
  	/// Copies the list starting at the passed index
  	/// </summary>
		public void CopyTo(CreditCardTrans[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		
		public CreditCardTrans GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.CreditCardTransKey key)
		{
       // Wraps the key in KeyInfo so it has the same form as the keys the keyed list is indexed
       // by.
       return (CreditCardTrans)KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.CreditCardTransKey>(key)];
		}

    #region Indexers
    public CreditCardTrans this[int index]
		{
      get { return (CreditCardTrans)ListInterface[index]; }
      set { ListInterface[index] = value; }
		}
		#endregion

		#endregion

    #region DLO accessors
    protected override EntityDLO DLO
    {
      get {  return CreditCardTransDLO.Instance;  }
    }
    #endregion
	}
}
