/*
 * Represents one row identified by JEntID and CompId, sharing GenJourMiscBaseDHO with
 * GenJourMiscDHO. Key builds a new GJMscLYKey from the current JEntID and CompId on every read,
 * and Clone returns the base-class copy cast back to GenJourMiscLYDHO.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// This class is a GenJourMiscLYDHO class object
	/// </summary>
  [Serializable]
  public class GenJourMiscLYDHO : GenJourMiscBaseDHO
	{
    public GenJourMiscLYDHO()
    {
    }

    public GenJourMiscLYDHO(int jEntID, int compId)
    {
    }
    public override KeyInfoBase Key
    {
      get
      {
        return new KeyInfo<Simply.DataAccess.KeyInfoWrapper.GJMscLYKey>(new Simply.DataAccess.KeyInfoWrapper.GJMscLYKey(this.JEntID, this.CompId));
      }
    }

    public override object Clone()
    {
      GenJourMiscLYDHO dho;

      dho = (GenJourMiscLYDHO)base.Clone();
      return dho;
    }
  }
}
