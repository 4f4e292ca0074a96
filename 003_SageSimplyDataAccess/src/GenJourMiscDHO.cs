/*
 * Represents one row identified by JEntID and CompId. Key builds a new GJMscKey from the current
 * JEntID and CompId on every read, and Clone returns the base-class copy cast back to
 * GenJourMiscDHO.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// This class is a GenJourMiscDHO class object
	/// </summary>
  [Serializable]
	public class GenJourMiscDHO : GenJourMiscBaseDHO
	{
    public GenJourMiscDHO()
    {
    }

    public GenJourMiscDHO(int jEntID, int compId)
    {
    }

    public override KeyInfoBase Key
    {
      get
      {
        return new KeyInfo<Simply.DataAccess.KeyInfoWrapper.GJMscKey>(new Simply.DataAccess.KeyInfoWrapper.GJMscKey(this.JEntID, this.CompId));
      }
    }

    public override object Clone()
    {
      GenJourMiscDHO dho;

      dho = (GenJourMiscDHO)base.Clone();
      return dho;
    }
  }
}
