/*
 * Ties together a report's options model, builder, viewer and printer page setup, and supports
 * printing, preview and the export dialogs. Printing and preview first check the printer settings
 * and show a stop alert when they cannot be used. Export dialog state is kept as one
 * comma-separated profile string. SetExportDirFormat writes it, and ExportDialogInitDir and
 * ExportDialogInitFilterIndex read it back. Page setup is built lazily from the options model,
 * replaced by SetPrinterSettings and cleared by ResetPrinterSettings.
 */
namespace Simply.Framework.Domain.Reports {
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.Simply.Common;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
    using Sage.Simply.Domain.Entities;
    using Simply.Domain.Utility;
    using Simply.Framework.Domain.ReportsForms;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Printing;

    public class Report : Document, IDisposable
    {
        private ReportOptionsModel m_optionsModel;

        private string m_defaultExportFileName;
        private List<ExportType> m_exportTypeList;

        private ReportBuilder m_builder;

        private string m_reportCaption;

        private ReportDataViewer m_viewer;

        private PrinterPageSetupInfo m_pageSetupInfo;

        private SafeDelegate UpdateUIDelegate;

        public event SimplyEventHandler UpdateUI
        {
            add
            {
                this.UpdateUIDelegate = SafeDelegate.CombineUnique(this.UpdateUIDelegate, value);
            }
            remove
            {
                this.UpdateUIDelegate = SafeDelegate.Remove(this.UpdateUIDelegate, value);
            }
        }

        /// <summary>
        /// The default export file name is copied from the options once; later changes go through
        /// DefaultExportFileName.
        /// </summary>
        public Report(ReportOptionsModel options)
        {
            this.m_optionsModel = options;
            this.m_defaultExportFileName = options.ExportFileName;
            this.m_exportTypeList = new List<ExportType>();
            // The positions 1 to 6 follow list order. ExportDialogInitFilterIndex counts list
            // order rather than reading Position, so the two must stay in step.
            this.m_exportTypeList.Add(new ExportType("EXPEXCEL97", ".xls", 1));
            this.m_exportTypeList.Add(new ExportType("EXPEXCEL2", ".xls", 2));
            this.m_exportTypeList.Add(new ExportType("EXPFIXED", ".txt", 3));
            this.m_exportTypeList.Add(new ExportType("EXPCSV", ".csv", 4));
            this.m_exportTypeList.Add(new ExportType("EXPHTML", ".htm", 5));
            this.m_exportTypeList.Add(new ExportType("EXPPDF", ".pdf", 6));
        }

        /// <summary>
        /// Clears the caption before a build; this base version always reports success.
        /// </summary>
        public virtual bool InitBeforeBuild()
        {
            this.m_reportCaption = "";
            return true;
        }

        public void FireUpdateUIEvent()
        {
            // Columns are prepared even when no handler is subscribed.
            this.OptionsModel.PrepareColumns();
            if (this.UpdateUIDelegate != null)
            {
                this.UpdateUIDelegate.InvokeSafe(new object[0]);
            }
        }

        public virtual void Dispose()
        {
        }

        public string GetHelpToolTipString()
        {
            return SimplyLanguage.Instance.GetString("CompWind", "COMPACT1") + SimplyLanguage.Instance.GetString("Toolbar", "TB_TIP_F1");
        }

        public string GetToolTipString(string tipID)
        {
            return SimplyLanguage.Instance.GetString("Rpt_Options", tipID);
        }

