/*
 * Holds the card, billing and authorization fields of a credit card dialog, and decides which
 * buttons are usable and whether an entry may go on. Most setters trim strings and wrap each write
 * in a PrePropertySet/PostPropertySet pair. The computed Is…Empty and Disable… values read only
 * these fields. ValidateCreditCardInformation checks the required fields and then the expiry month
 * and year; on the first failure it raises one alert and sets FocusID. IsCreditCardOKToPost
 * compares the stored authorization, amount and order number with the caller's values.
 * ResetSPSCreditCardInfo and CopyTo write the backing fields directly, so neither raises any
 * notification.
 */
using System;
using System.Text;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Domain.General;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.WebService;
using Sage.Simply.DataAccess;

namespace Simply.Domain.AllaZo
{
    public class SPSCreditCardInfoModel : GenericDialogModel
    {
        /// <summary>
        /// Focus IDs 100 to 109 are assigned to FocusID by ValidateCreditCardInformation. Its
        /// first-empty-field chain tests them in this same order, starting with the cardholder
        /// name.
        /// </summary>
        public const short FOCUS_CARDHOLDERNAME = 100;
        public const short FOCUS_BILLINGADDRESS = 101;
        public const short FOCUS_CITY = 102;
        public const short FOCUS_PROVINCE = 103;
        public const short FOCUS_POSTALCODE = 104;
        public const short FOCUS_COUNTRY = 105;
        public const short FOCUS_CREDITCARDNUMBER = 106;
        public const short FOCUS_EXPDATEMM = 107;
        public const short FOCUS_EXPDATEYY = 108;
        public const short FOCUS_VERIFICATIONNUMBER = 109;

        /// <summary>
        /// Starts null, but the constructor's reset replaces it with a new SimplyDate. Date and
        /// DateString therefore have a value unless a caller sets Date to null.
        /// </summary>
        private SimplyDate m_date = null;
        private string m_cardholderName = string.Empty;
        private string m_billingAddress1 = string.Empty;
        private string m_billingAddress2 = string.Empty;
        private string m_city = string.Empty;
        private string m_province = string.Empty;
        private string m_postalCode = string.Empty;
        private string m_country = string.Empty;
        private string m_email = string.Empty;
        private string m_comment = string.Empty;
        private string m_creditCardNumber = string.Empty;
        private string m_expirationDateMM = string.Empty;
        private string m_expirationDateYY = string.Empty;
        private string m_verificationNumber = string.Empty;
        private string m_whatIsThisHelpLink = string.Empty;
        private Money m_amount;

        private string m_authorizationCode = string.Empty;
        private string m_referenceNum = string.Empty;
        /// <summary>
        /// These start null but the constructor's reset sets them. OrderNumber becomes an empty
        /// string and the button text becomes the localized Authorize caption.
        /// </summary>
        private string m_orderNumber = null;
        private string m_authorizeButtonText = null;
        
        /// <summary>
        /// Only read through DisableAuthCodeField, the reset and CopyTo.
        /// </summary>
        private bool m_disableAuthCodeField = false;

        /// <summary>
        /// The Disable… properties combine these two mode flags. Their setters run the
        /// Pre/PostPropertySet pair; the reset and CopyTo do not.
        /// </summary>
        private bool m_isLookUpMode = false;
        private bool m_isReverseMode = false;

        /// <summary>
        /// Runs the same reset used later, so a new model and a reset model hold identical
        /// defaults. No notifications are raised here.
        /// </summary>
        public SPSCreditCardInfoModel()
        {
            ResetSPSCreditCardInfo();
        }


        #region Properties
        
        public string CardholderName
        {
            set
            {
                // The check compares the stored, trimmed text with the raw input. Setting " Ann"
                // when "Ann" is stored still runs the Pre/Post pair, even though the stored value
                // ends up the same. A null value passes this check and then throws in Trim. The
                // finally block still calls PostPropertySet, so Pre and Post always come in pairs.
                if (m_cardholderName != value)
                {
                    PrePropertySet("CardholderName", CardholderName, value);
                    try
                    {
                        m_cardholderName = value.Trim();
                    }
                    finally
                    {
                        // The getter runs after the write, so PostPropertySet receives the trimmed
                        // value rather than the raw input.
                        PostPropertySet("CardholderName", CardholderName);
                    }
                }
            }

            get { return m_cardholderName; }
        }

