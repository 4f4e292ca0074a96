/*
 * Supplies project terminology for one language on top of FreeFormTerm: the fixed keys "project"
 * and "projects", a current name taken from the open company's names for that language or
 * "Project" when no connection is open, and a plural made by appending "s". RecreateCurrAndPlural
 * splits the stored Curr value into m_curr and m_curr_plur. It does this by comparing Curr against
 * the localized default project names that DefaultTermList builds.
 */
using System.Collections.Generic;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;

namespace Simply.Domain.Setup
{
	public class ProjectTerm : FreeFormTerm
	{
		public	ProjectTerm(SimplyLanguage language)
			:base(language)
		{
		}

		protected override string CreateKey(SimplyLanguage language)
		{
			return "project";
		}

		protected override string CreateKeyPlur(SimplyLanguage language)
		{
			return "projects";
		}

		protected override string CreateCurrPlur(SimplyLanguage language)
		{
			return CreateCurr(language) + "s";
		}

		protected override string CreateCurr(SimplyLanguage language)
		{
			if (ConnectionManager.Instance.IsConnectionOpen)
				return CompNames.Instance.GetByLanguage(language).ProjectName;
			else
				return "Project";
		}

		protected override void RecreateCurrAndPlural()
		{
			// Each default name is tried in order, and the first match sets both fields and
			// returns. The two English "property" checks do not depend on termKey, so with this
			// non-empty list they are decided on the first pass.
			foreach (string termKey in DefaultTermList)
			{
				// We know there is an error in pre-8.0 that might have caused the CurrPlur value to be the same as Curr (e.g. "Property(s") causing the Curr empty("(")
				// So we fix it by implictly checking the english Curr value "Property(s)"
				if (m_language == SimplyLanguage.LANGUAGE.ENGLISH && Curr.ToLower() == "properties")
				{
					m_curr_plur = Curr;
					// Keeps the case of the first letter: "Properties" gives "Property", while
					// "properties" gives "property".
					m_curr = Curr[0] == 'P' ? "Property" : "property" ;
					return;
				}

				if (m_language == SimplyLanguage.LANGUAGE.ENGLISH &&  Curr.ToLower() == "property")
				{
					m_curr = Curr;
					m_curr_plur = Curr[0] == 'P' ? "Properties" : "properties";
					return;
				}

				// Contains ignores case, but only an exact-length match or one extra trailing
				// lowercase "s" is accepted; otherwise the loop goes on to the next default name.
				if (Curr.ToLower().Contains(termKey.ToLower()))
				{
					// Example with a default name "Job": Curr "Job" gives the singular "Job" and
					// plural "Jobs". Curr "Jobs" has length 3 + 1 and ends in "s", so it becomes
					// the plural and "Job" the singular. French "fonds" keeps the same word for
					// both forms.
					if (Curr.Length == termKey.Length)
					{
						// Curr = Boot
						m_curr = Curr;

						// Default plural
						if (m_language == SimplyLanguage.LANGUAGE.FRENCH && Curr.ToLower() == "fonds")
							m_curr_plur = Curr;
						else
							m_curr_plur = Curr+"s";

						return;
					}
					else if (Curr.Length == termKey.Length + 1 && Curr[Curr.Length-1] == 's' && Curr.ToLower() != "fondss")
					{
						// Curr = Car(s)
						m_curr_plur = Curr ;

						// Singular
						m_curr = Curr.Substring(0, termKey.Length);
						return;
					}
				}
			}

			// use curr as plur
			m_curr_plur = Curr;
			// No default name matched, so the same text serves as both singular and plural.
			m_curr = Curr;
		}

		protected override List<string>  DefaultTermList
		{
			get
			{
				// A new list is built on each read, and m_language is passed to every lookup, so
				// the names follow this term's language.
				return new List<string>()
				{
					SimplyLanguage.Instance.GetString("Misc","PROJNAME_OTHER",m_language),
					SimplyLanguage.Instance.GetString("Misc","PROJNAME_ACCOMMODATION",m_language),
					SimplyLanguage.Instance.GetString("Misc","PROJNAME_AGRICULTURE_",m_language),
					SimplyLanguage.Instance.GetString("Misc","PROJNAME_CONSTR_CONTR",m_language),
					SimplyLanguage.Instance.GetString("Misc","PROJNAME_MED_DENT",m_language),
					SimplyLanguage.Instance.GetString("Misc","PROJNAME_NON_PROFIT",m_language),
					SimplyLanguage.Instance.GetString("Misc","PROJNAME_REAL_ESTATE",m_language)
				};
			}
		}
	}
}
