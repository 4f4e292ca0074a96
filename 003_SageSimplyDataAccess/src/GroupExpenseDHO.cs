namespace Sage.Simply.DataAccess
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.Simply.DataTypes.PropertyEnums;

	/// <summary>
	/// This class defines version 0 of the GroupExp business entity, which is backed
	/// by the tables GroupExp.
	/// </summary>
	[Serializable]
	public class GroupExpenseDHO : SimplyDHO
	{
		/// <summary>
		/// The description fields start as empty strings, so the DLO can read their Length for
		/// parameter sizes without a null check.
		/// </summary>
		private int m_id;
		private string m_desc = string.Empty;
		private string m_descF = string.Empty;

		public GroupExpenseDHO ()
		{
		}

		/// <summary>
		/// The id argument is ignored; ID stays 0 until it is set or assigned by the DLO.
		/// </summary>
		public GroupExpenseDHO (int id)
		{
		}

		/// <summary>Gets or sets desc property value of this group expense</summary>
		/// <value>the description</value>
		public string Desc
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_desc; }
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				this.m_desc = value;
			}
		}

		/// <summary>Gets or sets description F property value of this group expense</summary>
		/// <value>the description F</value>
		public string DescF
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_descF; }
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				this.m_descF = value;
			}
		}

		/// <summary>Gets or sets id of this group expense</summary>
		/// <value>group expense id</value>
		public int ID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.m_id; }
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				this.m_id = value;
			}
		}

		public override KeyInfoBase Key
		{
			// The key is built fresh on each call from ID alone, so it changes whenever ID
			// changes.
			get { return new KeyInfo<int>(this.ID); }
		}

		/// <summary>
		/// Overridden to do DHO equality evaluation
		/// </summary>
		/// <remarks>chain with the base class Eauals() method</remarks>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
				return (false);
			// Safe to cast only because base.Equals returned true; a non-matching type or null is
			// assumed to have been rejected there.
			GroupExpenseDHO dho = (GroupExpenseDHO)o;

			// Compare the value types
			if (!object.Equals(this.m_desc, dho.m_desc)
				|| !object.Equals(this.m_descF, dho.m_descF)
				|| !object.Equals(this.m_id, dho.m_id)
				)
				return (false);

			return true;
		}

		public override int GetHashCode()
		{
			// Uses only the base hash, so objects equal by the field comparison in Equals must
			// also match in the base hash.
			return base.GetHashCode();
		}

		public override object Clone()
		{
			GroupExpenseDHO dho;

			// Only the base clone is used; the string and int fields are carried over only if the
			// base copy includes them.
			dho = (GroupExpenseDHO)base.Clone();

			return dho;
		}

		/// <summary>
		/// Returns a new instance of a revision (version 0)
		/// for this business entity.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			// Each revision is an audit stamp, which supplies the date, time, user and org values
			// the DLO writes and checks.
			return new AuditStampRevision();
		}
	}
}
