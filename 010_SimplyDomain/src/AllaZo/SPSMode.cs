/*
 * Drives the credit card dialog for SPS transactions by moving data between three shapes: the info
 * model bound to the form, the stored CreditCardTrans record, and the SPSTransactionData sent to
 * the service. SPSMode snapshots the model when it is constructed so that Cancel can copy the
 * snapshot back. Loading fills the model from a stored record with the card fields masked. Adding
 * and updating map the model back onto a record, through the transaction manager or a direct
 * database call. Subclasses change behaviour through the virtual hooks for button text, auth code,
 * failure text and field mapping, while SPSPrimaryKey (a transaction id plus a type) identifies
 * the record each operation works on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.DALRONO.RALNONO.AllaZo;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Sage.Simply.WebService;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.InteropToLegacy;
using System.Globalization;
using SPSTransType = Sage.DALRONO.RALNONO.AllaZo.SPSTransactionType;

namespace Simply.Domain.AllaZo
{
	public class SPSMode
	{
		private SPSCreditCardInfoModel m_infoModel;
		/// <summary>
		/// Snapshot made in the constructor. The base constructor runs before any subclass
		/// constructor body, so it holds the model as passed in, before subclass flags such as
		/// IsLookUpMode are set. OnCancelButtonClicked copies it back over m_infoModel.
		/// </summary>
		private SPSCreditCardInfoModel m_infoModelClone;
		private ISPSProcessing         m_processingDialog;
		/// <summary>
		/// Null until LoadSPSCreditCardTrans, an Add method or a subclass constructor sets it;
		/// UpdateCreditCardTrans dereferences it, so it must be set before an update.
		/// </summary>
		private SPSPrimaryKey          m_SPSPrimaryKey;
		/// <summary>
		/// Written into the record as SPSTrDate; starts as the construction time and is replaced by
		/// a loaded record's date or, in subclasses, by an approved response's time.
		/// </summary>
		private DateTime               m_SPSResponseTime;

		public SPSMode(SPSCreditCardInfoModel infoModel, ISPSProcessing processingDialog)
		{
			m_infoModel = infoModel;
			m_processingDialog = processingDialog;
			m_infoModelClone = new SPSCreditCardInfoModel();
			m_infoModel.CopyTo(m_infoModelClone);
			m_SPSResponseTime = DateTime.Now;
		}

		public SPSCreditCardInfoModel InfoModel { get { return m_infoModel; } }
		public SPSPrimaryKey           SPSPrimaryKey
		{
			get { return m_SPSPrimaryKey; }
			set { m_SPSPrimaryKey = value; }
		}

		/// <summary>
		/// Does nothing here; subclasses override it to copy the date or to look up the original
		/// transaction.
		/// </summary>
		public virtual void InitInfoModel(SPSData data) {}

		public bool LoadSPSCreditCardTrans(SPSPrimaryKey key)
		{ 
			CreditCardTrans trans = new CreditCardTrans();
			// Model, response time and key change only when Load succeeds, so a failed load leaves
			// this object as it was.
			bool            rRet = trans.Load(key.TransId, (int)key.SPSTransType);
			if (rRet)
			{
				// A null stored date becomes default(DateTime), i.e. DateTime.MinValue, not the
				// current time.
				SPSResponseTime = (trans.SPSTrDate == null) ? new DateTime() : (DateTime)trans.SPSTrDate;
				AssignToCreditCardInfoModel(trans);
				this.SPSPrimaryKey = key;
			}
			return rRet;
		}

		public bool AddSPSCreditCardTrans(SPSPrimaryKey key)
		{
			this.SPSPrimaryKey = key;
			// AddCreditCardTransUnitTest always returns true, so the result here comes from how
			// DoTransaction reports the outcome.
			bool rRet = SimplySystem.Instance.TransactionManager.DoTransaction(
				new BoolTransactionMethod(this.AddCreditCardTransUnitTest));
			return rRet; 
		}

		public bool AddSPSCreditCardTransInterop(SPSPrimaryKey key)
		{
			this.SPSPrimaryKey = key;
			// Skips the transaction manager and writes through SADatabaseAccess, whose result is
			// returned as is.
			return AddCreditCardTrans();
		}

		public bool UpdateSPSCreditCardTrans()
		{
			// Reloads the record by SPSPrimaryKey and overwrites it with the current model; false
			// if no record matches.
			bool rRet = SimplySystem.Instance.TransactionManager.DoTransaction(
				new BoolTransactionMethod(this.UpdateCreditCardTrans));
			return rRet; 
		}

		public string GetApprovedMessage(SPSResponse response)
		{
			string authCode = GetAuthCodeFromResponse(response);
			string approvedTransMsg = GetApprovedSPSMessage(response);
			StringBuilder msg = new StringBuilder(approvedTransMsg);
			string elem = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AUTH_CODE");
			// For example, a mapped message M and code C give "M (<auth label> C)" followed by two
			// CRLF pairs.
			msg.Append(" (" + elem + " " + authCode + ")\r\n\r\n");
			return msg.ToString();
		}

		public string GetFailedMessage(SPSResponse response)
		{
			string failedSimplyMsg = GetFailedSimplyMessage(response);
			string failedSPSMsg = GetFailedSPSMessage(response);
			// The service-derived text comes first, then the subclass's own failure text; the base
			// adds nothing.
			StringBuilder msg = new StringBuilder(failedSPSMsg);
			msg.Append(failedSimplyMsg);
			return msg.ToString();
		}

		public virtual void OnFormShown()
		{
			// Reads the virtual property, so reverse subclasses show their own button label.
			InfoModel.AuthorizeButtonText = this.AuthorizeButtonText;
		}

		public virtual void OnAuthButtonClicked() {}
		public virtual void OnOkButtonClicked() {}
		public virtual void OnCancelButtonClicked()
		{
			// so restore the values to what they used to be.
			m_infoModelClone.CopyTo(m_infoModel);
		}
		public virtual void OnPostButtonClicked() {}

		/**************** protected virtual methods ***************/
		protected virtual string AuthorizeButtonText 
		{
			get
			{
				string elem = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AUTHORIZE_BUTTON");
				return elem;
			}
		}
		
		protected virtual string GetFailedSimplyMessage(SPSResponse response)
		{
			return string.Empty;
		}

		protected virtual string GetAuthCodeFromResponse(SPSResponse response)
		{
			return response.AuthCode;
		}

		protected virtual SPSTransactionData ConvertToSPSTransactionData()
		{
			// Amount is formatted with the invariant culture so the decimal separator is always a
			// period, e.g. 12.5 becomes "12.5" even under a comma locale. The two address lines
			// are joined with a space, leaving a trailing space when the second is empty.
			SPSTransactionData data = new SPSTransactionData
				{
					MerchantId       = Company.Instance.MerchantId,
					MerchantKey      = Company.Instance.MerchantKey,
					Name             = InfoModel.CardholderName,
					Address          = InfoModel.BillingAddress1 + " " + InfoModel.BillingAddress2,
					City             = InfoModel.City,
					Country          = InfoModel.Country,
					Province         = InfoModel.Province,
					PostalCode       = InfoModel.PostalCode,
					Email            = InfoModel.Email,
					CreditCardNumber = InfoModel.CreditCardNumber,
					ExpirationMM     = InfoModel.ExpirationDateMM,
					ExpirationYY     = InfoModel.ExpirationDateYY,
					CVV              = InfoModel.VerificationNumber,
					Amount           = InfoModel.Amount.Amount.ToString(CultureInfo.InvariantCulture),
					OrderNumber      = InfoModel.OrderNumber,
					AuthCode         = InfoModel.AuthorizationCode,
					RefNum           = InfoModel.ReferenceNum
				};
			return data;
		}

		protected virtual void AssignToCreditCardInfoModel(CreditCardTrans trans)
		{
			InfoModel.OrderNumber        = trans.Source;
			InfoModel.Amount             = new Money(trans.Amount);
			InfoModel.CardholderName     = trans.Name;
			InfoModel.BillingAddress1    = trans.Address1;
			InfoModel.BillingAddress2    = trans.Address2;
			InfoModel.City               = trans.City;
			InfoModel.Province           = trans.ProvState;
			InfoModel.PostalCode         = trans.PostalZip;
			InfoModel.Country            = trans.Country;
			InfoModel.Email              = trans.Email;
			InfoModel.Comment            = trans.Comment;
			//this way, we won't see the full credit card number anywhere in the UI
			InfoModel.CreditCardNumber   = trans.CreditCardNum.Length > 0 ? "************" + trans.CreditCardNum : string.Empty;
			InfoModel.ExpirationDateMM   = "**";
			InfoModel.ExpirationDateYY   = "**";
			InfoModel.VerificationNumber = "***";
			InfoModel.AuthorizationCode  = trans.AuthCode;
			InfoModel.ReferenceNum       = trans.RefNum;
		}

		protected virtual void AssignToCreditCardTransRecord(CreditCardTrans trans)
		{
			trans.Source      = InfoModel.OrderNumber;
			trans.Amount      = InfoModel.Amount.Amount;
			trans.SPSTrDate   = SPSResponseTime;
			trans.Name        = InfoModel.CardholderName;
			trans.Address1    = InfoModel.BillingAddress1;
			trans.Address2    = InfoModel.BillingAddress2;
			trans.City        = InfoModel.City;
			trans.ProvState   = InfoModel.Province;
			trans.PostalZip   = InfoModel.PostalCode;
			trans.Country     = InfoModel.Country;
			trans.Email       = InfoModel.Email;
			trans.Comment     = InfoModel.Comment;
			// Keeps the last four characters, e.g. "4111111111111111" becomes "1111". A masked
			// "************1234" from a loaded record also reduces back to "1234", so saving an
			// unedited record keeps its digits. Numbers of four characters or fewer are kept
			// whole.
			if (InfoModel.CreditCardNumber.Length > 4)
			{
				trans.CreditCardNum = InfoModel.CreditCardNumber.Substring(InfoModel.CreditCardNumber.Length - 4, 4);
			}
			else
			{
				trans.CreditCardNum = InfoModel.CreditCardNumber;
			}
			trans.AuthCode    = InfoModel.AuthorizationCode;
			trans.RefNum      = InfoModel.ReferenceNum;
		}

		/**************** private and protected methods ***************/
		protected SPSCreditCardInfoModel InfoModelBackup { get { return m_infoModelClone; } }
		protected ISPSProcessing         SPSProcessingDialog { get { return m_processingDialog; } }
		protected DateTime               SPSResponseTime
		{
			get { return m_SPSResponseTime; }
			set { m_SPSResponseTime = value; }
		}

		// the message is generated from the return value of SPS
		private string GetApprovedSPSMessage(SPSResponse response)
		{
			// The type passed is always Auth, whatever transaction produced the response.
			string message = SPSCreditCardMessage.MapSPSMessage(response.AuthCode, response.Message, SPSTransactionType.Auth);
			return message;
		}

		// the failed message is generated from the SPS response, followed by its code
		private string GetFailedSPSMessage(SPSResponse response)
		{
			string failedMsg = SPSCreditCardMessage.MapSPSMessage(response.AuthCode, response.Message, SPSTransactionType.Auth);

			string elem = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_ERROR_CODE");

			// Result is the mapped text, a newline, "(<error label> <AuthCode>)", then two
			// newlines; the response's AuthCode is shown as the error code.
			failedMsg = failedMsg + Environment.NewLine + 
				"(" + elem + " " + response.AuthCode + ")" + Environment.NewLine + Environment.NewLine;
			return failedMsg;
		}

		private bool UpdateCreditCardTrans()
		{
			CreditCardTrans trans = new CreditCardTrans();
			// Only loaded records are updated; if the key matches nothing, nothing is saved and
			// false is returned.
			bool            rRet = trans.Load(this.SPSPrimaryKey.TransId, (int)this.SPSPrimaryKey.SPSTransType);
			if (rRet)
			{
				AssignToCreditCardTransRecord(trans);
				trans.Save();
				return true;
			}
			return false; // record not found
		}

		private bool AddCreditCardTransUnitTest()
		{
			CreditCardTrans trans = new CreditCardTrans();
			AssignToCreditCardTransRecord(trans);
			// Id and type are set after the mapping because AssignToCreditCardTransRecord does not
			// touch them.
			trans.SPSTransId        = this.SPSPrimaryKey.TransId;
			trans.SPSTransType      = (int)this.SPSPrimaryKey.SPSTransType;
			trans.Save();
			return true;
		}

		private bool AddCreditCardTrans()
		{
			CreditCardTrans trans = new CreditCardTrans();
			AssignToCreditCardTransRecord(trans);
			trans.SPSTransId        = this.SPSPrimaryKey.TransId;
			trans.SPSTransType      = (int)this.SPSPrimaryKey.SPSTransType;
			// Every mapped field is passed explicitly, so a field added to the mapping is not
			// stored unless it is added here too.
			bool result = SADatabaseAccess.AddSPSCCTrans(trans.SPSTransId, trans.SPSTransType, 
				trans.Source, trans.SPSTrDate, trans.Amount, trans.Name, trans.Address1, trans.Address2, trans.City, 
				trans.ProvState, trans.PostalZip, trans.Country, trans.Comment, trans.Email, trans.CreditCardNum, 
				trans.AuthCode, trans.RefNum);
			return result;
		}
	}

	/// <summary>
	/// Plain value holder passed to InitInfoModel; the base class ignores it and SPSModeLookup
	/// reads only Date.
	/// </summary>
	public class SPSData
	{
		private SimplyDate    m_date;
		private Money         m_amount;
		private string        m_name;
		private string        m_address1;
		private string        m_address2;
		private string        m_city;
		private string        m_province;
		private string        m_postalCode;
		private string        m_country;
		private string        m_email;
		private string        m_orderNumber;

		public SPSData(SimplyDate date, Money amount, string name, string address1, string address2,
			string city, string province, string postal, string country, string email, string orderNumber)
		{
			m_date         = date;
			m_amount       = amount;
			m_name         = name;
			m_address1     = address1;
			m_address2     = address2;
			m_city         = city;
			m_province     = province;
			m_postalCode   = postal;
			m_country      = country;
			m_email        = email;
			m_orderNumber  = orderNumber;
		}

		public SimplyDate Date
		{
			get { return m_date; }
			set { m_date = value; }
		}

		public Money Amount
		{
			get{ return m_amount; }
			set{ m_amount = value; }
		}

		public string Name
		{
			get{ return m_name; }
			set{ m_name = value; }
		}
		
		
		public string Address1
		{
			get{ return m_address1; }
			set{ m_address1 = value; }
		}

		public string Address2
		{
			get{ return m_address2; }
			set{ m_address2 = value; }
		}

		public string City
		{
			get{ return m_city; }
			set{ m_city = value; }
		}

		public string Province
		{
			get{ return m_province; }
			set{ m_province = value; }
		}

		public string PostalCode
		{
			get{ return m_postalCode; }
			set{ m_postalCode = value; }
		}

		public string Country
		{
			get{ return m_country; }
			set{ m_country = value; }
		}

		public string Email
		{
			get{ return m_email; }
			set{ m_email = value; }
		}

		public string OrderNumber
		{
			get{ return m_orderNumber; }
			set{ m_orderNumber = value; }
		}
	}

	/// <summary>
	/// Opens a stored transaction for viewing: lookup mode on, auth code field disabled, and the
	/// model's date taken from the SPSData.
	/// </summary>
	public class SPSModeLookup : SPSMode
	{	
		public SPSModeLookup(SPSCreditCardInfoModel infoModel, ISPSProcessing processingDialog)
			:base(infoModel, processingDialog)
		{
			// Set after the base constructor took its snapshot, so a Cancel copies back the flags
			// the model had before this constructor ran.
			infoModel.IsLookUpMode        = true;
			infoModel.DisableAuthCodeField = true;
		}

		public override void InitInfoModel(SPSData data)
		{
			base.InitInfoModel(data);
			InfoModel.Date = data.Date;	
		}
	}

	/// <summary>
	/// Identifies a stored card transaction by id and type; the type is cast to int when loading or
	/// saving.
	/// </summary>
	public class SPSPrimaryKey
	{
		private int               m_transId;
		private SPSTransType      m_SPSTransType;

		public SPSPrimaryKey(int transId, SPSTransType type)
		{
			m_transId = transId;
			m_SPSTransType = type;
		}
		public int TransId { get { return m_transId; } set { m_transId = value; } }
		public SPSTransType SPSTransType { get { return m_SPSTransType; } set { m_SPSTransType = value; } }
	}
}
