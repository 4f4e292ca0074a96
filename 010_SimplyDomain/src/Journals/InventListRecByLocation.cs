/*
 * Wraps an inventory list record together with a journal location so that it can serve as a list
 * item showing stock for that location. Most properties forward to the wrapped record and return
 * an empty string or zero when the record is null. InStock builds and loads an InventByLocation
 * for the record's ID and the location's ID on every read. QuantityString formats that value, or
 * shows "--" for services.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;

namespace Simply.Domain.Journals
{
    public class InventListRecByLocation : IListItem
    {
        private InventListRec m_inventListRec;
        private IJourWithLocation m_location;

        /// <summary>
        /// The record may be null, and the properties guard against that; the location is used only
        /// by InStock.
        /// </summary>
        public InventListRecByLocation(InventListRec listRec, IJourWithLocation location)
        {
            m_inventListRec = listRec;
            m_location = location;
        }

        public InventListRec ListRec
        {
            get { return m_inventListRec; }
        }

        public string DisplayString
        {
            // Returns an empty string whatever record is wrapped.
            get { return ""; }
        }

        public int ID
        {
            get
            {
                if (m_inventListRec == null)
                    return 0;
                return m_inventListRec.ID;
            }
        }

        public IJourWithLocation Location
        {
            get { return m_location; }
        }

        public double InStock
        {
            get
            {
                if (m_inventListRec == null) return 0;

                // This lookup runs on every read, so repeated access reloads the stock; for
                // example, reading QuantityString twice loads it twice.
                InventByLocation stock = new InventByLocation(m_inventListRec.ID, m_location.LocationID);
                stock.Load();

                return stock.InStock;
            }
        }


        [StatusField(false)]
        public string QuantityString
        {
            get
            {
                // ID is zero when the record is null, so this check also covers a missing record
                // before its Service field is read.
                if (ID <= 0) return "";
                if (m_inventListRec.Service) return "--";
                return InStock.ToString();
            }
        }

        public string TypeInEnglish
        {
            get
            {
                if (m_inventListRec == null) return "";
                return m_inventListRec.TypeInEnglish;
            }
        }

        public string TypeInFrench
        {
            get
            {
                if (m_inventListRec == null) return "";
                return m_inventListRec.TypeInFrench;
            }
        }

        public string PartCode
        {
            get
            {
                if (m_inventListRec == null) return "";
                return m_inventListRec.PartCode;
            }
        }

        public string Name
        {
            get
            {
                if (m_inventListRec == null) return "";
                return m_inventListRec.Name;
            }
        }

        public string NameF
        {
            get
            {
                if (m_inventListRec == null) return "";
                return m_inventListRec.NameF;
            }
        }

        public string CategoryInEnglish
        {
            get
            {
                if (m_inventListRec == null) return "";
                return m_inventListRec.CategoryInEnglish;
            }
        }

        public string CategoryInFrench
        {
            get
            {
                if (m_inventListRec == null) return "";
                return m_inventListRec.CategoryInFrench;
            }
        }

        public int CategoryId
        {
            get
            {
                if (m_inventListRec == null) return 0;
                return m_inventListRec.CategoryID;
            }
        }
    }
}
