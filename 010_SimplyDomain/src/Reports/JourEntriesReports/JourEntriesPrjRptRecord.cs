/*
 * Holds one project allocation of a journal report line: project id, display name, home amount and
 * foreign amount. Like the line record, it answers lookups by property name. ProjNameWithDash
 * gives a dash-prefixed form of the name for display.
 */
using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.JourEntriesReports
{
	[Serializable]
	public class JourEntriesPrjRptRecord : IPropValLookup
	{
		private int m_prjId;
		private string m_prjName = "";
		/// <summary>
		/// Home-currency share: either the allocation's own amount or the line amount times its
		/// percent.
		/// </summary>
		private double m_projAmt = 0;
		private Money m_projForeignAmt;

		public JourEntriesPrjRptRecord()
		{
		}

		#region Properties
		public int PrjId
		{
			get
			{
				return m_prjId;
			}
			set
			{
				m_prjId = value;
			}
		}

		public string ProjName
		{
			get
			{
				return m_prjName;
			}
			set
			{
				m_prjName = value;
			}
		}

		public string ProjNameWithDash
		{
			get
			{
				// An empty name stays empty rather than becoming a lone dash; e.g. Alpha becomes -
				// Alpha.
				if(this.m_prjName.Length != 0)
					return "- " + this.m_prjName;
				return this.m_prjName;
			}
		}

		public double ProjAmt
		{
			get
			{
				return m_projAmt;
			}
			set
			{
				m_projAmt = value;
			}
		}

		public Money ProjForeignAmt
		{
			get
			{
				return m_projForeignAmt;
			}
			set
			{
				m_projForeignAmt = value;
			}
		}
		#endregion

		protected virtual void CopyTo(Object obj)
		{
			JourEntriesPrjRptRecord rec = (JourEntriesPrjRptRecord)obj;
			rec.m_prjId = this.m_prjId;
			rec.ProjName = this.ProjName;
			rec.ProjAmt = this.ProjAmt;
			rec.ProjForeignAmt = this.ProjForeignAmt;
		}

		public object Clone()
		{
			JourEntriesPrjRptRecord clone = new JourEntriesPrjRptRecord();
			CopyTo(clone);
			return clone;
		}

		public object GetPropertyValue(String property)
		{
			switch(property)
			{
				case "PrjId":
					return this.PrjId;
				case "ProjName":
					return this.ProjName;
				case "ProjNameWithDash":
					return this.ProjNameWithDash;
				case "ProjAmt":
					return this.ProjAmt;
				case "ProjForeignAmt":
					return this.ProjForeignAmt;
			}
			// Names not matched by the switch fall through to the reflection helper.
			return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
		}
	}
}