        public string BillingAddress1
        {
            set
            {
                if (m_billingAddress1 != value)
                {
                    PrePropertySet("BillingAddress1", BillingAddress1, value);
                    try
                    {
                        m_billingAddress1 = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("BillingAddress1", BillingAddress1);
                    }
                }
            }

            get { return m_billingAddress1; }
        }

        public string BillingAddress2
        {
            set
            {
                if (m_billingAddress2 != value)
                {
                    PrePropertySet("BillingAddress2", BillingAddress2, value);
                    try
                    {
                        m_billingAddress2 = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("BillingAddress2", BillingAddress2);
                    }
                }
            }

            get { return m_billingAddress2; }
        }

        public string City
        {
            set
            {
                if (m_city != value)
                {
                    PrePropertySet("City", City, value);
                    try
                    {
                        m_city = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("City", City);
                    }
                }
            }

            get { return m_city; }
        }

        public string Province
        {
            set
            {
                if (m_province != value)
                {
                    PrePropertySet("Province", Province, value);
                    try
                    {
                        m_province = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("Province", Province);
                    }
                }
            }

            get { return m_province; }
        }

        public string PostalCode
        {
            set
            {
                if (m_postalCode != value)
                {
                    PrePropertySet("PostalCode", PostalCode, value);
                    try
                    {
                        m_postalCode = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("PostalCode", PostalCode);
                    }
                }
            }

            get { return m_postalCode; }
        }

        public string Country
        {
            set
            {
                if (m_country != value)
                {
                    PrePropertySet("Country", Country, value);
                    try
                    {
                        m_country = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("Country", Country);
                    }
                }
            }

            get { return m_country; }
        }

        public string Email
        {
            set
            {
                if (m_email != value)
                {
                    PrePropertySet("Email", Email, value);
                    try
                    {
                        m_email = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("Email", Email);
                    }
                }
            }

            get { return m_email; }
        }

        public string Comment
        {
            set
            {
                if (m_comment != value)
                {
                    PrePropertySet("Comment", Comment, value);
                    try
                    {
                        m_comment = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("Comment", Comment);
                    }
                }
            }

            get { return m_comment; }
        }

        public SimplyDate Date
        {
            set
            {
                // Compares references, so a different SimplyDate instance holding the same date
                // still counts as a change and runs the Pre/Post pair. Nothing is trimmed or
                // copied.
                if (!object.ReferenceEquals(m_date, value))
                {
                    PrePropertySet("Date", Date, value);
                    try
                    {
                        m_date = value;
                    }
                    finally
                    {
                        PostPropertySet("Date", Date);
                    }
                }
            }

            get { return m_date; }
        }

        public string DateString
        {
            // Reads Date.DateString directly, so it throws if Date has been set to null.
            get { return Date.DateString; }
        }

        public string CreditCardNumber
        {
            set
            {
                if (m_creditCardNumber != value)
                {
                    PrePropertySet("CreditCardNumber", CreditCardNumber, value);
                    try
                    {
                        m_creditCardNumber = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("CreditCardNumber", CreditCardNumber);
                    }
                }
            }

            get { return m_creditCardNumber; }
        }

        public string ExpirationDateMM
        {
            set
            {
                if (m_expirationDateMM != value)
                {
                    PrePropertySet("ExpirationDateMM", ExpirationDateMM, value);
                    try
                    {
                        m_expirationDateMM = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("ExpirationDateMM", ExpirationDateMM);
                    }
                }
            }

            get { return m_expirationDateMM; }
        }

        public string ExpirationDateYY
        {
            set
            {
                if (m_expirationDateYY != value)
                {
                    PrePropertySet("ExpirationDateYY", ExpirationDateYY, value);
                    try
                    {
                        m_expirationDateYY = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("ExpirationDateYY", ExpirationDateYY);
                    }
                }
            }

            get { return m_expirationDateYY; }
        }

        public string VerificationNumber
        {
            set
            {
                if (m_verificationNumber != value)
                {
                    PrePropertySet("VerificationNumber", VerificationNumber, value);
                    try
                    {
                        m_verificationNumber = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("VerificationNumber", VerificationNumber);
                    }
                }
            }

            get { return m_verificationNumber; }
        }

