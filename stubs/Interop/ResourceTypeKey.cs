// Stands in for the legacy interop layer's resource-type attribute and enums (Sage.Interop), which tie report
// data properties to the host's localised resource entries. Only the names the report DHOs use; the
// numbers are this stand-in's own (0, 1, 2, ...): the host's are not in the tree.
using System;

namespace Sage.Interop
{
	/// <summary>
	/// Ties a report data property to its localised resource entry: resource type, subsection,
	/// subsection key (the report data) and property key, each given as the number of its enum member.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
	public sealed class ResourceTypeKeyAttribute : Attribute
	{
		private readonly int m_type;
		private readonly int m_subsection;
		private readonly int m_subsectionKey;
		private readonly int m_key;

		public ResourceTypeKeyAttribute(int type, int subsection, int subsectionKey, int key)
		{
			m_type = type;
			m_subsection = subsection;
			m_subsectionKey = subsectionKey;
			m_key = key;
		}

		public int Type { get { return m_type; } }
		public int Subsection { get { return m_subsection; } }
		public int SubsectionKey { get { return m_subsectionKey; } }
		public int Key { get { return m_key; } }
	}

	/// <summary>The resource types the report data holders name.</summary>
	public enum ResourceTypes
	{
		EntityPropertyInfo
	}

	/// <summary>The subsections of each resource type.</summary>
	public static class ResourceTypeSubsections
	{
		public enum EntityPropertyInfo
		{
			RulePropertyTable
		}
	}

	/// <summary>The keys within each subsection: the report data names and their property names.</summary>
	public static class ResourceTypeSubsectionKeys
	{
		public enum EntityPropertyInfo
		{
			GLAccountRptData, lId, lIntrnalId, sName, cFunc, nAcctClass, sGifiCode, dYts, dYtc, dForYts, dForYtc, dYtsLY, dYtcLY, dForYtsLY, dForYtcLY, lCurrncyId, bSuppress, bDoBudget, sNameAlt, bDispNotes, sAcctNotes, JourEntryAndAcctRecRptData, dtASDate, tmASTime, sASUserId, sASOrgId, dtJourDate, nModule, nType, sSource, sComment, dExchRate, lRecId, nPymtClass, sComment2, dtCmt2Date, bExported, tJourEnt_lCompId, bAcctEntry, bAfterYEnd, bAEImport, lJEntId, nLineNum, lAcctId, dAmount, dAmountFor, szComment, lAcctDptId, tJEntAct_lCompId, JourEntryBalForwardRptData, dAmt, dAmtFor
		}
	}
}
