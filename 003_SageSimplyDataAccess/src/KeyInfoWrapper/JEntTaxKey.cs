/*
 * Holds an immutable key of journal entry id, line number and company id that implements
 * ICustomKey. Equals and the operators compare all three parts, and GetHashCode adds their hashes.
 * CreateDbParametersForKey returns three positional database parameters typed Int32, Int16 and
 * Int32, and NumberOfColumnsInKey matches that count.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using MySql.Data.MySqlClient;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
  public class JEntTaxKey : ICustomKey
  {
    private readonly Int32 m_jEntId;

    private readonly Int16 m_lineNum;

    private readonly Int32 m_compId;

    /// <summary>
    /// All three parts stay zero for a key built this way, because the readonly fields cannot be
    /// set later.
    /// </summary>
    public JEntTaxKey()
    {}

    public JEntTaxKey(Int32 jEntId, Int16 lineNum, Int32 compId)
    {
    	m_jEntId = jEntId;

    	m_lineNum = lineNum;

    	m_compId = compId;

    }

    public Int32 JEntId
    {
    	get
    	{
    		return m_jEntId; 
    	}
    }

    public Int16 LineNum
    {
    	get
    	{
    		return m_lineNum; 
    	}
    }

    public Int32 CompId
    {
    	get
    	{
    		return m_compId; 
    	}
    }

    /// <summary>
    /// Adds the three hashes, wrapping on overflow in the default unchecked context. Swapping
    /// JEntId and CompId leaves the sum unchanged, but Equals still separates such keys.
    /// </summary>
    public override Int32 GetHashCode()
    {
      return (m_jEntId.GetHashCode() + m_lineNum.GetHashCode() + m_compId.GetHashCode() );
    }

    /// <summary>
    /// Returns false for null or any other runtime type, including subclasses; otherwise it
    /// compares the parts one by one.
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
      JEntTaxKey key = (JEntTaxKey)obj;
      if (!m_jEntId.Equals(key.m_jEntId)) return false;

      if (!m_lineNum.Equals(key.m_lineNum)) return false;

      if (!m_compId.Equals(key.m_compId)) return false;


      return true;

    }

    public override String ToString()
    {
      return String.Format( "JEntId: <{0}> " + "LineNum: <{1}> " + "CompId: <{2}> ", m_jEntId.ToString(),
                  m_lineNum.ToString(), m_compId.ToString());
    }

    public static bool operator ==(JEntTaxKey key1, JEntTaxKey key2)
    {
      // Casting to object keeps this check from calling the operator again. Two nulls compare
      // equal, and a null key2 makes Equals return false.
      if ((object)key1 == null)
        return (object)key2 == null;

      return key1.Equals(key2);
    }

    public static bool operator !=(JEntTaxKey key1, JEntTaxKey key2)
    {
      return !(key1 == key2);
    }

    /// <summary>
    /// Has to agree with the array length in CreateDbParametersForKey.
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
      // Each parameter gets an empty name, so callers can tell them apart only by their index.
      IDbDataParameter[] paramArray = new IDbDataParameter[3];
      paramArray[0] =  DbManager.Instance.CreateParameter( String.Empty,  JEntId , DbType.Int32);
      paramArray[1] =  DbManager.Instance.CreateParameter( String.Empty,  LineNum , DbType.Int16);
      paramArray[2] =  DbManager.Instance.CreateParameter( String.Empty,  CompId , DbType.Int32);

      return paramArray;
    }
  }
}
