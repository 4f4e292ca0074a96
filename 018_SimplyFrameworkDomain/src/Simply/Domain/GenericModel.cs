using Sage.Simply.Common;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Framework.Domain;

namespace Simply.Domain
{
	/// <summary>
	/// Abstract base class for a <see cref="Sage.DALRONO.ACS.Framework.BusinessLogic.ValidatingComponent"/>
	/// </summary>
	public abstract class GenericModel : ValidatingComponentNonData, IDirtyFlag
	{
		#region Protected Fields
		/// <summary>
		/// Defines the beginning offset ID for all windows.
		/// </summary>
		protected const int FOCUS_ID_BEGIN = 100;
		#endregion

		#region Singleton
		/// <summary>
		/// A singleton instance of this class that represents an 
		/// empty model object.
		/// </summary>
		private static GenericModel m_nullModel;

		/// <summary>
		/// The model used for child classes of GenericModel.
		/// </summary>
		private class GenericModelNull : GenericModel
		{ }
		#endregion

		#region Variables
		//default to 0 which helps so all window types don't have to override this
		//to start their ID's from a dammed 0.
		private short m_focus;
		/// <summary>
		/// Set by derived models when the user edits a value and read by dialogs to enable OK.
		/// </summary>
		private bool m_dirty;
		private bool m_UIToUpdate;
		#endregion

		#region Properties
		/// <summary>
		/// Gets/sets the focus ID of the window bound to this model.
		/// Default is '0' to represent non set but, if not overridden 
		/// then will allow a window type to start off at '0'.
		/// </summary>
		public short FocusID
		{
			get { return m_focus; }
			set { m_focus = value; }
		}

		/// <summary>
		/// This flag is used to skip certain screen update. For example, If a window supports a 
		/// feature with two tab pages where the second tab page has a datagrid to display
		/// missing param data. The requirement is that whenever the first tab is redrawn
		/// and the datagrid is redrawn as well. To skip the datagrid refresh, this flag
		/// will be used.
		/// </summary>
		public bool UIToUpdate
		{
			get { return m_UIToUpdate; }
			set { m_UIToUpdate = value; }
		}

		/// <summary>
		/// Used by the calling code of PropertyChanged to determine whether the 
		/// <see cref="Sage.DALRONO.ACS.Framework.UserInterface.IPropertyControl"/> has snapshotted the model,
		/// or in other words, this is used to determine whether or not the model has been 
		/// modified by the user.
		/// </summary>
		public virtual bool IsDirty
		{
			get { return m_dirty; }
			set { m_dirty = value; }
		}
		/// <summary>
		/// Gets a singleton instance of this class that represents an empty model.
		/// </summary>
		public static GenericModel Null
		{
			get
			{
				// The empty model is created lazily and shared; it is never reset.
				if( m_nullModel == null )
				{
					m_nullModel = new GenericModelNull();
				}
				return m_nullModel;
			}
		}
		#endregion

		#region Methods
		public UserWindowMetric GetUserWindowMetric( string windowName )
		{
			UserWindowMetricList metrics = new UserWindowMetricList();
			// Loads the metrics saved for the current user and this window name; only the first
			// match is used.
			metrics.Load( new WindowMetricByUserAndNameFilter( User.Instance.ID, windowName ) );
			if( metrics.Count >= 1 )
			{
				UserWindowMetric metric = metrics[0];
				// The metric is detached from the list before being returned so the caller owns it
				// alone.
				metrics.Remove(metric);
				return metric;
			}
			// Null means no size was saved yet for this window and user.
			return null;
		}


		public void SaveUserWindowMetric( UserWindowMetric metric )
		{
			// The save runs inside the system transaction manager so it commits or rolls back as
			// one unit.
			SimplySystem.Instance.TransactionManager.DoTransaction(
				new BoolTransactionMethodWithParam( SaveUserWindowMetricToDatabase ), metric );
		}


		/// <summary>
		/// Gets the tooltip string for the go home button on the window manager's toolbar.
		/// This is the model the toolbar uses to set the string.
		/// </summary>
		public string GetGotoHomeWindowTooltip()
		{
			return SimplyLanguage.Instance.GetString( "Toolbar", "TB_TIP_HOME" );
		}

		/// <summary>
		/// Allows child windows define extra cleanup functionality for when the form is closed.
		/// </summary>
		public virtual void FormClosed()
		{
			return ;
		}

		/// <summary>
		/// Returns whether a window wants to be allowed to close, by returning 
		/// true or false.  Very handy for dialogs where required setup hasn't been
		/// done yet, or for forcing a user to set things up properly (editing new company setup).
		/// </summary>
		public virtual bool CannotClose()
		{
			return false;
		}
		#endregion
		
		#region Clone
		/// <summary>
		/// Returns the empty model; child classes override this to clone themselves.
		/// </summary>
		/// <returns>The cloned object(s).</returns>
		public override object Clone()
		{
			// The base clone returns the shared empty model, not a copy; a derived model that
			// needs a real snapshot must override Clone.
			return GenericModel.Null;
		}
		#endregion

		#region Protected Methods
		protected virtual bool SaveUserWindowMetricToDatabase( object metric )
		{
			// The argument is expected to be a UserWindowMetric; any other type leaves
			// actualMetric null.
			UserWindowMetric actualMetric = metric as UserWindowMetric;
			// An ID of 0 marks a metric not yet stored, so it is stamped with the current user
			// before the first save.
			if( actualMetric.ID == 0 )
			{
				actualMetric.UserId = User.Instance.ID;
			}
			actualMetric.Save();
			return true;
		}
		#endregion
	}
}
