/*
 * Abstract base for list-report rows that report code can query by property name through
 * IPropValLookup. Subclasses supply the name, the inactive flag and five user-defined fields.
 * Internal defaults to false, and its setter discards the value. GetPropertyValue answers those
 * names directly and passes any other name, with this instance, to
 * PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert. Subclass switches that fall
 * through to base therefore end there.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataViewerFramework.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities.Reports
{
	[Serializable]
	public abstract class ListRptData : TransientEntity, IPropValLookup
	{
		#region constructors
		public ListRptData()
		{ }

		public ListRptData( TransientDHO dho )
			: base( dho )
		{ }
		#endregion

		#region public properties

		public abstract String Name
		{
			get;
			set;
		}
		public virtual bool Internal
		{
			get { return false; }
			set { ; }
		}
		public abstract bool Inactive
		{
			get;
			set;
		}
		#endregion

		#region user defined fields
		public abstract String UsrDfnd1
		{
			get;
			set;
		}
		public abstract String UsrDfnd2
		{
			get;
			set;
		}
		public abstract String UsrDfnd3
		{
			get;
			set;
		}
		public abstract String UsrDfnd4
		{
			get;
			set;
		}
		public abstract String UsrDfnd5
		{
			get;
			set;
		}
		#endregion

		#region public functions
		/// <summary>
		/// The index is zero-based: idx 0 returns UsrDfnd1 and idx 4 returns UsrDfnd5, while any
		/// other index, such as 5 or -1, returns an empty string.
		/// </summary>
		public string GetUserDefinedTitleByNdx( int idx )
		{
			switch( idx )
			{
				case 0:
					return UsrDfnd1;
				case 1:
					return UsrDfnd2;
				case 2:
					return UsrDfnd3;
				case 3:
					return UsrDfnd4;
				case 4:
					return UsrDfnd5;
			}
			return "";
		}
		#endregion public functions

		#region Overridables

		/// <summary>
		/// Get the value of the specified proprty
		/// </summary>
		/// <param name="property">property name</param>
		/// <returns>the property value</returns>
		public virtual object GetPropertyValue( String property )
		{
			// The returned values come from the subclass overrides, so "Name" on an
			// AcctListRptData yields its language-dependent name.
			switch( property )
			{
				case "Name":
					return Name;
				case "Inactive":
					return Inactive;
				case "Internal":
					return Internal;
				case "UsrDfnd1":
					return UsrDfnd1;
				case "UsrDfnd2":
					return UsrDfnd2;
				case "UsrDfnd3":
					return UsrDfnd3;
				case "UsrDfnd4":
					return UsrDfnd4;
				case "UsrDfnd5":
					return UsrDfnd5;

				default:
					return Sage.Simply.DataViewerFramework.Data.PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert( this, property );
			}
		}
		#endregion Overridables
	}
}
