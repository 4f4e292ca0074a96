/*
 * Base for search options: each reports its search type and selected key, saves changed options
 * and validates itself through ChecksOut.
 */
using Simply.Framework.Domain;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Simply.Domain.MiscFeatures
{
	public abstract class SearchOption : ValidatingComponentNonData
	{
		public abstract SearchModel.SearchType SearchType
		{
			get;
		}

		public abstract object SelectedKey
		{
			get;
		}

		public abstract void SaveOptionsIfChanged();
		public abstract bool ChecksOut();
	}
}
