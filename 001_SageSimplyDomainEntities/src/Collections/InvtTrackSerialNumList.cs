using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
  /// <summary>
  /// List class of InvtTrackSerialNums.
  /// </summary>
  [BindableEntityList(typeof(InvtTrackSerialNum))]
  public class InvtTrackSerialNumList : SimplyEntityList
  {
    /// <summary>
    /// Constructor.
    /// </summary>
    public InvtTrackSerialNumList()
      : base(new EntityDHOList(new InvtTrackSerialNumDHODataSource()))
    {
    }

    /// <summary>
    /// Constructor with DHO List.
    /// </summary>
    /// <param name="dhos">DHO List</param>
    public InvtTrackSerialNumList(EntityDHOList dhos)
      : base(dhos)
    {
    }

    /// <summary>
    /// Constructor with paging and async options.
    /// </summary>
    public InvtTrackSerialNumList(bool wantsPages, bool async)
      : this(new InvtTrackSerialNumDHODataSource(async), wantsPages)
    {
    }

    /// <summary>
    /// Constructor with data source.
    /// </summary>
    /// <param name="dataSource">Data source</param>
    public InvtTrackSerialNumList(InvtTrackSerialNumDHODataSource dataSource, bool wantsPages)
      : base(new EntityDHOList(dataSource), wantsPages)
    {
    }

    /// <summary>
    /// Transform entity's DHO object into an entity.
    /// </summary>
    /// <param name="dho">DHO to transform into an entity.</param>
    /// <returns>The new entity.</returns>
    protected override Entity TransformDHO(EntityDHO dho)
    {
      // The cast throws if the list was given a DHO of another type.
      InvtTrackSerialNumDHO data = (InvtTrackSerialNumDHO)dho;
      // Each entity made here has this list as its parent under the property name "Data", so its
      // changes are tracked through the list.
      return new InvtTrackSerialNum(this, "Data", data);
    }

    #region List implementation

    /// <summary>
    /// See <see cref="System.Collections.IList.Add"/>
    /// </summary>
    public int Add(InvtTrackSerialNum invtTrackSerialNum)
    {
      return this.ListInterface.Add(invtTrackSerialNum);
    }

    /// <summary>
    /// See <see cref="System.Collections.IList.Remove"/>
    /// </summary>
    public void Remove(InvtTrackSerialNum invtTrackSerialNum)
    {
      this.ListInterface.Remove(invtTrackSerialNum);
    }

    /// <summary>
    /// See <see cref="System.Collections.IList.Insert"/>
    /// </summary>
    public void Insert(int index, InvtTrackSerialNum invtTrackSerialNum)
    {
      this.ListInterface.Insert(index, invtTrackSerialNum);
    }

    /// <summary>
    /// See <see cref="System.Collections.IList.IndexOf"/>
    /// </summary>
    public int IndexOf(InvtTrackSerialNum invtTrackSerialNum)
    {
      return base.IndexOf(invtTrackSerialNum);
    }

    /// <summary>
    /// See <see cref="System.Collections.IList.Contains"/>
    /// </summary>
    public bool Contains(InvtTrackSerialNum invtTrackSerialNum)
    {
      return base.Contains(invtTrackSerialNum);
    }

    /// <summary>
    /// See <see cref="System.Collections.IList.CopyTo"/>
    /// </summary>
    public void CopyTo(InvtTrackSerialNum[] array, int startIndex)
    {
      this.ListInterface.CopyTo(array, startIndex);
    }

    /// <summary>
    /// Returns the InvtTrackSerialNum at the specified key or null if not found.
    /// </summary>
    /// <param name="key">Key of the InvtTrackSerialNum to return.</param>
    /// <returns>The InvtTrackSerialNum, or null if not found.</returns>
    public InvtTrackSerialNum GetByKey(KeyInfoWrapper.ITRSNumKey key)
    {
      // Wraps the bare key in KeyInfo so it matches the keys held by the keyed list; a missing key
      // yields null.
      return (InvtTrackSerialNum)this.KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.ITRSNumKey>(key)];
    }

    /// <summary>
    /// See <see cref="System.Collections.IList.this"/>
    /// </summary>
    public InvtTrackSerialNum this[int index]
    {
      get { return (InvtTrackSerialNum)this.ListInterface[index]; }
      // Replaces the item at the index through the list interface rather than copying values into
      // the existing entity.
      set { this.ListInterface[index] = value; }
    }

    #endregion List implementation

    /// <summary>
    /// The DataLayerObject for this entity.
    /// </summary>
    protected override EntityDLO DLO
    {
      get { return InvtTrackSerialNumDLO.Instance; }
    }
  }
}
