/*
 * Holds an immutable two-part key of company id and line number that implements ICustomKey. It
 * provides value equality, a hash summed from both parts and a labelled ToString.
 * CreateDbParametersForKey emits an Int32 and an Int16 database parameter in that order, and
 * NumberOfColumnsInKey reports their count.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using MySql.Data.MySqlClient;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
  public class LinkActKey : ICustomKey
  {
    private readonly Int32 m_compId;

    private readonly Int16 m_lineNum;

    /// <summary>
    /// Produces a key with both parts zero, and the readonly fields keep them so.
    /// </summary>
    public LinkActKey()
    {}

    public LinkActKey(Int32 compId, Int16 lineNum)
    {
    	m_compId = compId;

    	m_lineNum = lineNum;

    }

    public Int32 CompId
    {
    	get
    	{
    		return m_compId; 
    	}
    }

    public Int16 LineNum
    {
    	get
    	{
    		return m_lineNum; 
    	}
    }

    /// <summary>
    /// The sum of both hashes wraps on overflow in the default unchecked context; differing keys
    /// may share a sum, and Equals settles them.
    /// </summary>
    public override Int32 GetHashCode()
    {
      return (m_compId.GetHashCode() + m_lineNum.GetHashCode() );
    }

    /// <summary>
    /// Exact type match is required before CompId and then LineNum are compared.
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
      LinkActKey key = (LinkActKey)obj;
      if (!m_compId.Equals(key.m_compId)) return false;

      if (!m_lineNum.Equals(key.m_lineNum)) return false;


      return true;

    }

    public override String ToString()
    {
      return String.Format( "CompId: <{0}> " + "LineNum: <{1}> ", m_compId.ToString(),
                  m_lineNum.ToString());
    }

    public static bool operator ==(LinkActKey key1, LinkActKey key2)
    {
      // The object casts prevent recursion into this operator. Null equals only null, and Equals
      // returns false for a null key2.
      if ((object)key1 == null)
        return (object)key2 == null;

      return key1.Equals(key2);
    }

    public static bool operator !=(LinkActKey key1, LinkActKey key2)
    {
      return !(key1 == key2);
    }

    /// <summary>
    /// Must stay equal to the two parameters CreateDbParametersForKey creates.
    /// </summary>
    public Int32 NumberOfColumnsInKey
    {
      get
      {
        return 2;
      }
    }

    public IDbDataParameter[] CreateDbParametersForKey()
    {
      // With empty names, position 0 is CompId and position 1 is LineNum.
      IDbDataParameter[] paramArray = new IDbDataParameter[2];
      paramArray[0] =  DbManager.Instance.CreateParameter( String.Empty,  CompId , DbType.Int32);
      paramArray[1] =  DbManager.Instance.CreateParameter( String.Empty,  LineNum , DbType.Int16);

      return paramArray;
    }
  }
}
