/*
 * Holds one row of five values: a record id, two line numbers, a project id and an amount. Its key
 * is built from the record id and the two line numbers only, while Equals also compares the
 * project id and amount once base.Equals agrees.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
  [Serializable]
  public class ITLULiPDHO : SimplyDHO
  {
    private Int32 m_iTRecId ;
    private Int16 m_lineNumAc ;
    private Int16 m_lineNumPj ;
    private Int32 m_projId ;
    private Double m_amount ;
    
    public ITLULiPDHO() : base()
    {
    }
    
    /// <summary>
    /// Sets only the three key fields; ProjId and Amount keep their default of 0.
    /// </summary>
    public ITLULiPDHO(Int32 iTRecId, Int16 lineNumAc, Int16 lineNumPj) : base()
    {
      m_iTRecId = iTRecId ;
      m_lineNumAc = lineNumAc ;
      m_lineNumPj = lineNumPj ;
    }
    
    public Int32 ITRecId
    {
      [DebuggerStepThrough]
      get
      {
        return m_iTRecId ;
      }
      [DebuggerStepThrough]
      set
      {
        m_iTRecId = value ;
      }
    }
    
    public Int16 LineNumAc
    {
      [DebuggerStepThrough]
      get
      {
        return m_lineNumAc ;
      }
      [DebuggerStepThrough]
      set
      {
        m_lineNumAc = value ;
      }
    }
    
    public Int16 LineNumPj
    {
      [DebuggerStepThrough]
      get
      {
        return m_lineNumPj ;
      }
      [DebuggerStepThrough]
      set
      {
        m_lineNumPj = value ;
      }
    }
    
    public Int32 ProjId
    {
      [DebuggerStepThrough]
      get
      {
        return m_projId ;
      }
      [DebuggerStepThrough]
      set
      {
        m_projId = value ;
      }
    }
    
    public Double Amount
    {
      [DebuggerStepThrough]
      get
      {
        return m_amount ;
      }
      [DebuggerStepThrough]
      set
      {
        m_amount = value ;
      }
    }

    /// <summary>
    /// Builds a new key object on each read from the current three key values, so changing any of
    /// them changes the key.
    /// </summary>
    public override KeyInfoBase Key
    {
      get
      {
        return new KeyInfo<ITLULiPKey>(new ITLULiPKey(ITRecId, LineNumAc, LineNumPj)) ;
      }
    }
    
    /// <summary>
    /// Returns false whenever base.Equals does, and casts o only after base.Equals returns true;
    /// after that, all five fields must be equal. Object.Equals on the boxed Double calls
    /// Double.Equals, so two NaN amounts count as equal.
    /// </summary>
    public override bool Equals(object o)
    {
      if (!base.Equals(o))
      {
        return false;
      }
      
      ITLULiPDHO other = (ITLULiPDHO) o;
      if (!Object.Equals(this.m_iTRecId, other.m_iTRecId) ||
          !Object.Equals(this.m_lineNumAc, other.m_lineNumAc) ||
          !Object.Equals(this.m_lineNumPj, other.m_lineNumPj) ||
          !Object.Equals(this.m_projId, other.m_projId) ||
          !Object.Equals(this.m_amount, other.m_amount))
      {
        return false ;
      }
      
      return true;
    }
    
    public override int GetHashCode()
    {
      return base.GetHashCode() ;
    }
    
    public override object Clone()
    {
      ITLULiPDHO clonedObj = (ITLULiPDHO) base.Clone() ;
      return clonedObj;
    }
  }
}
