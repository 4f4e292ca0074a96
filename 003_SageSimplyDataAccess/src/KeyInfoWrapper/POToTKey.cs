/*
 * Holds an immutable key of record id and tax authority that implements ICustomKey. It gives value
 * equality, a hash summed from both parts and a labelled ToString. CreateDbParametersForKey turns
 * both parts into Int32 database parameters, RecordId first, and NumberOfColumnsInKey reports two.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using MySql.Data.MySqlClient;

namespace Sage.Simply.DataAccess.KeyInfoWrapper
{
  public class POToTKey : ICustomKey
  {
    private readonly Int32 m_recId;

    private readonly Int32 m_taxAuth;

    /// <summary>
    /// Gives a key with both parts zero, unchangeable afterwards because the fields are readonly.
    /// </summary>
    public POToTKey()
    {}

    public POToTKey(Int32 recordId, Int32 taxAuth)
    {
    	m_recId = recordId;

    	m_taxAuth = taxAuth;

    }

    public Int32 RecordId
    {
    	get
    	{
    		return m_recId; 
    	}
    }

    public Int32 TaxAuth
    {
    	get
    	{
    		return m_taxAuth; 
    	}
    }

    /// <summary>
    /// Int32 hashes are the values themselves, so keys (4, 9) and (9, 4) both hash to 13, and
    /// Equals separates them. The sum wraps on overflow in the default unchecked context.
    /// </summary>
    public override Int32 GetHashCode()
    {
      return (m_recId.GetHashCode() + m_taxAuth.GetHashCode() );
    }

    /// <summary>
    /// Only an object of exactly this type with the same RecordId and TaxAuth is equal.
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
      POToTKey key = (POToTKey)obj;
      if (!m_recId.Equals(key.m_recId)) return false;

      if (!m_taxAuth.Equals(key.m_taxAuth)) return false;


      return true;

    }

    public override String ToString()
    {
      return String.Format( "RecordId: <{0}> " + "TaxAuth: <{1}> ", m_recId.ToString(),
                  m_taxAuth.ToString());
    }

    public static bool operator ==(POToTKey key1, POToTKey key2)
    {
      // Casting to object stops this operator from calling itself. Two nulls are equal, and Equals
      // rejects a null key2.
      if ((object)key1 == null)
        return (object)key2 == null;

      return key1.Equals(key2);
    }

    public static bool operator !=(POToTKey key1, POToTKey key2)
    {
      return !(key1 == key2);
    }

    /// <summary>
    /// Has to match the two parameters returned by CreateDbParametersForKey.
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
      // Both parameters are Int32 and unnamed, so swapping their order would swap their meaning.
      IDbDataParameter[] paramArray = new IDbDataParameter[2];
      paramArray[0] =  DbManager.Instance.CreateParameter( String.Empty,  RecordId , DbType.Int32);
      paramArray[1] =  DbManager.Instance.CreateParameter( String.Empty,  TaxAuth , DbType.Int32);

      return paramArray;
    }
  }
}
