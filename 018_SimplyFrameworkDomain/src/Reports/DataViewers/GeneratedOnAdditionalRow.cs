/*
 * Builds the text of a single report row that says when the report was produced. It reuses the row
 * and first cell made by the base class and only replaces that cell's text. When paginating it may
 * show a "printed on" label, otherwise a "generated on" label, followed by the current date, plus
 * a filter notice for filtered paginated output.
 */
namespace Simply.Framework.Domain.Reports.DataViewers {
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.DataViewerFramework.Domain;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;
    using Simply.Domain.Utility;
    using System;

    public class GeneratedOnAdditionalRow : AdditionalRowInfo {
        private bool m_filtered;

        public GeneratedOnAdditionalRow(TextualStyle style, int indent, bool filtered) : base("", style, indent)
        {
            this.m_filtered = filtered;
        }

        protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
        {
            RowComponent component = base.CreateRowComponents(parent, data, displayInfo);
            TextCell cell = component.Components[0] as TextCell;
            string text = "";
            // When paginating, the label depends on the ShwPrntOn preference, so the text can stay
            // empty; on screen the generated-on label is always used.
            if (displayInfo.Paginating())
            {
                if (UserPreference.Instance.ShwPrntOn)
                {
                    text = SimplyLanguage.Instance.GetString("Print", "PRINTPRINTEDON");
                }
            }
            else
            {
                text = SimplyLanguage.Instance.GetString("Print", "PRINTGENERATEDON");
            }
            // The date is appended only when a label was chosen, so a paginated report with the
            // preference off gets no date.
            if (text != "")
            {
                text = text + " " + new DateFormatReport().FormatDate(DateTime.Now);
            }
            // The filter notice needs all three: paginating, the ShwFltPrt preference, and the
            // filtered flag from the constructor; two spaces separate it from any date text.
            if (displayInfo.Paginating() && (UserPreference.Instance.ShwFltPrt && this.m_filtered))
            {
                if (text != "")
                {
                    text = text + "  ";
                }
                text = text + SimplyLanguage.Instance.GetString("Rpt_Options", "RPTFLTR_MESSAGE");
            }
            cell.Text = text;
            return component;
        }
    }
}
