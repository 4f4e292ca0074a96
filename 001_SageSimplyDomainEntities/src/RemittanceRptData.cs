/*
 * Carries one row of remittance report data in plain private fields, with no DHO behind it, and
 * copies rows and lists of rows. Clone makes a memberwise copy of a row.
 * RemittanceRptDataList.Clone builds a new list and fills it through CopyTo, which passes the work
 * entirely to BasicList.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	namespace Reports
	{
		// <summary>
		/// This class holds the data used for the Remittance Report.
		/// </summary>
		// =============================================================
		[Serializable]
		public class RemittanceRptData :
			ICloneable
		{
			/// <summary>
			/// These are plain fields with C# defaults: the ints start at 0, the doubles at 0.0,
			/// the nullable dates at null and OpenBalanceRow at false.
			/// </summary>
			private int m_lPayAuthId;
			private int m_lRemitId;
			private double m_dAmt;
			private double m_dAdjAmt;
			private double m_dPayAmt;
			private double m_dBalance;
			private int m_lITRecId;
			private DateTime? m_dtDate;
			private DateTime? m_dtUsingDate;
			private int m_lChequeId;
			private int m_lEmpId;
			private int m_lJobCatId;
			/// <summary>
			/// Set to empty strings, so ChequeNum and Description are not null on a new row unless
			/// a caller sets them to null.
			/// </summary>
			private string m_sChequeNum = "";
			private string m_sDescription = "";
			private bool m_bOpenBalanceRow;

			public int PayAuthId
			{
				get { return m_lPayAuthId;  }
				set { m_lPayAuthId = value; }
			}
			
      public int RemitId
			{
				get { return m_lRemitId;  }
				set { m_lRemitId = value; }
			}
			
      public double Amount
			{
				get { return m_dAmt;  }
				set { m_dAmt = value; }
			}
			
      public double AdjustAmount
			{
				get { return m_dAdjAmt;  }
				set { m_dAdjAmt = value; }
			}
			
      public double PaymentAmount
			{
				get { return m_dPayAmt;  }
				set { m_dPayAmt = value; }
			}
			
      public double Balance
			{
				get { return m_dBalance;  }
				set { m_dBalance = value; }
			}

			public int ITRecId
			{
				get { return m_lITRecId;  }
				set { m_lITRecId = value; }
			}

			public DateTime? Date
			{
				get { return m_dtDate;  }
				set { m_dtDate = value; }
			}

			public DateTime? UsingDate
			{
				get { return m_dtUsingDate;  }
				set { m_dtUsingDate = value; }
			}
        
			public int ChequeId
			{
				get { return m_lChequeId;  }
				set { m_lChequeId = value; }
			}
        
			public string ChequeNum
			{
				get { return m_sChequeNum;  }
				set { m_sChequeNum = value; }
			}
        
			public string Description
			{
				get { return m_sDescription;  }
				set { m_sDescription = value; }
			}
        
			public int EmployeeId
			{
				get { return m_lEmpId;  }
				set { m_lEmpId = value; }
			}
        
			public int JobCatId
			{
				get { return m_lJobCatId;  }
				set { m_lJobCatId = value; }
			}

			public bool OpenBalanceRow
			{
				get { return m_bOpenBalanceRow;  }
				set { m_bOpenBalanceRow = value; }
			}

			/// <summary>
			/// MemberwiseClone copies every field. Each field is a value type, a nullable date or
			/// an immutable string, so changing the copy's fields leaves the source row untouched.
			/// </summary>
			public virtual Object Clone()
			{
				RemittanceRptData retRptData = this.MemberwiseClone() as RemittanceRptData;
				return retRptData;
			}
		}
        
		// =============================
		// Class used to hold a collection
		public class RemittanceRptDataList : BasicList<RemittanceRptData>
		{
			public override Object Clone()
			{
				RemittanceRptDataList retList = new RemittanceRptDataList();
				// The new list is filled through the CopyTo override below. Whatever
				// BasicList.CopyTo does with elements decides whether rows are shared or copied.
				CopyTo(retList);

				return retList;
			}

			public override void CopyTo(BasicList<RemittanceRptData> list)
			{
				base.CopyTo (list);
			}
		}
	}
}
