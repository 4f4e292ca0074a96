/*
 * Reads a binary temp file of downloaded bank transactions into an OfxHeader and a list of
 * OfxTransaction objects. The file holds one fixed-size header struct followed by fixed-size
 * detail structs, each copied from the raw bytes by pinning the buffer and marshalling. Only
 * transactions that are not deleted and were posted inside the header's start-to-end range go into
 * the list. If none qualify, the list still gets one blank transaction and NoMatched is set.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Support
{
	public class OfxTempFileReader
	{
		private OfxHeader m_ofxHeader;
		private IBasicList m_transList;
		/// <summary>
		/// Scratch transaction that each loop pass fills in. It is replaced after every pass so
		/// that entries already in the list are not overwritten.
		/// </summary>
		private OfxTransaction m_trans;
		
		public OfxTempFileReader()
		{
			Initialize();
		}

		public OfxHeader OfxHeader
		{
			get { return m_ofxHeader; }
			set { m_ofxHeader = value; }
		}

		public IBasicList OfxTransactions
		{
			get { return m_transList; }
			set { m_transList = value; }
		}

		public OfxTransaction OfxTransaction
		{
			get { return m_trans; }
			set { m_trans = value; }
		}

                private bool m_noMatched;
                public bool NoMatched
                {
                    get { return m_noMatched; }
                    set { m_noMatched = value; }
                }
			
        public void OfxReadTempFile()
		{
			SimplyDate simDate;
			String filePath = "";
			filePath = Profile.Instance.OfxTempFile;
			
			// A missing file leaves the header and list as they were.
			if(!File.Exists(filePath))
			{
				return;
			}
			
			BinaryReader binReader = new BinaryReader(File.Open(filePath, FileMode.Open));
			binReader.BaseStream.Position = 0;
			
			Int32 len = Marshal.SizeOf(typeof(WinOfxHeaderStruct));
			
			byte[] buffer = binReader.ReadBytes(len);
			// A file shorter than one header struct is closed and ignored.
			if(buffer.Length < len)
			{
				binReader.Close();
				return;
			}
			GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
			
			WinOfxHeaderStruct ofxStruct = (WinOfxHeaderStruct)Marshal.PtrToStructure(
					handle.AddrOfPinnedObject(), typeof(WinOfxHeaderStruct));
			handle.Free();
			
			OfxHeader.AcctNum = new AcctNum(ofxStruct.acctNum);
			// numTrans controls how many detail records the loop below tries to read.
			OfxHeader.NumOfTransactions = ofxStruct.numTrans;
			OfxHeader.Id = ofxStruct.hdrId;
			simDate = new SimplyDate(ofxStruct.start);
			OfxHeader.Start = simDate.Date;
			simDate = new SimplyDate(ofxStruct.end);
			OfxHeader.End = simDate.Date;
			// The list is cleared only once a full header has been read, so earlier results
			// survive a truncated file.
			OfxTransactions.Clear();
			
			len = Marshal.SizeOf(typeof(WinOfxDetailStruct));
			
			WinOfxDetailStruct detailStruct;
			// The loop trusts numTrans from the header, but stops early when the file runs short.
			for(int i=0; i < ofxStruct.numTrans; i++)
			{
				buffer.Initialize();
				
				buffer = binReader.ReadBytes(len);
				if(buffer.Length < len)
				{
					break;
				}
				handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
				
				detailStruct = (WinOfxDetailStruct)Marshal.PtrToStructure(
						handle.AddrOfPinnedObject(), typeof(WinOfxDetailStruct));
				handle.Free();
			
				OfxTransaction.FITID = detailStruct.fitId;
				simDate = new SimplyDate(detailStruct.datePosted);
				OfxTransaction.Posted = simDate.Date;
				OfxTransaction.Amount = detailStruct.trnAmt;
				OfxTransaction.ChkRefNum = detailStruct.chkRefNum;
				OfxTransaction.TrnTypeString = detailStruct.trnType.ToString();
				// The OFX check type is shown with the spelling "CHEQUE".
				if(OfxTransaction.TrnTypeString.Equals("CHECK"))
				{
					OfxTransaction.TrnTypeString = "CHEQUE";
				}
				// An enum value with no name turns into its number; -1 is displayed as a blank.
				if(OfxTransaction.TrnTypeString.Equals("-1"))
				{
					OfxTransaction.TrnTypeString = " ";
				}
				
				if(!OfxTransaction.TrnTypeString.Equals(""))
				{
					// The absolute amount goes to exactly one side. Which side is decided by
					// ReportOnlineBankingUtil.IsDebit from the transaction type and the sign of
					// the amount.
					if(!ReportOnlineBankingUtil.IsDebit((OFXTRNTYPE_CLASS) OfxTransaction.TrnType,
						OfxTransaction.Amount))
					{
						OfxTransaction.AmountCredit = MiscDll.Fabs(OfxTransaction.Amount);
					}
					else 
					{
						OfxTransaction.AmountDebit = MiscDll.Fabs(OfxTransaction.Amount);
					}
				}
					
				OfxTransaction.Delete = (detailStruct.delete > 0) ? true : false;
				OfxTransaction.Cleared = (detailStruct.cleared > 0) ? true : false;
				OfxTransaction.Desc = detailStruct.description;
				OfxTransaction.Id = detailStruct.sddId;
				OfxTransaction.SDHdrId = detailStruct.sdHdrIdFK;
				
				// Both date bounds are inclusive, and deleted records are skipped even when they
				// fall inside the range.
				if(OfxTransaction.Posted <= OfxHeader.End && OfxTransaction.Posted >= OfxHeader.Start && !OfxTransaction.Delete)
				{
					OfxTransactions.Add(OfxTransaction);
				}
				
				OfxTransaction = new OfxTransaction();
			}
			
			// The placeholder keeps the list non-empty. It is the fresh, unfilled transaction
			// created at the end of the last pass, or the initial one if no detail was read.
			if(OfxTransactions.Count == 0)
			{
				OfxTransactions.Add(OfxTransaction);
				NoMatched = true;
			}

			binReader.Close();
		}

                /// <summary>
                /// Called only from the constructor. It creates an empty header, a scratch
                /// transaction and a list typed for OfxTransaction.
                /// </summary>
                private void Initialize()
                {
                    m_ofxHeader = new OfxHeader();
                    m_trans = new OfxTransaction();
                    m_transList = Sage.Simply.Common.ListUtil.CreateBasicListWithType(typeof(OfxTransaction));
                    m_noMatched = false;
                }
	}
}
