/*
 * Routes exceptions from the domain layer. HandleException rethrows SDK exceptions untouched,
 * reads an optional table name from the exception's Data and offers the exception to
 * HandleDatabaseException, which shows a stop alert for recoverable data errors. Anything it does
 * not recognise goes to HandleFatalDataAccessExceptions, which picks a message and calls
 * ForceShutDownSimply. That method shows a fatal alert, may write to the event log, flags and
 * shuts down the system, then raises ForceShutDown.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.Utility
{
	/// <summary>Provides static functions for handling execptions that occur in the domain layer.</summary>
	public static class DomainExceptionHandler
	{
		#region Public events

		/// <summary>Event to fire when the application needs to be shut down.</summary>
		public static event EventHandler ForceShutDown;

		#endregion

		#region Public methods

		/// <summary>Method exposed to handle Exceptions passed form the domain layer.</summary>
		public static void HandleException(Exception e)
		{
			// An alert that the SDK's alert handler raised as an exception (a program without a
			// screen) is the refusal itself: it goes back to the caller, the data stays open.
			if (e is SimplySDK.SDKException)
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();

			bool handled = false;
			string tableName = null;

			// The table name is only read when the key is present; a non-string value becomes null
			// through the as cast, and SkipTableNameInMessage treats null as a table to leave out
			// of the message.
			if (e.Data.Contains(SimplyDALInfo.TableNameKey))
				tableName = e.Data[SimplyDALInfo.TableNameKey] as string;

			// A false result means the exception type was not one of the recoverable data errors,
			// so every other exception, not only data-access ones, ends in a forced shutdown.
			handled = HandleDatabaseException(e, tableName);
			if (!handled)
			{
				HandleFatalDataAccessExceptions(e);
			}
		}

		/// <summary>Method to force the Simply application to shutdown.</summary>
		public static void ForceShutDownSimply(string message, string caption, int helpId, string exceptionInfo)
		{
			// The fatal E97 alert is shown before the event log write and the shutdown steps, so
			// the user sees the message first.
			SimplyMessage alert = new SimplyMessage(SimplyMessageId.E97, message, caption, helpId);
			alert.IsFatalError = true;
			SimplySystem.Instance.AlertInstance.StopAlert(alert);
			
			// A null exceptionInfo skips the event log; HandleFatalDataAccessExceptions passes
			// e.ToString(), so the fatal path does get logged.
			if (exceptionInfo != null)
			{
				// Write to the Event Viewer
				System.Diagnostics.EventLog.WriteEntry("Simply", exceptionInfo, System.Diagnostics.EventLogEntryType.Error);
			}
			
			SimplySystem.Instance.IsForcingShutDown = true;
			SAHomeWindow.SetSupressAllMsgs();
			SADatabaseAccess.ForceShutDownSimply();
			
			// The event is raised last, with null sender and arguments; the null check avoids a
			// NullReferenceException when nobody subscribed.
			if (ForceShutDown != null)
				ForceShutDown(null, null);
		}

		#endregion

		#region Private methods

		//returns bHandled
		private static bool HandleDatabaseException(Exception e, string tableName)
		{
			// Single-user mode selects the SU_ resource keys, and shared mode selects the MU_
			// keys.
			bool bSingleUser = !ConnectionManager.Instance.IsInSharedMode;
			string msgText = String.Empty;
			string caption = SimplyLanguage.Instance.GetString("wintitle", "TITLE_STDERROR");
			int helpId = 0;
			
			// Handle no-space on disk
			if (e is DiskFullException)
			{
				msgText = SimplyLanguage.Instance.GetString("io_error", "MU_DISKFULL");
				caption = SimplyLanguage.Instance.GetString("wintitle", "TITLE_ERRDISK");
				helpId = HelpID.ALRT_NoDisk;

				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.E91, msgText, caption, helpId));
				return true;
			}

			// Handle record/table not found on disk...this could also be handled case by case...
			if (e is RecordNotFoundException || e is TableNotFoundException)
			{
				string resourceId;
				// For example, in shared mode with table "tUser" or a null table this picks
				// MU_NOTFOUNDSN, which is used without formatting; with any table outside the list
				// it picks MU_NOTFOUND, which is formatted with the entity name.
				if (bSingleUser)
					resourceId = "SU_NOTFOUND";
				else if (SkipTableNameInMessage(tableName))
					resourceId = "MU_NOTFOUNDSN";
				else 
					resourceId = "MU_NOTFOUND";

				msgText = SimplyLanguage.Instance.GetString("io_error", resourceId);
				// Unlike the locked and conflict cases, the single-user not-found text is also
				// formatted with the entity name.
				if (resourceId == "SU_NOTFOUND" || resourceId == "MU_NOTFOUND")
					msgText = string.Format(msgText, GetEntityName(tableName));

				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.E92, msgText, caption, helpId));
				return true;
			}

			// Handle locked tables/entries
			if (e is RecordLockedException || e is TableLockedException)
			{
				string resourceId;
				if (bSingleUser)
					resourceId = "SU_LOCKED";
				else if (SkipTableNameInMessage(tableName))
					resourceId = "MU_LOCKEDSN";
				else 
					resourceId = "MU_LOCKED";

				msgText = SimplyLanguage.Instance.GetString("io_error", resourceId);
				if (resourceId == "MU_LOCKED")
					msgText = string.Format(msgText, GetEntityName(tableName));

				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.E93, msgText, caption, helpId));
				return true;
			}

			// Handle Concurrency exceptions
			if (e is ConcurrencyException)
			{
				string resourceId;
				if (bSingleUser)
					resourceId = "SU_CONFLICT";
				else if (SkipTableNameInMessage(tableName))
					resourceId = "MU_CONFLICTSN";
				else 
					resourceId = "MU_CONFLICT";

				msgText = SimplyLanguage.Instance.GetString("io_error", resourceId);
				if (resourceId == "MU_CONFLICT")
					msgText = string.Format(msgText, GetEntityName(tableName));

				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.E94, msgText, caption, helpId));
				return true;
			}

			// Handle attempt to create duplicate record error.
			if (e is DuplicateKeyException)
			{
				msgText = SimplyLanguage.Instance.GetString("io_error", "MU_DUPKEY");
				// The duplicate-key text is formatted with the field name and the entity name in
				// both modes, with no check of the skip list.
				msgText = string.Format(msgText, GetNoDupeFieldName(tableName), GetEntityName(tableName));

				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.E95, msgText, caption, helpId));
				return true;
			}

			// Handle expression errors (filters)
			if (e is SqlSyntaxException)
			{
				msgText = SimplyLanguage.Instance.GetString("io_error", "MU_FILTERERROR");
				msgText = string.Format(msgText, GetEntityName(tableName));

				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.E96, msgText, caption, helpId));
				return true;
			}

			// Returning false hands the exception to HandleFatalDataAccessExceptions.
			return false;
		}

		private static bool SkipTableNameInMessage(string tableName)
		{
			// A null table counts as skipped, so the caller picks the SN variant and never formats
			// it.
			if (tableName == null)
				return true;

			switch (tableName) 
			{
				case "tCompany":
				case "tCompPy1":
				case "tCompPy2":
				case "tCompPy3":
				case "tCompPy4":
				case "tCompVC":
				case "tCompOth":
				case "tCompCJ":
				case "tCompNam":
				case "tCompTrm":
				case "tCompMsg":
				case "tLinkAct":
				case "tNxtPIds":
				case "tRptOptn":
				case "tRptSort":
				case "tRptFltr":
				case "tCompShr":
				case "tCompInt":
				case "tRptFrmt":
				case "tFrgnBnk":
				case "tTBStat":
				case "tUser":
				case "tUserLog":
				case "tUserPrf":
				case "tUsrPrf2":
				case "tUserWnd":
				case "tUserCnt":
				case "tFileVer": 
					return true;
				default:
					break;
			}
			return false;
		}

		/// <summary>
		/// The first matching branch sets the text; a SocketException is reported the same way as a
		/// ConnectionException.
		/// </summary>
		private static void HandleFatalDataAccessExceptions(Exception e)
		{
			string msgText = string.Empty;
			string caption = SimplyLanguage.Instance.GetString("wintitle", "TITLE_STDERROR");
			int helpId = 0;

			//ConnectionException and SocketException - Server is down, Corrupt/Upgraded client is trying to connect,
			//                                         Both in multiuser-mode case
			if (e is ConnectionException || e is System.Net.Sockets.SocketException) 
			{
				msgText = SimplyLanguage.Instance.GetString("io_error", "MU_CONNECTERROR");
			}
			//DataCorruptionException - Occurs either in multi-user or single-user mode
			else if (e is DataCorruptionException) 
			{
				msgText = SimplyLanguage.Instance.GetString("io_error", "MU_CORRUPTDB");
				helpId = HelpID.ALRT_Damage;
			}
			//Memory exception
			else if (e is OutOfMemoryException) 
			{
				msgText = SimplyLanguage.Instance.GetString("io_error", "MU_MEMORY");
				caption = SimplyLanguage.Instance.GetString("wintitle", "TITLE_ERRMEMORY");
				helpId = HelpID.ALRT_Memory;
			}

			// Just in case msgText is not set...
			if (msgText == string.Empty)
				msgText = SimplyLanguage.Instance.GetString("NET_io_error", "FATALERROR");

			ForceShutDownSimply(msgText, caption, helpId, e.ToString());
		}

		/// <summary>
		/// Returns an empty string unless SimplyDALInfo fills both the entity name and its key; the
		/// entity name then serves as the resource file name for the lookup.
		/// </summary>
		private static string GetEntityName(string tableName)
		{
			string entityName = string.Empty;
			string key = string.Empty;
			SimplyDALInfo.GetEntityNameKey(tableName, ref entityName, ref key);
			string parsedEntityName = string.Empty;
			if (entityName != string.Empty && key != string.Empty)
			{
				parsedEntityName = SimplyLanguage.Instance.GetString(entityName, key);
			}
			return parsedEntityName;
		}

		/// <summary>
		/// Works like GetEntityName: empty unless both the field name and its key come back
		/// non-empty.
		/// </summary>
		private static string GetNoDupeFieldName(string tableName)
		{
			string fieldName = string.Empty;
			string key = string.Empty;
			SimplyDALInfo.GetNoDupeFieldName(tableName, ref fieldName, ref key);
			string parsedFieldName = string.Empty;
			if (fieldName != string.Empty && key != string.Empty)
			{
				parsedFieldName = SimplyLanguage.Instance.GetString(fieldName, key);
			}
			return parsedFieldName;
		}
		
		#endregion
	}
}
