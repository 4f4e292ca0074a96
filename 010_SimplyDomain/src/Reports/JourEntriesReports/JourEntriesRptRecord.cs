/*
 * Extends the in-memory line record with the header data of a stored journal entry: entry id,
 * module, entry type, date, source, company, account and user. Derived strings such as JENumString
 * and SourceRecordDispString are computed from these fields on each read. CopyTo copies the base
 * fields first and then its own. GetPropertyValue answers its own names and passes the rest to the
 * base lookup.
 */
using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.JourEntriesReports
{
	[Serializable]
	public class JourEntriesRptRecord : InMemJourEntriesRptRecord
	{
		private int m_JEId;
		private short m_JEModule;
		private int m_JEEntryType;
		private short m_hdrType;
		private short m_pymtClass;
		private DateTime? m_JEDate = null;
		private string m_source = "";
		private int m_compId;
		private string m_companyName = "";
		private int m_acctId;
		private string m_userId = "";
		private bool m_showUserId = false;

		public JourEntriesRptRecord()
		{
		}

		#region Properties

		/// <summary>
		/// Formatted from id, module and entry type each time it is read; it has no stored value
		/// and no setter.
		/// </summary>
		public string JENumString
		{
			get
			{
				return ReportJourEntryUtil.GetJourNumDisplayString(this.m_JEId, this.m_JEModule, this.m_JEEntryType);
			}
		}

		public DateTime? JEDate
		{
			get
			{
				return m_JEDate;
			}
			set
			{
				m_JEDate = value;
			}
		}

		public int JEId
		{
			get
			{
				return m_JEId;
			}
			set
			{
				m_JEId = value;
			}
		}

		public short JEModule
		{
			get
			{
				return m_JEModule;
			}
			set
			{
				m_JEModule = value;
			}
		}

		public int JEEntryType
		{
			get
			{
				return m_JEEntryType;
			}
			set
			{
				m_JEEntryType = value;
			}
		}

		public short HdrType
		{
			get
			{
				return m_hdrType;
			}
			set
			{
				m_hdrType = value;
			}
		}

		public short PymtClass
		{
			get
			{
				return m_pymtClass;
			}
			set
			{
				m_pymtClass = value;
			}
		}

		public string Source
		{
			get
			{
				return m_source;
			}
			set
			{
				m_source = value;
			}
		}

		public string SourceDispString
		{
			get
			{
				// Always ends in a comma, even when Source is empty; e.g. source Inv-12 gives
				// Inv-12,.
				return this.m_source + ",";
			}
		}

		public string SourceRecordDispString
		{
			get
			{
				// Joins source and record name with a comma and a space; e.g. source 104 and
				// record name Main give 104, Main.
				return this.SourceDispString + " " + this.RecordName;
			}
		}

		public int CompId
		{
			get
			{
				return m_compId;
			}
			set
			{
				m_compId = value;
			}
		}

		public string CompanyName
		{
			get
			{
				return m_companyName;
			}
			set
			{
				m_companyName = value;
			}
		}

		public int AcctId
		{
			get
			{
				return m_acctId;
			}
			set
			{
				m_acctId = value;
			}
		}

		public string UserId
		{
			get
			{
				return m_userId;
			}
			set
			{
				m_userId = value;
			}
		}

		public bool ShowUserId
		{
			get
			{
				return m_showUserId;
			}
			set
			{
				m_showUserId = value;
			}
		}

		#endregion

		protected override void CopyTo(object obj)
		{
			// The base copy runs first, then the header fields complete it. The target must be a
			// JourEntriesRptRecord or the cast throws.
			base.CopyTo (obj);

			JourEntriesRptRecord rec = (JourEntriesRptRecord)obj;
			rec.JEDate = this.JEDate;
			rec.JEId = this.JEId;
			rec.JEModule = this.JEModule;
			rec.JEEntryType = this.JEEntryType;
			rec.HdrType = this.HdrType;
			rec.PymtClass = this.PymtClass;
			rec.Source = this.Source;
			rec.CompId = this.CompId;
			rec.CompanyName = this.CompanyName;
			rec.AcctId = this.AcctId;
			rec.UserId = this.UserId;
			rec.ShowUserId = this.ShowUserId;
		}

		public override object Clone()
		{
			// Creating this type keeps the header fields on the clone.
			JourEntriesRptRecord clone = new JourEntriesRptRecord();
			CopyTo(clone);
			return clone;
		}

		public override object GetPropertyValue(String property)
		{
			switch (property)
			{
				case "JENumString":
					return this.JENumString;
				case "JEDate":
					return this.JEDate;
				case "JEId":
					return this.JEId;
				case "JEModule":
					return this.JEModule;
				case "JEEntryType":
					return this.JEEntryType;
				case "HdrType":
					return this.HdrType;
				case "PymtClass":
					return this.PymtClass;
				case "Source":
					return this.Source;
				case "SourceDispString":
					return this.SourceDispString;
				case "SourceRecordDispString":
					return this.SourceRecordDispString;
				case "CompId":
					return this.CompId;
				case "CompanyName":
					return this.CompanyName;
				case "AcctId":
					return this.AcctId;
				case "UserId":
					return this.UserId;
				case "ShowUserId":
					return this.ShowUserId;

				default:
					// Names not handled here go to the base record lookup, which ends in the
					// reflection fallback.
					return base.GetPropertyValue(property);
			}
		}
	}
}
