using System;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// Decides how a field value is merged with the value stored on disk.
	/// </summary>
	public class MergeHelper
	{
		/// <summary>
		/// Determines the merge action for a single field.
		/// </summary>
		/// <param name="fieldChanged">Whether the field was changed locally.</param>
		/// <param name="originalValue">The value originally read.</param>
		/// <param name="diskValue">The value currently stored.</param>
		/// <param name="myValue">The local value.</param>
		/// <returns>The action to take for the field.</returns>
		public static MergeAction Merge( bool fieldChanged, object originalValue, object diskValue, object myValue )
		{
			MergeAction action = MergeAction.None;
			// An unchanged field is compared by its current local value, so a disk value that
			// differs from it is pulled in.
			if( !fieldChanged )
				originalValue = myValue;
			if( !Object.Equals( originalValue, diskValue ) )
			{
				// For example, if the original was 5, the local value is 7 and disk now holds 6,
				// then a changed field fails. An unchanged field whose disk value has moved gives
				// PullValue. Equal values give None.
				if( fieldChanged )
					action = MergeAction.Fail;
				else
					action = MergeAction.PullValue;
			}
			return action;
		}

        /// <summary>
        /// Determines the merge action for a single field.
        /// </summary>
        /// <param name="fieldChanged">Whether the field was changed locally.</param>
        /// <param name="originalValue">The value originally read.</param>
        /// <param name="diskValue">The value currently stored.</param>
        /// <param name="myValue">The local value.</param>
        /// <param name="failIfMergeRequired"> when set to true, PullValue merge rule results in a Merge failure </param>
        /// <returns>The action to take for the field.</returns>
        public static MergeAction Merge(bool fieldChanged, object originalValue, object diskValue, object myValue, bool failIfMergeRequired)
        {
            MergeAction action = MergeHelper.Merge(fieldChanged, originalValue, diskValue, myValue);
            if (action == MergeAction.PullValue)
            {
                if (failIfMergeRequired)
                    action = MergeAction.Fail;
            }
            return action;
        }
	}
}
