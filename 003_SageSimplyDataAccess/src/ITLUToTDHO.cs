/*
 * Holds one tITLUToT row: two integer key parts (ITRecId, TaxAuth) and two double amounts (TaxAmt,
 * NonRef). ITLUToTDLO fills these properties from query results and reads them back when it builds
 * insert and update parameters. Key is rebuilt from the two key properties each time it is read.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
	/// <summary><para>
	/// The Data Holder Object (DHO) for the tITLUToT table.</para>
	/// <para>It is the class that acts as a container of data retrieved from the database or used to save to the database.</para></summary>
	[Serializable]
	public class ITLUToTDHO : SimplyDHO
	{
    private int m_iTRecId;
    private int m_taxAuth;
    private double m_taxAmt;
    private double m_nonRef;
    #region Constructors

    public ITLUToTDHO()
      : base()
    {
    }

    /// <summary>
    /// Sets only the two key parts; TaxAmt and NonRef keep their default of 0.0.
    /// </summary>
    public ITLUToTDHO(int iTRecId, int taxAuth)
      : base()
    {
      m_iTRecId = iTRecId;
      m_taxAuth = taxAuth;
    }

    #endregion

    #region Public Properties

    public int ITRecId
    {
      [DebuggerStepThrough]
      get { return m_iTRecId; }
      [DebuggerStepThrough]
      set { m_iTRecId = value; }
    }

    public int TaxAuth
    {
      [DebuggerStepThrough]
      get { return m_taxAuth; }
      [DebuggerStepThrough]
      set { m_taxAuth = value; }
    }

    public double TaxAmt
    {
      [DebuggerStepThrough]
      get { return m_taxAmt; }
      [DebuggerStepThrough]
      set { m_taxAmt = value; }
    }

    public double NonRef
    {
      [DebuggerStepThrough]
      get { return m_nonRef; }
      [DebuggerStepThrough]
      set { m_nonRef = value; }
    }


		#endregion

		#region Database Key

		public override KeyInfoBase Key
		{
			// A new key object is built on every read from the current property values, so
			// changing ITRecId or TaxAuth changes the key. For example, ITRecId 5 and TaxAuth 2
			// give ITLUToTKey(5, 2).
			get { return new KeyInfo<ITLUToTKey>(new ITLUToTKey(this.ITRecId, this.TaxAuth)); }
		}

		#endregion

		#region Object Interface Implementations

		public override bool Equals(object o)
		{
			if (!base.Equals(o))
			{
				return false;
			}
      // This cast is reached only after base.Equals has accepted o. All four fields must then
      // match; object.Equals on the boxed doubles uses Double.Equals, so two NaN amounts count as
      // equal.
      ITLUToTDHO c = (ITLUToTDHO)o;

      if (!object.Equals(m_iTRecId, c.m_iTRecId))
        return false;
      if (!object.Equals(m_taxAuth, c.m_taxAuth))
        return false;
      if (!object.Equals(m_taxAmt, c.m_taxAmt))
        return false;
      if (!object.Equals(m_nonRef, c.m_nonRef))
        return false;

			return true;
		}

		public override int GetHashCode()
		{
			// The hash comes from the base class alone, so none of the four fields affect it.
			return base.GetHashCode();
		}

		public override object Clone()
		{
			// Clone the base class' stuff
			ITLUToTDHO c = (ITLUToTDHO)base.Clone();

			return c;
		}

		#endregion
	}
}
