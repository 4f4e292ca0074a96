using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// This class represents the Company Data Holder Object. 
    /// This class contains the getters/setters for all the data members which are defined in the 
    /// underlying Company View corresponding to the CompanyDHO.
    /// </summary>
    /// <remarks>
    /// 	<para> ** Auto-generated **</para>
    /// </remarks>
    [Serializable]
    public class CompanyDHO : CompanySettingDHO
    {
        #region data members
        // Nullable members
        private DateTime? m_cashDate;
        /// <summary>
        /// Nullable date columns are held as DateTime? so a missing date stays null rather than
        /// becoming DateTime.MinValue; Equals compares them with Object.Equals, so two nulls count
        /// as equal.
        /// </summary>
        private DateTime? m_cDate;
        private DateTime? m_cDateLY;
        /// <summary>
        /// Value-type columns start at their default of zero or false, so a new record never holds
        /// null for them.
        /// </summary>
        private short m_cmpCat;
        private short m_compType;
        private short m_country1;
        private DateTime? m_erlyCash;
        private DateTime? m_fDate;
        private DateTime? m_fDateLY;
        private int m_id;
        private short m_iEType;
        private DateTime? m_iTLstClr;
        private DateTime? m_lULstClr;
        private short m_provNum;
        private bool m_readyCEN;
        private bool m_readyGEN;
        private bool m_readyINV;
        private bool m_readyJEN;
        private bool m_readyMEN;
        private bool m_readyVEN;
        private DateTime? m_sDate;
        private DateTime? m_sDateLY;
        private bool m_useClicR;
        private short m_setupFlag;

        // Non-nullable members
        private string m_busType = string.Empty;
        /// <summary>
        /// Every string field starts as string.Empty so a new record meets the NOT NULL columns and
        /// comparisons need no null checks; the setters do not guard this, so assigning null breaks
        /// it.
        /// </summary>
        private string m_busTypeF = string.Empty;
        private string m_city = string.Empty;
        private string m_cmpLogo = string.Empty;
        private string m_compName = string.Empty;
        private string m_country = string.Empty;
        private string m_fax = string.Empty;
        private string m_fedId = string.Empty;
        private string m_fileName = string.Empty;
        private string m_mRQID = string.Empty;
        private string m_phone1 = string.Empty;
        private string m_phone2 = string.Empty;
        private string m_postZip = string.Empty;
        private string m_provStat = string.Empty;
        private string m_sBusNum = string.Empty;
        private string m_statId = string.Empty;
        private string m_street1 = string.Empty;
        private string m_street2 = string.Empty;
        private string m_merchId = string.Empty;
        private string m_merchKey = string.Empty;
        #endregion


        /// <summary>
        /// The default constructor for Company DHO.
        /// </summary>
        public CompanyDHO()
        {
            // All the fields in a DHO should be initialized with a default value.
            // This is due to 2 reasons:
            // 1) This just ensures that the DHOs are in a valid state (especially with respect to NOT NULL DB requirements).
            // 2) DM does a lot of comparisons in the code to will save a lot of null checks.
        }

        /// <summary>
        /// Alternate constructor for initializing the primary key.
        /// </summary>
        /// <remarks>
        /// 	<para> ** Auto-generated **</para>
        /// </remarks>
        public CompanyDHO(int id)
        {
            // Only the key is set here; every other field keeps the defaults above, so the record
            // is not a copy of any stored row.
            m_id = id;
        }
 
        /// <summary>
        /// Gets or sets the Business Type.
        /// </summary> 
        /// <value>The Business Type.</value>
        /// <remarks>
        /// 	<para>Maps to column BusType cannot be null.</para>
        /// </remarks>
        public string BusType
        {
            [DebuggerStepThrough]
            get { return m_busType; }
            [DebuggerStepThrough]
            set { m_busType = value;}
        }

        /// <summary>
        /// Gets or sets the Business Type English Translation.
        /// </summary> 
        /// <value>The Business Type English Translation.</value>
        /// <remarks>
        /// 	<para>Maps to column BusTypeF cannot be null.</para>
        /// </remarks>
        public string BusTypeF
        {
            [DebuggerStepThrough]
            get { return m_busTypeF; }
            [DebuggerStepThrough]
            set { m_busTypeF = value;}
        }

        /// <summary>
        /// Gets or sets the Cash Basis Start Date.
        /// </summary> 
        /// <value>The Cash Basis Start Date.</value>
        /// <remarks>
        /// 	<para>Maps to column CashDate.</para>
        /// </remarks>
        public DateTime? CashDate
        {
            [DebuggerStepThrough]
            get { return m_cashDate; }
            [DebuggerStepThrough]
            set { m_cashDate = value;}
        }

        /// <summary>
        /// Gets or sets Conversion Date.
        /// </summary> 
        /// <value>Conversion Date.</value>
        /// <remarks>
        /// 	<para>Maps to column CDate.</para>
        /// </remarks>
        public DateTime? ConversionDate
        {
            [DebuggerStepThrough]
            get { return m_cDate; }
            [DebuggerStepThrough]
            set { m_cDate = value;}
        }

        /// <summary>
        /// Gets or sets Conversion Date Last Year.
        /// </summary> 
        /// <value>Conversion Date Last Year.</value>
        /// <remarks>
        /// 	<para>Maps to column CDateLY.</para>
        /// </remarks>
        public DateTime? CDateLY
        {
            [DebuggerStepThrough]
            get { return m_cDateLY; }
            [DebuggerStepThrough]
            set { m_cDateLY = value;}
        }

        /// <summary>
        /// Gets or sets the City.
        /// </summary> 
        /// <value>The City.</value>
        /// <remarks>
        /// 	<para>Maps to column City cannot be null.</para>
        /// </remarks>
        public string City
        {
            [DebuggerStepThrough]
            get { return m_city; }
            [DebuggerStepThrough]
            set { m_city = value;}
        }

        /// <summary>
        /// Gets or sets the Company Category.
        /// </summary> 
        /// <value>The Company Category.</value>
        /// <remarks>
        /// 	<para>Maps to column CmpCat.</para>
        /// </remarks>
        public short CmpCat
        {
            [DebuggerStepThrough]
            get { return m_cmpCat; }
            [DebuggerStepThrough]
            set { m_cmpCat = value;}
        }
        
        /// <summary>
        /// Gets or sets the Company Logo.
        /// </summary> 
        /// <value>The Company Logo.</value>
        /// <remarks>
        /// 	<para>Maps to column CmpLogo cannot be null.</para>
        /// </remarks>
        public string CmpLogo
        {
            [DebuggerStepThrough]
            get { return m_cmpLogo; }
            [DebuggerStepThrough]
            set { m_cmpLogo = value;}
        }

        /// <summary>
        /// Gets or sets the Company Name.
        /// </summary> 
        /// <value>The Company Name.</value>
        /// <remarks>
        /// 	<para>Maps to column CompName cannot be null.</para>
        /// </remarks>
        public string CompName
        {
            [DebuggerStepThrough]
            get { return m_compName; }
            [DebuggerStepThrough]
            set { m_compName = value;}
        }

        /// <summary>
        /// Gets or sets the Company Type.
        /// </summary> 
        /// <value>The Company Type.</value>
        /// <remarks>
        /// 	<para>Maps to column CompType.</para>
        /// </remarks>
        public short CompType
        {
            [DebuggerStepThrough]
            get { return m_compType; }
            [DebuggerStepThrough]
            set { m_compType = value;}
        }

        /// <summary>
        /// Gets or sets the Country, if this is not null then it overrides the value of 
        /// the index in ProvNum.
        /// </summary> 
        /// <value>The Country.</value>
        /// <remarks>
        /// 	<para>Maps to column Country cannot be null.</para>
        /// </remarks>
        public string Country
        {
            // The setter takes any value, including null, which would break the NOT NULL default
            // of the Country column.
            [DebuggerStepThrough]
            get { return m_country; }
            [DebuggerStepThrough]
            set
                { m_country = value;}
        }

        /// <summary>
        /// Gets or sets the actual country value as was retrieved
        /// from the database.  This should only appear in the <see cref="CompanyDLO"/>
        /// objects, do not use this in custom code.
        /// </summary>
        /// <value>The actual value from the database.</value>
        /// <remarks>
        /// 	<para>Maps to column Country1.</para>
        /// </remarks>
        public short ActualCountry
        {
            // ActualCountry maps column Country1 and is a separate field from Country, so the two
            // can disagree; Equals compares both.
            [DebuggerStepThrough]
            get { return m_country1; }
            [DebuggerStepThrough]
            set { m_country1 = value;}
        }

        /// <summary>
        /// Gets or sets the Early Cash.
        /// </summary> 
        /// <value>Indicates Early Cash.</value>
        /// <remarks>
        /// 	<para>Maps to column ErlyCash.</para>
        /// </remarks>
        public DateTime? EarlyCash
        {
            [DebuggerStepThrough]
            get { return m_erlyCash; }
            [DebuggerStepThrough]
            set { m_erlyCash = value;}
        }

        /// <summary>
        /// Gets or sets the Fax No.
        /// </summary> 
        /// <value>The Fax No.</value>
        /// <remarks>
        /// 	<para>Maps to column Fax cannot be null.</para>
        /// </remarks>
        public string Fax
        {
            [DebuggerStepThrough]
            get { return m_fax; }
            [DebuggerStepThrough]
            set { m_fax = value;}
        }

        /// <summary>
        /// Gets or sets the Fiscal year end date.
        /// </summary> 
        /// <value>The Fiscal year end date.</value>
        /// <remarks>
        /// 	<para>Maps to column FDate.</para>
        /// </remarks>
        public DateTime? FiscalEnd
        {
            [DebuggerStepThrough]
            get { return m_fDate; }
            [DebuggerStepThrough]
            set { m_fDate = value;}
        }

        /// <summary>
        /// Gets or sets Fiscal End Date Last Year.
        /// </summary> 
        /// <value>Fiscal End Date Last Year.</value>
        /// <remarks>
        /// 	<para>Maps to column FDateLY.</para>
        /// </remarks>
        public DateTime? FiscalEndLY
        {
            [DebuggerStepThrough]
            get { return m_fDateLY; }
            [DebuggerStepThrough]
            set { m_fDateLY = value;}
        }

        /// <summary>
        /// Gets or sets the Fiscal ID.
        /// </summary> 
        /// <value>The Fiscal ID.</value>
        /// <remarks>
        /// 	<para>Maps to column FedId cannot be null.</para>
        /// </remarks>
        public string FedId
        {
            [DebuggerStepThrough]
            get { return m_fedId; }
            [DebuggerStepThrough]
            set { m_fedId = value;}
        }

        /// <summary>
        /// Gets or sets the File Name.
        /// </summary> 
        /// <value>The File Name.</value>
        /// <remarks>
        /// 	<para>Maps to column FileName cannot be null.</para>
        /// </remarks>
        public string FileName
        {
            [DebuggerStepThrough]
            get { return m_fileName; }
            [DebuggerStepThrough]
            set { m_fileName = value;}
        }

        /// <summary>
        /// Gets or sets the Id.  NOTE: This is the primary key column used by the 
        /// Company View.  The user may set this property if theyare initializing the 
        /// DHO record.
        /// </summary> 
        /// <value>The Id.</value>
        /// <remarks>
        /// 	<para>Maps to column Id.</para>
        /// </remarks>
        public int Id
        {
            // Id feeds Key, so changing it after the record is stored or placed in a keyed
            // collection changes which row it identifies.
            [DebuggerStepThrough]
            get { return m_id; }
            [DebuggerStepThrough]
            set { m_id = value;}
        }

        /// <summary>
        /// Gets or sets the EAS/IE flag, Business type index.
        /// </summary> 
        /// <value>The EAS or IE flag.</value>
        /// <remarks>
        /// 	<para>Maps to column IEType.</para>
        /// </remarks>
        public short IEType
        {
            [DebuggerStepThrough]
            get { return m_iEType; }
            [DebuggerStepThrough]
            set { m_iEType = value;}
        }

        /// <summary>
        /// Gets or sets the Historical Log Datetime.
        /// </summary> 
        /// <value>The Historical Log Datetime.</value>
        /// <remarks>
        /// 	<para>Maps to column ITLstClr.</para>
        /// </remarks>
        public DateTime? ITLstClr
        {
            [DebuggerStepThrough]
            get { return m_iTLstClr; }
            [DebuggerStepThrough]
            set { m_iTLstClr = value;}
        }

        /// <summary>
        /// Gets or sets the Log Clear Datetime.
        /// </summary> 
        /// <value>The Log Clear Datetime.</value>
        /// <remarks>
        /// 	<para>Maps to column LULstClr.</para>
        /// </remarks>
        public DateTime? LULstClr
        {
            [DebuggerStepThrough]
            get { return m_lULstClr; }
            [DebuggerStepThrough]
            set { m_lULstClr = value;}
        }

        /// <summary>
        /// Gets or sets the Manufacturing Requirements Planning Identification.
        /// </summary> 
        /// <value>The Manufacturing Requirements Planning Identification.</value>
        /// <remarks>
        /// 	<para>Maps to column MRQID cannot be null.</para>
        /// </remarks>
        public string MRQID
        {
            [DebuggerStepThrough]
            get { return m_mRQID; }
            [DebuggerStepThrough]
            set { m_mRQID = value;}
        }

        /// <summary>
        /// Gets or sets the Phone No1.
        /// </summary> 
        /// <value>The Phone No1.</value>
        /// <remarks>
        /// 	<para>Maps to column Phone1 cannot be null.</para>
        /// </remarks>
        public string Phone1
        {
            [DebuggerStepThrough]
            get { return m_phone1; }
            [DebuggerStepThrough]
            set { m_phone1 = value;}
        }

        /// <summary>
        /// Gets or sets the Phone NO2.
        /// </summary> 
        /// <value>The Phone No2.</value>
        /// <remarks>
        /// 	<para>Maps to column Phone2 cannot be null.</para>
        /// </remarks>
        public string Phone2
        {
            [DebuggerStepThrough]
            get { return m_phone2; }
            [DebuggerStepThrough]
            set { m_phone2 = value;}
        }

        /// <summary>
        /// Gets or sets the Postal Code.
        /// </summary> 
        /// <value>The Postal Code.</value>
        /// <remarks>
        /// 	<para>Maps to column PostZip cannot be null.</para>
        /// </remarks>
        public string PostalZip
        {
            [DebuggerStepThrough]
            get { return m_postZip; }
            [DebuggerStepThrough]
            set { m_postZip = value;}
        }

        /// <summary>
        /// Gets or sets the Province Number.
        /// </summary> 
        /// <value>The Province Number.</value>
        /// <remarks>
        /// 	<para>Maps to column ProvNum.</para>
        /// </remarks>
        public short ProvNum
        {
            [DebuggerStepThrough]
            get { return m_provNum; }
            [DebuggerStepThrough]
            set { m_provNum = value;}
        }

        /// <summary>
        /// Gets or sets the province or state.
        /// </summary> 
        /// <value>The province or state.</value>
        /// <remarks>
        /// 	<para>Maps to column ProvStat cannot be null.</para>
        /// </remarks>
        public string ProvState
        {
            [DebuggerStepThrough]
            get { return m_provStat; }
            [DebuggerStepThrough]
            set { m_provStat = value;}
        }

        /// <summary>
        /// Gets or sets the Ready CEN.
        /// </summary> 
        /// <value>The indicates ready CEN.</value>
        /// <remarks>
        /// 	<para>Maps to column ReadyCEN.</para>
        /// </remarks>
        public bool ReadyCEN
        {
            [DebuggerStepThrough]
            get { return m_readyCEN; }
            [DebuggerStepThrough]
            set { m_readyCEN = value;}
        }

        /// <summary>
        /// Gets or sets the Ready GEN.
        /// </summary> 
        /// <value>The indicates ready GEN.</value>
        /// <remarks>
        /// 	<para>Maps to column ReadyGEN.</para>
        /// </remarks>
        public bool ReadyGEN
        {
            [DebuggerStepThrough]
            get { return m_readyGEN; }
            [DebuggerStepThrough]
            set { m_readyGEN = value;}
        }

        /// <summary>
        /// Gets or sets the Ready INV.
        /// </summary> 
        /// <value>The indicates ready INV.</value>
        /// <remarks>
        /// 	<para>Maps to column ReadyINV.</para>
        /// </remarks>
        public bool ReadyINV
        {
            [DebuggerStepThrough]
            get { return m_readyINV; }
            [DebuggerStepThrough]
            set { m_readyINV = value;}
        }

        /// <summary>
        /// Gets or sets the Ready JEN.
        /// </summary> 
        /// <value>The indicates ready JEN.</value>
        /// <remarks>
        /// 	<para>Maps to column ReadyJEN.</para>
        /// </remarks>
        public bool ReadyJEN
        {
            [DebuggerStepThrough]
            get { return m_readyJEN; }
            [DebuggerStepThrough]
            set { m_readyJEN = value;}
        }

        /// <summary>
        /// Gets or sets the Ready MEN.
        /// </summary> 
        /// <value>The indicates ready MEN.</value>
        /// <remarks>
        /// 	<para>Maps to column ReadyMEN.</para>
        /// </remarks>
        public bool ReadyMEN
        {
            [DebuggerStepThrough]
            get { return m_readyMEN; }
            [DebuggerStepThrough]
            set { m_readyMEN = value;}
        }

        /// <summary>
        /// Gets or sets the Ready VEN.
        /// </summary> 
        /// <value>The indicates ready VEN.</value>
        /// <remarks>
        /// 	<para>Maps to column ReadyVEN.</para>
        /// </remarks>
        public bool ReadyVEN
        {
            [DebuggerStepThrough]
            get { return m_readyVEN; }
            [DebuggerStepThrough]
            set { m_readyVEN = value;}
        }

        /// <summary>
        /// Gets or sets the Simply Business ID.
        /// </summary> 
        /// <value>The Simply Business ID.</value>
        /// <remarks>
        /// 	<para>Maps to column SBusNum cannot be null.</para>
        /// </remarks>
        public string SBusNum
        {
            [DebuggerStepThrough]
            get { return m_sBusNum; }
            [DebuggerStepThrough]
            set { m_sBusNum = value;}
        }

        /// <summary>
        /// Gets or sets the Fiscal Year Start date.
        /// </summary> 
        /// <value>The Fiscal Year Start date.</value>
        /// <remarks>
        /// 	<para>Maps to column SDate.</para>
        /// </remarks>
        public DateTime? FiscalStart
        {
            [DebuggerStepThrough]
            get { return m_sDate; }
            [DebuggerStepThrough]
            set { m_sDate = value;}
        }

        /// <summary>
        /// Gets or sets Fiscal Start Date Last Year.
        /// </summary> 
        /// <value>Fiscal Start Date Last Year.</value>
        /// <remarks>
        /// 	<para>Maps to column SDateLY.</para>
        /// </remarks>
        public DateTime? FiscalStartLY
        {
            [DebuggerStepThrough]
            get { return m_sDateLY; }
            [DebuggerStepThrough]
            set { m_sDateLY = value;}
        }

        /// <summary>
        /// Gets or sets the State ID.
        /// </summary> 
        /// <value>The State ID.</value>
        /// <remarks>
        /// 	<para>Maps to column StatId cannot be null.</para>
        /// </remarks>
        public string StatId
        {
            [DebuggerStepThrough]
            get { return m_statId; }
            [DebuggerStepThrough]
            set { m_statId = value;}
        }

        /// <summary>
        /// Gets or sets the Street address 1.
        /// </summary> 
        /// <value>The Street address 1.</value>
        /// <remarks>
        /// 	<para>Maps to column Street1 cannot be null.</para>
        /// </remarks>
        public string Street1
        {
            [DebuggerStepThrough]
            get { return m_street1; }
            [DebuggerStepThrough]
            set { m_street1 = value;}
        }

        /// <summary>
        /// Gets or sets the Street address 2.
        /// </summary> 
        /// <value>The Street address 2.</value>
        /// <remarks>
        /// 	<para>Maps to column Street2 cannot be null.</para>
        /// </remarks>
        public string Street2
        {
            [DebuggerStepThrough]
            get { return m_street2; }
            [DebuggerStepThrough]
            set { m_street2 = value;}
        }

        /// <summary>
        /// Gets or sets the Use Clic-R Flag.
        /// </summary> 
        /// <value>The Use Clic-R Flag.</value>
        /// <remarks>
        /// 	<para>Maps to column UseClicR.</para>
        /// </remarks>
        public bool UseClicR
        {
            [DebuggerStepThrough]
            get { return m_useClicR; }
            [DebuggerStepThrough]
            set { m_useClicR = value;}
        }

        /// <summary>
        /// Gets or sets the Setup flag.
        /// </summary> 
        /// <value>The setup flag.</value>
        /// <remarks>
        /// 	<para>Maps to column SetupFlag.</para>
        /// </remarks>
        public short SecondarySetupFlags
        {
            // The property is named SecondarySetupFlags but is backed by m_setupFlag and maps
            // column SetupFlag; it is stored as one short.
            [DebuggerStepThrough]
            get { return m_setupFlag; }
            [DebuggerStepThrough]
            set { m_setupFlag = value; }
        }

        /// <summary>
        /// Gets or sets the Merchant id for Simply eCommerce.
        /// </summary> 
        /// <value>The Merchant id.</value>
        /// <remarks>
        /// 	<para>Maps to column MerchId cannot be null.</para>
        /// </remarks>
        public string MerchantId
        {
            // MerchantId and MerchantKey take part in Equals, so a change to either one makes the
            // record compare as changed.
            [DebuggerStepThrough]
            get { return m_merchId; }
            [DebuggerStepThrough]
            set { m_merchId = value; }
        }

        /// <summary>
        /// Gets or sets the Merchant key for Simply eCommerce.
        /// </summary> 
        /// <value>The Merchant key.</value>
        /// <remarks>
        /// 	<para>Maps to column MerchKey cannot be null.</para>
        /// </remarks>
        public string MerchantKey
        {
            [DebuggerStepThrough]
            get { return m_merchKey; }
            [DebuggerStepThrough]
            set { m_merchKey = value;}
        }



        #region Base method implementations
        /// <summary>
        /// The primary key of this record.
        /// </summary>
        public override KeyInfoBase Key
        {
            // A new KeyInfo is built on every read, so compare keys by value, not by reference.
            get { return new KeyInfo<int>(Id); }
        }

       
        /// <summary>
        /// Performs a value equality comparison on the two references.
        /// </summary>
        /// <remarks>
        /// 	<para>** Auto-generated **</para>
        /// </remarks>
        /// <param name="o">The object to compare with this object.</param>
        /// <returns>True if the objects passed in are equal, false otherwise.</returns>
        public override bool Equals(object o)
        {
            // The base check returns false for null, for a different runtime type or for a
            // different Revision, so the cast below never sees a null or foreign object.
            if (! base.Equals(o))
                return false;

            // Every field in this class must be listed below; a field left out lets two records
            // with different values compare as equal.
            CompanyDHO toCompare = (CompanyDHO)o;
            
            // compare data members
			if (	 !Object.Equals(m_busType, toCompare.m_busType)
					 || !Object.Equals(m_busTypeF, toCompare.m_busTypeF)
					 || !Object.Equals(m_cashDate, toCompare.m_cashDate)
					 || !Object.Equals(m_cDate, toCompare.m_cDate)
					 || !Object.Equals(m_cDateLY, toCompare.m_cDateLY)
					 || !Object.Equals(m_city, toCompare.m_city)
					 || !Object.Equals(m_cmpCat, toCompare.m_cmpCat)
					 || !Object.Equals(m_cmpLogo, toCompare.m_cmpLogo)
					 || !Object.Equals(m_compName, toCompare.m_compName)
					 || !Object.Equals(m_compType, toCompare.m_compType)
					 || !Object.Equals(m_country, toCompare.m_country)
					 || !Object.Equals(m_country1, toCompare.m_country1)
					 || !Object.Equals(m_erlyCash, toCompare.m_erlyCash)
					 || !Object.Equals(m_fax, toCompare.m_fax)
					 || !Object.Equals(m_fDate, toCompare.m_fDate)
					 || !Object.Equals(m_fDateLY, toCompare.m_fDateLY)
					 || !Object.Equals(m_fedId, toCompare.m_fedId)
					 || !Object.Equals(m_fileName, toCompare.m_fileName)
					 || !Object.Equals(m_id, toCompare.m_id)
					 || !Object.Equals(m_iEType, toCompare.m_iEType)
					 || !Object.Equals(m_iTLstClr, toCompare.m_iTLstClr)
					 || !Object.Equals(m_lULstClr, toCompare.m_lULstClr)
					 || !Object.Equals(m_mRQID, toCompare.m_mRQID)
					 || !Object.Equals(m_phone1, toCompare.m_phone1)
					 || !Object.Equals(m_phone2, toCompare.m_phone2)
					 || !Object.Equals(m_postZip, toCompare.m_postZip)
					 || !Object.Equals(m_provNum, toCompare.m_provNum)
					 || !Object.Equals(m_provStat, toCompare.m_provStat)
					 || !Object.Equals(m_readyCEN, toCompare.m_readyCEN)
					 || !Object.Equals(m_readyGEN, toCompare.m_readyGEN)
					 || !Object.Equals(m_readyINV, toCompare.m_readyINV)
					 || !Object.Equals(m_readyJEN, toCompare.m_readyJEN)
					 || !Object.Equals(m_readyMEN, toCompare.m_readyMEN)
					 || !Object.Equals(m_readyVEN, toCompare.m_readyVEN)
					 || !Object.Equals(m_sBusNum, toCompare.m_sBusNum)
					 || !Object.Equals(m_sDate, toCompare.m_sDate)
					 || !Object.Equals(m_sDateLY, toCompare.m_sDateLY)
					 || !Object.Equals(m_statId, toCompare.m_statId)
					 || !Object.Equals(m_street1, toCompare.m_street1)
					 || !Object.Equals(m_street2, toCompare.m_street2)
					 || !Object.Equals(m_useClicR, toCompare.m_useClicR)
					 || !Object.Equals(m_setupFlag, toCompare.m_setupFlag)
					 || !Object.Equals(m_merchId, toCompare.m_merchId)
					 || !Object.Equals(m_merchKey, toCompare.m_merchKey)
			   )
			{
				return false;
			}
            return true;	
        }
        
        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // The hash comes from the base and uses none of the fields compared in Equals.
            return base.GetHashCode();
        }
        
        /// <summary>
        /// Performs a deep copy on the object.
        /// </summary>
        /// <returns>Copy of the object</returns>
        public override Object Clone()
        {
            // No fields are copied here, so the copy depth of the strings and dates is set by the
            // base Clone alone.
            CompanyDHO cloneObj = (CompanyDHO) base.Clone();

            return cloneObj;
        }
       
        /// <summary>
        /// Creates a new RowVersion revision on this object.  
        /// </summary>
        /// <remarks> 
        /// Warning!  DO NOT CALL THIS METHOD. This should only be called by the framework.
        /// </remarks>
        public override Revision CreateNewRevision()
        {
            // Company records carry an AuditStampRevision, so AuditStamp on the base returns a
            // value for them.
            return new AuditStampRevision();
        }
        #endregion Base method implementations
    }
}