        public string WhatIsThisHelpLink
        {
            set
            {
                if (m_whatIsThisHelpLink != value)
                {
                    PrePropertySet("WhatIsThisHelpLink", WhatIsThisHelpLink, value);
                    try
                    {
                        // Stored as given, without Trim. A null value is accepted here, whereas
                        // the trimming setters throw on it.
                        m_whatIsThisHelpLink = value;
                    }
                    finally
                    {
                        PostPropertySet("WhatIsThisHelpLink", WhatIsThisHelpLink);
                    }
                }
            }

            get { return m_whatIsThisHelpLink; }
        }

        public string DisplayedAmount
        {
            // Returns the magnitude of the amount as text. A stored -25.00 is negated to 25.00
            // before formatting, and 25.00 is formatted as is, so both show the same digits.
            get
            {
                // For withdrawal transactions, we make amount positive
                // However, if amount is negative (i.e. reverse amount), we display as negative
                if (Amount.Amount < 0)
                    return new Money(Amount.Amount * -1).ToString();
                else 
                    return Amount.ToString();
            }
        }

        public Money Amount
        {
            set
            {
                // The value is stored as given. DisplayedAmount and IsAmountChanged read
                // Amount.Amount from it, and the reset sets it back to zero.
                if (m_amount != value)
                {
                    PrePropertySet("Amount", Amount, value);
                    try
                    {
                        m_amount = value;
                    }
                    finally
                    {
                        PostPropertySet("Amount", Amount);
                    }
                }
            }
            get { return m_amount; }
        }

        public string AuthorizationCode
        {
            set
            {
                if (m_authorizationCode != value)
                {
                    PrePropertySet("AuthorizationCode", AuthorizationCode, value);
                    try
                    {
                        m_authorizationCode = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("AuthorizationCode", AuthorizationCode);
                    }
                }
            }

            get { return m_authorizationCode; }
        }

        public string ReferenceNum
        {
            set
            {
                // Unlike the other setters, this one runs no Pre/PostPropertySet, although
                // IsManuallyAuthorized is computed from it. A null value throws in Trim.
                m_referenceNum = value.Trim();
            }

            get { return m_referenceNum; }
        }

        public string OrderNumber
        {
            set
            {
                if (m_orderNumber != value)
                {
                    PrePropertySet("OrderNumber", OrderNumber, value);
                    try
                    {
                        m_orderNumber = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("OrderNumber", OrderNumber);
                    }
                }
            }

            get { return m_orderNumber; }
        }

        public string AuthorizeButtonText
        {
            set
            {
                if (m_authorizeButtonText != value)
                {
                    PrePropertySet("AuthorizeButtonText", AuthorizeButtonText, value);
                    try
                    {
                        m_authorizeButtonText = value.Trim();
                    }
                    finally
                    {
                        PostPropertySet("AuthorizeButtonText", AuthorizeButtonText);
                    }
                }
            }

            get { return m_authorizeButtonText; }
        }

