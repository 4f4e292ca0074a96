using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
    #region CompShared

    /// <summary>Represents the database table &quot;CompShared&quot;.</summary>
    public partial class CompShared : CompanySetting
    {
        /// <summary>The length of the &quot;T4RefId&quot; field.</summary>
        public const int LENGTH_T4_REF_ID = 8;
        /// <summary> static variable holding instance for this class </summary>
        static CompShared m_instance = null;

        /// <summary>
        /// Gets the one static instance of CompShared. If the 
        /// CompShared has never been instantiated (perhaps because the DataSync loader has never been called), 
        /// then a new instance of CompShared is created and returned. 
        /// The new instance does not attempt to load the settings from the database at the time of creation. 
        /// However, once the DataSync loader has run, all Instance calls return the same instance.
        /// </summary>
        public static CompShared Instance
        {
            get
            {
                // The instance is assigned before loading so that the data sync loader and the
                // settings manager can reach it through this property while the load is still
                // running.
                if (m_instance == null)
                {
                    m_instance = new CompShared(1);
                    try
                    {
                        // In shared mode without database loading, the legacy data sync fills this
                        // object; in every other case it is read directly from the CompShared
                        // table.
                        if (SimplySystem.Instance.SharedMode && !CompanySetting.LoadFromDatabase)
                        {
                            // normally load this using data syncs (datasync loader will throw an exception if a record is not found)
                            // instance loader not used for remote databases
                            CompanySettingsManager.Instance.RegisterSetting(m_instance);
                            // The data sync loader throws when no record is found, which reaches
                            // the catch below.
                            SADataSync.ReloadSNShared();
                        }
                        else
                        {
                            // if not using the data syncs, then go ahead and instantiate the static instance now and load it
                            // (LoadSetting will throw an exception if a record is not found in CompShared)
                            CompanySettingsManager.Instance.RegisterSetting(m_instance);
                            // LoadSetting throws when the CompShared record is missing; the catch
                            // below then discards the half-built instance.
                            m_instance.LoadSetting();
                        }
                    }
                    catch
                    {
                        // Clearing the field means the next access retries the whole load instead
                        // of handing back an empty, unloaded object. The setting stays registered
                        // with the settings manager, though.
                        m_instance = null;
                        // The original exception is rethrown so callers see why the load failed.
                        throw;
                    }
                }
                return m_instance;
            }
        }

        /// <summary>
        /// Discards the contents of the static instance. The contents are reloaded the next time the static instance is accessed. 
        /// (This should never be called in client code; it is intended for use in the DataSync loaders).
        /// Will remove the entry from Settings Manager's dictionary
        /// </summary>
        public override void PurgeSetting()
        {
            // a new static instance will be created when the next instance is called
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            // After this, the next Instance access builds and loads a fresh object. References
            // already held elsewhere keep pointing at the old one.
            m_instance = null;
        }

        /// <summary>
        /// replace the static instance with the specified ICompanySetting
        /// </summary>
        /// <param name="ICompanySetting"></param>
        public override void SetInstance(ICompanySetting ICompanySetting)
        {
            // The static instance becomes a clone, so later changes to the argument do not reach
            // it. The argument must be a CompShared, or the cast throws InvalidCastException.
            m_instance = (CompShared)((CompShared)ICompanySetting).Clone();
        }
       

        /// <summary>
        /// Returns the latest of the session date or datelatestrans
        /// checks for null values
        /// </summary>
        public DateTime? GetLatestOfTransOrSession()
        {
            // When the dates are equal, or the comparison does not call the transaction date
            // later, the session date wins. For example, a session date of 2024-03-31 and a latest
            // transaction of 2024-03-15 return 2024-03-31.
            if (!SimplyBaseDate.IsGreaterThan(this.DateLatestTrans, this.SessionDate))
                return SessionDate;
            else
                return DateLatestTrans;
        }

        /// <summary>
        /// Gets the latest date either last years fiscal fend or the GL Utility
        /// date for last year.
        /// </summary>
        public DateTime? GetLatestOfTransOrSessionLY()
        {
            // If either date is missing, the other one is returned unchanged, and that may itself
            // be null.
            if (Company.Instance.FiscalEndLY == null)
            {
                return UDateLY;
            }
            else if (UDateLY == null)
            {
                return Company.Instance.FiscalEndLY;
            }

            // When both dates exist and are equal, UDateLY is returned.
            if (!SimplyBaseDate.IsGreaterThan(Company.Instance.FiscalEndLY, UDateLY))
                return UDateLY;
            else
                return Company.Instance.FiscalEndLY;
        }
    
        /// <summary>
        /// Adds 10 years onto the session date
        /// </summary>
        public DateTime? GetEndingDate()
        {
            // Always December 31 of the session year plus ten. A session date of 2024-06-15 gives
            // 2034-12-31. Throws InvalidOperationException when SessionDate is null.
            return new DateTime(this.SessionDate.Value.Year + 10, 12, 31);
        }

        /// <summary>
        /// Despite the name, nothing is reloaded here. In shared mode the record is only locked and
        /// marked modified so that it is written on the next save. In single-user mode it does
        /// nothing.
        /// </summary>
        public void ReloadAndLockSetting()
        {
            if ( !SimplySystem.Instance.SharedMode )
                return;
            
            this.Lock();
            this.MarkAsModified();
        }

        public override bool Reload()
        {
            // In single-user mode no other user can change the record, so the copy in memory is
            // treated as current.
            if ( !SimplySystem.Instance.SharedMode )
                return true;

            if (CompanySetting.LoadFromDatabase)
            {
                return this.Load();
            }
            else
            {
                // reload through the data syncs (already locked)
                return this.ReLoadThroughInterop();
            }
        }

        private bool ReLoadThroughInterop()
        {      
            // Returns the data sync reload's own success flag.
            return SADataSync.ReloadSNShared();
        }
        
    }
    #endregion // CompShared
} // namespace
