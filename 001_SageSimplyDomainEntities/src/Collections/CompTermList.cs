using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities.Collections {
/// <summary>
/// Summary description for CompTermList
/// </summary>
[BindableEntityList(typeof(CompTerm))]
public class CompTermList : SimplyEntityList {

	#region Constructors
	/// <summary>
	/// Instantiates an empty list.
	/// </summary>
	public CompTermList() : base(new EntityDHOList(new CompTermDHODataSource())) {
	}

	/// <summary>
	/// Instantiates a list from the set of DHOs.
	/// </summary>
	/// <param name="dhos"></param>
	public CompTermList(EntityDHOList dhos) : base(dhos) {
	}

	/// <summary>
	/// Instantiates a list from the database.
	/// </summary>
	/// <param name="wantsPages"></param>
	/// <param name="async"></param>
	public CompTermList(bool wantsPages, bool async) : this(new CompTermDHODataSource(async), wantsPages) {
	}

	/// <summary>
	/// Instantiates a list from the database with a data source.
	/// </summary>
	/// <param name="dataSource"></param>
	/// <param name="wantsPages"></param>
	public CompTermList(CompTermDHODataSource dataSource, bool wantsPages) : 
		base(new EntityDHOList(dataSource), wantsPages) {
	}
	#endregion

	/// <summary>
	/// Converts a DHO to a BO.
	/// </summary>
	/// <param name="dho"></param>
	/// <returns></returns>
	protected override Entity TransformDHO(EntityDHO dho) {
		CompTermDHO myDHO = (CompTermDHO) dho;
		// Each row becomes a CompTerm whose parent is this list under the property name "Data", so
		// its changes are tracked through the list.
		return new CompTerm(this, "Data", myDHO);
	}

	/// <summary>
	/// Add an item to a list.
	/// </summary>
	/// <param name="compTerm">The item to add.</param>
	/// <returns>Index of item added. If error occurs this value is &lt;0.</returns>
	public int Add(CompTerm compTerm) {
		return this.ListInterface.Add(compTerm);
	}

	/// <summary>
	/// Remove an item from a list.
	/// </summary>
	/// <param name="compTerm">The item to remove.</param>
	public void Remove(CompTerm compTerm) {
		this.ListInterface.Remove(compTerm);
	}

	/// <summary>
	/// Insert an item to a list.
	/// </summary>
	/// <param name="index">The index at which the item is to be added.</param>
	/// <param name="compTerm">The item to insert.</param>
	public void Insert(int index, CompTerm compTerm) {
		this.ListInterface.Insert(index, compTerm);
	}

	/// <summary>
	/// Find the index of an item in the list.
	/// </summary>
	/// <param name="compTerm">The item to find.</param>
	/// <returns>The index of the item. If error occurs this value is &lt;0.</returns>
	public int IndexOf(CompTerm compTerm) {
		// Casts to Entity so the call goes to the base overload and does not recurse back into
		// this method.
		return IndexOf((Entity)compTerm);
	}

	/// <summary>
	/// Determine if an item is in the list.
	/// </summary>
	/// <param name="compTerm">The item to find.</param>
	/// <returns>
	/// Returns <b>true</b> if the item is in the list, otherwise returns <b>false</b>.
	/// </returns>
	public bool Contains(CompTerm compTerm) {
		// Same cast as IndexOf, so the base Contains runs and this method does not call itself.
		return Contains((Entity)compTerm);
	}

	/// <summary>
	/// Copy the entire list to a compatible one-dimensional <see cref="Array"/>, 
	/// starting at the specified index of the target array.
	/// </summary>
	/// <param name="array">The target array.</param>
	/// <param name="startIndex">The zero-based index in array at which copying begins.</param>
	public void CopyTo(CompTerm[] array, int startIndex) {
		this.ListInterface.CopyTo(array, startIndex);
	}

	/// <summary>
	/// Returns the object that has the meets passed key values.
	/// </summary>
	/// <param name="key">Key to search for</param>
	/// <returns>The CompTerm object requested.</returns>
	public CompTerm GetByKey(CompTrmKey key) {
		// The key is wrapped as company id plus language; the cast throws if the keyed list
		// returns something that is not a CompTerm.
		return (CompTerm)this.KeyedDataListInterface[new KeyInfo<CompTrmKey>(key)];
	}

	/// <summary>
	/// A strongly-typed indexer.
	/// </summary>
	public CompTerm this[int index] {
		get { return (CompTerm) this.ListInterface[index]; }
		set { this.ListInterface[index] = value; }
	}

	/// <summary>
	/// Exposes a property for the data access layer.
	/// </summary>
	protected override EntityDLO DLO {
		get {
			// The list and each CompTerm use the same shared data access object, so they read and
			// write the same table.
			return CompTermDLO.Instance;
		}
	}

} // end of CompTermList
} // end of namespace 
