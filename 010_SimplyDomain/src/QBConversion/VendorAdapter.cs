/*
 * Converts QuickBooks vendor rows into Simply vendors. Each vendor is saved as a Vendor record
 * plus a user-defined-field record and a memo record, and all three share one sequential ID.
 * ImportRecords first gives every row a unique name of at most 52 characters, which also fixes the
 * save order. It then picks which QuickBooks custom fields fill the five user-defined slots, and
 * finally maps and saves each row using the vendor-type and payment-terms tables passed in
 * associatedData. Each save result is logged under the vendor name, and a map from QuickBooks row
 * key to created Vendor is registered in EntityKeyMappings.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Data;
using System.Collections;

using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.InteropToLegacy;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.WebService;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;


namespace Simply.Domain.QBConversion
{
    public class VendorAdapter : SimplyEntityAdapter
    {
        #region Private Member Variables

        /// <summary>
        /// Suffix counter for duplicate names. It starts at 1 and is not reset between names, so
        /// suffix numbers keep rising across the whole import.
        /// </summary>
        private int m_vendorIDCount;

        /// <summary>
        /// These three working instances are what SaveNewRecords saves. ImportRecords replaces them
        /// for every row.
        /// </summary>
        private Vendor m_vendor;
        private VendorUDF m_vendUdf;
        private VenMemo m_vendMemo;

        /// <summary>
        /// Maps each vendor name to its Save result for the conversion log. Dictionary.Add throws
        /// on a repeated name.
        /// </summary>
        private Dictionary<string, bool> m_logVenNameHash;

        /// <summary>
        /// Unique name to row, compared ordinal and case-insensitively. It is static, but every
        /// constructor replaces it, so creating another VendorAdapter discards names built by an
        /// earlier one.
        /// </summary>
        private static SortedList ms_vendorIDSortedList;

        /// <summary>
        /// Maps the QuickBooks row Key to the Vendor created for it.
        /// </summary>
        private Dictionary<int, Vendor> m_vendorObjectHash;

        #endregion

        #region Constructor


        public VendorAdapter()
        {
            m_vendor = new Vendor();
            m_vendUdf = new VendorUDF();
            m_vendMemo = new VenMemo();

            m_logVenNameHash = new Dictionary<string, bool>();
            m_logVenNameHash.Clear();


            ms_vendorIDSortedList = new SortedList(StringComparer.OrdinalIgnoreCase);
            m_vendorIDCount = 1;

            m_vendorObjectHash = new Dictionary<int, Vendor>();              

        }

        #endregion

        #region implement abstract methods

        public override string ProgressName
        {
            get
            {
                return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Vendor");
            }
        }

        /// <summary>
        /// Built once per instance and cached in the base-class field m_dependencies.
        /// </summary>
        public override List<QuickBooksEntities> Dependencies
        {
            get
            {
                if (m_dependencies == null)
                {
                    m_dependencies = new List<QuickBooksEntities>();
                    m_dependencies.Add(QuickBooksEntities.Vendor);
                    m_dependencies.Add(QuickBooksEntities.VendorType);
                    m_dependencies.Add(QuickBooksEntities.PaymentTerms);
                    m_dependencies.Add(QuickBooksEntities.Currency);                    
                }

                return m_dependencies;
            }
        }

        /// <summary>
        /// associatedData[0] must be the vendor-type table and associatedData[1] the payment-terms
        /// table, because MapVenData reads them by position.
        /// </summary>
        public override void ImportRecords(DataSet vendorDataSet, params DataTable[] associatedData)
        {
           
            VendorDataSet dataSet = (VendorDataSet)vendorDataSet;
            VendorDataSet.VendorDataTable productTable = dataSet._Vendor;
            SortedList selectedCustFields = new SortedList();
            // IDs start at 1 and rise by one per row in unique-name order. The vendor, its UDF
            // record and its memo all receive the same value.
            int ID = 1;

            StartProgress(productTable.Rows.Count);
            SortedList sortedVendorIDList = GenerateUniqueIDs(productTable);
            // Writes each unique name back into the row's Name, so MapVenData and the log use the
            // de-duplicated name rather than the QuickBooks one.
            foreach (string uniqueID in sortedVendorIDList.Keys)
            {
                ((VendorDataSet.VendorRow)sortedVendorIDList[uniqueID]).Name = uniqueID;
            }

            // Collects which of the 15 custom fields are non-blank in any row. For example, if row
            // 1 fills fields 7 and 9 and row 2 fills fields 2, 3 and 12, the set becomes
            // {2,3,7,9,12}. The list is sorted by key, so UsrDfnd1 to UsrDfnd5 receive fields 2,
            // 3, 7, 9 and 12 in that order.
            foreach (VendorDataSet.VendorRow currentRow in sortedVendorIDList.Values)
            {
                if (currentRow.CustomField1.Trim().Length > 0 && !selectedCustFields.ContainsKey(1))
                {
                    selectedCustFields.Add(1, 1);
                }
                if (currentRow.CustomField2.Trim().Length > 0 && !selectedCustFields.ContainsKey(2))
                {
                    selectedCustFields.Add(2, 2);
                }
                if (currentRow.CustomField3.Trim().Length > 0 && !selectedCustFields.ContainsKey(3))
                {
                    selectedCustFields.Add(3, 3);
                }
                if (currentRow.CustomField4.Trim().Length > 0 && !selectedCustFields.ContainsKey(4))
                {
                    selectedCustFields.Add(4, 4);
                }
                if (currentRow.CustomField5.Trim().Length > 0 && !selectedCustFields.ContainsKey(5))
                {
                    selectedCustFields.Add(5, 5);
                }
                if (currentRow.CustomField6.Trim().Length > 0 && !selectedCustFields.ContainsKey(6))
                {
                    selectedCustFields.Add(6, 6);
                }
                if (currentRow.CustomField7.Trim().Length > 0 && !selectedCustFields.ContainsKey(7))
                {
                    selectedCustFields.Add(7, 7);
                }
                if (currentRow.CustomField8.Trim().Length > 0 && !selectedCustFields.ContainsKey(8))
                {
                    selectedCustFields.Add(8, 8);
                }
                if (currentRow.CustomField9.Trim().Length > 0 && !selectedCustFields.ContainsKey(9))
                {
                    selectedCustFields.Add(9, 9);
                }
                if (currentRow.CustomField10.Trim().Length > 0 && !selectedCustFields.ContainsKey(10))
                {
                    selectedCustFields.Add(10, 10);
                }
                if (currentRow.CustomField11.Trim().Length > 0 && !selectedCustFields.ContainsKey(11))
                {
                    selectedCustFields.Add(11, 11);
                }
                if (currentRow.CustomField12.Trim().Length > 0 && !selectedCustFields.ContainsKey(12))
                {
                    selectedCustFields.Add(12, 12);
                }
                if (currentRow.CustomField13.Trim().Length > 0 && !selectedCustFields.ContainsKey(13))
                {
                    selectedCustFields.Add(13, 13);
                }
                if (currentRow.CustomField14.Trim().Length > 0 && !selectedCustFields.ContainsKey(14))
                {
                    selectedCustFields.Add(14, 14);
                }
                if (currentRow.CustomField15.Trim().Length > 0 && !selectedCustFields.ContainsKey(15))
                {
                    selectedCustFields.Add(15, 15);
                }

                // The scan stops once at least five fields are known. One row can push the count
                // above five, and GetCustomFieldValue uses only the first five, in field-number
                // order. Fields seen only in rows after the stop are never considered.
                if (selectedCustFields.Count >= 5) break;
                
            }

            foreach (VendorDataSet.VendorRow currentRow in sortedVendorIDList.Values)
            {
                Vendor vendor = new Vendor();
                VendorUDF vendUdf = new VendorUDF();
                VenMemo vendMemo = new VenMemo();

                // Reset the entity's persistent state for new vendor since vendor pool is used
                // for better performance
                m_vendor.ResetAsAdded();
                m_vendMemo.ResetAsAdded();
                m_vendUdf.ResetAsAdded();

                // The vendor, UDF and memo share the ID before it is incremented for the next row.
                vendUdf.ID = ID;
                vendMemo.VenId = ID;
                vendor.ID = ID++;

                MapVenData(currentRow, ref vendor, ref  vendMemo, ref vendUdf, associatedData, selectedCustFields);

                // m_vendor receives a clone of the vendor, while the memo and UDF fields take the
                // new objects themselves. The unclone vendor is the one stored in the key map.
                m_vendor = (Vendor)vendor.Clone();
                m_vendMemo = vendMemo;
                m_vendUdf = vendUdf;

                // Dictionary.Add throws if two QuickBooks rows share a Key.
                m_vendorObjectHash.Add(currentRow.Key, vendor);

                // Save is a base-class method, and its bool result is stored under the mapped
                // name.
                m_logVenNameHash.Add(m_vendor.Name, Save());
                
                InProgress();

            }
            // The log and the key map are written only after every row has been processed.
            ConversionLog.Instance().WriteModuleRecords(m_logVenNameHash, ConversionDateType.Vendors);
            EntityKeyMappings.Add(SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Vendor"), m_vendorObjectHash);
            CompleteProgress();
            
        }
        
        #endregion

        #region Vendor Specific Methods

        /// <summary>
        /// Builds the list only when it is empty, so later calls on the same adapter return the
        /// cached list whatever table is passed. Each name is trimmed and cut to 52 characters. A
        /// clash, checked case-insensitively, retries with StringUtilities.AddSuffix using "-" and
        /// the running counter, within 52 characters, until the name is free. For example, "Acme"
        /// and "ACME" clash, so the second one gets a suffix.
        /// </summary>
        public SortedList GenerateUniqueIDs(DataTable vendorData)
        {
            if (ms_vendorIDSortedList.Keys.Count <= 0)
            {
                foreach (VendorDataSet.VendorRow customerIDRow in vendorData.Rows)
                {
                    string goodCustomerID = StringUtilities.Head(customerIDRow.Name.Trim(), 52).Trim();
                    string subCustID = goodCustomerID;
                    while (ms_vendorIDSortedList.ContainsKey(subCustID))
                    {
                        subCustID = StringUtilities.AddSuffix(goodCustomerID, "-", m_vendorIDCount, 52);
                        m_vendorIDCount++;
                    }


                    ms_vendorIDSortedList.Add(subCustID, customerIDRow);

                }
            }

            return ms_vendorIDSortedList;
        }

        /// <summary>
        /// Saves in the order vendor, UDF, memo, and always returns true.
        /// </summary>
        protected override bool  SaveNewRecords()
        {
            m_vendor.Save();
            m_vendUdf.Save();
            m_vendMemo.Save();

            return true;
            
        }

        protected override void LoadDefault()
        {
            // currently no default records
        }

        /// <summary>
        /// Leaves the vendor's discount and net-day fields unchanged when no terms row has this
        /// Key. Date-driven terms ("T"), and terms with a positive DiscountBefore, are also
        /// skipped.
        /// </summary>
        private void SetTerms(DataTable paymentTermsTable, Vendor vendor, int terms)
        {
            DataRow[] resultRow = paymentTermsTable.Select("Key = " + terms);
            if (resultRow.Length > 0)
            {
                PaymentTermsDataSet.PaymentTermsRow paymentTermRow = (PaymentTermsDataSet.PaymentTermsRow)resultRow[0];
                if (paymentTermRow.DateDriven != "T" && paymentTermRow.DiscountBefore <= 0)                 
                {
                    short discountDay = paymentTermRow.DiscountDays;
                    short dueDay = paymentTermRow.DueDays;
                    string descPercentage = paymentTermRow.DiscountPercent.Trim();
                    double descPercentDouble = 0;
                    try
                    {
                        if (descPercentage.Length > 0)
                        {
                            descPercentage = descPercentage.Replace("%", string.Empty);                           
                            descPercentDouble = Convert.ToDouble(descPercentage);
                        }
                        else
                        {
                            descPercentDouble = 0;
                        }
                    }
                    catch (System.OverflowException)
                    {
                        descPercentDouble = 0;
                    }
                    catch (System.FormatException)
                    {
                        descPercentDouble = 0;
                    }
                    catch (System.ArgumentException)
                    {
                        //This will also catch ArgumentNullException.
                        descPercentDouble = 0;
                    }
                    finally
                    {
                        // Runs after every parse outcome, so the days and percent always pass
                        // through ValidPaymentTerms before they are assigned to the vendor.
                        ValidPaymentTerms(ref discountDay, ref dueDay, ref descPercentDouble);
                        vendor.DiscountDay = discountDay;
                        vendor.NetDay = dueDay;
                        vendor.DiscPercent = descPercentDouble;
                    }
                    
                }
            }

        }

        /// <summary>
        /// idx is a zero-based slot position in the sorted selection. With three fields selected,
        /// idx 3 fails the 3 &lt; 4 check and returns an empty string, so unused UDF slots come out
        /// blank.
        /// </summary>
        private string GetCustomFieldValue(VendorDataSet.VendorRow currentRow, SortedList selectedCustFields, int idx)
        {
            if (selectedCustFields.Count < idx + 1)
            {
                return string.Empty;
            }

            // GetByIndex returns the field number stored at that sorted position. Field 1 and any
            // unexpected number both read CustomField1.
            switch ((int)selectedCustFields.GetByIndex(idx))
            {
                case 2:
                    return currentRow.CustomField2.Trim();
                case 3:
                    return currentRow.CustomField3.Trim();
                case 4:
                    return currentRow.CustomField4.Trim();
                case 5:
                    return currentRow.CustomField5.Trim();
                case 6:
                    return currentRow.CustomField6.Trim();
                case 7:
                    return currentRow.CustomField7.Trim();
                case 8:
                    return currentRow.CustomField8.Trim();
                case 9:
                    return currentRow.CustomField9.Trim();
                case 10:
                    return currentRow.CustomField10.Trim();
                case 11:
                    return currentRow.CustomField11.Trim();
                case 12:
                    return currentRow.CustomField12.Trim();
                case 13:
                    return currentRow.CustomField13.Trim();
                case 14:
                    return currentRow.CustomField14.Trim();
                case 15:
                    return currentRow.CustomField15.Trim();
                case 1:
                default:
                    return currentRow.CustomField1.Trim();

            }
        }

        /// <summary>
        /// Text is trimmed, cut to the Simply column length and trimmed again. Email, contact and
        /// address parts are handled this way, and phone numbers are formatted and then cut to 25
        /// characters.
        /// </summary>
        private void MapVenData(VendorDataSet.VendorRow currentRow, ref Vendor vendor, ref VenMemo vendMemo, ref VendorUDF vendUdf, DataTable[] associatedData, SortedList selectedCustFields)
        {
            vendor.Name = StringUtilities.Head(currentRow.Name.Trim(), 52).Trim();
            vendor.CompID = 1;
            // Only the exact value "T" marks the vendor inactive.
            vendor.Inactive = ((currentRow.Inactive == "T") ? true : false);

            SimplyAddress address = ConvertQBAddressToSimplyAddress(currentRow.Address1, currentRow.Address2, currentRow.Address3, currentRow.Address4, currentRow.Address5);
            vendor.Street1 = StringUtilities.Head(address.address1.Trim(), 50).Trim();
            vendor.Street2 = StringUtilities.Head(address.address2.Trim(), 50).Trim();
            vendor.City = StringUtilities.Head(address.city.Trim(), 35).Trim();
            vendor.ProvState = StringUtilities.Head(address.province.Trim(), 20).Trim();
            vendor.PostalZip = StringUtilities.Head(address.postcode.Trim(), 9).Trim();
            vendor.Country = StringUtilities.Head(address.country.Trim(), 30).Trim();

            vendor.Phone1 = StringUtilities.Head(FormatPhoneNumber(currentRow.Phone), 25);
            vendor.Phone2 = StringUtilities.Head(FormatPhoneNumber(currentRow.Phone2), 25);
            vendor.Fax = StringUtilities.Head(FormatPhoneNumber(currentRow.PhoneFax), 25);
            vendor.Email = StringUtilities.Head(currentRow.Email.Trim(), 50).Trim();
            vendor.WebSite = "";
            vendor.Contact = StringUtilities.Head(currentRow.Contact.Trim(), 30).Trim();

            CurrencyInfo currencyRow = GetCurrencyFromKey(currentRow.Currency);
            vendor.CurrencyID = currencyRow.ID;

			// The vendor-type row is found by its integer Key. PayAuth is true only when the
			// type's name equals the localized tax-agent label, ignoring case. A missing type
			// gives false.
			DataRow[] vendorrow = associatedData[0].Select("Key = " + currentRow.VendorType);
            if (vendorrow.Length > 0)
            {
				VendorTypeDataSet.VendorTypeRow vendtypeRow = (VendorTypeDataSet.VendorTypeRow)vendorrow[0];
                vendor.PayAuth = (String.Compare(vendtypeRow.Name.Trim(), SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_TaxAgent"), true) == 0);
            }
            else
            {
                vendor.PayAuth = false;
            }

            #region common to qb & simply ( TERMS )

            // associatedData[1] is the payment-terms table.
            SetTerms(associatedData[1],vendor, currentRow.Terms);
            
            #endregion



            vendor.TaxId = StringUtilities.Head(currentRow.BusinessNumber.Trim(), 20).Trim();


            // The memo is set only for non-blank notes, so vendors without notes keep VenMemo's
            // default Memo.
            if (currentRow.Notes.Trim().Length > 0)
            {
                vendMemo.Memo = StringUtilities.Head(currentRow.Notes.Trim(), 255).Trim();
            }
 

            #region common to PRO & ADV ( USER DEFINED FIELDS )

            // Slots 0 to 4 map to UsrDfnd1 to UsrDfnd5, each cut to 50 characters.
            vendUdf.UsrDfnd1 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 0), 50).Trim();
            vendUdf.UsrDfnd2 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 1), 50).Trim();
            vendUdf.UsrDfnd3 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 2), 50).Trim();
            vendUdf.UsrDfnd4 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 3), 50).Trim();
            vendUdf.UsrDfnd5 = StringUtilities.Head(GetCustomFieldValue(currentRow, selectedCustFields, 4), 50).Trim();

            #endregion



            // Location and tax code are set to 1 for every vendor, as is CompID above.
            vendor.InvtLocationID = 1 ;
            vendor.TaxCodeID = 1;
        }
        #endregion
    }
}
