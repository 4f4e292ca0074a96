using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Collections
{
		/// <summary>
		/// Registers RcEntryGJAccount as the item type for data binding against this list.
		/// </summary>
		[BindableEntityList(typeof(Sage.Simply.Domain.Entities.RcEntryGJAccount))]
		public class RcEntryGJAccountList : SimplyEntityList
		{

			#region Constructors

			/// <summary>
			/// Basic constructor.
			/// </summary>
			public RcEntryGJAccountList() : base(new EntityDHOList(new RcEntryGJAccountDHODataSource()))
			{

			}

			/// <summary>
			/// Special constructor for wrapping a DHO list.
			/// </summary>
			public RcEntryGJAccountList(EntityDHOList dhos) : base(dhos)
			{

			}

			/// <summary>
			/// Constructor used by loading code.
			/// </summary>
			public RcEntryGJAccountList(bool wantsPages, bool async) : this(new RcEntryGJAccountDHODataSource(async), wantsPages)
			{

			}

			/// <summary>
			/// Every other constructor ends up here or in the base. The data source passed in
			/// becomes the DHO list that ResolveMyParentRelationships later casts back to
			/// RcEntryGJAccountDHODataSource.
			/// </summary>
			public RcEntryGJAccountList(RcEntryGJAccountDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
			{

			}
			#endregion

			#region Entity Transformation Factory Method

			protected override Entity TransformDHO(EntityDHO dho)
			{
				// The cast throws InvalidCastException if the list was built over a data source
				// that yields another DHO type.
				RcEntryGJAccountDHO castedDHO = (RcEntryGJAccountDHO) dho;
				// Each wrapped row names this list as its parent under the property name "Data",
				// so its change notifications route back through the list.
				return new RcEntryGJAccount(this, "Data", castedDHO);
			}
			#endregion

			#region Parent Binding

			protected override void ResolveMyParentRelationships(Entity parent)
			{
				EntityDHOList myDHO = (EntityDHOList) DataSource;

				// This cast assumes the list was built with an RcEntryGJAccountDHODataSource. A
				// list wrapping some other data source fails here.
				RcEntryGJAccountDHODataSource ds = (RcEntryGJAccountDHODataSource) myDHO.DataSource;

				// Only an RcEntryGJ parent scopes the data source. Any other parent leaves the
				// filter untouched, so a later load is not limited to one entry.
				if (parent is RcEntryGJ)
				{
					RcEntryGJ castedParent = (RcEntryGJ) parent;

					ds.RCGenIdRcEntryGJ = castedParent.ID;
					return;
				}
			}


			#endregion

			#region Specialized Collection Methods

			/// <summary>
			/// Adds an object to the end of the EntityList.
			/// </summary>
			/// <param field name="rcEntryGJAccount">RcEntryGJAccount to append to end of collection.</param>
			/// <returns>Index where object was added.</returns>
			public int Add(RcEntryGJAccount rcEntryGJAccount)
			{
				return ListInterface.Add(rcEntryGJAccount);
			}

			/// <summary>
			/// Removes a RcEntryGJAccount from an EntityList.
			/// </summary>
			/// <param field name="rcEntryGJAccount">RcEntryGJAccount to remove.</param>
			public void Remove(RcEntryGJAccount rcEntryGJAccount)
			{
				ListInterface.Remove(rcEntryGJAccount);
			}

			/// <summary>
			/// Inserts a RcEntryGJAccount into EntityList at a specific index.
			/// </summary>
			/// <param field name="index">Index to insert RcEntryGJAccount.</param>
			/// <param field name="rcEntryGJAccount">RcEntryGJAccount to insert at specified index.</param>
			public void Insert(int index, RcEntryGJAccount rcEntryGJAccount)
			{
				ListInterface.Insert(index, rcEntryGJAccount);
			}

			/// <summary>
			/// Find the index of an object.
			/// </summary>
			/// <param field name="rcEntryGJAccount">RcEntryGJAccount to locate in List.</param>
			/// <returns>Index of RcEntryGJAccount</returns>
			public int IndexOf(RcEntryGJAccount rcEntryGJAccount)
			{
				return base.IndexOf(rcEntryGJAccount);
			}

			/// <summary>
			/// Does the list contain an object.
			/// </summary>
			/// <param field name="rcEntryGJAccount">RcEntryGJAccount to locate in List.</param>
			/// <returns>True if object is in List.</returns>
			public bool Contains(RcEntryGJAccount rcEntryGJAccount)
			{
				return base.Contains(rcEntryGJAccount);
			}

			/// <summary>
			/// Copies EntityList to an Array.
			/// </summary>
			/// <param field name="array">Array to copy items to.</param>
			/// <param field name="startIndex">Starting point to insert into Array.</param>
			public void CopyTo(RcEntryGJAccount[] array, int startIndex)
			{
				ListInterface.CopyTo(array, startIndex);
			}

		
			#endregion

			#region Key Access Methods
			
			public RcEntryGJAccount GetByKey(KeyInfoWrapper.RCGenLKey key)
			{
				KeyInfo<KeyInfoWrapper.RCGenLKey> wrappedKey = new KeyInfo<KeyInfoWrapper.RCGenLKey>(key);
				// The lookup goes through the keyed list by the (RCGenId, LineNum) key. The cast
				// throws if the stored entity is of another type.
				return (RcEntryGJAccount) KeyedDataListInterface[wrappedKey];
			}
			#endregion

			#region Indexer

			/// <summary>
			/// Indexer to get or set items within this collection using array index syntax.
			/// </summary>
			/// <param name="index">The index to the zero-based collection of RcEntryGJAccount objects.</param>
			public new RcEntryGJAccount this[int index]
			{
				get
				{
                    // The cast throws if a non-RcEntryGJAccount item was placed in the list
                    // through the base interface.
                    return (RcEntryGJAccount) ListInterface[index];
                }
				set
				{
                    ListInterface[index] = value;
                }
			}

			#endregion

            #region DLO Accessor
            /// <summary>
            /// A quick accessor method to get the DLO for this IEntity.
            /// </summary>
            override protected EntityDLO DLO
            {
                get
                {
                    return RcEntryGJAccountDLO.Instance;
                }
            }
            #endregion 
		}
} // end namespace
