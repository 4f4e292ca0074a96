using System;
using System.Drawing.Printing;

using Simply.Domain.Utility;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports
{
    /// <summary>
    /// This class sets up the default printing properties for printing and print previewing
    /// </summary>
    public class ReportPrinterPageSetupInfo : PrinterPageSetupInfo
    {
        /// <summary>
        /// Values written to PrintOrientation in the display options: 1 means portrait and 2 means
        /// landscape.
        /// </summary>
        private const short OrientationPortrait = 1;
        private const short OrientationLandscape = 2;

        /// <summary>
        /// Constructor. It'll set the Printer to be the default print settings for the computer.
        /// </summary>
        /// <param name="optionsModel">The Report's options model, used to look up current configuration</param>
        public ReportPrinterPageSetupInfo(ReportOptionsModel optionsModel)
            : base(null)
        {
            // Becomes null when neither the last used printer nor the system default is valid;
            // margins are then left unset.
            this.PrinterSettings = GetDefaultPrinterSettings(optionsModel);
            if (this.PrinterSettings != null)
                SetPageSettingsMargins(optionsModel);
        }

        /// <summary>
        /// Constructor. Takes a PrinterSettings object for the printer for which this custom
        /// page setup is to be applied
        /// </summary>
        /// <param name="optionsModel">The Report's options model, used to look up current configuration</param>
        /// <param name="printerSettings">The PrinterSettings object for the printer to use</param>
        public ReportPrinterPageSetupInfo(ReportOptionsModel optionsModel, PrinterSettings printerSettings) 
            : base(printerSettings)
        {
            // The orientation the passed printer reports is copied back into the customized
            // options, so the report's own orientation follows the printer chosen here unless
            // global orientation settings are in use.
            if (this.PrinterSettings != null)
            {
                SetPageSettingsMargins(optionsModel);
                if (!optionsModel.PrintSettingsModel.UseGlobalOrientationSettings)
                {
                    if (printerSettings.DefaultPageSettings.Landscape)
                        optionsModel.CustomizedDisplayOptions.PrintOrientation = OrientationLandscape;
                    else
                        optionsModel.CustomizedDisplayOptions.PrintOrientation = OrientationPortrait;
                }
            }
        }

        /// <summary>
        /// Method for retreiving the default printer for the system.
        /// </summary>
        /// <returns>The default printer on the system or null if none were found</returns>
        private PrinterSettings GetDefaultPrinterSettings(ReportOptionsModel optionsModel)
        {
            // The saved printer name comes from the global display options, so this cast must
            // succeed or the next lines throw.
            ReportDisplayOptionsGlobal displayOptions = ReportDisplayOptions.Instance as ReportDisplayOptionsGlobal;
            PrinterSettings printerSettings = new PrinterSettings();
            bool foundlast = false;
            //If printer name is not set, use the system printer
            printerSettings.PrinterName = displayOptions.PrinterName;

            //Check to see if the printer was the last one used
            foreach (string installedPrinter in PrinterSettings.InstalledPrinters)
            {
                if (installedPrinter.Equals(printerSettings.PrinterName))
                {
                    foundlast = true;
                    break;
                }
            }
            // A saved name that is not installed, or is installed but invalid, falls back to a
            // fresh PrinterSettings, which targets the system default printer.
            if (!foundlast ||
                (foundlast && !printerSettings.IsValid))
            {    //The last printer used is not valid or found, use the default printer
                printerSettings = new PrinterSettings();
            }

            if (!printerSettings.IsValid)
            {    //The printer settings are not valid
                return null;
            }

            // Report-level orientation is applied only when global orientation settings are off;
            // otherwise the printer's own default is kept.
            if (!optionsModel.PrintSettingsModel.UseGlobalOrientationSettings)
                printerSettings.DefaultPageSettings.Landscape = (optionsModel.DisplayOptions.PrintOrientation == OrientationLandscape);

            // Always starts with the whole report selected; FromPage and ToPage of 1 only matter
            // if the user switches to a page range.
            printerSettings.PrintRange = PrintRange.AllPages;
            printerSettings.FromPage = 1;
            printerSettings.ToPage = 1;
            return printerSettings;
        }

        /// <summary>
        /// Sets up margins for the page setting.
        /// </summary>
        private void SetPageSettingsMargins(ReportOptionsModel optionsModel)
        {
            // Left and top margins come from the report options; the other two values passed are
            // fixed.
            SetPrintMargins(optionsModel.DisplayOptions.LeftMargin, optionsModel.DisplayOptions.TopMargin, 10, 60);
        }
    }
}
