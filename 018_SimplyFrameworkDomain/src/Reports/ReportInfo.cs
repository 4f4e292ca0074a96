using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain;

namespace Simply.Framework.Domain.Reports
{
   /// <summary>
   /// This was written for the OOP Rewrite... Description...
   /// </summary>
   public abstract class ReportInfo
   {
      private ReportOptionsModel m_option;
      private IBasicList m_reportColumnsColl;
      private ReportSortFilter m_reportSortFilter; 
      private CollapseGroupsModel m_collapseGroupsModel;

      /// <summary>
      /// Constructor
      /// </summary>
      public ReportInfo()
      {
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="option">ReportOptionsModel instance</param>
      public ReportInfo(ReportOptionsModel option)
      {
         m_option = option;
      }

      /// <summary>
      /// Gets report's book id
      /// </summary>
      public virtual SIMPLY_BOOK_ID BookID
      {
         get { return SIMPLY_BOOK_ID.UNDEFINED; }
      }

      /// <summary>
      /// Gets the report's export name
      /// </summary>
      public abstract String ExportFileName { get; }

      /// <summary>
      /// Gets the report's title
      /// </summary>
      public abstract String ReportTitle { get; }

      /// <summary>
      /// Gets options model
      /// </summary>
      public ReportOptionsModel OptionsModel
      {
         get { return m_option; }
         set { m_option = value; }
      }     

      /// <summary>
      /// Gets report columns collection
      /// </summary>
      public IBasicList ReportColumnsColl
      {
         get
         {
            // Created on first use through the overridable factory.
            if (m_reportColumnsColl == null)
            {
               m_reportColumnsColl = CreateReportColumnsColl();
            }
            return m_reportColumnsColl;
         }
         set
         {
            m_reportColumnsColl = value;
         }
      }

      /// <summary>
      /// Gets report sort and filter instance
      /// </summary>
      public ReportSortFilter ReportSortFilter
      {
         get
         {
            if (m_reportSortFilter == null)
            {
               // A new sort/filter object is initialized once when it is created; one assigned
               // through the setter is not initialized here.
               m_reportSortFilter = CreateReportSortFilter();
               m_reportSortFilter.Initialize();
            }

            return m_reportSortFilter;
         }
         set
         {
            m_reportSortFilter = value;
         }
      }

      public CollapseGroupsModel CollapseGroupsModel
      {
         get
         {
            if (m_collapseGroupsModel == null)
            {
               // Built from the current OptionsModel when first read, so OptionsModel should be
               // set before this is accessed.
               m_collapseGroupsModel = CreateCollapseGroupsModel(OptionsModel);
               m_collapseGroupsModel.Initialize();
            }

            return m_collapseGroupsModel;
         }
         set { m_collapseGroupsModel = value; }
      }

      /// <summary>
      /// Gets report's caption
      /// </summary>
      public virtual string ReportCaption
      {
         get { return ReportTitle; }
      }

      /// <summary>
      /// This goes out and inits the relevant class data
      /// </summary>
      public virtual void Initialize()
      {
         //move thru the columns and texts
         foreach (ReportColumns columns in ReportColumnsColl)
         {
            //initialize columns
            columns.Initialize();
            // ShowHideColumns runs after each column set is initialized and before that set is
            // prepared for display.
            ShowHideColumns();
            
            columns.PrepareColumnsToDisplay();
         }
         
         //Initialize report filters
         if (m_reportSortFilter != null)
         {
            m_reportSortFilter.Initialize();
         }
      }

      /// <summary>
      /// Read customize options
      /// </summary>
      public void ReadCustomizeOptions()
      {
         // Saved customizations apply only to the first column set; an empty collection skips this
         // step.
         if (this.ReportColumnsColl.Count > 0)
         {
            ReportColumns columns = this.ReportColumnsColl[0] as ReportColumns;

            columns.Read(this.m_option.ReportOptions.ReportOptionsID, this.CreateReportID(), User.Instance.ID);
            columns.CustomizedColumns = this.m_option.ReportOptions.CustomizedColumns;
            this.ShowHideColumns();
         }
         //Read report's sort and filter options
         this.ReportSortFilter.ReportSort.Load(User.Instance.ID, this.CreateReportID(), 
                                               this.m_option.ReportOptions.ReportOptionsID);
         this.ReportSortFilter.ReportFilter.Load(User.Instance.ID, this.CreateReportID(), 
                                                 this.m_option.ReportOptions.ReportOptionsID);
      }

      public abstract int CreateReportID();

      public abstract ReportBuilder CreateReportBuilder();
      #region for Simply.Framework.Domain.Reports

      public virtual IBasicList CreateReportColumnsColl()
      {
         return new BasicList<ReportColumns>();
      }

      public virtual ReportSortFilter CreateReportSortFilter()
      {
         ReportSortFilter sortFilter = new ReportSortFilter();
         return sortFilter;
      }

      #endregion

      protected virtual CollapseGroupsModel CreateCollapseGroupsModel(ReportOptionsModel model)
      {
         CollapseGroupsModel collapseGroupsModel = new CollapseGroupsModel(model);
         return collapseGroupsModel;
      }

      public virtual void ShowHideColumns()
      {
         //virtual method to empty 
      }
   }
}
