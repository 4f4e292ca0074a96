/*
 * Holds an immutable key of record id, line number and tax authority that implements ICustomKey.
 * Equals and the operators compare the three parts, and GetHashCode sums them.
 * CreateDbParametersForKey produces Int32, Int16 and Int32 database parameters in the order
 * RecordId, LineNum, taxAuth, matching the three that NumberOfColumnsInKey reports.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using MySql.Data.MySqlClient;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
  public class POLineTKey : ICustomKey
  {
    private readonly Int32 m_recId;

    private readonly Int16 m_lineNum;

    private readonly Int32 m_taxAuth;

    /// <summary>
    /// Creates a key with every part zero, fixed by the readonly fields.
    /// </summary>
    public POLineTKey()
    {}

    public POLineTKey(Int32 recordId, Int16 lineNum, Int32 taxAuth)
    {
    	m_recId = recordId;

    	m_lineNum = lineNum;

    	m_taxAuth = taxAuth;

    }

    public Int32 RecordId
    {
    	get
    	{
    		return m_recId; 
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
    /// Exposes the tax authority part under this lower-case name, which ToString also uses as its
    /// label.
    /// </summary>
    public Int32 taxAuth
    {
    	get
    	{
    		return m_taxAuth; 
    	}
    }

    /// <summary>
    /// Sums the three hashes, wrapping on overflow in the default unchecked context. Keys with
    /// RecordId and taxAuth swapped give the same sum, and Equals tells them apart.
    /// </summary>
    public override Int32 GetHashCode()
    {
      return (m_recId.GetHashCode() + m_lineNum.GetHashCode() + m_taxAuth.GetHashCode() );
    }

    /// <summary>
    /// Null and other runtime types return false; otherwise the parts are compared in order and the
    /// first difference decides.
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
      POLineTKey key = (POLineTKey)obj;
      if (!m_recId.Equals(key.m_recId)) return false;

      if (!m_lineNum.Equals(key.m_lineNum)) return false;

      if (!m_taxAuth.Equals(key.m_taxAuth)) return false;


      return true;

    }

    public override String ToString()
    {
      return String.Format( "RecordId: <{0}> " + "LineNum: <{1}> " + "taxAuth: <{2}> ", m_recId.ToString(),
                  m_lineNum.ToString(), m_taxAuth.ToString());
    }

    public static bool operator ==(POLineTKey key1, POLineTKey key2)
    {
      // The object casts keep this check from recursing. Null equals only null, and a null key2
      // reaches Equals and yields false.
      if ((object)key1 == null)
        return (object)key2 == null;

      return key1.Equals(key2);
    }

    public static bool operator !=(POLineTKey key1, POLineTKey key2)
    {
      return !(key1 == key2);
    }

    /// <summary>
    /// Must equal the length of the parameter array built below.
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
      // Names are empty, so the three parameters are identified only by their array position.
      IDbDataParameter[] paramArray = new IDbDataParameter[3];
      paramArray[0] =  DbManager.Instance.CreateParameter( String.Empty,  RecordId , DbType.Int32);
      paramArray[1] =  DbManager.Instance.CreateParameter( String.Empty,  LineNum , DbType.Int16);
      paramArray[2] =  DbManager.Instance.CreateParameter( String.Empty,  taxAuth , DbType.Int32);

      return paramArray;
    }
  }
}
