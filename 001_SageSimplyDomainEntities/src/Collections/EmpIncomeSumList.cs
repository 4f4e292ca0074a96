using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities.Collections {
	/// <summary>
	/// Represents a collection of domain model objects.
	/// 
	/// 	EmpIncomeSumList List
	/// 
	/// </summary>
	[BindableEntityListAttribute(typeof(Sage.Simply.Domain.Entities.EmpIncomeSum))]
	public class EmpIncomeSumList : SimplyEntityList {
		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public EmpIncomeSumList()
			: base(new EntityDHOList(new EmpIncomeSumDHODataSource())) {
		}

		/// <summary>
		/// Constructor that accepts a DHO list.
		/// </summary>
		public EmpIncomeSumList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos)
			: base(dhos)  	{
		}
	
		/// <summary>
		/// Constructor that accepts determines if the data source is async
		/// or not.
		/// </summary>
		public EmpIncomeSumList(bool wantsPages, bool async)
			: this(new EmpIncomeSumDHODataSource(async), wantsPages)	{
			// All setup happens in the chained constructor; the body has nothing to add.
			;
		}
		
		/// <summary>
		/// Constructor that allows you to specify the data source for the DHO
		/// list.
		/// </summary>
		public EmpIncomeSumList(EmpIncomeSumDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages) 	{
		}

		#endregion		// Constructors

		#region Methods

		/// <summary>
		/// Returns a new instance of the domain model class EmpIncomeSum
		/// using the specified DHO.  
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho) {
			// The cast throws InvalidCastException if the list's data source yields any data
			// holder other than EmpIncomeSumDHO.
			Sage.Simply.DataAccess.EmpIncomeSumDHO dataHolder = (Sage.Simply.DataAccess.EmpIncomeSumDHO) dho;
			// Each wrapped entity is created with this list as its parent under the property name
			// "Data", so its changes are reported to the list.
			return new Sage.Simply.Domain.Entities.EmpIncomeSum(this, "Data", dataHolder);
		}

		/// <summary>
		/// Adds the specified Sage.Simply.Domain.Entities.EmpIncomeSum object to the end of the collection.
		/// </summary>
		public int Add(EmpIncomeSum empIncomeSum) {
			return ListInterface.Add(empIncomeSum);
		}

		/// <summary>
		/// Removes the specified Sage.Simply.Domain.Entities.EmpIncomeSum object from the collection.
		/// </summary>
		public void Remove(Sage.Simply.Domain.Entities.EmpIncomeSum empIncomeSum) {
	
			ListInterface.Remove(empIncomeSum);
		}

		/// <summary>
		/// Inserts the Sage.Simply.Domain.Entities.EmpIncomeSum object in the collection at a specified
		/// position.
		/// </summary>
		public void Insert(int index, EmpIncomeSum empIncomeSum) {
			ListInterface.Insert(index, empIncomeSum);
		}

		/// <summary>
		/// Returns the index of a specified Sage.Simply.Domain.Entities.EmpIncomeSum instance within
		/// the collection.
		/// 
		/// </summary>
		public int IndexOf(EmpIncomeSum empIncomeSum) {
			// The cast to Entity selects the base IndexOf overload; without it the call would
			// resolve to this method and recurse without end.
			return IndexOf((Entity)empIncomeSum);
		}

		/// <summary>
		/// Determines whether a specified Sage.Simply.Domain.Entities.EmpIncomeSum instance is within
		/// the specified collection.
		/// 
		/// </summary>
		public bool Contains(EmpIncomeSum empIncomeSum) {
			// The cast to Entity selects the base Contains overload; without it the call would
			// resolve to this method and recurse without end.
			return Contains((Entity)empIncomeSum);
		}

		/// <summary>
		/// Copies an array of Sage.Simply.Domain.Entities.EmpIncomeSum object to the collection.
		/// </summary>
		public void CopyTo(EmpIncomeSum[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion		// Methods

		#region Properties

		/// <summary>
		/// Gets a single Sage.Simply.Domain.Entities.EmpIncomeSum entity from the collection, using
		/// searchable fields, using the GetKey method exposed by this class.
		/// NOTE: Because each serchable field is encoded in the Key, this method
		/// acts as the lookup against the complete contents of the collection,
		/// regardless of what filters may have been applied to it.
		/// 
		/// </summary>
		public Sage.Simply.Domain.Entities.EmpIncomeSum GetByKey(
			Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy1Key key)
		{
			// This looks up by key across the keyed data of the whole list, so it can return an
			// entity that a filter hides from the index-based view.
			return (Sage.Simply.Domain.Entities.EmpIncomeSum) KeyedDataListInterface[
				new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.EmpPy1Key>(key)];
		}

		/// <summary>
		/// Returns the Sage.Simply.Domain.Entities.EmpIncomeSum entity that has the specified index into the current collection. 
		/// In .NET, indexers are properties that take parameters.
		/// </summary>
		new public Sage.Simply.Domain.Entities.EmpIncomeSum this[int index] {
			get {
				// The index is counted over the list as currently seen, so the same index can
				// refer to a different entity after filtering or sorting.
				return (Sage.Simply.Domain.Entities.EmpIncomeSum) ListInterface[index];
			}
			set {
				ListInterface[index] = value;
			}
		}

		/// <summary>
		/// Gets the corresponding DLO.
		/// </summary>
		protected override EntityDLO DLO {
			get {
				return EmpIncomeSumDLO.Instance;
			}
		}
		
		#endregion		// Properties
	}		// EmpIncomeSumList
}		// Sage.Simply.Domain.Entities.Collections
