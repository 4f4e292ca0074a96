/*
 * Holds one inventory sales transaction row for the report framework and exposes its values both
 * as properties and by name through GetPropertyValue. CopyOverBasicData fills the shared fields
 * from an InvtSalesRawData record. Derived row types add their own amounts and pass any name they
 * do not handle back to this class's lookup. FiscalYear, JourNum, ItemHeaderString and
 * InventHeader are worked out from stored fields on each read rather than kept. GetACopy gives a
 * separate row that can be changed without touching the source.
 */
using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.InventoryReports
{
    public abstract class InvtSalesTransDataBase : IPropValLookup
    {
        /// <summary>
        /// These four strings start as the empty string, while m_itemDescription starts as null.
        /// ItemNoVCRpt tests ItemNo against "", and a row whose Location is never set keeps it
        /// empty.
        /// </summary>
        private string m_itemNo = "";
        private string m_location = "";
        private string m_source = "";
        private string m_unit = "";
        private int m_inventID;
        private int m_ITRecID;
        private string m_itemDescription;
        private int m_numTrans;
        private int m_journalNumber;
        private int m_locationID;
        private Nullable<DateTime> m_date;
        private short m_jourType;
        private int m_lineNum;
        private bool m_roundOffLine;
        private int m_currId;

        public bool IsRoundOffLine
        {
            get
            {
                return m_roundOffLine;
            }

            set
            {
                m_roundOffLine = value;
            }
        }


        public int LineNum
        {
            get
            {
                return m_lineNum;
            }

            set
            {
                m_lineNum = value;
            }
        }

        public short JournalType
        {
            get
            {
                return m_jourType;
            }

            set
            {
                m_jourType = value;
            }
        }

        /// <summary>
        /// Not stored: each read asks the company object for the sorting fiscal year of the current
        /// Date, so it follows any later change to Date.
        /// </summary>
        public int FiscalYear
        {
            get
            {
                return Company.Instance.GetFiscalYearForSorting(Date);
            }
        }

        public int LocationID
        {
            get
            {
                return m_locationID;
            }
            set
            {
                m_locationID = value;
            }
        }

        public Nullable<DateTime> Date
        {
            get
            {
                return m_date;
            }
            set
            {
                m_date = value;
            }
        }

        public string ItemNo
        {
            get
            {
                return m_itemNo;
            }

            set
            {
                m_itemNo = value;
            }
        }

        public string ItemDescription
        {
            get
            {
                return m_itemDescription;
            }

            set
            {
                m_itemDescription = value;
            }
        }

        public int NumTrans
        {
            get
            {
                return m_numTrans;
            }
            set
            {
                m_numTrans = value;
            }
        }

        public string Location
        {
            get
            {
                return m_location;
            }

            set
            {
                m_location = value;
            }
        }

        public string Source
        {
            get
            {
                return m_source;
            }

            set
            {
                m_source = value;
            }
        }

        /// <summary>
        /// Builds the display form of the journal number, so 42 gives "J42". Zero or a negative
        /// number gives "" rather than "J0". The raw number stays available through JourNumInteger.
        /// </summary>
        public string JourNum
        {
            get
            {
                if (m_journalNumber > 0)
                    return string.Format( "J{0:d}", m_journalNumber);

                return "";
            }
        }

        /// <summary>
        /// The setter stores any value, but the getter passes through only positive IDs and the
        /// MiscSales marker. Anything else, such as a stored 0 or any other negative ID, reads back
        /// as NonInventOrFreight.
        /// </summary>
        public int InventID
        {
            get
            {
                if( m_inventID > 0 || m_inventID == (int)InvtSalesSpecialIDs.MiscSales )
                    return m_inventID;

                // not 0, invalid, -2 won't match with anything
                return (int)InvtSalesSpecialIDs.NonInventOrFreight;   
            }
            set
            {
                m_inventID = value;
            }
        }

        /// <summary>
        /// Both header properties build a new value from ItemNo and ItemDescription on each read,
        /// so nothing is cached and they reflect the current values.
        /// </summary>
        public string ItemHeaderString
        {
            get
            {
                return CompOther.Instance.ConstructItemHeader( ItemNo, ItemDescription );
            }
        }

        public InventComparer InventHeader
        {
            get
            {
                return new InventComparer( ItemNo, ItemDescription );
            }
        }
        public int ITRecID
        {
            get
            {
                return m_ITRecID;
            }

            set
            {
                m_ITRecID = value;
            }
        }

        public string Unit
        {
            get
            {
                return m_unit;
            }
            set
            {
                m_unit = value;
            }
        }

        public int JourNumInteger
        {
            get
            {
                return m_journalNumber;
            }
            set
            {
                m_journalNumber = value;
            }
        }

        public int CurrId
        {
            get
            {
                return m_currId;
            }
            set
            {
                m_currId = value;
            }
        }

        /// <summary>
        /// Each case returns the property of the same name, and derived classes check their own
        /// names before passing the rest here. Names without a case, including JournalType and
        /// CurrId, reach the default branch.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "IsRoundOffLine":
                    return IsRoundOffLine;
                case "ItemHeaderString":
                    return ItemHeaderString;
                case "InventHeader":
                    return InventHeader;
                case "JourNumInteger":
					return JourNumInteger;
                case "JourNum":
                    return JourNum;
                case "FiscalYear":
                    return this.FiscalYear;
                case "Location":
                    return this.Location;
                case "LocationID":
                    return this.LocationID;
                case "ItemNo":
                    return this.ItemNo;
                case "ItemDescription":
                    return this.ItemDescription;
                case "InventID":
                    return this.InventID;
                case "ITRecID":
                    return this.ITRecID;
                case "Source":
                    return Source;
                case "Date":
                    return this.Date;
                case "Unit":
                    return this.Unit;
                case "NumTrans":
                    return NumTrans;
                case "LineNum":
                    return LineNum;
                // Any name not listed goes to
                // PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert. Adding a case
                // for a new property keeps it off that path.
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        /// <summary>
        /// Copies the fields shared by every sales row from a raw record. Location, Unit and the
        /// round-off flag are not set here, so the caller fills them afterwards where needed.
        /// </summary>
        public void CopyOverBasicData(InvtSalesRawData data)
        {
            // Each row starts as one transaction, so summing NumTrans while rows are merged counts
            // transactions: three merged rows give 3.
            NumTrans = 1;
            // Goes through the setter, so the raw ID is stored and the InventID getter normalizes
            // it on read.
            InventID = data.InventID;
            LocationID = data.LocationID;
            Date = data.JournalDate;
            ItemNo = data.PartCode;
            ItemDescription = data.NameInCurrentLang;
            Source = data.Source1;
            ITRecID = data.ITRecID;
            JourNumInteger = data.JourId;
            JournalType = data.JournalType;
            LineNum = data.LineNum;
            CurrId = data.CurIdUsed;
        }

        /// <summary>
        /// MemberwiseClone copies every field of the runtime type. The fields of this class and of
        /// InvtSalesReportData are all value types or strings, so changing the copy leaves the
        /// original as it was.
        /// </summary>
        public InvtSalesTransDataBase GetACopy()
        {
            return MemberwiseClone() as InvtSalesTransDataBase;
        }
    }
}
