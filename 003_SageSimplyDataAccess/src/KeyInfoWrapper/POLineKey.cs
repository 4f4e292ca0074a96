/*
 * Holds an immutable key of order id and line number that implements ICustomKey. It supports
 * equality by value through Equals and the operators, a summed hash, and ToString.
 * CreateDbParametersForKey returns two database parameters, Int32 then Int16, a count that
 * NumberOfColumnsInKey repeats.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using MySql.Data.MySqlClient;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
  public class POLineKey : ICustomKey
  {
    private readonly Int32 m_orderId;

    private readonly Int16 m_lineNum;

    /// <summary>
    /// Yields a zero order id and line number that the readonly fields cannot later change.
    /// </summary>
    public POLineKey()
    {}

    public POLineKey(Int32 orderId, Int16 lineNum)
    {
    	m_orderId = orderId;

    	m_lineNum = lineNum;

    }

    public Int32 OrderId
    {
    	get
    	{
    		return m_orderId; 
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
    /// Adds the two hashes, wrapping on overflow in the default unchecked context. Equal keys
    /// always sum alike, and distinct keys with the same sum are split by Equals.
    /// </summary>
    public override Int32 GetHashCode()
    {
      return (m_orderId.GetHashCode() + m_lineNum.GetHashCode() );
    }

    /// <summary>
    /// Subclass instances fail the GetType test; same-type keys match only if OrderId and LineNum
    /// both agree.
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
      POLineKey key = (POLineKey)obj;
      if (!m_orderId.Equals(key.m_orderId)) return false;

      if (!m_lineNum.Equals(key.m_lineNum)) return false;


      return true;

    }

    public override String ToString()
    {
      return String.Format( "OrderId: <{0}> " + "LineNum: <{1}> ", m_orderId.ToString(),
                  m_lineNum.ToString());
    }

    public static bool operator ==(POLineKey key1, POLineKey key2)
    {
      // Comparing through object avoids calling this operator again. Two nulls are equal, and a
      // null key2 gives false through Equals.
      if ((object)key1 == null)
        return (object)key2 == null;

      return key1.Equals(key2);
    }

    public static bool operator !=(POLineKey key1, POLineKey key2)
    {
      return !(key1 == key2);
    }

    /// <summary>
    /// Has to match the two-entry array CreateDbParametersForKey returns.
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
      // Parameters are unnamed, so OrderId must stay first and LineNum second.
      IDbDataParameter[] paramArray = new IDbDataParameter[2];
      paramArray[0] =  DbManager.Instance.CreateParameter( String.Empty,  OrderId , DbType.Int32);
      paramArray[1] =  DbManager.Instance.CreateParameter( String.Empty,  LineNum , DbType.Int16);

      return paramArray;
    }
  }
}
