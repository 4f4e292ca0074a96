using System.Collections;

namespace Sage.Simply.Common
{
	/// <summary>
	/// This class provides respective interfaces for inserting/removing/checking empty for each
	/// Line in DataGridtable, and methods that are common to all DataGridLines.
	/// </summary>
	public abstract class DataGridLine : IDataGridRow, IEmptyCheck
	{
		protected DataGridLine()
		{
		}

		bool m_isEdited;

		#region IDataGridRow interface implementation
		public virtual bool IsEdited
		{
			set 
			{
				this.m_isEdited = value;
			}
			get 
			{
				return m_isEdited;
			}
		}

		public virtual bool CanRemove
		{
			get
			{
				return true;
			}
		}

		protected virtual IList LinesCollection
		{
			get
			{
				// This base version returns null, so ResetIsEditedFlag, LinesCollectionEdited and
				// RemoveDataGridLineAtPosition throw unless a subclass overrides it.
				return null;
			}
		}

		public static bool IsAnyLineEdited(IList lines)
		{
			// Every element must be a DataGridLine, or the cast throws.
			foreach(DataGridLine line in lines)
			{
				if (line.IsEdited)
				{
					return true;
				}
			}
			return false;
		}

		public virtual bool CanInsert()
		{
			return true;
		}

		public virtual DataGridLine AddDataGridLineAtPosition(int position)
		{
			return null;
		}

		public virtual bool RemoveDataGridLineAtPosition(int position)
		{
			// The last line cannot be removed. This keeps the trailing entry line in place.
			if (position == this.LinesCollection.Count - 1)
				return false;
			return true;
		}


		#endregion

		#region IEmptyCheck interface implementation

		public virtual bool IsEmpty()
		{
            // A line counts as empty when it has not been edited.
            return !IsEdited;	
		}

		#endregion
		
		/// <summary>
		/// Set IsEdited to false for all lines.  Usually invoked after the PO,SO,CD is saved
		/// </summary>
		public void ResetIsEditedFlag()
		{
			foreach(DataGridLine line in this.LinesCollection)
			{
				line.IsEdited = false;
			}
		}

		/// <summary>
		/// Return true if any line in LinesCollection is edited.
		/// </summary>
		/// <returns></returns>
		public bool LinesCollectionEdited()
		{
			foreach(DataGridLine line in this.LinesCollection)
			{
				if (line.IsEdited)
				{
					return true;
				}
			}
			return false;
		}

		public virtual bool ReadOnly
		{
			get
			{
				return false;
			}
			// This setter ignores its value. Subclasses must override it to store anything.
			set
			{
			}
		}

		public virtual bool IsErrorState
		{
			get
			{ 
				return false;
			}
			set
			{
			}
		}
	}
}