        /// <summary>
        /// The inverse of DisableOKButton. OK is off only in reverse mode while no authorization
        /// code has been entered.
        /// </summary>
        public override bool EnableOKButton
        {
            get { return !DisableOKButton; }
        }
        /// <summary>
        /// Always true, whatever the fields hold.
        /// </summary>
        public override bool IsDirty
        {
            get { return true; }
        }
        /// <summary>
        /// Each DependsOn attribute names a stored property that the value below is computed from.
        /// </summary>
        [DependsOn("CardholderName")]
        public bool IsCardholderNameEmpty
        {
            get { return string.IsNullOrEmpty(CardholderName); }
        }
        [DependsOn("BillingAddress1")]
        [DependsOn("BillingAddress2")]
        public bool IsBillingAddressEmpty
        {
            get { return string.IsNullOrEmpty(BillingAddress1) && string.IsNullOrEmpty(BillingAddress2); }
        }
        [DependsOn("City")]
        public bool IsCityEmpty
        {
            get { return string.IsNullOrEmpty(City); }
        }
        [DependsOn("Province")]
        public bool IsProvinceEmpty
        {
            get { return string.IsNullOrEmpty(Province); }
        }
        [DependsOn("PostalCode")]
        public bool IsPostalCodeEmpty
        {
            get { return string.IsNullOrEmpty(PostalCode); }
        }
        [DependsOn("Country")]
        public bool IsCountryEmpty
        {
            get { return string.IsNullOrEmpty(Country); }
        }
        [DependsOn("Comment")]
        public bool IsCommentEmpty
        {
            get { return string.IsNullOrEmpty(Comment); }
        }
        [DependsOn("CreditCardNumber")]
        public bool IsCreditCardNumberEmpty
        {
            get { return string.IsNullOrEmpty(CreditCardNumber); }
        }
        [DependsOn("ExpirationDateMM")]
        public bool IsExpirationDateMMEmpty
        {
            get { return string.IsNullOrEmpty(ExpirationDateMM); }
        }
        [DependsOn("ExpirationDateYY")]
        public bool IsExpirationDateYYEmpty
        {
            get { return string.IsNullOrEmpty(ExpirationDateYY); }
        }
        [DependsOn("ExpirationDateMM")]
        [DependsOn("ExpirationDateYY")]
        public bool IsExpirationDateEmpty
        {
            // Uses OR, so a blank month or a blank year alone makes the expiry date empty. The
            // billing address works the other way, needing both lines blank.
            get { return string.IsNullOrEmpty(ExpirationDateMM) || string.IsNullOrEmpty(ExpirationDateYY); }
        }
        [DependsOn("VerificationNumber")]
        public bool IsVerificationNumberEmpty
        {
            get { return string.IsNullOrEmpty(VerificationNumber); }
        }
        [DependsOn("AuthorizationCode")]
        public bool IsAuthorizationCodeEmpty
        {
            get { return string.IsNullOrEmpty(AuthorizationCode); }
        }
        [DependsOn("Province")]
        [DependsOn("CardholderName")]
        [DependsOn("PostalCode")]
        [DependsOn("VerificationNumber")]
        [DependsOn("BillingAddress2")]
        [DependsOn("City")]
        [DependsOn("BillingAddress1")]
        [DependsOn("Country")]
        [DependsOn("CreditCardNumber")]
        [DependsOn("ExpirationDateMM")]
        [DependsOn("ExpirationDateYY")]
        public bool IsAnyRequiredFieldEmpty
        {
            get
            {
                // Email, Comment and AuthorizationCode are not required. The billing address is
                // judged as one field by IsBillingAddressEmpty, and the expiry as one field by
                // IsExpirationDateEmpty.
                return 
                    IsCardholderNameEmpty ||
                    IsBillingAddressEmpty ||
                    IsCityEmpty ||
                    IsProvinceEmpty ||
                    IsPostalCodeEmpty ||
                    IsCountryEmpty ||
                    IsCreditCardNumberEmpty ||
                    IsExpirationDateEmpty ||
                    IsVerificationNumberEmpty;

            }
        }
        [DependsOn("IsReverseMode")]
        [DependsOn("AuthorizationCode")]
        public bool DisableOKButton
        {
            get { return IsReverseMode && IsAuthorizationCodeEmpty; }
        }
        [DependsOn("IsReverseMode")]
        public bool DisableCancelButton
        {
            // Cancel stays disabled for the whole of reverse mode, regardless of the other fields.
            get { return IsReverseMode; }
        }
        [DependsOn("IsLookUpMode")]
        [DependsOn("IsReverseMode")]
        [DependsOn("AuthorizationCode")]
        public bool DisableAuthorizeButton
        {
            // && binds tighter than ||, so this reads as "code present" OR "lookup and not
            // reverse". With code "A1", the button is disabled in every mode. With no code, it is
            // disabled only in lookup mode outside reverse; lookup plus reverse leaves it enabled.
            get { return !IsAuthorizationCodeEmpty || IsLookUpMode && !IsReverseMode; }
        }
        public bool DisableAuthCodeField
        {
            get { return m_disableAuthCodeField; }
            set
            {
                if (m_disableAuthCodeField != value)
                {
                    PrePropertySet("DisableAuthCodeField", DisableAuthCodeField, value);
                    try
                    {
                        m_disableAuthCodeField = value;
                    }
                    finally
                    {
                        PostPropertySet("DisableAuthCodeField", DisableAuthCodeField);
                    }
                }
            }
        }
        [DependsOn("ReferenceNum")]
        public bool IsManuallyAuthorized
        {
            // True whenever ReferenceNum is empty, so a reset model counts as manually authorized.
            get { return string.IsNullOrEmpty(ReferenceNum); }
        }
        public bool IsLookUpMode
        {
            get { return m_isLookUpMode; }
            set
            {
                if (m_isLookUpMode != value)
                {
                    PrePropertySet("IsLookUpMode", IsLookUpMode, value);
                    try
                    {
                        m_isLookUpMode = value;
                    }
                    finally
                    {
                        PostPropertySet("IsLookUpMode", IsLookUpMode);
                    }
                }
            }
        }
        public bool IsReverseMode
        {
            get { return m_isReverseMode; }
            set
            {
                if (m_isReverseMode != value)
                {
                    PrePropertySet("IsReverseMode", IsReverseMode, value);
                    try
                    {
                        m_isReverseMode = value;
                    }
                    finally
                    {
                        PostPropertySet("IsReverseMode", IsReverseMode);
                    }
                }
            }
        }
        #endregion

