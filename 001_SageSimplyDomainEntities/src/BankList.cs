using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// provides list of banks supported for OFX integration with Simply
	/// </summary>
	public class BankList
	{
		// these constants are the supported bank IDs
		private const short TDBANK =		0;
		/// <summary>
		/// These ids are compared against BankID in GetBankInfoByID, so each must be unique.
		/// </summary>
		private const short OTHERBANK =		1;
		private const short DESJARDINS =	2;
		private const short NATBANK =		3;
		private const short CIBC =			4;
		private const short ROYAL =			5;

		/// <summary>
		/// initializes the list of banks supported
		/// </summary>
		private static StringIdToValueMap[] m_bankList = new StringIdToValueMap[]{
			new StringIdToValueMap("OFX_BANK1", new BankInfo(TDBANK
														,"tdlogo"
														,"OFX_BANKHOME_URL"
														,"OFX_BANK1_URL"
														,"OFX_BANK1_DFLT_BANKID"))
			,new StringIdToValueMap("OFX_BANKOTHER", new BankInfo(OTHERBANK
														,""
														,"OFX_BANKOTHERHOME_URL"
														,"OFX_BANKOTHER_URL"
														,"OFX_BANKOTHER_DFLT_BANKID"))
			,new StringIdToValueMap("OFX_BANK2", new BankInfo(DESJARDINS
														,"desjlogo"
														,"OFX_BANKHOME2_URL"
														,"OFX_BANK2_URL"
														,"OFX_BANK2_DFLT_BANKID"))
			,new StringIdToValueMap("OFX_BANK3", new BankInfo(NATBANK
														,"nblogo"
														,"OFX_BANKHOME3_URL"
														,"OFX_BANK3_URL"
														,"OFX_BANK3_DFLT_BANKID"))
			,new StringIdToValueMap("OFX_BANK4", new BankInfo(CIBC
														,"cibclogo"
														,"OFX_BANKHOME4_URL"
														,"OFX_BANK4_URL"
														,"OFX_BANK4_DFLT_BANKID"))
			,new StringIdToValueMap("OFX_BANK5", new BankInfo(ROYAL
														,"rblogo"
														,"OFX_BANKHOME5_URL"
														,"OFX_BANK5_URL"
														,"OFX_BANK5_DFLT_BANKID"))
		};

		/// <summary>
		/// returns a list of the banks which are currently supported for OFX integration
		/// </summary>
		/// <returns>list of banks supported</returns>
		public static ListItemCollection GetBankListCollection()
		{
			ListItemCollection listItemCollection = new ListItemCollection();
			for(short index = 0; index < m_bankList.GetLength(0); index++)
			{
				StringIdToValueMap map = m_bankList[index];
				// Shows the localized bank name and stores the bank id as the item value.
				listItemCollection.AddOneDataLine(SimplyLanguage.Instance.GetString("ofx", map.StringID), ((BankInfo)(map.ValueMember)).BankID);
			}
			return listItemCollection;
		}

		/// <summary>
		/// find the bank logo given the index
		/// </summary>
		/// <returns>bitmap file name</returns>
		public static String GetBankLogo(short indexSelect)
		{
			// Takes an array position, not a bank id. Out-of-range positions give an empty name.
			if(indexSelect>=0 && indexSelect < m_bankList.GetLength(0))
			{
				return ((BankInfo)(m_bankList[indexSelect].ValueMember)).BitmapFile;
			}
            return "";
		}

		/// <summary>
		/// find the bank info given the id
		/// </summary>
		/// <returns>bank information object</returns>
		public static BankInfo GetBankInfoByID(short id)
		{
			// Linear search; returns the first match, or null when the id is unknown.
			for(int index = 0 ; index < m_bankList.GetLength(0); index++)
			{
				if(id == ((BankInfo)(m_bankList[index].ValueMember)).BankID)
				{
					return (BankInfo)(m_bankList[index].ValueMember);
				}
			}
			//did not find return
			return null;
		}

		//just returns the index to BankCombo selected by default
		public static short DefaultBankSelected()
		{
			// Index 1 is the "other bank" entry in the current array order; reordering the array
			// changes which bank this selects.
			return 1;
		}

	}
}
