/*
 * Supplies cloning and equality for column sets whose concrete type is the NEWCOLS parameter.
 */
using Simply.Domain.Data;

namespace Simply.Framework.Domain.Reports
{
   /// <summary>
   /// This was written for the OOP Rewrite... Description...
   /// </summary>
   public abstract class ReportColumnsGeneric<NEWCOLS> : ReportColumns where NEWCOLS : ReportColumns, new()
   {
      #region ICloneable Members

      public override object Clone()
      {
         // The clone is built with NEWCOLS's parameterless constructor and filled by CopyTo, so
         // its type is NEWCOLS.
         NEWCOLS clone = new NEWCOLS();
         this.CopyTo(clone);
         return clone;
      }

      #endregion

      #region Equals Overrides

      public override bool Equals(object o)
      {
         if (o == null)
         {
            return false;
         }

         // Objects of different runtime types are never equal, and matching ones defer entirely to
         // the base comparison.
         if (this.GetType() != o.GetType())
         {
            return false;
         }

         NEWCOLS tmpObj = (NEWCOLS)o;

         if (!base.Equals(o))
         {
            return false;
         }

         return true;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }

      #endregion
  }
}
