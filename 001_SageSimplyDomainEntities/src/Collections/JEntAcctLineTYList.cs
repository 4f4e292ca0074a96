namespace Sage.Simply.Domain.Entities.Collections
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;
	using Sage.Simply.DataAccess.KeyInfoWrapper;
	using global::Simply.Domain.Utility;
	
/// <summary>
	/// A collection of <see cref="JEntAcctLineTY" /> entities.
	/// </summary>
	[BindableEntityList(typeof(JEntAcctLineTY))]
	public class JEntAcctLineTYList : SimplyEntityList
	{
#region Constructors and initializers
		/// <summary>
		/// Initializes a new instance of the <see cref="JEntAcctLineTYList" /> class.
		/// </summary>
		public JEntAcctLineTYList() : base (new EntityDHOList(new JEntAcctLineTYDHODataSource()))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JEntAcctLineTYList" /> class using the 
		/// supplied <see cref="EntityDHOList" />. This is required since the Entity model allows
		/// lists to provide more lightweight access to data.
		/// </summary>
		/// <param name="dhos">Associated <see cref="EntityDHOList" />.</param>
		public JEntAcctLineTYList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JEntAcctLineTYList" /> class using 
		/// whether or not pages are needed and whether the data source loads asynchronously.
		/// </summary>
		public JEntAcctLineTYList(bool wantsPages, bool async) 
			: this(new JEntAcctLineTYDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="JEntAcctLineTYList" /> class using the 
		/// supplied data source and whether or not pages are needed.
		/// </summary>
		public JEntAcctLineTYList(JEntAcctLineTYDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		
		#endregion Constructors and initializers

		/// <summary>
		/// Create an instance of <see cref="Sage.DALRONO.ACS.Framework.BusinessLogic.Entity" /> stuffed with the contents of the 
		/// supplied contents
		/// </summary>
		/// <param name="dho">
		/// Parameter conaining data for the entity to be created.
		/// </param>
		/// <returns>
		/// An instance of <see cref="Sage.DALRONO.ACS.Framework.BusinessLogic.Entity" />
		/// </returns>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(EntityDHO dho)
		{
			// The cast requires every DHO supplied by this list's data source to be a
			// JEntAcctLineTYDHO; any other DHO type throws InvalidCastException.
			JEntAcctLineTYDHO myDhO = (JEntAcctLineTYDHO) dho;
			
			// Each entity is created with this list as its change-tracking parent under the
			// property name "Data", so edits to a line are reported back through the list.
			return new JEntAcctLineTY(this, "Data", myDhO);
		}

		/// <summary>
		/// For internal use only
		/// </summary>
		/// <param name="parent">For internal use only</param>
		protected override void ResolveMyParentRelationships(Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity parent)
		{
			// The list's data source is itself an EntityDHOList that wraps the typed data source,
			// so two casts are needed to reach the journal-entry key fields.
			EntityDHOList list = (EntityDHOList) this.DataSource;
			JEntAcctLineTYDHODataSource myDataSource = (JEntAcctLineTYDHODataSource) list.DataSource;

			// Only a JournalEntryTY parent scopes the data source; any other parent type leaves
			// the previous key values in place.
			if (parent is JournalEntryTY)
			{
				JournalEntryTY myParent = (JournalEntryTY) parent;
				// Both the entry ID and the company ID are copied, because the line key is
				// composite and the entry ID alone does not identify the parent.
				myDataSource.JEntIdJournalEntryTY = myParent.ID;
				myDataSource.CompIdJournalEntryTY = myParent.CompId;
			}

		}

		#region Add
		/// <summary>
		/// Add an instance of <see cref="JEntAcctLineTY" /> to the end of this list.
		/// </summary>
		public int Add(JEntAcctLineTY jEntAcctLineTY)
		{
			return this.ListInterface.Add(jEntAcctLineTY);
		}
		#endregion Add

		#region Remove
		/// <summary>
		/// Remove the supplied instance of <see cref="JEntAcctLineTY" /> from the list.
		/// </summary>
		public void Remove(JEntAcctLineTY jEntAcctLineTY)
		{
			this.ListInterface.Remove(jEntAcctLineTY);
		}
		#endregion Remove

		#region Insert
		/// <summary>
		/// Insert an instance of <see cref="JEntAcctLineTY" /> to the specified
		/// location in the list.
		/// </summary>
		public void Insert(int index, JEntAcctLineTY jEntAcctLineTY)
		{
			this.ListInterface.Insert(index, jEntAcctLineTY);
		}
		#endregion Insert

		#region IndexOf
		/// <summary>
		/// Returns the zero-based index of the supplied instance of <see 
		/// cref="JEntAcctLineTY" />.
		/// </summary>
		/// <returns>The zero-based index.</returns>
		public int IndexOf(JEntAcctLineTY jEntAcctLineTY)
		{
			return base.IndexOf(jEntAcctLineTY);
		}
		#endregion IndexOf

		#region Contains
		/// <summary>
		/// Returns true if the supplied entity is contained in the list.
		/// </summary>
		/// <returns>True if the instance exists in the list.</returns>
		public bool Contains(JEntAcctLineTY jEntAcctLineTY)
		{
			return base.Contains(jEntAcctLineTY);
		}
		#endregion Contains

		#region CopyTo
		/// <summary>
		/// Copy an array of <see cref="JEntAcctLineTY" /> into this list
		/// starting at the supplied startIndex.
		/// </summary>
		public void CopyTo(JEntAcctLineTY[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion CopyTo

		#region GetByKey
		/// <summary> Retrieves the nested child detail based on Composite key</summary>
		///  on it's primary and all foreign keys
		public JEntAcctLineTY GetByKey(JEntActKey key)
		{
		 // The key is wrapped in KeyInfo to match the keyed lookup's index type; the result is
		 // cast directly, so a missing key gives whatever the keyed list returns for an absent
		 // entry.
		 return (JEntAcctLineTY) KeyedDataListInterface[new KeyInfo<JEntActKey>(key)];
		}

		#endregion GetByKey

		
		#region JEntAcctLineTY[] {}
		/// <summary>
		/// Returns the <see cref="JEntAcctLineTY" /> at the specified index.
		/// </summary>
		public JEntAcctLineTY this[int index]
		{
			get
			{
				// The cast assumes every item in the list is a JEntAcctLineTY, which TransformDHO
				// and the typed Add and Insert methods keep true.
				return (JEntAcctLineTY) ListInterface[index];
			}

			set
			{
				ListInterface[index] = value;
			}
		}
		/// <summary>
		/// Returns the DLO associated with this collection.
		/// </summary>
		/// <value>DLO to retrieve data from.</value>
		protected override EntityDLO DLO
		{
			// All lists of this type share the single JEntAcctLineTYDLO instance for data access.
			get { return JEntAcctLineTYDLO.Instance; }
		}
		#endregion

	}
}
