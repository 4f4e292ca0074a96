using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// The DHODataSource class for the EmpIncomeSumLYDHO entity.
	/// </summary>
	/// <forpmtuse>
	/// <para>This class is instantiated as a data source and used by various cards to retrieve a collection
	/// of EmpIncomeSumLY data in the specified order.</para>
	/// </forpmtuse>
	public class EmpIncomeSumLYDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// <para>Constructor that initializes the data source.</para>
		/// </summary>
		public EmpIncomeSumLYDHODataSource() : this(false)
		{
		}

		/// <summary>
		/// <para>Constructor that initializes the data source.</para>
		/// </summary>
		/// <param name="async">bool: Indicates whether data source is to be loaded asynchronously.</param>
		public EmpIncomeSumLYDHODataSource(bool async) : base(async)
		{
		}

		/// <summary>
		/// This is really only here for now since the base class can't do things like .NewDHO()
		/// </summary>
		protected override Type ItemType
		{
			// Tells the base which DHO type to create for each row read.
			get { return typeof(EmpIncomeSumLYDHO); }
		}

		/// <summary>
		/// This is really only here for now since the base class can't do things like DLO.Select()
		/// </summary>
		protected override EntityDLO DLO
		{
			// All loading for this source goes through the shared last-year DLO singleton, which
			// supplies the table mapping and the select.
			get { return EmpIncomeSumLYDLO.Instance; }
		}

	}
}
