/*
 * Gives typed access to a list of EmployeeUDF entities on top of SimplyEntityList. Each
 * constructor gives the base an EntityDHOList, either one passed in or one built around an
 * EmployeeUDFDHODataSource. The base hands each data row back through TransformDHO, which wraps it
 * in an EmployeeUDF whose parent is this list. Add, Remove, Insert, IndexOf, Contains, CopyTo and
 * the indexer only cast to and from EmployeeUDF and forward to the untyped list members.
 */
namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	///	Acts as a collection for the EmployeeUDF type.
	/// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityListAttribute(typeof(EmployeeUDF))]
	public class EmployeeUDFList : SimplyEntityList
	{
		// Constructors
		public EmployeeUDFList() : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new Sage.Simply.DataAccess.Collections.EmployeeUDFDHODataSource()))
		{
		}

		public EmployeeUDFList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : base(dhos)
		{
		}
		
		/// <summary>
		/// The async flag goes to the data source and wantsPages goes to the base, by way of the
		/// constructor below.
		/// </summary>
		public EmployeeUDFList(bool wantsPages, bool async) : this(new Sage.Simply.DataAccess.Collections.EmployeeUDFDHODataSource(async), wantsPages)
		{
		}

        public EmployeeUDFList(Sage.Simply.DataAccess.Collections.EmployeeUDFDHODataSource dataSource, bool wantsPages) : base(new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(dataSource), wantsPages)
		{
		}

		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			// The cast throws InvalidCastException if the data source yields any other DHO type.
			Sage.Simply.DataAccess.EmployeeUDFDHO entityDHO = (Sage.Simply.DataAccess.EmployeeUDFDHO)dho;
			// Each wrapped row gets this list as its change-tracking parent, under the property
			// name "Data".
			return new Sage.Simply.Domain.Entities.EmployeeUDF(this, "Data", entityDHO);
		}
		
		public int Add(Sage.Simply.Domain.Entities.EmployeeUDF employeeUDF)
		{
			return ListInterface.Add(employeeUDF);
		}
		
		public void Remove(Sage.Simply.Domain.Entities.EmployeeUDF employeeUDF)
		{
			ListInterface.Remove(employeeUDF);
		}
		
		public void Insert(int index, Sage.Simply.Domain.Entities.EmployeeUDF employeeUDF)
		{
			ListInterface.Insert(index, employeeUDF);
		}

		public int IndexOf(Sage.Simply.Domain.Entities.EmployeeUDF employeeUDF)
		{
			return (base.IndexOf(employeeUDF));
		}

		public bool Contains(Sage.Simply.Domain.Entities.EmployeeUDF employeeUDF)
		{
			return (base.Contains(employeeUDF));
		}

		public void CopyTo(Sage.Simply.Domain.Entities.EmployeeUDF[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		public Sage.Simply.Domain.Entities.EmployeeUDF GetByKey(int key)
		{
			// The int key is wrapped in a KeyInfo<int> before it is looked up in the keyed list.
			return (Sage.Simply.Domain.Entities.EmployeeUDF)KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(key)];
		}
			
		/// <summary>
		/// The new modifier hides the untyped base indexer, so callers holding a SimplyEntityList
		/// reference still get the untyped one.
		/// </summary>
		public new Sage.Simply.Domain.Entities.EmployeeUDF this[int index] 
		{
			get { return (Sage.Simply.Domain.Entities.EmployeeUDF)(ListInterface[index]); }
			set { ListInterface[index] = value; }
		}
		
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return Sage.Simply.DataAccess.EmployeeUDFDLO.Instance; }
		}	
	}
}
