/*
 * Builds the column definitions shared by the customer and product analysis reports. InitDefault
 * fills in the localized name and header for each column. The Add helpers then append column
 * descriptors to AllColumns, giving them consecutive IDs and display orders. InitDefault must run
 * before the helpers, or the columns get empty labels and a zero department width. The
 * product-level base supplies the columns from transaction count through ROI. The customer-level
 * subclass adds city, province, country, department, since-date and price list columns, and sets
 * the department width in its own InitDefault.
 */
using System;
using System.Text;

using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
   /// <summary>
   /// Generic base that holds the label strings and widths; T is the concrete columns type passed
   /// through to ReportColumnsGeneric.
   /// </summary>
   public abstract class CustProdAnalysisReportColumnBase<T> : ReportColumnsGeneric<T>
      where T: ReportColumns, new()
   {
      protected const int CustomerWidth = 53;
      protected const int UnitWidth = 10;
      protected const int MarginWidth = 12;
      protected const int DescWidth = 25;
      /// <summary>
      /// Unlike the constants above, these widths are instance fields, so a derived class can
      /// change them before the helpers add columns.
      /// </summary>
      protected int NumTranWidth = 14;
      protected int AverageInvValueWidth = 30;
      protected int UDFWidth = 35;

      /// <summary>
      /// Each column has a name string and a header string, passed as the name and header arguments
      /// of its descriptor; all stay empty until InitDefault runs.
      /// </summary>
      protected string locationName = "";
      protected string locationHeader = "";
      protected string customerName = "";
      protected string customerHeader = "";
      protected string numTranName = "";
      protected string numTranHeader = "";
      protected string qtyName = "";
      protected string qtyHeader = "";
      protected string unitName = "";
      protected string unitHeader = "";
      protected string revenueName = "";
      protected string revenueHeader = "";
      protected string COGSName = "";
      protected string COGSHeader = "";
      protected string profitName = "";
      protected string profitHeader = "";
      protected string marginName = "";
      protected string marginHeader = "";
      protected string averageInvValName = "";
      protected string averageInvValHeader = "";
      protected string ROIName = "";
      protected string ROIHeader = "";

      /// <summary>
      /// Looks up each label in the language resources: names come from the rpt_options table and
      /// most headers from the AnalysisRpt table. Headers start with a line break, so a one-line
      /// label sits on the lower line of a two-line header, level with the two-line average
      /// inventory value header.
      /// </summary>
      public override void InitDefault()
      {
         locationName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_INVLOC");
         // The location header reuses the name text instead of a separate header string; province
         // does the same.
         locationHeader = Environment.NewLine + locationName;

         customerName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_CUSTOMER");
         customerHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_CUSTOMER");

         numTranName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_NUMTRAN");
         numTranHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_NUMTX");
         
         qtyName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_QTY");
         qtyHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_QTY");

         unitName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALDET_UNIT");
         unitHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_UNIT");

         revenueName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_REV");
         revenueHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_REV");

         COGSName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_COGS");
         COGSHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_COGS");

         profitName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_PROFIT");
         profitHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_PROFIT");

         // The label depends on the company setting: when UseMarkup is true it shows the markup
         // text, otherwise the margin text, and the same text also serves as the header.
         marginName = Sage.Simply.Domain.Entities.CompOther.Instance.UseMarkup ? SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_MARKUP") : SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_MARGIN");
         marginHeader = Environment.NewLine + marginName;

         averageInvValName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_AVRINVVALUE");
         // This is the only header without a leading break, because its own text already spans two
         // lines.
         averageInvValHeader = SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_AVGINV_STR1") + Environment.NewLine +
                               SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_AVGINV_STR2");

         ROIName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_ROI");
         ROIHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_ROI");
      }

      /// <summary>
      /// Adds one left-aligned, unselected text column per additional info title, reading
      /// properties UDF1, UDF2 and so on. IDs and orders advance for every title, blank ones
      /// included, so each title keeps the ID startingID plus its index. For example, startingID 20
      /// with titles "" and "Region" adds only Region, as ID 21 with order startingOrder plus 1 and
      /// property UDF2. Nothing is added when the version factory excludes user-defined fields.
      /// startingOrder is taken by value, so the caller's order counter does not move.
      /// </summary>
      protected void AddUserDefinedColumns(AdditionalInfoTitle titles, int startingID, int startingOrder)
      {
         int currentColumnID = startingID;
         for (int i = 0; i < titles.NumTitles; i++)
         {
            string title = titles.GetTitleByNdx(i);
            string header = Environment.NewLine + title;

            string propName = "UDF" + (i + 1).ToString();

            if (title.Length != 0 && VersionFactoryDomain.Instance.IncludeUserDefinedInReports())
               AllColumns.Add(new TextColumnInfo(currentColumnID, startingOrder, UDFWidth, title, header, HAlign.Left, HAlign.Left, false, propName));

            currentColumnID += 1;
            startingOrder += 1;
         }
      }

      /// <summary>
      /// Appends nine selected columns, from transaction count to ROI. IDs count up from
      /// columnBegin, and colOrder is advanced through ref so the caller can keep numbering after
      /// them. With columnBegin 1 the IDs are NoTrans 1, Qty 2, SellUnit 3, Revenue 4, COGS 5,
      /// Profit 6, margin 7, AvgInventValue 8 and ROI 9, matching the column IDs the detail product
      /// builder returns. colOrder ends nine higher than it started.
      /// </summary>
      protected void AddNumTranToROIColumns( int columnBegin, ref int colOrder )
      {
         int currentColumnID = columnBegin;
         this.AllColumns.Add( new IntegerColumnInfo( currentColumnID, colOrder++, this.NumTranWidth, this.numTranName, this.numTranHeader, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, true, "NoTrans", true ) ); ++currentColumnID;
         // Quantity uses QuantityColumnInfo, so a zero quantity prints blank and values show four
         // decimals.
         this.AllColumns.Add( new Simply.Domain.Reports.InventoryReports.QuantityColumnInfo( currentColumnID, colOrder++, this.NumTranWidth, this.qtyName, this.qtyHeader, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, true, "Qty", true ) ); ++currentColumnID;
         this.AllColumns.Add( new TextColumnInfo( currentColumnID, colOrder++, UnitWidth, this.unitName, this.unitHeader, Sage.Simply.DataTypes.HAlign.Left, Sage.Simply.DataTypes.HAlign.Left, true, "SellUnit" ) ); ++currentColumnID;
         this.AllColumns.Add( new DoubleColumnInfo( currentColumnID, colOrder++, this.NumTranWidth, this.revenueName, this.revenueHeader, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, true, "Revenue", true ) ); ++currentColumnID;
         this.AllColumns.Add( new DoubleColumnInfo( currentColumnID, colOrder++, this.NumTranWidth, this.COGSName, this.COGSHeader, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, true, "COGS", true ) ); ++currentColumnID;
         this.AllColumns.Add( new DoubleColumnInfo( currentColumnID, colOrder++, this.NumTranWidth, this.profitName, this.profitHeader, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, true, "Profit", true ) ); ++currentColumnID;
         // Margin and ROI carry an empty property name, so no record property is tied to them
         // here; builders reach them by column ID, as MarginColId and ROIColId show.
         this.AllColumns.Add( new DoubleColumnInfo( currentColumnID, colOrder++, 12, this.marginName, this.marginHeader, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, true, "", true ) ); ++currentColumnID;
         this.AllColumns.Add( new DoubleColumnInfo( currentColumnID, colOrder++, this.AverageInvValueWidth, this.averageInvValName, this.averageInvValHeader, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, true, "AvgInventValue", true ) ); ++currentColumnID;
         this.AllColumns.Add( new DoubleColumnInfo( currentColumnID, colOrder++, 12, this.ROIName, this.ROIHeader, Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, true, "", true ) ); ++currentColumnID;
      }
   }

   /// <summary>
   /// Adds customer address, department, since-date and price list columns on top of the shared
   /// sales columns.
   /// </summary>
   public abstract class CustAnalysisReportColumnBase<T> : CustProdAnalysisReportColumnBase<T>
      where T : ReportColumns, new()
   {
      protected string cityName = "";
      protected string cityHeader = "";
      protected string provinceName = "";
      protected string provinceHeader = "";
      protected string countryName = "";
      protected string countryHeader = "";
      protected string deptName = "";
      protected string deptHeader = "";
      protected string sinceName = "";
      protected string sinceHeader = "";
      protected string pricelistName = "";
      protected string pricelistHeader = "";

      /// <summary>
      /// Runs the base first so the shared labels are set, then sizes the department column and
      /// loads the customer-only labels.
      /// </summary>
      public override void InitDefault()
      {
         base.InitDefault();

         // AddCityToPricelistColumns reads deptWidth, so it must be set here first: 25, or 30 when
         // the company setting AcctInTrn is on.
         deptWidth = 25;
         if (CompOther.Instance.AcctInTrn)
            deptWidth += 5;

         cityName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_CITY");
         cityHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_CITY");

         provinceName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_PROVINCE");
         provinceHeader = Environment.NewLine + provinceName;

         countryName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_COUNTRY");
         countryHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_COUNTRY");

         deptName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_DEPT");
         deptHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_DEPT");
         
         sinceName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_SINCE");
         sinceHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_SINCE");
         
         pricelistName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_CUSTANALSUM_PRICELST");
         pricelistHeader = Environment.NewLine + SimplyLanguage.Instance.GetString("AnalysisRpt", "CUSTANAL_PRICELST");
      }

      protected const int CityWidth = 20;
      protected const int CountryWidth = 30;
      protected const int ProvinceWidth = 20;
      protected int deptWidth;
      private const int DeptCodeWidth = 4;

      /// <summary>
      /// Appends six left-aligned, unselected columns: city, province, country, department, since
      /// date and price list. IDs are consecutive from columnBegin, and colOrder advances by six
      /// through ref. For example, columnBegin 10 with colOrder 3 gives IDs 10 to 15 and leaves
      /// colOrder at 9.
      /// </summary>
      protected void AddCityToPricelistColumns(int columnBegin, ref int colOrder)
      {
         int currentColumnID = columnBegin;

         AllColumns.Add(new TextColumnInfo(currentColumnID++, colOrder++, CityWidth, cityName, cityHeader, HAlign.Left, HAlign.Left, false, "City"));
         AllColumns.Add(new TextColumnInfo(currentColumnID++, colOrder++, CityWidth, provinceName, provinceHeader, HAlign.Left, HAlign.Left, false, "Province"));
         AllColumns.Add(new TextColumnInfo(currentColumnID++, colOrder++, CountryWidth, countryName, countryHeader, HAlign.Left, HAlign.Left, false, "Country"));
         AllColumns.Add(new TextColumnInfo(currentColumnID++, colOrder++, deptWidth, deptName, deptHeader, HAlign.Left, HAlign.Left, false, "Dept"));
         AllColumns.Add(new DateColumnInfo(currentColumnID++, colOrder++, 25, sinceName, sinceHeader, HAlign.Left, HAlign.Left, false, "Since"));
         AllColumns.Add(new TextColumnInfo(currentColumnID++, colOrder++, 25, pricelistName, pricelistHeader, HAlign.Left, HAlign.Left, false, "PriceList"));
      }

   }
}
