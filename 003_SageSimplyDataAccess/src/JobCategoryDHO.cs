/*
 * Holds one job category row in memory as plain properties, with its key built from ID and an
 * audit-stamp revision for change tracking. Equality checks the base state and then every field,
 * while hashing and cloning are left entirely to the base class.
 */
namespace Sage.Simply.DataAccess
{
   using System;

   [Serializable]
   public class JobCategoryDHO : SimplyDHO
   {
      public JobCategoryDHO() { }
      public JobCategoryDHO(int id) { }

      #region Properties
      public bool Active
      {
         get { return m_active; }
         set { m_active = value; }
      }
      private bool m_active;

      public bool Editable
      {
         get { return m_editable; }
         set { m_editable = value; }
      }
      private bool m_editable;

      public int ID
      {
         get { return m_id; }
         set { m_id = value; }
      }
      private int m_id;

      public bool InTimeSlips
      {
         get { return m_inTS; }
         set { m_inTS = value; }
      }
      private bool m_inTS;

      public bool IsSales
      {
         get { return m_isSales; }
         set { m_isSales = value; }
      }
      private bool m_isSales;

      public string Name
      {
         get { return m_name; }
         set { m_name = value; }
      }
      private string m_name = string.Empty;

      public string NameF
      {
         get { return m_nameF; }
         set { m_nameF = value; }
      }
      private string m_nameF = string.Empty;

      #endregion

      /// <summary>
      /// Builds a new integer key from ID on every read, so changing ID changes the key;
      /// JobCategoryDLO.LookupKeyColumnNames accepts only this key type.
      /// </summary>
      public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
      {
         get
         {
            return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(ID);
         }
      }

      /// <summary>
      /// The cast below runs only after base.Equals succeeds, and an object of another type
      /// reaching it would throw InvalidCastException; after that every field must match, with Name
      /// and NameF compared by string value.
      /// </summary>
      public override bool Equals(object o)
      {
         if (!base.Equals(o))
         {
            return false;
         }

         JobCategoryDHO obj = (JobCategoryDHO)o;

         if (!object.Equals(m_active, obj.m_active))
         {
            return false;
         }
         if (!object.Equals(m_editable, obj.m_editable))
         {
            return false;
         }
         if (!object.Equals(m_id, obj.m_id))
         {
            return false;
         }
         if (!object.Equals(m_inTS, obj.m_inTS))
         {
            return false;
         }
         if (!object.Equals(m_isSales, obj.m_isSales))
         {
            return false;
         }
         if (!object.Equals(m_name, obj.m_name))
         {
            return false;
         }
         if (!object.Equals(m_nameF, obj.m_nameF))
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// The hash comes from the base class alone, and none of the fields compared in Equals feed
      /// into it.
      /// </summary>
      public override int GetHashCode()
      {
         return base.GetHashCode();
      }

      public override System.Object Clone()
      {
         JobCategoryDHO clone;
         // Casting the base result means the copy's fields are whatever the base Clone produced;
         // nothing is copied here.
         clone = (JobCategoryDHO)base.Clone();
         return clone;
      }

      /// <summary>
      /// Each new revision for this type is an AuditStampRevision, matching the four audit-stamp
      /// columns that JobCategoryDLO reads and writes.
      /// </summary>
      public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
      {
         return new AuditStampRevision();
      }
   }
}
