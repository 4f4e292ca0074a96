/*
 * Runs a command by raising OnCommand with the stored CommandParameter; Execute only calls
 * DoCommand, and nothing is raised when no handler is attached.
 */
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
	/// <summary>
	/// BaseBusinessOperationHandler is the base class for all BLL business handlers.
	/// </summary>
	public class BaseBusinessOperationHandler
	{
		#region Event Handlers
		public event BusinessCommandEventHandler OnCommand;
		#endregion
		
		#region Private Member Variables
		private object m_Param;
		#endregion

		#region Public Methods
		/// <summary>
		/// Virtual so a subclass can add work around raising the event.
		/// </summary>
		public virtual void Execute()
		{
			DoCommand();
		}

		public void DoCommand()
		{
			if (OnCommand != null)
			{
				OnCommand(m_Param);
			}
		}
		#endregion
		
		#region Properties
		public object CommandParameter
		{
			get { return m_Param; }
			set { m_Param = value;}
		}
		#endregion
	}
}
