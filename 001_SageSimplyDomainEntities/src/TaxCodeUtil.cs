/*
 * Builds tax code pick lists from the per-revision code collection in TaxInfoCache. It keeps only
 * codes that pass IsValid, which by default rejects hidden codes and any code that UsedIn turns
 * down. Subclasses use UsedIn to decide which ledger side a code belongs to, and they may tighten
 * IsValid or the general journal detail test. Extra filters plug in through the ValidTaxCode
 * delegate, whose info argument carries caller data such as a tax authority ID.
 */
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for TaxCodeUtil.
	/// </summary>
	public abstract class TaxCodeUtil
	{
		public delegate bool ValidTaxCode(TaxCode code, object info);

		#region abstract functions

		protected abstract bool UsedIn(TaxCode code);
		#endregion

		#region tax code list functions
		protected IBasicList GetTaxCodeCollection(int revision)
		{
			IBasicList result = new BasicList<TaxCode>();
			IBasicList taxCodeWithDetailColl = TaxInfoCache.Instance.GetTaxCodeWithDetailColl(revision);
			foreach(TaxCode taxCodeWithDetail in taxCodeWithDetailColl)
			{
				if(IsValid(taxCodeWithDetail, revision))
				{
					result.Add(taxCodeWithDetail);
				}
			}
			return result;
		}
		/// <summary>
		/// Uses the newest revision that TaxDataService reports.
		/// </summary>
		protected IBasicList GetTaxCodeCollection()
		{			
			return GetTaxCodeCollection(TaxDataService.ReadLastestTaxRevision());
		}
		/// <summary>
		/// The authority ID travels boxed as info, and the private overload unboxes it, so a code
		/// qualifies when any one of its details passes the detail test for that authority.
		/// </summary>
		public ListItemCollection GetTaxCodeListForGJ(int revision, int authID)
		{
			return GetTaxCodeList(revision, new ValidTaxCode(IsValidForGeneralJournal), authID);
		}

		public ListItemCollection GetTaxCodeList(int revision)
		{
			return GetTaxCodeList(revision, null, null);
		}

		/// <summary>
		/// Returns true at the first code accepted by UsedIn that has a detail valid for the
		/// authority. Only UsedIn is checked here, not IsValid, so hidden codes are not skipped. A
		/// revision with no codes gives false.
		/// </summary>
		public bool GJTaxHasValidCode(int taxAuthId, int taxRevition)
		{
			IBasicList lista = TaxInfoCache.Instance.GetTaxCodeWithDetailColl(taxRevition);

			foreach (TaxCode code in lista)
			{
				if (UsedIn(code))
				{
					foreach (TaxCodeDetail detail in code.TaxCodeDetails)
					{
						if (IsValidForGeneralJournal(detail, taxAuthId))
						{
							return true;
						}
					}
				}				
			}
			return false;
		}

		/// <summary>
		/// Display text example: code "G" with description "GST" becomes "G", then the dash string,
		/// then "GST"; a blank description leaves just "G". Each item's value is the code ID.
		/// </summary>
		protected ListItemCollection GetTaxCodeList(int revision, ValidTaxCode validating, object info)
		{
			ListItemCollection result = new ListItemCollection();
			IBasicList taxCodeWithDetailColl = GetTaxCodeCollection(revision);
			foreach(TaxCode taxCodeWithDetail in taxCodeWithDetailColl)
			{
				if(IsValid(taxCodeWithDetail, revision))
				{
					if(validating == null || validating(taxCodeWithDetail, info))
					{
						string displayText = taxCodeWithDetail.Code;
						if(!MiscDll.IsStringAllBlanks(taxCodeWithDetail.Description))
						{
							displayText += SimplyFormat.GetDashString() + taxCodeWithDetail.Description;
						}
						result.AddOneDataLine(displayText, taxCodeWithDetail.ID);
					}
				}
			}
			return result;
		}
		#endregion

		#region protected functions
		/// <summary>
		/// A detail passes only when it belongs to the given authority and its status is Act.
		/// </summary>
		protected virtual bool IsValidForGeneralJournal(TaxCodeDetail detail, int taxAuthId)
		{
			if (detail.TaxAuthID != taxAuthId) return false;
			if (detail.Status != Sage.Simply.DataTypes.TaxStatus.Act) return false;
			return true;
		}
		protected virtual bool IsValid(TaxCode taxCodeWithDetail, int revision)
		{
			if(taxCodeWithDetail.Hidden) return false;
			if(!UsedIn(taxCodeWithDetail)) return false;
			return true;
		}
		#endregion

		#region private functions
		/// <summary>
		/// Matches the ValidTaxCode signature, so info must hold a boxed int or the cast throws.
		/// </summary>
		private bool IsValidForGeneralJournal(TaxCode code, object info)
		{
			foreach (TaxCodeDetail detail in code.TaxCodeDetails)
			{
				if (IsValidForGeneralJournal(detail, (int) info))
				{
					return true;
				}
			}
			return false;
		}
		#endregion
	}
}
