namespace Simply.Domain.Reports.InventoryReports.SerialNumbers
{
    using System;
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.Domain.Entities;

    /// <summary>
    /// This is the processed data class for the InvSerialNumbers.
    /// </summary>
    public class InvSerialNumbersProcessedData:Sage.Simply.DataViewerFramework.Data.IPropValLookup
    {
        #region Fields

        private int m_inventId;
        private string m_partCode;
        private string m_name;
        private string m_serialNumber;
        private string m_status;
        private int m_statusId;
        private string m_location;
        private string m_source;
        private string m_transactionType;
        private DateTime? m_date;
        private int m_id;
        private int m_itRecId;
        private int m_jourId;
        private int m_itJour;
        private bool m_trfLoc;

        #endregion

        #region Instance properties

        /// <summary>
        /// Property to get the Date.
        /// </summary>
        public DateTime? Date
        {
            get { return m_date; }
            set { m_date = value; }
        }

        /// <summary>
        /// Property to get the Inventory Id.
        /// </summary>
        public int InventoryId
        {
            get { return m_inventId; }
            set { m_inventId = value; }
        }

        /// <summary>
        /// Property to get the Part Code.
        /// </summary>
        public string PartCode
        {
            get { return m_partCode; }
            set { m_partCode = value; }
        }

        /// <summary>
        /// Property to get the Name.
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// Property to get the Item.
        /// </summary>
        public string Item
        {
            get
            {
                // The header text is built from PartCode and Name on every read, so it always
                // reflects their current values.
                return CompOther.Instance.ConstructItemHeader(PartCode, Name);
            }
        }

        /// <summary>
        /// Property to get the Item header.
        /// </summary>
        public InventComparer InventHeader
        {
            // A new comparer is built on every read from PartCode and Name. Items are grouped when
            // those two values are equal.
            get { return new InventComparer(PartCode, Name); }
        }

        /// <summary>
        /// Property to get the Serial NUmber.
        /// </summary>
        public string SerialNumber
        {
            get { return m_serialNumber; }
            set { m_serialNumber = value; }
        }

        /// <summary>
        /// Property to get the Serial number Id.
        /// </summary>
        public int SerialNumberId
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Property to get the Status.
        /// </summary>
        public string Status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        /// <summary>
        /// Property to get the Status.
        /// </summary>
        public int StatusId
        {
            get { return m_statusId; }
            set { m_statusId = value; }
        }

        /// <summary>
        /// Property to get the Location.
        /// </summary>
        public string Location
        {
            get { return m_location; }
            set { m_location = value; }
        }

        /// <summary>
        /// Property to get the Source.
        /// </summary>
        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
        }

        /// <summary>
        /// Property to get the TransactionType.
        /// </summary>
        public string TransactionType
        {
            get { return m_transactionType; }
            set { m_transactionType = value; }
        }

        /// <summary>
        /// Property to get the IT Record Id.
        /// </summary>
        public int ITRecId
        {
            get { return m_itRecId; }
            set { m_itRecId = value; }
        }

        /// <summary>
        /// Property to get the Journal Id.
        /// </summary>
        public int JournalId
        {
            get { return m_jourId; }
            set { m_jourId = value; }
        }

        /// <summary>
        /// Property to get the Journal Type.
        /// </summary>
        public int ITJour
        {
            get { return m_itJour; }
            set { m_itJour = value; }
        }

        /// <summary>
        /// Property to get the Transfer Location.
        /// </summary>
        public bool TrfLoc
        {
            get { return m_trfLoc; }
            set { m_trfLoc = value; }
        }

        #endregion

        #region IPropValLookup implementation

        /// <summary>
        /// Gets the ReportItem Property Value.
        /// </summary>
        /// <param name="property">Property Name.</param>
        /// <returns> Property Value.</returns>
        public virtual object GetPropertyValue(string property)
        {
            // The names here must match the PropertySort, ConvertTo*Column and grouping names used
            // by the builder. Note that "InventId" is the key for InventoryId.
            switch (property)
            {
                // Handled cases
                case "Date":
                    return Date;
                case "InventId":
                    return InventoryId;
                case "PartCode":
                    return PartCode;
                case "Name":
                    return Name;
                case "Item":
                    return Item;
                case "SerialNumberId":
                    return SerialNumberId;
                case "SerialNumber":
                    return SerialNumber;
                case "Location":
                    return Location;
                case "Status":
                    return Status;
                case "StatusId":
                    return StatusId;
                case "TransactionType":
                    return TransactionType;
                case "Source":
                    return Source;
                case "ITJour":
                    return ITJour;
                case "TrfLoc":
                    return TrfLoc;
                case "ITRecId":
                    return ITRecId;
                case "JournalId":
                    return JournalId;
                case "InventHeader":
                    return InventHeader;
                default:
                    // Names that are not listed fall back to a reflection lookup, which also
                    // asserts.
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion

    }
}
