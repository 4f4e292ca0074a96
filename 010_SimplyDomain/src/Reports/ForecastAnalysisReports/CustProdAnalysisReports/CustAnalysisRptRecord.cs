/*
 * Extends the product analysis report record with customer fields: city, province, country,
 * department, customer-since date and price list. It also makes these fields readable by name
 * through GetPropertyValue, the lookup that groupings, sorts and summaries use. Any name it does
 * not handle is passed to the product record's lookup.
 */
using System;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    /// <summary>
    /// The CustAnalysisRptRecord adds the customer fields to the report record.
    /// </summary>
    [Serializable]
    public class CustAnalysisRptRecord : ProdAnalysisRptRecord
    {
        private string m_city = "";
        private string m_province = "";
        private string m_country = "";
        private string m_dept = "";
        /// <summary>
        /// Since starts as null rather than a default date, so a row that never gets customer data
        /// carries no date at all.
        /// </summary>
        private DateTime? m_since = null;
        private string m_priceList = "";

        public string City
        {
            get { return m_city; }
            set { m_city = value; }
        }

        public string Province
        {
            get { return m_province; }
            set { m_province = value; }
        }

        public string Country
        {
            get { return m_country; }
            set { m_country = value; }
        }

        public string Dept
        {
            get { return m_dept; }
            set { m_dept = value; }
        }

        public DateTime? Since
        {
            get { return m_since; }
            set { m_since = value; }
        }

        public string PriceList
        {
            get { return m_priceList; }
            set { m_priceList = value; }
        }

        /// <summary>
        /// Matches the six customer field names exactly and case-sensitively before anything else.
        /// Every other name goes to ProdAnalysisRptRecord.GetPropertyValue, so a record of this
        /// type answers both customer and product property names.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "City":
                    return City;
                case "Province":
                    return Province;
                case "Country":
                    return Country;
                case "Dept":
                    return Dept;
                case "Since":
                    return Since;
                case "PriceList":
                    return PriceList;
                default:
                    return base.GetPropertyValue(property);
            }
        }
    }
}
