using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System;

namespace Sage.Simply.DataAccess.Collections
{
	// <summary>
	// Represents a data view for building efficient filters and
	// masks when the resulting object comes from a variety of
	// different tables.
	// </summary>
	public class StmtDwnLdHeadingDHODataSource:SimplyDHODataSource
	{
		/// <summary>
		/// The parameterless form passes false for the async flag.
		/// </summary>
		public StmtDwnLdHeadingDHODataSource() : this( false ) 
		{
		}

		public StmtDwnLdHeadingDHODataSource( bool async ) : base( async )
		{
		}

		protected override Type ItemType
		{
			get
			{
				return typeof(StmtDwnLdHeadingDHO);
			}
		}
		
		/// <summary>
		/// Rows are loaded through the StmtDwnLdHeadingDLO singleton and returned as
		/// StmtDwnLdHeadingDHO items.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return StmtDwnLdHeadingDLO.Instance; }
		}	
	}
}
