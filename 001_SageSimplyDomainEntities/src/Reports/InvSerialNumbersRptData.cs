/*
 * Represents one serial-number report row for an inventory item, storing the item, serial number,
 * location code, status, journal and source details, and entry date on an
 * InvSerialNumbersRptDataDHO. Every property passes straight through MyTransientDHO except
 * NameCurrLang, which picks the English or F-suffixed item name from the current language.
 */
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities.Reports
{
    public class InvSerialNumbersRptData : Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransientEntity
    {
        /// <summary>
        /// Creates an empty holder so a row built in code has storage for its fields.
        /// </summary>
        public InvSerialNumbersRptData()
        {
            InvSerialNumbersRptDataDHO dho = new InvSerialNumbersRptDataDHO();
            TransientDHO = dho;
        }

        /// <summary>
        /// Wraps a holder already filled by InvSerialNumbersRptDataDLO through the list loader.
        /// </summary>
        public InvSerialNumbersRptData(InvSerialNumbersRptDataDHO dho)
            : base(dho)
        { }


        public int InventId
        {
            get { return MyTransientDHO.lInventId; }
            set { MyTransientDHO.lInventId = value; }
        }

        public string PartCode
        {
            get { return MyTransientDHO.sPartCode; }
            set { MyTransientDHO.sPartCode = value; }
        }

        public string Name
        {
            get { return MyTransientDHO.sName; }
            set { MyTransientDHO.sName = value; }
        }

        public string NameF
        {
            get { return MyTransientDHO.sNameF; }
            set { MyTransientDHO.sNameF = value; }
        }

        /// <summary>
        /// Maps the holder's lId, which is kept separate from the item id lInventId above.
        /// </summary>
        public int Id
        {
            get { return MyTransientDHO.lId; }
            set { MyTransientDHO.lId = value; }
        }


        public string SerialNum
        {
            get { return MyTransientDHO.sSerialNum; }
            set { MyTransientDHO.sSerialNum = value; }
        }

        public string LocCode
        {
            get { return MyTransientDHO.sLocCode; }
            set { MyTransientDHO.sLocCode = value; }
        }

        /// <summary>
        /// Short code copied from the holder's nStatus field.
        /// </summary>
        public short Status
        {
            get { return MyTransientDHO.nStatus; }
            set { MyTransientDHO.nStatus = value; }
        }

        public short ITJour
        {
            get { return MyTransientDHO.nITJour; }
            set { MyTransientDHO.nITJour = value; }
        }

        public string Source
        {
            get { return MyTransientDHO.szSource; }
            set { MyTransientDHO.szSource = value; }
        }

        public bool TrfLoc
        {
            get { return MyTransientDHO.bTrfLoc; }
            set { MyTransientDHO.bTrfLoc = value; }
        }

        /// <summary>
        /// Nullable, so a missing entry date reads as null.
        /// </summary>
        public System.DateTime? EntDate
        {
            get { return MyTransientDHO.dtEntDate; }
            set { MyTransientDHO.dtEntDate = value; }
        }

        public int ITRecID
        {
            get { return MyTransientDHO.lITRecID; }
            set { MyTransientDHO.lITRecID = value; }
        }

        public int JourId
        {
            get { return MyTransientDHO.lJourId; }
            set { MyTransientDHO.lJourId = value; }
        }

        //used to break up report by culture
        public string NameCurrLang
        {
            // UseEnglish() is checked on every read, so the value follows the language in effect
            // at that moment.
            get
            {
                return SimplyLanguage.Instance.UseEnglish() ? Name : NameF;
            }
        }

        /// <summary>
        /// 'as' cast: null for any other holder type, which makes every property above throw.
        /// </summary>
        public InvSerialNumbersRptDataDHO MyTransientDHO
        {
            get { return TransientDHO as InvSerialNumbersRptDataDHO; }
        }
    }
}
