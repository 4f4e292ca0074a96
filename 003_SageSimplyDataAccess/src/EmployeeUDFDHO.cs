using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataTypes.PropertyEnums;

//
// !! This file is computer-generated. DO NOT MANUALLY edit this file !!
// 
// To customize the DataObject, create a partial class derived from this
// class in the Custom directory.
//
namespace Sage.Simply.DataAccess
{
	[Serializable]
	public class EmployeeUDFDHO : NonAcctUDFDHO
	{
		//
		// Public methods
		//
		public EmployeeUDFDHO()
		{
		}
		
		/// <summary>
		/// The id argument sets ID, and so the Key built from it.
		/// </summary>
		public EmployeeUDFDHO(int id)
		{
			this.ID = id;
		}
		
		/// <summary>
		/// The key is built from ID on each call, so it follows later changes to ID.
		/// </summary>
		public override KeyInfoBase Key { get { return new KeyInfo<int>(this.ID); } }
		
		public override object Clone()
		{
			EmployeeUDFDHO clone = (EmployeeUDFDHO)base.Clone();
		
			return clone;
		}

		/// <summary>
		/// The revision is an audit stamp, matching the four stamp columns the DLO reads and
		/// writes.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}

	} // end class EmployeeUDFDHO

} // end namespace Sage.Simply.DataAccess
