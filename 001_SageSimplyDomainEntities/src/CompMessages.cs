using System;
using System.Diagnostics.CodeAnalysis;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Cached per-company set of form messages, loaded once and registered with the settings
	/// manager.
	/// </summary>
	public class CompMessages : CompanySettingCollection
	{
		private static CompMessages m_instance;

		/// <summary>
		/// Gets the instance that maintains the settings
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1065", Justification = "Accepted practice.")]
		public static CompMessages Instance
		{
			get
			{
				// Lazy set-up without locking, so it relies on being reached from one thread.
				if (m_instance == null)
				{
					m_instance = new CompMessages();
					try
					{
						m_instance.LoadSetting();
						CompanySettingsManager.Instance.RegisterSetting(m_instance);
					}
					catch
					{
						// A failed load or registration clears the cache so the next call retries
						// instead of returning a half-built instance.
						m_instance=null;
						throw;
					}
				}
				return m_instance;
			}
		}

		/// <summary>
		/// Creates the collection object populated with entities.
		/// </summary>
		/// <returns></returns>
		public override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections.EntityList CreateEntityList()
		{
			return new Sage.Simply.Domain.Entities.Collections.CompMessageList();
		}

		/// <summary>
		/// Unregisters and drops the cache, so the next Instance call reloads from the database.
		/// </summary>
		public override void PurgeSetting()
		{
			CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
			m_instance = null;
		}

		/// <summary>
		/// Returns the message text of a given entity
		/// </summary>
		/// <param name="id">Integer value specifying message id</param>
		/// <returns>String with message text (or an empty string is no msg with the specified id exists.</returns>
		public string GetMsgById(int id)
		{
			// Linear scan matching on message type; the first match wins.
			foreach (CompMessage message in Settings)
			{
				if (message.ID == id) 
				{
					return(message.Message);
				}
			}
 			return(String.Empty);  
		}

		/// <summary>
		/// Sets the message text of a given entity
		/// </summary>
		/// <param name="id">integer value specifying message type</param>
		/// <param name="msg">a string value containing the message</param>
		public void SetMsgById(int id, string msg)
		{
			// An unknown id changes nothing and gives no error.
			foreach (CompMessage message in Settings)
			{
				if (message.ID == id) 
				{
					message.Message = msg;
					break;
				}
			}				
		}

        /// <summary>
        /// Clone the collection of Company Messages to a new collection
        /// </summary>
        /// <returns>Collection of CompMessage</returns>
        public override object Clone()
        {
            // A fresh instance not loaded, filled by CopyTo; it is not registered and does not
            // replace the cached one.
            CompMessages newCoMsgs = new CompMessages();
            CopyTo(newCoMsgs);
            return newCoMsgs;
        }
	}
}
