/*
 * Holds an immutable key of account id, department id and project id that implements ICustomKey.
 * Equals and the operators compare all three parts by value, and GetHashCode sums them.
 * CreateDbParametersForKey emits three Int32 database parameters in the order AcctId, DeptId,
 * PrjId, matching NumberOfColumnsInKey.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using MySql.Data.MySqlClient;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
  public class PjBFwdKey : ICustomKey
  {
    private readonly Int32 m_acctId;

    private readonly Int32 m_deptId;

    private readonly Int32 m_prjId;

    /// <summary>
    /// Produces a key with all three ids zero, which the readonly fields then fix.
    /// </summary>
    public PjBFwdKey()
    {}

    public PjBFwdKey(Int32 acctId, Int32 deptId, Int32 prjId)
    {
    	m_acctId = acctId;

    	m_deptId = deptId;

    	m_prjId = prjId;

    }

    public Int32 AcctId
    {
    	get
    	{
    		return m_acctId; 
    	}
    }

    public Int32 DeptId
    {
    	get
    	{
    		return m_deptId; 
    	}
    }

    public Int32 PrjId
    {
    	get
    	{
    		return m_prjId; 
    	}
    }

    /// <summary>
    /// Int32 hashes equal their values, so (1, 2, 3) and (3, 2, 1) both hash to 6 while Equals
    /// finds them different. Large ids wrap on overflow in the default unchecked context.
    /// </summary>
    public override Int32 GetHashCode()
    {
      return (m_acctId.GetHashCode() + m_deptId.GetHashCode() + m_prjId.GetHashCode() );
    }

    /// <summary>
    /// Requires the exact runtime type and then equal AcctId, DeptId and PrjId, checked in that
    /// order.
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
      PjBFwdKey key = (PjBFwdKey)obj;
      if (!m_acctId.Equals(key.m_acctId)) return false;

      if (!m_deptId.Equals(key.m_deptId)) return false;

      if (!m_prjId.Equals(key.m_prjId)) return false;


      return true;

    }

    public override String ToString()
    {
      return String.Format( "AcctId: <{0}> " + "DeptId: <{1}> " + "PrjId: <{2}> ", m_acctId.ToString(),
                  m_deptId.ToString(), m_prjId.ToString());
    }

    public static bool operator ==(PjBFwdKey key1, PjBFwdKey key2)
    {
      // The object casts avoid recursion into this operator. Null equals only null, and a null
      // key2 makes Equals return false.
      if ((object)key1 == null)
        return (object)key2 == null;

      return key1.Equals(key2);
    }

    public static bool operator !=(PjBFwdKey key1, PjBFwdKey key2)
    {
      return !(key1 == key2);
    }

    /// <summary>
    /// Kept in step with the three parameters CreateDbParametersForKey creates.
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
      // All three parameters are Int32 with empty names, so only their order tells account,
      // department and project apart.
      IDbDataParameter[] paramArray = new IDbDataParameter[3];
      paramArray[0] =  DbManager.Instance.CreateParameter( String.Empty,  AcctId , DbType.Int32);
      paramArray[1] =  DbManager.Instance.CreateParameter( String.Empty,  DeptId , DbType.Int32);
      paramArray[2] =  DbManager.Instance.CreateParameter( String.Empty,  PrjId , DbType.Int32);

      return paramArray;
    }
  }
}
