using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess 
{
   /// <summary>
   /// This class encapsulates all data and data access logic for accessing the ProjectBudgetAmtByAcct
   /// entity.  It is a mutable object, meaning that it can be adjusted to represent any
   /// ProjectBudgetAmtByAcct object that might be stored in the database.
   /// </summary>
   [Serializable()]
   public class ProjectBudgetAmtByAcctDHO : SimplyDHO
   {
      #region Member Variables

      // Member variables contained in this ProjectBudgetAmtByAcct object
      private int m_prjId;
      /// <summary>
      /// Together with project, department, year and period this forms the five-part key returned
      /// by Key.
      /// </summary>
      private int m_acctId;
      private int m_dptId;
      private short m_year;
      private short m_period;
      private double m_bgtAmt;
      /// <summary>
      /// Not part of the key; two records differing only here have the same Key but are unequal
      /// under Equals.
      /// </summary>
      private short m_amtType;

      #endregion Member Variables

      #region Constructors

      /// <summary>
      /// This is the default constructor for ProjectBudgetAmtByAcctDHO.
      /// </summary>
      public ProjectBudgetAmtByAcctDHO()
      {
      }

      /// <summary>
      /// This constructor will create a Database Object with keys set.
      /// </summary>
      /// <param name="prjId"></param>
      /// <param name="acctId"></param>
      /// <param name="dptId"></param>
      /// <param name="year"></param>
      /// <param name="period"></param>
      public ProjectBudgetAmtByAcctDHO(int prjId, int acctId, int dptId, short year, short period)
      {
         // Budget amount and amount type stay at their defaults, 0, until set.
         m_prjId = prjId;
         m_acctId = acctId;
         m_dptId = dptId;
         m_year = year;
         m_period = period;
      }

      #endregion Constructors

      #region Properties

      /// <summary>
      /// This is a key of ProjectBudgetAmtByAcct.
      /// </summary>
      public int PrjId
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_prjId; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_prjId = value; }
      }

      /// <summary>
      /// This is a key of ProjectBudgetAmtByAcct.
      /// </summary>
      public int AcctId
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_acctId; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_acctId = value; }
      }

      /// <summary>
      /// This is a key of ProjectBudgetAmtByAcct.
      /// </summary>
      public int DptId
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_dptId; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_dptId = value; }
      }

      /// <summary>
      /// This is a key of ProjectBudgetAmtByAcct.
      /// </summary>
      public short Year
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_year; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_year = value; }
      }

      /// <summary>
      /// This is a key of ProjectBudgetAmtByAcct.
      /// </summary>
      public short Period
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_period; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_period = value; }
      }

      /// <summary>
      /// Budget Amount
      /// </summary>
      public double BudgetAmount
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_bgtAmt; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_bgtAmt = value; }
      }

      /// <summary>
      /// Amount type
      /// </summary>
      public short AmtType
      {
         [System.Diagnostics.DebuggerStepThrough]
         get { return m_amtType; }
         [System.Diagnostics.DebuggerStepThrough]
         set { m_amtType = value; }
      }

      /// <summary>
      /// This property returns a complete key for the current
      /// ProjectBudgetAmtByAcct.
      /// </summary>
      public override KeyInfoBase Key
      {
         get
         {
            // Argument order is project, account, department, year, period; it must match
            // PrjBgtAKey's constructor, since all five are plain numbers and a swap would not fail
            // to compile.
            KeyInfoWrapper.PrjBgtAKey search = new KeyInfoWrapper.PrjBgtAKey(PrjId, AcctId, DptId, Year, Period);

            return new KeyInfo<KeyInfoWrapper.PrjBgtAKey>(search);
         }
      }

      #endregion Properties

      #region Member Functions

      /// <summary>
      /// This function evaluates the equality of all members of the class.
      /// Overrides System.Object.Equals(Object).
      /// </summary>
      public override bool Equals(object o)
      {
         // If the base identifies them unequal then don't bother going further
         if (!base.Equals(o))
         {
            // The cast below relies on the base returning false for objects of another type or
            // null; otherwise it would throw InvalidCastException.
            return false;
         }

         ProjectBudgetAmtByAcctDHO dho = (ProjectBudgetAmtByAcctDHO)o;

         // Compares every field, key and non-key, so an edited budget amount makes an otherwise
         // identical record unequal.
         if (!Object.Equals(m_prjId, dho.m_prjId)      ||
             !Object.Equals(m_acctId, dho.m_acctId)      ||
             !Object.Equals(m_dptId, dho.m_dptId)      ||
             !Object.Equals(m_year, dho.m_year)      ||
             !Object.Equals(m_period, dho.m_period)      ||
             !Object.Equals(m_bgtAmt, dho.m_bgtAmt)      ||
             !Object.Equals(m_amtType, dho.m_amtType))		  
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// This function returns a hash code for the object.  Overrides
      /// System.Object.GetHashCode.
      /// </summary>
      public override int GetHashCode()
      {
         // Uses only the base hash, which stays consistent with Equals because equal objects must
         // already be equal in the base.
         return base.GetHashCode();
      }

      /// <summary>
      /// This function returns a copy of the object.
      /// </summary>
      /// <returns></returns>
      public override object Clone()
      {
         // All copying is done by the base; the fields here are value types, so a memberwise copy
         // duplicates them fully.
         ProjectBudgetAmtByAcctDHO dho = (ProjectBudgetAmtByAcctDHO) base.Clone();
         return dho;
      }

      #endregion Member Functions
   }
}
