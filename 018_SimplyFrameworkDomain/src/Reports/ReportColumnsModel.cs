using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.ReportsForms;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;

using System.Collections;
using System.Collections.Generic;
using System;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// The Report Columns "component" model class.<br/>
    /// </summary>
    public class ReportColumnsModel : ValidatingComponentNonData
    {
        #region Fields
        /// <summary>
        /// Root report options model that owns the column collection; its TemplateChanged and
        /// TemplateSaved events drive re-initialisation and the dirty flag here.
        /// </summary>
        private ReportOptionsModel m_model;

        /// <summary>
        /// Backing lists for the two view grids. Together they hold every customizable column, and
        /// a column lives in exactly one of them: Selected columns go in the shown list, the rest
        /// in the available list.
        /// </summary>
        private IBasicList m_columnsAvailable;
        private IBasicList m_columnsShown;
        private bool m_isDirty;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs a new Report Columns "component" model object.
        /// </summary>
        /// <param name="options">The report "root" model object.</param>
        public ReportColumnsModel(ReportOptionsModel options)
        {
            // The handlers are subscribed before the column-count check, so template events still
            // reach a model that starts out with no columns.
            m_model = options;
            m_model.TemplateChanged += TemplateChanged_EventHandler;
            m_model.TemplateSaved += TemplateSaved_EventHandler;

            m_columnsAvailable = new BasicList<SimplyReportColumn>();
            m_columnsShown = new BasicList<SimplyReportColumn>();

            // With no customizable columns both lists stay empty. Every other member that
            // dereferences ReportColumns depends on this check or on ColumnCustomizable.
            if (!ColumnCustomizable)
                return; // no columns to show

            InitColumnsInGrids();
        }
        #endregion

        #region Properties for binding to view

        /// <summary>
        /// Tells whether the columns of report are customizable or not.
        /// </summary>
        public bool ColumnCustomizable
        {
            // Checks the count first because ReportColumns returns null when the collection is
            // empty, and CanCustomize would then throw.
            get { return ((m_model.ReportColumnsColl.Count > 0) && ReportColumns.CanCustomize); }
        }
        /// <summary>
        /// Tells whether the object has been modified as a result of customization.
        /// </summary>
        public bool IsDirty
        {
            get { return m_isDirty; }
            set { m_isDirty = value; }
        }
        /// <summary>
        /// Gets or set whether the report is to be customized or not.
        /// </summary>
        public bool Customize
        {
            // Reports false when there are no columns. The setter has no such check and
            // dereferences ReportColumns directly, so it must not be called on an empty
            // collection.
            get { return (m_model.ReportColumnsColl.Count > 0) && ReportColumns.CustomizedColumns; }
            set
            {
                if (ReportColumns.CustomizedColumns != value)
                {
                    // The view is notified around the change only when the value actually differs,
                    // so assigning the same value does not mark the model dirty.
                    PrePropertySet("Customize", Customize, value);
                    ReportColumns.CustomizedColumns = value;
                    IsDirty = true;
                    PostPropertySet("Customize", value);
                }
            }
        }

        /// <summary>
        /// The ReportOptionsData entity, containing column information.
        /// </summary>
        public ReportOptionsData ReportOptions
        {
            get { return m_model.ReportOptions; }
        }

        /// <summary>
        /// The ReportColumns object for the report.<br/>
        /// Null if report is not customizable and has no columns.
        /// </summary>
        public ReportColumns ReportColumns
        {
            get
            {
                // Only the first entry of the collection is used. An entry of another type also
                // gives null because of the as-cast.
                return (m_model.ReportColumnsColl.Count > 0) ? m_model.ReportColumnsColl[0] as ReportColumns : null;
            }
        }
        /// <summary>
        /// The IBasicList of columns (ReportsForms.IColumns) that are available for SHOW.
        /// </summary>
        public IBasicList ColumnsAvailable
        {
            get { return m_columnsAvailable; }
        }
        /// <summary>
        /// The IBasicList of columns (ReportsForms.IColumns) that are SHOWN now.
        /// </summary>
        public IBasicList ColumnsShown
        {
            get { return m_columnsShown; }
        }

        /// <summary>
        /// Whether the Shown columns can be "reordered" by the user.
        /// </summary>
        public bool CanReorderColumns
        {
            get 
            { 
                // With no ReportColumns both capabilities default to true.
                if (ReportColumns == null)
                    return true;
                else
                    return ReportColumns.CanReorderColumns; 
            }
        }

        /// <summary>
        /// Whether the Shown columns can be "hidden" by the user.
        /// </summary>
        public bool CanHideColumns
        {
            get 
            { 
                if (ReportColumns == null)
                    return true;
                else
                    return ReportColumns.CanHideColumns; 
            }
        }
        #endregion

        #region Validation of form

        /// <summary>
        /// Do validation of columns form.
        /// </summary>
        /// <returns>True if validation successful.</returns>
        public bool ValidateColumns()
        {
            // Returns true with nothing to check when there are no columns, so the caller can
            // proceed.
            if (!ColumnCustomizable) // there are no columns
                return true;

            //copy the "customized columns" field from reportoptions
            ReportOptions.CustomizedColumns = ReportColumns.CustomizedColumns;

            // When customisation is off, the columns go back to their defaults and the grids are
            // rebuilt from them. The shown-list checks below are skipped.
            if (!Customize) // reset report
            {
                ReportColumns.Initialize();

                InitColumnsInGrids();    // reinit columns: will help later if "Show" is clicked.
                return true;
            }


            // check at least one column is shown
            if (m_columnsShown.Count <= 0)
            {
                // An empty shown list is rejected before any Selected flag is written, so a failed
                // validation leaves the entities untouched.
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Simply_ALRT_ATLEAST_ONE_COLUMN, "Alert", "ALRT_ATLEAST_ONE_COLUMN"));
                return false; // validation failed
            }

            // put columns in entity lists
            // first for all available
            foreach (SimplyReportColumn col in m_columnsAvailable)
                col.Selected = false;

            // A width of zero or less is forced to 1. The user is told afterwards rather than
            // blocked, and validation still succeeds.
            bool colWidthIssue = false;
            foreach (SimplyReportColumn col in m_columnsShown)
            {
                col.Selected = true;

                // Both lists are written back into the entity Selected flags here, because
                // SelectColumn and the related methods only move objects between the view lists.
                if (col.ColCharWidth <= 0)
                {
                    colWidthIssue = true;
                    col.ColCharWidth = 1;
                }
            }

            // reorder for all that are in shown list
            if (ReportColumns.CanReorderColumns)
                UpdateOrders();

            // give the View a chance to "save" any outstanding changes it is maintaining
            m_model.PrepareColumns();

            // show a message if any widths have been changed
            if (colWidthIssue)
            {
                // The second sentence is added only when hiding is allowed, since it applies only
                // when the user can hide columns.
                string msg = SimplyLanguage.Instance.GetString(
                    "NET_Alert", "ALRT_DEFAULTCOLWIDTH1");
                if (CanHideColumns)
                    msg = msg + "\n" +
                        SimplyLanguage.Instance.GetString("NET_Alert", "ALRT_DEFAULTCOLWIDTH2");

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                    SimplyMessageId.Simply_ALRT_DEFAULTCOLWIDTH, msg));
            }


            // everything is ok
            return true;


        }
        #endregion

        #region Methods from form

        /// <summary>
        /// Select (show) some available columns
        /// </summary>
        /// <param name="indices">The indices (in List Box/Grid) of selections to be shown</param>
        public void SelectColumn(IList indices)
        {
            // The available list is rebuilt instead of having items removed in place, so indices
            // stay valid while the loop runs. Selected items are appended to the end of the shown
            // list in their available-list order, not in the order of the indices.
            IBasicList tempAvail = new BasicList<SimplyReportColumn>();
            for (int i = 0; i < ColumnsAvailable.Count; i++)
            {
                if (indices.Contains(i))
                {
                    SimplyReportColumn col = ColumnsAvailable[i] as SimplyReportColumn;
                    col.Selected = true;
                    ColumnsShown.Add(col);
                }
                else
                {
                    tempAvail.Add(ColumnsAvailable[i]);
                }
            }
            // The field is replaced, so callers must read ColumnsAvailable again after this call
            // rather than keep an old reference.
            m_columnsAvailable = tempAvail;
            UpdateOrders();
            IsDirty = true;
        }

        /// <summary>
        /// Does "Show All" on columns
        /// </summary>
        public void SelectAllColumns()
        {
            // Show All appends every available column after the ones already shown, keeping their
            // relative order, and then empties the available list.
            for (int i = 0; i < ColumnsAvailable.Count; i++)
            {
                SimplyReportColumn col = ColumnsAvailable[i] as SimplyReportColumn;
                col.Selected = true;
                ColumnsShown.Add(col);
            }
            ColumnsAvailable.Clear();

            UpdateOrders();
            IsDirty = true;
        }

        /// <summary>
        /// Deselects (hides) some shown columns
        /// </summary>
        /// <param name="indices">The indices (in List Box/Grid) of selections to be hidden</param>
        public void DeselectColumn(IList indices)
        {
            // Mirror of SelectColumn: hidden columns are appended to the end of the available list
            // and the shown list field is replaced with the survivors.
            IBasicList tempShown = new BasicList<SimplyReportColumn>();
            for (int i = 0; i < ColumnsShown.Count; i++)
            {
                if (indices.Contains(i))
                {
                    SimplyReportColumn col = ColumnsShown[i] as SimplyReportColumn;
                    col.Selected = false;
                    ColumnsAvailable.Add(col);
                }
                else
                {
                    tempShown.Add(ColumnsShown[i]);
                }
            }
            m_columnsShown = tempShown;
            UpdateOrders();
            IsDirty = true;
        }

        /// <summary>
        /// Does "Hide All" on columns
        /// </summary>
        public void DeselectAllColumns()
        {
            for (int i = 0; i < ColumnsShown.Count; i++)
            {
                SimplyReportColumn col = ColumnsShown[i] as SimplyReportColumn;
                col.Selected = false;
                ColumnsAvailable.Add(col);
            }
            ColumnsShown.Clear();
            UpdateOrders();
            IsDirty = true;
        }

        /// <summary>
        /// Move one Show column "up" (one index)
        /// </summary>
        /// <param name="index"></param>
        public void MoveColumnUp(int index)
        {
            // Index 0 is a no-op. The index is not checked against the upper bound, so it must be
            // a valid shown index.
            if (index - 1 >= 0)
            {
                // save
                SimplyReportColumn p = ColumnsShown[index - 1] as SimplyReportColumn;
                SimplyReportColumn c = ColumnsShown[index] as SimplyReportColumn;

                // exchange
                ColumnsShown[index - 1] = c;
                ColumnsShown[index] = p;
                
                UpdateOrders();
                IsDirty = true;
            }
        }

        /// <summary>
        /// Move one Show column "down" (one index)
        /// </summary>
        /// <param name="index"></param>
        public void MoveColumnDown(int index)
        {
            // The last index is a no-op. A negative index is not guarded.
            if (index + 1 < ColumnsShown.Count)
            {
                // save
                SimplyReportColumn n = ColumnsShown[index + 1] as SimplyReportColumn;
                SimplyReportColumn c = ColumnsShown[index] as SimplyReportColumn;

                // exchange
                ColumnsShown[index + 1] = c;
                ColumnsShown[index] = n;

                UpdateOrders();
                IsDirty = true;
            }
        }

        /// <summary>
        /// Re-set the orders to the order on the view lists.
        /// </summary>
        private void UpdateOrders()
        {
            // Shown columns take orders 0 to n-1 and available columns continue from n. For
            // example, 3 shown and 2 available give 0,1,2 to the shown columns and 3,4 to the
            // others. Order is stored as a short.
            int columnOrder = 0;
            foreach (SimplyReportColumn col in ColumnsShown)
            {
                col.Order = columnOrder;
                columnOrder++;
            }

            foreach (SimplyReportColumn col in ColumnsAvailable)
            {
                col.Order = columnOrder;
                columnOrder++;
            }
        }


        /// <summary>
        /// Resets the report to it's default columns.
        /// </summary>
        public void Reset()
        {
            // This throws when ReportColumns is null, so call it only when ColumnCustomizable is
            // true. Unlike a reset through validation, it also clears the dirty flag.
            ReportColumns.Initialize();

            InitColumnsInGrids();    // reinit columns: will help later if "Show" is clicked.
            IsDirty = false;
        }
        /// <summary>
        /// Refreshes the cached column information
        /// </summary>
        public void Refresh()
        {
            InitColumnsInGrids();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Set the proper columns in the two view's backing lists
        /// </summary>
        private void InitColumnsInGrids()
        {
            // Both lists are cleared before the customizable check, so an empty template leaves
            // both grids empty rather than stale.
            m_columnsAvailable.Clear();
            m_columnsShown.Clear();

            if (!ColumnCustomizable)
                return; // there are no columns

            foreach (SimplyReportColumn col in ReportColumns.CustomizableColumns)
            {
                // The Selected flag decides which grid a column goes into, and the relative order
                // of CustomizableColumns is kept in each grid.
                if (col.Selected)
                    m_columnsShown.Add(col);
                else
                    m_columnsAvailable.Add(col);
            }
            // Orders are renumbered only when reordering is allowed. Otherwise the stored Order
            // values are left as they are.
            if (ReportColumns.CanReorderColumns)
                UpdateOrders();
        }
        /// <summary>
        /// Resets the settings when the template changes.
        /// </summary>
        private void TemplateChanged_EventHandler(object sender, System.EventArgs e)
        {
            InitColumnsInGrids();
            // An empty property name with a null value asks the view for a full refresh.
            PostPropertySet("", null); // get the View to refresh itself
        }

        /// <summary>
        /// Insures that the dirty flag is reset.
        /// </summary>
        private void TemplateSaved_EventHandler(object sender, System.EventArgs e)
        {
            IsDirty = false;
        }
        #endregion
    }
}
