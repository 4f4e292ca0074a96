/*
 * Default list filter: it rejects null records, and rejects inactive ones unless IncludeInactive
 * is set. It accepts any typed input.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.LedgersUtil
{
public class ListRecFilter : IListRecFilter
{
	private bool m_includeInactive;

	public ListRecFilter(bool includeInactive)
	{
		m_includeInactive = includeInactive;
	}

	public bool IncludeInactive
	{
		get{return m_includeInactive;}
		// Setting this only affects later checks; it does not reload a list that already uses the
		// filter.
		set{m_includeInactive = value;}
	}

	public virtual bool IsValidListRecToFill(ListRec listRec)
	{
		if(listRec == null)
			return false;
		if(!m_includeInactive && listRec.Inactive)
			return false;
		return true;
	}
	
	public virtual bool ValidatingInput(string input)
	{
	    return true;
	}
}	// class ListRecFilter
}