        private bool IsPrinterSettingValid(bool displayAlert)
        {
            bool result = false;
            // Usable only when settings exist, are valid and leave a printable area with positive
            // height and width. A zero-size area gets the margins alert; missing or invalid
            // settings get the no-printer alert.
            if ((PageSetupInfo.PrinterSettings != null) && PageSetupInfo.PrinterSettings.IsValid)
            {
                if ((0 < PageSetupInfo.PrintableArea.Height) && (0 < PageSetupInfo.PrintableArea.Width))
                {
                    result = true;
                }
                else if (displayAlert)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ID_ERR_PRINTMARGINSTOOLARGE, "NET_Alert", "ALERT_PRINTMARGINSTOOLARGE"));
                }
            }
            else if (displayAlert)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ID_ERR_PRINTINGNOTAVAIL, "Print", "PRINTNOHDC"));
            }
            return result;
        }

                public ReportPrintPreviewModel CreatePrintPreviewModel()
        {
            ReportPrintPreviewModel printPreview = null;
            // Returns null when the printer settings are unusable, so callers must check before
            // using the model.
            if (this.IsPrinterSettingValid(true))
            {
                printPreview = new ReportPrintPreviewModel(this.Viewer);
                this.Viewer.PrintPreview(printPreview, this.PrintDocumentName);
            }
            return printPreview;
        }

        public void PrintReport()
        {
            if (this.IsPrinterSettingValid(true))
            {
                this.Viewer.Print(this.PrintDocumentName);
                // After printing, the range goes back to all pages so a page selection does not
                // carry into the next print.
                PageSetupInfo.PrinterSettings.PrintRange = PrintRange.AllPages;
            }
        }

        public void ResetPrinterSettings()
        {
            // The next read of PageSetupInfo builds fresh defaults from the options model; the
            // viewer's own reference is not changed here.
            this.PageSetupInfo = null;
        }

        public void SetExportDirFormat(string dir, int filterIndex)
        {
            // Cuts a trailing file name by keeping everything up to the last backslash, e.g.
            // "C:\Exports\r.csv" becomes "C:\Exports\". Text with no backslash, one already ending
            // in a backslash, or an empty string stays as is.
            int index = dir.Length - 1;
            for (int i = dir.Length - 1; i >= 0; i--)
            {
                if (dir[i] == '\\')
                {
                    index = i;
                    break;
                }
            }
            if (index != (dir.Length - 1))
            {
                dir = dir.Substring(0, index + 1);
            }
            // The stored form is "0, 0, <dir>, <format name>", where the name is the localized
            // name of the type whose Position equals filterIndex. If no type matches, the last
            // field stays empty.
            string exportDirFormat = "0, 0, " + dir + ", ";
            foreach (ExportType type in this.m_exportTypeList)
            {
                if (type.Position == filterIndex)
                {
                    exportDirFormat = exportDirFormat + SimplyLanguage.Instance.GetString("Export", type.StringID);
                    break;
                }
            }
            Simply.Domain.Profile.Instance.ExportDirFormat = exportDirFormat;
        }

        public void SetPrinterSettings(PrinterSettings printerSettings)
        {
            // The viewer, if one exists, is pointed at the same new page setup so printing uses
            // these settings.
            this.PageSetupInfo = new ReportPrinterPageSetupInfo(this.OptionsModel, printerSettings);
            if (this.Viewer != null)
            {
                this.Viewer.PageSetupInfo = this.PageSetupInfo;
            }
        }

        public ReportBuilder Builder
        {
            get
            {
                return this.m_builder;
            }
            set
            {
                this.m_builder = value;
            }
        }

        public IBasicList ReportColumnsColl
        {
            get
            {
                return this.m_optionsModel.ReportColumnsColl;
            }
        }

        public string DefaultExportFileName
        {
            get
            {
                return this.m_defaultExportFileName;
            }
            set
            {
                this.m_defaultExportFileName = value;
            }
        }

                public string ExportDialogFilter
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Export", "EXPFILTER");
            }
        }

        public string ExportDialogInitDir
        {
            get
            {
                string exportDirFormat = Simply.Domain.Profile.Instance.ExportDirFormat;
                // The third comma-separated field holds the directory saved by SetExportDirFormat;
                // a string with no comma falls back to the C drive root.
                string[] exportFields = exportDirFormat.Split(new char[] { ',' });
                if (1 < exportFields.Length)
                {
                    return exportFields[2];
                }
                return @"C:\";
            }
        }

        public int ExportDialogInitFilterIndex
        {
            get
            {
                string exportDirFormat = Simply.Domain.Profile.Instance.ExportDirFormat;
                string[] exportFields = exportDirFormat.Split(new char[] { ',' });
                string savedFormatName = "";
                // The fourth field, trimmed, is a localized format name. It is compared with each
                // type's localized name in list order to give a 1-based index, e.g. the name of
                // "EXPCSV" gives 4. Too few fields or no match gives 0.
                if (2 < exportFields.Length)
                {
                    savedFormatName = exportFields[3].Trim();
                }
                else
                {
                    return 0;
                }
                int position = 1;
                foreach (ExportType type in this.m_exportTypeList)
                {
                    string formatName = SimplyLanguage.Instance.GetString("Export", type.StringID);
                    if (formatName == savedFormatName)
                    {
                        return position;
                    }
                    position++;
                }
                return 0;
            }
        }

                public string ExportDialogTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Export", "EXPTITLE");
            }
        }

        public string OpenInExcelDialogFilter
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Export", "XLOPENFILTER");
            }
        }

        public ReportOptionsModel OptionsModel
        {
            get
            {
                return this.m_optionsModel;
            }
        }

        public PrinterPageSetupInfo PageSetupInfo
        {
            get
            {
                // Built on first read, so this getter never returns null.
                if (this.m_pageSetupInfo == null)
                {
                    this.m_pageSetupInfo = new ReportPrinterPageSetupInfo(this.OptionsModel);
                }
                return this.m_pageSetupInfo;
            }
            protected set
            {
                this.m_pageSetupInfo = value;
            }
        }

        public string PrintDocumentName
        {
            get
            {
                // Requires Builder to be set; the caption is rebuilt on every read.
                return this.Builder.BuildReportCaption();
            }
        }

        public string ReportCaption
        {
            get
            {
                return this.m_reportCaption;
            }
            set
            {
                this.m_reportCaption = value;
            }
        }

        public ReportOptionsData OptionsData
        {
            get
            {
                return this.m_optionsModel.ReportOptions;
            }
        }

        public ReportDataViewer Viewer
        {
            get
            {
                return this.m_viewer;
            }
            set
            {
                this.m_viewer = value;
            }
        }
    }
}
