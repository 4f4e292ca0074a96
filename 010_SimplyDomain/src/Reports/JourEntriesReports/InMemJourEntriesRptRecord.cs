/*
 * Holds one account line of an in-memory journal entry report: its amounts, texts, display flags
 * and a list of project allocations. The report framework reads values by property name through
 * GetPropertyValue, so a property a layout uses by name needs a case there; unlisted names go to a
 * reflection fallback. JourEntriesRptRecord extends it with journal header data and chains both
 * CopyTo and GetPropertyValue back to this class.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.JourEntriesReports
{
	[Serializable]
	public class InMemJourEntriesRptRecord : ICloneable, IPropValLookup
	{
		/// <summary>
		/// Position of the line within its journal edit, starting at 1; the builder sorts on it.
		/// </summary>
		private int m_acctLineNum;
		private int m_currId;
		private string m_recordName = "";
		private int m_RecId;
		private string m_acctNumString = "";
		private string m_acctDesc = "";
		/// <summary>
		/// Credits and debits come from the line's home amount. In the builder, a nonzero credit
		/// also indents the description and the comment.
		/// </summary>
		private double m_credits;
		private double m_debits;
		/// <summary>
		/// Left unset by the builder when the line's foreign amount is zero.
		/// </summary>
		private Money m_foreignAmount;
		private double m_exchangeRate;
		private string m_acctLineComment = "";
		/// <summary>
		/// The builder fills this and AdditionalField from the edit's DateComment2 and Comment2; by
		/// default they are null and empty.
		/// </summary>
		private DateTime? m_additionalDate = null;
		private string m_additionalField = "";
		private bool m_showExchangeRate;
		private bool m_showAdditionalInfo;
		/// <summary>
		/// Stays null until the first project allocation is added.
		/// </summary>
		private List<JourEntriesPrjRptRecord> m_projectInfo;

		public InMemJourEntriesRptRecord()
		{
		}

		public int AcctLineNum
		{
			get
			{
				return m_acctLineNum;
			}
			set
			{
				m_acctLineNum = value;
			}
		}

		public int CurrId
		{
			get
			{
				return m_currId;
			}
			set
			{
				m_currId = value;
			}
		}

		public string RecordName
		{
			get
			{
				return m_recordName;
			}
			set
			{
				m_recordName = value;
			}
		}

		public int RecId
		{
			get
			{
				return m_RecId;
			}
			set
			{
				m_RecId = value;
			}
		}

		public string AcctNumString
		{
			get
			{
				return m_acctNumString;
			}
			set
			{
				m_acctNumString = value;
			}
		}

		public string AcctDesc
		{
			get
			{
				return m_acctDesc;
			}
			set
			{
				m_acctDesc = value;
			}
		}

		public double Credits
		{
			get
			{
				return m_credits;
			}
			set
			{
				m_credits = value;
			}
		}

		public double Debits
		{
			get
			{
				return m_debits;
			}
			set
			{
				m_debits = value;
			}
		}

		public Money ForeignAmount
		{
			get
			{
				return m_foreignAmount;
			}
			set
			{
				m_foreignAmount = value;
			}
		}

		public double ExchangeRate
		{
			get
			{
				return m_exchangeRate;
			}
			set
			{
				m_exchangeRate = value;
			}
		}

		public string AcctLineComment
		{
			get
			{
				return m_acctLineComment;
			}
			set
			{
				m_acctLineComment = value;
			}
		}

		public DateTime? AdditionalDate
		{
			get
			{
				return m_additionalDate;
			}
			set
			{
				m_additionalDate = value;
			}
		}

		public string AdditionalField
		{
			get
			{
				return m_additionalField;
			}
			set
			{
				m_additionalField = value;
			}
		}

		public List<JourEntriesPrjRptRecord> ProjectInfo
		{
			get
			{
				return m_projectInfo;
			}
			set
			{
				m_projectInfo = value;
			}
		}

		public bool ShowExchangeRate
		{
			get
			{
				return m_showExchangeRate;
			}
			set
			{
				m_showExchangeRate = value;
			}
		}

		public bool ShowAdditionalInfo
		{
			get
			{
				return m_showAdditionalInfo;
			}
			set
			{
				m_showAdditionalInfo = value;
			}
		}

		/// <summary>
		/// Copies every field onto the target, which must be this type or a subclass for the cast
		/// to succeed. The ProjectInfo list reference is assigned, so the copy and the source share
		/// one list.
		/// </summary>
		protected virtual void CopyTo(object obj)
		{
			InMemJourEntriesRptRecord rec = (InMemJourEntriesRptRecord)obj;
			rec.AcctLineNum = this.AcctLineNum;
			rec.CurrId = this.CurrId;
			rec.RecId = this.RecId;
			rec.RecordName = this.RecordName;
			rec.AcctNumString = this.AcctNumString;
			rec.AcctDesc = this.AcctDesc;
			rec.Credits = this.Credits;
			rec.Debits = this.Debits;
			rec.ForeignAmount = this.ForeignAmount;
			rec.ExchangeRate = this.ExchangeRate;
			rec.AcctLineComment = this.AcctLineComment;
			rec.AdditionalDate = this.AdditionalDate;
			rec.AdditionalField = this.AdditionalField;
			rec.ShowExchangeRate = this.ShowExchangeRate;
			rec.ShowAdditionalInfo = this.ShowAdditionalInfo;
			rec.ProjectInfo = ProjectInfo;
		}

		public virtual object Clone()
		{
			JourEntriesRptRecord clone = new JourEntriesRptRecord();
			CopyTo(clone);
			return clone;
		}

		/// <summary>
		/// Known names are answered by the switch. Any other name, including one a subclass adds
		/// without overriding, goes to the reflection helper.
		/// </summary>
		public virtual object GetPropertyValue(String property)
		{
			switch(property)
			{
				case "AcctLineNum":
					return AcctLineNum;
				case "CurrId":
					return CurrId;
				case "RecId":
					return RecId;
				case "RecordName":
					return RecordName;
				case "AcctNumString":
					return AcctNumString;
				case "AcctDesc":
					return AcctDesc;
				case "Credits":
					return Credits;
				case "Debits":
					return Debits;
				case "ForeignAmount":
					return ForeignAmount;
				case "ExchangeRate":
					return ExchangeRate;
				case "AcctLineComment":
					return AcctLineComment;
				case "AdditionalDate":
					return AdditionalDate;
				case "AdditionalField":
					return AdditionalField;
				case "ProjectInfo":
					return ProjectInfo;
				case "ShowExchangeRate":
					return ShowExchangeRate;
				case "ShowAdditionalInfo":
					return ShowAdditionalInfo;
				default:
					return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
			}
		}
	}
}