        public bool IsAmountChanged(double amount)
        {
            // Compares with ==, so only an exact match of the stored amount counts as unchanged.
            return !(Amount.Amount == amount);
        }

        public bool IsOrderNumberChanged(string orderNumber)
        {
            // string.Compare treats null as equal only to null and as less than any string,
            // including the empty one. So a stored empty order number checked against null counts
            // as changed.
            int compareResult = string.Compare(OrderNumber, orderNumber);
            return !(compareResult == 0);
        }

        public bool IsAuthorized()
        {
            // Authorized here means only that AuthorizationCode is non-empty; ReferenceNum plays
            // no part.
            return !IsAuthorizationCodeEmpty;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure, so at most one alert is
        /// shown. The order is: not authorized, then amount changed, then order number changed.
        /// </summary>
        public bool IsCreditCardOKToPost(double amount, string orderNumber)
        {
            if (!IsAuthorized())
            {
                string message = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_NOT_AUTHORIZED");
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.InvalidAccountNumber, message));
                return false;
            }

            if (IsAmountChanged(amount))
            {
                string message = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AMOUNT_CHANGED");
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AmountChanged, message));
                return false;
            }

            if (IsOrderNumberChanged(orderNumber))
            {
                string message = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_INVOICE_NUMBER_CHANGED");
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.InvoiceNumberChanged, message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false after an alert has been raised and FocusID set, and true when every check
        /// passes.
        /// </summary>
        public bool DoCreditCardInfoValidation()
        {
            return ValidateCreditCardInformation();
        }

        public void ResetSPSCreditCardInfo()
        {
            // Writes the backing fields directly rather than through the setters, so no
            // Pre/PostPropertySet pair runs for any field reset here.
            m_cardholderName = string.Empty;

            m_billingAddress1 = string.Empty;

            m_billingAddress2 = string.Empty;

            m_city = string.Empty;

            m_province = string.Empty;

            m_postalCode = string.Empty;

            m_country = string.Empty;

            m_email = string.Empty;

            m_comment = string.Empty;

            m_date = new SimplyDate();

            m_creditCardNumber = string.Empty;

            m_expirationDateMM = string.Empty;

            m_expirationDateYY = string.Empty;

            m_verificationNumber = string.Empty;

            m_whatIsThisHelpLink = string.Empty;
            
            // The amount returns to zero, and the two mode flags below are cleared, so a reset
            // leaves neither lookup nor reverse mode on.
            m_amount = new Money(0.0);

            m_authorizationCode = string.Empty;

            m_referenceNum = string.Empty;
            
            m_orderNumber = string.Empty;
            
            m_authorizeButtonText = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_AUTHORIZE_BUTTON");

            m_disableAuthCodeField = false;
            
            m_isLookUpMode = false;

            m_isReverseMode = false;
        }

        public void CopyTo(SPSCreditCardInfoModel destModel)
        {
            // Copies each backing field straight into destModel, bypassing its setters, so
            // destModel runs no notifications and no trimming. m_date is copied as a reference, so
            // both models share one SimplyDate instance afterwards.
            destModel.m_cardholderName = m_cardholderName;

            destModel.m_billingAddress1 = m_billingAddress1;

            destModel.m_billingAddress2 = m_billingAddress2;

            destModel.m_city = m_city;

            destModel.m_province = m_province;

            destModel.m_postalCode = m_postalCode;

            destModel.m_country = m_country;

            destModel.m_email = m_email;

            destModel.m_comment = m_comment;

            destModel.m_date = m_date;

            destModel.m_creditCardNumber = m_creditCardNumber;

            destModel.m_expirationDateMM = m_expirationDateMM;

            destModel.m_expirationDateYY = m_expirationDateYY;

            destModel.m_verificationNumber = m_verificationNumber;

            destModel.m_whatIsThisHelpLink = m_whatIsThisHelpLink;

            destModel.m_amount = m_amount;

            destModel.m_authorizationCode = m_authorizationCode;
            
            destModel.m_referenceNum = m_referenceNum;
            
            destModel.m_orderNumber = m_orderNumber;

            destModel.m_authorizeButtonText = m_authorizeButtonText;

            destModel.m_disableAuthCodeField = m_disableAuthCodeField;

            destModel.m_isLookUpMode = m_isLookUpMode;

            destModel.m_isReverseMode = m_isReverseMode;
        }

        /// <summary>
        /// Checks three stages in order: required fields, then month, then year. It returns false
        /// at the first failing stage, after one StopAlert and a FocusID change.
        /// </summary>
        private bool ValidateCreditCardInformation()
        {
            // Display error message indicating that CC information is required, if anyone is found to be empty.

            if (IsAnyRequiredFieldEmpty)
            {
                SimplyString titleString = new SimplyString("wintitle", "TITLE_REQENTRY");
                string message = SimplyLanguage.Instance.GetString("NET_AllaZo", "SPS_CCARD_INFO_EMPTY");
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SPSCreditCardInfoEmpty, message, titleString));

                // Set focus back to the empty field
                if (IsCardholderNameEmpty)
                    FocusID = FOCUS_CARDHOLDERNAME;
                else if (IsBillingAddressEmpty)
                    FocusID = FOCUS_BILLINGADDRESS;
                else if (IsCityEmpty)
                    FocusID = FOCUS_CITY;
                else if (IsProvinceEmpty)
                    FocusID = FOCUS_PROVINCE;
                else if (IsPostalCodeEmpty)
                    FocusID = FOCUS_POSTALCODE;
                else if (IsCountryEmpty)
                    FocusID = FOCUS_COUNTRY;
                else if (IsCreditCardNumberEmpty)
                    FocusID = FOCUS_CREDITCARDNUMBER;
                else if (IsExpirationDateMMEmpty)
                    FocusID = FOCUS_EXPDATEMM;
                else if (IsExpirationDateYYEmpty)
                    FocusID = FOCUS_EXPDATEYY;
                else if (IsVerificationNumberEmpty)
                    FocusID = FOCUS_VERIFICATIONNUMBER;

                // Focus goes to the first empty field in form order. If either address line is
                // missing, focus goes to the one billing address ID.
                return false;
            }

            // Check that expiration month is 1-12
            int month;
            // TryParse leaves month at 0 when the text is not a whole number, and 0 then fails the
            // range check. "ab" is rejected, "07" parses to 7 and passes, and "13" is rejected.
            int.TryParse(ExpirationDateMM, out month);
            if ((month < 1) || (month > 12))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SPSCreditCardInvalidExpirationDateMonth, "NET_AllaZo", "SPS_CCARD_MONTH_ERROR"));
                FocusID = FOCUS_EXPDATEMM;
                return false;
            }

            // Check that expiration year is 1-99
            int year;
            // The year is handled the same way. "00" or "x" gives 0 and is rejected, "9" and "99"
            // pass, and "123" exceeds 99 and is rejected.
            int.TryParse(ExpirationDateYY, out year);
            if ((year < 1) || (year > 99))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SPSCreditCardInvalidExpirationDateMonth, "NET_AllaZo", "SPS_CCARD_YEAR_ERROR"));
                FocusID = FOCUS_EXPDATEYY;
                return false;
            }

            // Reaching here means every required field is filled and both expiry parts are in
            // range. The card and verification numbers are only checked for being non-empty.
            return true;
        }
    }
}
