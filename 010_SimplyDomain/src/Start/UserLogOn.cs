/*
 * Records which users are logged on to a company database in the UserLog table and decides whether
 * a new log-on may proceed. LogOnUser checks live connections through IsUserConnected, then takes
 * the exclusive or the shared path and writes the row inside a transaction through LogOnExclusive
 * or LogOnShared. Both fill the row through the overridable FillInUserLogInfo. LogOffUser removes
 * the row again. The static FlushUserLog deletes rows whose ProcID matches no super-user process
 * entry and sets the process id stamped into new rows.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Simply.Domain.Utility;

namespace Simply.Domain.Start
{
	/// <summary>
	/// The basic implementation for the run time mode.
	/// This should check the licensees mode of operation before logging them in.
	/// </summary>
	public partial class UserLogOn
	{
		#region Instance Variables

		/// <summary>
		/// LogOnUser sets this on each call. LogOnExclusive, LogOnShared and
		/// CheckLicAndProdIdInExcl read its key code and serial, so they depend on LogOnUser having
		/// run first.
		/// </summary>
		private CommonData m_CommonData;
        /// <summary>
        /// Static, so it is shared by all instances. FlushUserLog sets it, and FillInUserLogInfo
        /// stamps it into each row as ProcID, so rows written before any flush carry 0.
        /// </summary>
        private static int m_CurrentProcessId;

		#endregion // Instance Variables

        #region Properties

        /// <summary>
        /// Format string that LogOnUser fills with the key code when validLicense is false.
        /// </summary>
        protected virtual string BadLicenseMessage
        {
            get
            {
                return SimplyLanguage.Instance.GetString("LogOn", "ALRT_AF_BADLICENSE");
            }
        }

        protected virtual string InSuffLicenseMessage
        {
            get
            {
                return SimplyLanguage.Instance.GetString("LogOn", "ALRT_AF_INSUFFLICENSE");
            }
        }

        /// <summary>
        /// Formatted with the database name when a shared log-on finds an exclusive UserLog record.
        /// </summary>
        protected virtual string MUErrorMessage
        {
            get
            {
                return SimplyLanguage.Instance.GetString(
                    "Alert", 
                    "ALRTDBEXCLSIVE");
            }
        }

        /// <summary>
        /// When true, both the exclusive path and the shared path skip the serial-number mode
        /// check.
        /// </summary>
        protected virtual bool OmitIdCheck
        {
            get
            {
                return false;
            }
        }

        protected virtual bool OmitUserCapCheck
        {
            get
            {
                return false;
            }
        }

        protected CommonData CommonData
        {
            get
            {
                return m_CommonData;
            }
        }

        protected static int CurrentProcessId
        {
            get
            {
                return m_CurrentProcessId;
            }
        }

        #endregion // Properties

        /// <summary>
        /// Returns true only when this user already appears connected, and otherUsers reports
        /// whether anyone else does. An id that fails to load, or the super-user name, returns
        /// false with otherUsers false.
        /// </summary>
        private bool IsUserConnected(int userId, out bool otherUsers)
        {
            bool canLogOn = true;
            bool thisUserConnected = false;
            otherUsers = false;
            User user = new User(userId);
            if (!user.Load())
                canLogOn = thisUserConnected = false;
            if (canLogOn && user.Username == SimplyDALInfo.SuperUserName)
            {
                canLogOn = thisUserConnected = false;
            }
            if (canLogOn)
            {
                // we are not log on as super user, so search process id
                System.Collections.Generic.List<LOGININFO> superUserInfoList = new System.Collections.Generic.List<LOGININFO>();
                // Live processes are checked first: super-user entries are skipped, an entry with
                // this user's name marks the user connected, and any other name sets otherUsers.
                Sage.Simply.DataAccess.Custom.UserLogOnDataService.GetLoggedOnUsersFromProcessList(superUserInfoList);
                for (int i = 0; i < superUserInfoList.Count; i++)
                {
                    if (superUserInfoList[i].UserName == SimplyDALInfo.SuperUserName)
                        continue;
                    if (superUserInfoList[i].UserName == user.Username)
                    {
                        thisUserConnected = true;
                    }
                    else
                    {
                        otherUsers = true;
                    }
                }
                // The UserLog table counts as well, so a row with no matching process still marks
                // a connection. If this user has a row, otherUsers is not updated from the table.
                if (UserLog.DoesExist(userId))
                {
                    thisUserConnected = true;
                }
                else if (UserLog.DoesAnyExist())
                {
                    otherUsers = true;
                }
            }
            return thisUserConnected;
        }

		/// <summary>
		/// LogOnUser runs this inside a transaction, and the user id arrives boxed as object to fit
		/// BoolTransactionMethodWithParam.
		/// </summary>
		private bool LogOnExclusive(object param)
		{
			int userId = (int)param;
			//we first delete all the records in the user log table
			UserLog.DeleteAll();
            UserLog log = new UserLog(userId);
            // The exclusive flag on this row is what the shared path tests through
            // AnyUserLogRecExclusive before allowing a log-on.
            FillInUserLogInfo(log, log.UserId, m_CommonData.KeyCode, m_CommonData.Serial, /*exclusive*/true);
			log.Save();
			return true;
		}

		#region Virtual Methods.

		/// <summary>
		/// Only validProdId changes: it takes the single-user mode check's result when OmitIdCheck
		/// is false. The method returns true in every case, so LogOnUser's exclusive path continues
		/// past it.
		/// </summary>
		protected virtual bool CheckLicAndProdIdInExcl(ref bool validLicense, ref bool validProdId)
		{
			bool canLogOn = true;
			if ( !OmitIdCheck )
			{
				if ( canLogOn )
				{
                    canLogOn = validProdId = CheckValidModeForSerialNumber(m_CommonData.KeyCode, /*multiUser*/false);
				}
            }
			return true;
		}
		/// <summary>
		/// The shared path fails with the registered-user alert when this returns false.
		/// </summary>
		protected virtual bool TrialUsersOnly()
		{
			return true;
		}
		/// <summary>
		/// Subclasses may change fields after calling this. The trial variant replaces Serial this
		/// way.
		/// </summary>
		protected virtual void FillInUserLogInfo(Sage.Simply.Domain.Entities.UserLog userlog, int userId, string productId, string serial, bool exclusive)
		{
			userlog.UserId = userId;
			userlog.Exclusive = exclusive;
            // The serial column holds the encrypted form of product id plus serial, as
            // PasswordUtil.Encrypt writes it into key. Example: product id A and serial B encrypt
            // the string AB.
            string keyCode = productId + serial;
			string key = String.Empty;
			PasswordUtil.Encrypt(ref keyCode, ref key);
			userlog.Serial = key;
			// The machine name and the shared process id record where the session runs, and
			// FlushUserLog later matches ProcID against the process list.
			userlog.CompName = System.Environment.MachineName;
			userlog.SessionId = String.Empty;
            userlog.ProcID = m_CurrentProcessId;
		}

		/// <summary>
		/// Runs inside the transaction started by LogOffUser. User id 0 means there is nothing to
		/// log off and counts as success.
		/// </summary>
		protected virtual bool LogOff(object param)
		{
			int userId = (int)param;
			bool success = true;
			if (userId == 0)
				return success;
			if (UserLog.DoesExist(userId))
				success = RemoveUserFromLogOnTable(userId);
			return success;
		}

		/// <summary>
		/// Adds a non-exclusive row without clearing the others, so several shared sessions can
		/// coexist.
		/// </summary>
		protected virtual bool LogOnShared(object param)
		{
			int userId = (int)param;
			UserLog log = new UserLog(userId);
			FillInUserLogInfo(log, userId, m_CommonData.KeyCode, m_CommonData.Serial, /*exclusive*/false);
			log.Save();
			return true;
		}

		/// <summary>
		/// Static so that FlushUserLog can pass it as a transaction delegate. A missing row is not
		/// an error, and the result is true either way.
		/// </summary>
		protected static bool RemoveUserFromLogOnTable(object param)
		{
			int userId = (int)param;

			UserLog log = new UserLog(userId);
			if (log.Load())
				log.Delete();
			return true;
		}

		#endregion //Virtual Methods.

		#region Public methods

		/// <summary>
		/// Returns false with no alert when userId is 0. Otherwise it runs the checks in order and
		/// writes the row in a transaction if all of them pass. On failure it raises one stop alert
		/// for each condition that was flagged, so one attempt can show several alerts.
		/// </summary>
		public bool LogOnUser(
			string databaseName, 
			bool exclusive, 
			int userId, 
			CommonData commonData)
		{
			// 1. first check if we are log on with exclusive mode, if so, check if any other user 
			//    has logged on already, if yes, we can't do that.
			// 2. if we are log on with shared mode, check if any other user has log on with exclusive 
			//		mode, if so, we can't do that.
			bool ok = true;
			// Receives IsUserConnected's otherUsers flag, meaning someone other than this user is
			// connected.
			bool userAlreadyLogOn = false;
			bool anyExclusiveUserLog = false;
			// Cleared when this same user is already connected, which later raises the same-user
			// alert.
			bool mayExceedMaxUser = true;
            bool validLicense = true;
            bool validProdId = true;
            bool omeUserLogOff = false;

			if ( userId == 0 )
				return false;

			// Stored before any check, because the serial checks and the transaction methods read
			// it.
			this.m_CommonData = commonData;

            if (this.IsUserConnected(userId, out userAlreadyLogOn))
            {
                ok = mayExceedMaxUser = false;
            }

			if (ok)
			{
				// Exclusive log-on requires that no one else is connected, then the license hook,
				// then the transaction that replaces all rows with this user's row.
				if ( exclusive )
				{
					ok = ! userAlreadyLogOn;
					if (ok)
						ok = this.CheckLicAndProdIdInExcl(ref validLicense, ref validProdId);
					if ( ok )
						ok = SimplySystem.Instance.TransactionManager.DoTransaction(
							new BoolTransactionMethodWithParam(this.LogOnExclusive), 
							userId);
				}
				else
				{
					// Any existing exclusive record blocks a shared log-on.
					if ( UserLogOnDataService.AnyUserLogRecExclusive() )
					{
						anyExclusiveUserLog = true;
						ok = false;
					}

					// Then come the subclass hook, the multi-user serial check and the
					// transaction. Each runs only while ok is still true, so the first failure
					// decides which flags are set.
					if ( ok && ! this.TrialUsersOnly() )
					{
						ok = false;
						omeUserLogOff = true;
					}
					if (ok && !this.OmitIdCheck)
					{
						if ( ok )
                            ok = validProdId = this.CheckValidModeForSerialNumber(m_CommonData.KeyCode, /*multiUser*/true);
					}
					if ( ok )
						ok = SimplySystem.Instance.TransactionManager.DoTransaction(
							new BoolTransactionMethodWithParam(this.LogOnShared), 
							userId);
				}
			} // if we earlier okayed the user on...
			// Alerts follow the flags set above rather than ok alone, and each set flag adds its
			// own stop alert.
			if ( ! ok )
			{
				if (userAlreadyLogOn)
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
						Simply.Domain.Utility.SimplyMessageId.ERROR_DBLOCKED, 
                        "LogOn", 
                        "ALRT_DBLOCKED"));
				}
				if (anyExclusiveUserLog)
				{
					string mulogonError = String.Format(this.MUErrorMessage, databaseName);
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERROR_DBEXCL, mulogonError, 0));
				}
				if (!mayExceedMaxUser)
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERROR_SAMEUSER,
                        "LogOn", "ALRT_SAMEUSER"));
				}

				if (!validLicense)
				{
					string message = String.Format(this.BadLicenseMessage, m_CommonData.KeyCode);
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERROR_BADSERIAL, message, 0));
				}

				// validProdId is false when CheckValidModeForSerialNumber rejected the key code,
				// and the alert text receives that key code.
				if (!validProdId)
				{
					string productName = String.Empty;
					string insert = SimplyLanguage.Instance.GetString(
                        "LogOn", "ALRT_AF_BADMUPRODID");
					insert = String.Format(insert, m_CommonData.KeyCode, productName);
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERROR_BADSERIAL, insert, 0));
				}
                // Set only when TrialUsersOnly returned false on the shared path.
                if (omeUserLogOff)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                        SimplyMessageId.ERROR_USERREG, "LogOn", "ALRT_REGUSEREXIST"));
                }
			}
			return ok;
		}

		/// <summary>
		/// Removes this user's row inside a transaction and returns LogOff's result, which is true
		/// when there was nothing to remove.
		/// </summary>
		public bool LogOffUser(int userId)
		{
			return SimplySystem.Instance.TransactionManager.DoTransaction(
				new BoolTransactionMethodWithParam(this.LogOff), 
				userId);
		}

        /// <summary>
        /// unfortunately, we can not trap the X-clicking or other unnormal kind of program exit, so we use here to clean up process
        /// </summary>
        public static void FlushUserLog()
        {
            bool found = false;
            System.Collections.Generic.List<LOGININFO> superUserInfoList = new System.Collections.Generic.List<LOGININFO>();
            // Reset first, so that when no super-user process is listed, new rows carry ProcID 0.
            m_CurrentProcessId = 0;
            Sage.Simply.DataAccess.Custom.UserLogOnDataService.GetLoggedOnUsersFromProcessList(superUserInfoList);
            // With an empty process list, no rows are removed.
            if (superUserInfoList.Count > 0)
            {
                foreach (LOGININFO info in superUserInfoList)
                {
                    // If several super-user entries exist, the last one listed supplies the
                    // process id.
                    if (info.UserName == SimplyDALInfo.SuperUserName)
                        m_CurrentProcessId = info.ProcessId;
                }

                //get all the records, and see if there is process id not there, then flush that
                UserLogList userLogList = new UserLogList();
                userLogList.LoadAll();
                if (userLogList.Count > 0)
                {
                    // A row is kept only if its ProcID equals the process id of some super-user
                    // entry. Otherwise it is deleted in a transaction of its own.
                    foreach (UserLog log in userLogList)
                    {
                        found = false;
                        foreach (LOGININFO info in superUserInfoList)
                        {
                            if (info.UserName == SimplyDALInfo.SuperUserName
                                && info.ProcessId == log.ProcID)
                            {
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            SimplySystem.Instance.TransactionManager.DoTransaction(
                                new BoolTransactionMethodWithParam(UserLogOn.RemoveUserFromLogOnTable), log.UserId);
                        }
                    }
                    
                }
            }

        }

		#endregion
	}
}
