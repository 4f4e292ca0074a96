using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// This class represents the list of consolidated company currencies.
  /// (CompanySeggCurrency and CompanyCnCurrency).
  /// </summary>
  /// <remarks>
  /// <para>Defines a singleton class</para>
  /// </remarks>
  public class ConsdCurrencies : CompanySettingCollection
  {
    /// <summary>
    /// Holds the one company-level cache. It is null before first use, after a failed load and
    /// after PurgeSetting.
    /// </summary>
    private static ConsdCurrencies m_instance = null;

    #region private constructors
    private ConsdCurrencies()
    {
    }
    #endregion    

    #region public properties
    /// <summary>
    /// The instance property - hide the methods used in the base class.
    /// This property implements the Singleton Pattern.
    /// </summary>
    /// <value>
    /// The singleton instance of this collection.
    /// </value>
    public static ConsdCurrencies Instance
    {
      get
      {
        // No locking is used here, so the first access is not guarded against two threads creating
        // instances at once.
        if( m_instance == null )
        {
          m_instance = new ConsdCurrencies();
          try
          {
            // The setting is registered only after it has loaded, so a failed load never leaves a
            // registered entry behind.
            m_instance.LoadSetting();
            CompanySettingsManager.Instance.RegisterSetting(m_instance);
          }
          catch
          {
            // The cached instance is cleared before rethrowing, so the next access tries the load
            // again rather than returning a half-built instance.
            m_instance = null;
            throw;
          }
        }
        return m_instance;
      }
    }

    /// <summary>
    /// This read-only property allows access to a list of CompanyCnCurrency entities.  
    /// Each entity in the CompanyCnCurrencyList represents a single company currency in a consolidation set
    /// </summary>
    /// <value>
    /// The CompanyCnCurrencyList of entities in this collection.
    /// </value>
    public ConsdCurrencyList ConsdCurrencyList
    {
      get { return ( ConsdCurrencyList ) this.Settings; }
    }
    #endregion

    #region public methods

    /// <summary>
    /// Returns the entity with the given key.  If the entity does not exist we create a new entity with the 
    /// given company ID.  The new entity will not contain any functional currency information, and thus there
    /// will be no exchange rate calculated for it, and the entity will remain out of balance.
    /// </summary>
    /// <param name="currID"> The currency ID for this entity.</param>
    /// <param name="compID"> The company ID for this entity.</param>
    public ConsdCurrency GetConsdCurrency(int currID, int compID)
    {
      // Settings must already be loaded, which Instance makes sure of before handing out the
      // collection.
      SimplyAssert.NotNullPrecondition("m_ConsdCurrencies", Settings);

      ConsdCurrency    theConsdCurrency;

      //If we have the entity then return from here
      foreach (ConsdCurrency consdCurr in this.Settings)
      {
        // An entry is matched on the pair of currency id and company id. The first match wins.
        if (consdCurr.CurrId == currID && consdCurr.CompId == compID)
        {
          return consdCurr;
        }
      }

      //Create a new object and get values from the DB
      //If we cannot get the object then return the newly created one
      theConsdCurrency = new ConsdCurrency(currID, compID);
      // Only entries that load are cached. An entry that fails to load is returned uncached, so
      // each later call builds and loads it again.
      if (theConsdCurrency.Load())
      {
        ConsdCurrencyList.Add(theConsdCurrency);
      }
      return theConsdCurrency;
    }
    #endregion

    #region Overrides of abstract base class CompanySettingCollection
    /// <summary>
    /// Create an EntityList appropriate for this collection.
    /// </summary>
    /// <returns>An EntityList appropriate for this collection</returns>
    public override EntityList CreateEntityList()
    {
      // The base collection uses this list type for its Settings, which is what makes the cast in
      // ConsdCurrencyList valid.
      return new ConsdCurrencyList();
    }

    /// <summary>
    /// Gives a chance to the CompanySetting object to unregister itself and free its resources.
    /// </summary>
    public override void PurgeSetting()
    {
      // After this, the next Instance access builds, loads and registers a fresh collection.
      CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
      m_instance = null;
    }

    public override object Clone()
    {
      // The clone is built through the private constructor, so it is never loaded or registered
      // and does not replace the cached instance.
      ConsdCurrencies newConsdCurrencies = new ConsdCurrencies();
      CopyTo(newConsdCurrencies);
      return newConsdCurrencies;
    }

    #endregion
  }
}
