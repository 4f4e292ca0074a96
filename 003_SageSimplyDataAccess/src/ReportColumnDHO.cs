/*
 * Holds one report column setting: a four-part key (report options id, user, report and column id)
 * plus whether the column is selected, its character width and its order. The key properties feed
 * Key as an RptColsKey in the same order as the table's primary key columns. ReportColumnDLO
 * creates these objects, fills them from reader rows and binds their properties to insert and
 * update parameters. Equals checks the base state first and then compares all seven fields, while
 * the hash comes from the base alone.
 */
using System;
using System.Diagnostics;

using DHO = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO;
using DLO = Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO;


namespace Sage.Simply.DataAccess
{
   [Serializable]
   public class ReportColumnDHO : SimplyDHO
   {
      /// <summary>
      /// Leaves every key part at zero and Selected false; ReportColumnDLO.CreateDHO uses this form
      /// before FillDHOFromReader assigns the values.
      /// </summary>
      public ReportColumnDHO()
      {
      }

      /// <summary>
      /// The arguments are stored as the key properties.
      /// </summary>
      public ReportColumnDHO(int rptOptId, int userId, int reportId, int colId)
      {
         mRptOptId = rptOptId;
         mUserId = userId;
         mReportId = reportId;
         mColId = colId;
      }

      #region Getter/Setters

      /// <summary>
      /// First key part; ReportColumnDLO maps it to lRptOptId through the None enum member.
      /// </summary>
      public int ReportOptionsID
      {
         [DebuggerStepThrough()]
         get
         {
            return mRptOptId;
         }

         [DebuggerStepThrough()]
         set
         {
            mRptOptId = value;
         }
      }


      public int UserId
      {
         [DebuggerStepThrough()]
         get
         {
            return mUserId;
         }

         [DebuggerStepThrough()]
         set
         {
            mUserId = value;
         }
      }


      public int ReportId
      {
         [DebuggerStepThrough()]
         get
         {
            return mReportId;
         }

         [DebuggerStepThrough()]
         set
         {
            mReportId = value;
         }
      }

      /// <summary>
      /// Column Number Pk. Marked as "new" to override the ID property in the inherited EntityDHO
      /// </summary>
      public new int ID
      {
         [DebuggerStepThrough()]
         get
         {
            return mColId;
         }

         [DebuggerStepThrough()]
         set
         {
            mColId = value;
         }
      }

      /// <summary>
      /// Stored in bSelected as a byte-typed parameter and read back with GetBooleanByte.
      /// </summary>
      public bool Selected
      {
         [DebuggerStepThrough()]
         get
         {
            return mSelected;
         }

         [DebuggerStepThrough()]
         set
         {
            mSelected = value;
         }
      }

      /// <summary>
      /// Kept as a short and bound as DbType.Int16 to nColWidth.
      /// </summary>
      public short ColCharWidth
      {
         [DebuggerStepThrough()]
         get
         {
            return mColWidth;
         }

         [DebuggerStepThrough()]
         set
         {
            mColWidth = value;
         }
      }

      /// <summary>
      /// Kept as a short and bound as DbType.Int16 to nColOrder.
      /// </summary>
      public short Order
      {
         [DebuggerStepThrough()]
         get
         {
            return mColOrder;
         }

         [DebuggerStepThrough()]
         set
         {
            mColOrder = value;
         }
      }

      #endregion
      
      #region Private Members

      /// <summary>
      /// With these defaults a new object's key is (0, 0, 0, 0) until it is assigned or filled from
      /// a row.
      /// </summary>
      private int mRptOptId = 0; // cannot be null
      private int mUserId = 0; // cannot be null
      private int mReportId = 0; // cannot be null
      private int mColId = 0; // cannot be null
      private bool mSelected = false; // cannot be null
      private short mColWidth = 0; // cannot be null
      private short mColOrder = 0; // cannot be null      

      #endregion

      /// <summary>
      /// Builds a new key object on every read from the current property values, so changing any
      /// key property changes the key; Selected, width and order play no part in it.
      /// </summary>
      public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
      {
         get
         {
            return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey>(
                           new Sage.Simply.DataAccess.KeyInfoWrapper.RptColsKey(ReportOptionsID
                                                                                , UserId
                                                                                , ReportId                                                                                
                                                                                , ID  
                                                                                )
                     );
         }
      }

      public override bool Equals(object o)
      {
         // The base comparison must pass first; only then is o cast and the seven fields compared,
         // so two objects with the same key but different widths are not equal.
         if (!base.Equals(o))
         {
            return false;
         }

         ReportColumnDHO dho = (ReportColumnDHO)o;

         if (!Object.Equals(mRptOptId, dho.mRptOptId) ||
             !Object.Equals(mUserId, dho.mUserId) ||
             !Object.Equals(mReportId, dho.mReportId) ||
             !Object.Equals(mColId, dho.mColId) ||
             !Object.Equals(mSelected, dho.mSelected) ||
             !Object.Equals(mColWidth, dho.mColWidth) ||
             !Object.Equals(mColOrder, dho.mColOrder) )
         {
            return false;
         }
         return true;
      }

      public override int GetHashCode()
      {
         // Uses only the base hash, not the seven fields that Equals compares.
         return base.GetHashCode();
      }

      public override object Clone()
      {
         // Copying is left entirely to the base Clone; nothing is adjusted on the copy here.
         ReportColumnDHO clone = (ReportColumnDHO)base.Clone();

         return clone;
      }

   }      
}
