/*
 * Holds an immutable key of project id, period and year and implements ICustomKey. Equals and the
 * == and != operators compare all three parts by value, and GetHashCode sums their hashes.
 * CreateDbParametersForKey turns the parts into typed database parameters in the order ProjectId,
 * Period, Year, and NumberOfColumnsInKey reports that count of three.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using MySql.Data.MySqlClient;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
  public class BgtPrjKey : ICustomKey
  {
    private readonly Int32 m_prjId;

    private readonly Int16 m_period;

    private readonly Int16 m_year;

    /// <summary>
    /// Leaves all three parts at zero; because the fields are readonly, such a key can never change
    /// afterwards.
    /// </summary>
    public BgtPrjKey()
    {}

    public BgtPrjKey(Int32 projectId, Int16 period, Int16 year)
    {
    	m_prjId = projectId;

    	m_period = period;

    	m_year = year;

    }

    public Int32 ProjectId
    {
    	get
    	{
    		return m_prjId; 
    	}
    }

    public Int16 Period
    {
    	get
    	{
    		return m_period; 
    	}
    }

    public Int16 Year
    {
    	get
    	{
    		return m_year; 
    	}
    }

    /// <summary>
    /// Adds the three part hashes, which wraps on overflow in C#'s default unchecked context. Parts
    /// that trade values can give the same sum, which Equals still tells apart.
    /// </summary>
    public override Int32 GetHashCode()
    {
      return (m_prjId.GetHashCode() + m_period.GetHashCode() + m_year.GetHashCode() );
    }

    /// <summary>
    /// Requires the exact same runtime type, so an instance of a class derived from BgtPrjKey never
    /// equals a plain BgtPrjKey.
    /// </summary>
    public override bool Equals(Object obj)
    {
      if (obj == null)
      {
        return false;
      }
      if (Object.ReferenceEquals(this, obj))
      {
        return true;
      }
      if (this.GetType() != obj.GetType())
      {
        return false;
      }
      // The cast cannot fail, because the GetType check above has already matched the types.
      BgtPrjKey key = (BgtPrjKey)obj;
      if (!m_prjId.Equals(key.m_prjId)) return false;

      if (!m_period.Equals(key.m_period)) return false;

      if (!m_year.Equals(key.m_year)) return false;


      return true;

    }

    public override String ToString()
    {
      return String.Format( "ProjectId: <{0}> " + "Period: <{1}> " + "Year: <{2}> ", m_prjId.ToString(),
                  m_period.ToString(), m_year.ToString());
    }

    public static bool operator ==(BgtPrjKey key1, BgtPrjKey key2)
    {
      // Casting to object avoids calling this operator again. Two nulls are equal, and a null key2
      // reaches Equals, which returns false.
      if ((object)key1 == null)
        return (object)key2 == null;

      return key1.Equals(key2);
    }

    public static bool operator !=(BgtPrjKey key1, BgtPrjKey key2)
    {
      return !(key1 == key2);
    }

    /// <summary>
    /// Must match the length of the array CreateDbParametersForKey builds.
    /// </summary>
    public Int32 NumberOfColumnsInKey
    {
      get
      {
        return 3;
      }
    }

    public IDbDataParameter[] CreateDbParametersForKey()
    {
      // Parameters carry empty names, so only their position in the array tells the three parts
      // apart.
      IDbDataParameter[] paramArray = new IDbDataParameter[3];
      paramArray[0] =  DbManager.Instance.CreateParameter( String.Empty,  ProjectId , DbType.Int32);
      paramArray[1] =  DbManager.Instance.CreateParameter( String.Empty,  Period , DbType.Int16);
      paramArray[2] =  DbManager.Instance.CreateParameter( String.Empty,  Year , DbType.Int16);

      return paramArray;
    }
  }
}
