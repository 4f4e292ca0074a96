/*
 * A JEntTaxDHO subtype whose Key is built fresh on each read from JEntId, LineNum and CompId, the
 * three primary key columns JEntTaxLYDLO uses; Clone casts the base copy back.
 */
using System;

using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	[Serializable()]
	public class JEntTaxLYDHO : JEntTaxDHO
	{
		public JEntTaxLYDHO() : base()
		{
		}

		public JEntTaxLYDHO(int jEntId, short lineNum, int compId) //just uses base's constructor
		{
		}

		public override KeyInfoBase Key
		{
			get { return new KeyInfo<JEntLYTKey>(new JEntLYTKey(JEntId, LineNum, CompId)); }
		}

		public override object Clone()
		{
			JEntTaxLYDHO retval = (JEntTaxLYDHO)base.Clone();
			return retval;
		}

	}
}
