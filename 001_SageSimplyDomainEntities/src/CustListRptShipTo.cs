/*
 * Represents one ship-to address row for a customer list report, with each field read and written
 * straight through the CustListRptShipToDHO that MyTransientDHO returns. CustListRptShipToList
 * creates rows with the DHO constructor around loaded DHOs, and the parameterless constructor
 * makes a row around a new, empty DHO. CustId ties the address to its customer and DefAddr carries
 * the default-address flag. AddrNameToUse picks between the two language versions of the address
 * name.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Summary description for CustListRptShipTo.
    /// </summary>
    [Serializable]
    public class CustListRptShipTo : TransientEntity
    {
        // Make sure these two lines are in every collection entity class
        public CustListRptShipTo()
        {
            // Create a database handling object for entity to use for load/save
            CustListRptShipToDHO dho = new CustListRptShipToDHO();						
            // Set the entity to use the database handling object
            this.TransientDHO = dho;
        }
        /// <summary>
        /// CustListRptShipToList.TransformDHO uses this constructor to wrap each DHO the DLO
        /// returned.
        /// </summary>
        public CustListRptShipTo(CustListRptShipToDHO dho) : base(dho)
        {
        }
        /// <summary>
        /// Maps to the DHO's lCustId, while Id below maps to lId.
        /// </summary>
        public int CustId
        {
            get
            {
                return this.MyTransientDHO.lCustId;
            }
            set
            {
                this.MyTransientDHO.lCustId = value;
            }
        }

        public int Id
        {
            get
            {
                return this.MyTransientDHO.lId;
            }
            set
            {
                this.MyTransientDHO.lId = value;
            }
        }
        /// <summary>
        /// Chooses on every read: AddrName when UseEnglish() is true, AddrNameF otherwise. The
        /// list's Load also passes that flag to the DLO, but this property checks the setting again
        /// instead of relying on the value at load time.
        /// </summary>
        public string AddrNameToUse
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return AddrName;
                else
                    return AddrNameF;
            }
        }
        /// <summary>
        /// AddrName and AddrNameF hold the two versions that AddrNameToUse chooses between.
        /// </summary>
        public String AddrName
        {
            get
            {
                return this.MyTransientDHO.sAddrName;
            }
            set
            {
                this.MyTransientDHO.sAddrName = value;
            }
        }
        public String AddrNameF
        {
            get
            {
                return this.MyTransientDHO.sAddrNameF;
            }
            set
            {
                this.MyTransientDHO.sAddrNameF = value;
            }
        }
        /// <summary>
        /// The Ship properties from here through ShipEmail each map to the DHO member of the same
        /// name with an s prefix, and none holds logic of its own.
        /// </summary>
        public string ShipCntc
        {
            get
            {
                return this.MyTransientDHO.sShipCntc;
            }
            set
            {
                this.MyTransientDHO.sShipCntc = value;
            }
        }
        public string ShipStrt1
        {
            get
            {
                return this.MyTransientDHO.sShipStrt1;
            }
            set
            {
                this.MyTransientDHO.sShipStrt1 = value;
            }
        }
        public string ShipStrt2
        {
            get
            {
                return this.MyTransientDHO.sShipStrt2;
            }
            set
            {
                this.MyTransientDHO.sShipStrt2 = value;
            }
        }
        public string ShipCity
        {
            get
            {
                return this.MyTransientDHO.sShipCity;
            }
            set
            {
                this.MyTransientDHO.sShipCity = value;
            }
        }
        public string ShipPrvSt
        {
            get
            {
                return this.MyTransientDHO.sShipPrvSt;
            }
            set
            {
                this.MyTransientDHO.sShipPrvSt = value;
            }
        }
        public string ShipCnty
        {
            get
            {
                return this.MyTransientDHO.sShipCnty;
            }
            set
            {
                this.MyTransientDHO.sShipCnty = value;
            }
        }
        public string ShipPstZp
        {
            get
            {
                return this.MyTransientDHO.sShipPstZp;
            }
            set
            {
                this.MyTransientDHO.sShipPstZp = value;
            }
        }
        public string ShipPhn1
        {
            get
            {
                return this.MyTransientDHO.sShipPhn1;
            }
            set
            {
                this.MyTransientDHO.sShipPhn1 = value;
            }
        }
        public string ShipPhn2
        {
            get
            {
                return this.MyTransientDHO.sShipPhn2;
            }
            set
            {
                this.MyTransientDHO.sShipPhn2 = value;
            }
        }
        public string ShipFax
        {
            get
            {
                return this.MyTransientDHO.sShipFax;
            }
            set
            {
                this.MyTransientDHO.sShipFax = value;
            }
        }
        public string ShipEmail
        {
            get
            {
                return this.MyTransientDHO.sShipEmail;
            }
            set
            {
                this.MyTransientDHO.sShipEmail = value;
            }
        }
        /// <summary>
        /// Maps to bDefAddr on the DHO.
        /// </summary>
        public Boolean DefAddr
        {
            get
            {
                return this.MyTransientDHO.bDefAddr;
            }
            set
            {
                this.MyTransientDHO.bDefAddr = value;
            }
        }

        /// <summary>
        /// Because of the as cast, a TransientDHO of another type yields null, and every property
        /// above then throws NullReferenceException.
        /// </summary>
        public CustListRptShipToDHO MyTransientDHO
        {
            get
            {
                return this.TransientDHO as CustListRptShipToDHO;
            }

        }



    }
}
