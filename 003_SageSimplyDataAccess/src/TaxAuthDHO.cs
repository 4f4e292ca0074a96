using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
   /// <summary>
   /// Summary description for TaxAuthDHO.
   /// </summary>
   [Serializable]
   public class TaxAuthDHO : SimplyDHO
   {
      /// <summary>
      /// To be used for serialization
      /// </summary>
      public TaxAuthDHO()
      {
      }

      /// <summary>
      /// Constructor taking the key fields.
      /// </summary>
      /// <param name="id">An integer holding the id.</param>
      /// <param name="firstRev">An integer holding the first_rev.</param>
      public TaxAuthDHO(int id, int firstRev)
      {
      }

      /// <summary>
      /// Sets or retrieves the id.
      /// </summary>
      public int Id
      {
         [DebuggerStepThrough]
         get { return m_id; }
         [DebuggerStepThrough]
         set { m_id = value; }
      }

      /// <summary>
      /// Sets or retrieves the name.
      /// </summary>
      public string Name
      {
         [DebuggerStepThrough]
         get { return m_name; }
         [DebuggerStepThrough]
         set { m_name = value; }
      }

      /// <summary>
      /// Sets or retrieves the tax_id.
      /// </summary>
      public string TaxId
      {
         [DebuggerStepThrough]
         get { return m_taxId; }
         [DebuggerStepThrough]
         set { m_taxId = value; }
      }

      /// <summary>
      /// Sets or retrieves the ac_sal_tax.
      /// </summary>
      public int AcSalTax
      {
         [DebuggerStepThrough]
         get { return m_acSalTax; }
         [DebuggerStepThrough]
         set { m_acSalTax = value; }
      }

      /// <summary>
      /// Sets or retrieves the taxable.
      /// </summary>
      public bool Taxable
      {
         [DebuggerStepThrough]
         get { return m_taxable; }
         [DebuggerStepThrough]
         set { m_taxable = value; }
      }

      /// <summary>
      /// Sets or retrieves the p_tx_exmpt.
      /// </summary>
      public bool IsPurTaxExempt
      {
         [DebuggerStepThrough]
         get { return m_pTxExmpt; }
         [DebuggerStepThrough]
         set { m_pTxExmpt = value; }
      }

      /// <summary>
      /// Sets or retrieves the p_tx_track.
      /// </summary>
      public bool PTxTrack
      {
         [DebuggerStepThrough]
         get { return m_pTxTrack; }
         [DebuggerStepThrough]
         set { m_pTxTrack = value; }
      }

      /// <summary>
      /// Sets or retrieves the ac_pur_tax.
      /// </summary>
      public int AcPurTax
      {
         [DebuggerStepThrough]
         get { return m_acPurTax; }
         [DebuggerStepThrough]
         set { m_acPurTax = value; }
      }

      /// <summary>
      /// Sets or retrieves the tax_rpt.
      /// </summary>
      public short TaxRpt
      {
         [DebuggerStepThrough]
         get { return m_taxRpt; }
         [DebuggerStepThrough]
         set { m_taxRpt = value; }
      }

      /// <summary>
      /// Sets or retrieves the ac_tax_len.
      /// </summary>
      public short ACTaxLen
      {
         [DebuggerStepThrough]
         get { return m_aCTaxLen; }
         [DebuggerStepThrough]
         set { m_aCTaxLen = value; }
      }

      /// <summary>
      /// Sets or retrieves the first_rev.
      /// </summary>
      public int FirstRev
      {
         [DebuggerStepThrough]
         get { return m_firstRev; }
         [DebuggerStepThrough]
         set { m_firstRev = value; }
      }

      /// <summary>
      /// Sets or retrieves the last_rev.
      /// </summary>
      public int LastRev
      {
         [DebuggerStepThrough]
         get { return m_lastRev; }
         [DebuggerStepThrough]
         set { m_lastRev = value; }
      }

      /// <summary>
      /// Sets or retrieves the dp_sal_tax.
      /// </summary>
      public int DpSalTax
      {
         [DebuggerStepThrough]
         get { return m_dpSalTax; }
         [DebuggerStepThrough]
         set { m_dpSalTax = value; }
      }

      /// <summary>
      /// Sets or retrieves the dp_pur_tax.
      /// </summary>
      public int DpPurTax
      {
         [DebuggerStepThrough]
         get { return m_dpPurTax; }
         [DebuggerStepThrough]
         set { m_dpPurTax = value; }
      }

      /// <summary>
      /// Sets or retrieves the name_f.
      /// </summary>
      public string NameF
      {
         [DebuggerStepThrough]
         get { return m_nameF; }
         [DebuggerStepThrough]
         set { m_nameF = value; }
      }

      /// <summary>
      /// Provides access to an object that can be used to retrieve a record based on a primary key
      /// for a past or current revision.
      /// </summary>
      /// <remarks>
      /// The object returned by this property can be used with LookupManager to retrieve the desired
      /// record.
      /// </remarks>
      public override KeyInfoBase Key
      {
         get
         {
            // The key holds Id and FirstRev, so one authority has a separate key for each of its
            // revisions.
            return new KeyInfo<TaxAuthKey>(new TaxAuthKey(Id, FirstRev));
         }
      }

      /// <summary>
      /// Overridden to check individual properties for equality.
      /// </summary>
      /// <param name="o">The object to check against.</param>
      /// <returns>True if objects are equal, false otherwise.</returns>
      public override bool Equals(object o)
      {
         if (!base.Equals(o))
         {
            return false;
         }

         // This cast depends on base.Equals returning false for objects of another type; otherwise
         // it would throw InvalidCastException.
         TaxAuthDHO other = (TaxAuthDHO)o;
         // Every field takes part, including FirstRev and LastRev, so two revisions of the same
         // authority never compare equal.
         if (!object.Equals(m_id, other.m_id) ||
             !object.Equals(m_name, other.m_name) ||
             !object.Equals(m_taxId, other.m_taxId) ||
             !object.Equals(m_acSalTax, other.m_acSalTax) ||
             !object.Equals(m_taxable, other.m_taxable) ||
             !object.Equals(m_pTxExmpt, other.m_pTxExmpt) ||
             !object.Equals(m_pTxTrack, other.m_pTxTrack) ||
             !object.Equals(m_acPurTax, other.m_acPurTax) ||
             !object.Equals(m_taxRpt, other.m_taxRpt) ||
             !object.Equals(m_aCTaxLen, other.m_aCTaxLen) ||
             !object.Equals(m_firstRev, other.m_firstRev) ||
             !object.Equals(m_lastRev, other.m_lastRev) ||
             !object.Equals(m_dpSalTax, other.m_dpSalTax) ||
             !object.Equals(m_dpPurTax, other.m_dpPurTax) ||
             !object.Equals(m_nameF, other.m_nameF))
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Returns the hash code of the base object.
      /// </summary>
      /// <returns>The hash code.</returns>
      public override int GetHashCode()
      {
         // Only the base hash is used, so objects that are equal here still hash the same even
         // though Equals compares more fields.
         return base.GetHashCode();
      }

      /// <summary>
      /// Allows the full DHO to be cloned (copied)
      /// </summary>
      public override object Clone()
      {
         // No field is copied here; the clone relies fully on the base class to copy this type's
         // members.
         var clonedDHO = (TaxAuthDHO)base.Clone();
         return clonedDHO;
      }

        /// <summary>
        /// Creates a revision object for cases when revision tracking and record versioning is enabled.
        /// </summary>
        /// <returns>An instance of a class derived from Revision, or null if no revision tracking 
        /// is enabled or supported.</returns>
        /// <remarks>Do not call this method directly.  Instead calls TaxAuthDLO.SaveData
        /// with the revisionID parameter set to RevisionHandling.CreateNewRevision and
        /// then use the Revision property to retrieve an instance of this object with
        /// its properties set.</remarks>
        public override Revision CreateNewRevision()
        {
            // Each new revision of an authority is recorded with an audit stamp.
            return new AuditStampRevision();
        }

      #region Member Variables

      /// <summary>
      /// The DB field id.
      /// </summary>
      private int m_id;

      /// <summary>
      /// The DB field name.
      /// </summary>
      private string m_name = string.Empty;

      /// <summary>
      /// The DB field tax_id.
      /// </summary>
      private string m_taxId = string.Empty;

      /// <summary>
      /// The DB field ac_sal_tax.
      /// </summary>
      private int m_acSalTax;

      /// <summary>
      /// The DB field taxable.
      /// </summary>
      private bool m_taxable;

      /// <summary>
      /// The DB field p_tx_exmpt.
      /// </summary>
      private bool m_pTxExmpt;

      /// <summary>
      /// The DB field p_tx_track.
      /// </summary>
      private bool m_pTxTrack;

      /// <summary>
      /// The DB field ac_pur_tax.
      /// </summary>
      private int m_acPurTax;

      /// <summary>
      /// The DB field tax_rpt.
      /// </summary>
      private short m_taxRpt;

      /// <summary>
      /// The DB field ac_tax_len.
      /// </summary>
      private short m_aCTaxLen;

      /// <summary>
      /// The DB field first_rev.
      /// </summary>
      private int m_firstRev;

      /// <summary>
      /// The DB field last_rev.
      /// </summary>
      private int m_lastRev;

      /// <summary>
      /// The DB field dp_sal_tax.
      /// </summary>
      private int m_dpSalTax;

      /// <summary>
      /// The DB field dp_pur_tax.
      /// </summary>
      private int m_dpPurTax;

        /// <summary>
      /// The DB field name_f.
      /// </summary>
      private string m_nameF = string.Empty;

      #endregion
   }
}
