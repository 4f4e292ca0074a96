/*
 * Lazily creates one shared ForeignBankAccounts, loading its setting and registering it with
 * CompanySettingsManager on first access. A failure there clears the instance and rethrows, so the
 * next access tries again. PurgeSetting unregisters and clears it so the next access reloads, and
 * Clone copies into a fresh instance.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;

namespace Sage.Simply.Domain.Entities
{
  public class ForeignBankAccounts : CompanySettingCollection
  {
    private static ForeignBankAccounts m_instance = null;

    private ForeignBankAccounts()
    {
    }

    public static ForeignBankAccounts Instance
    {
      get
      {
        if (m_instance == null)
        {
          m_instance = new ForeignBankAccounts();
          try
          {
            m_instance.LoadSetting();
            CompanySettingsManager.Instance.RegisterSetting(m_instance);
          }
          catch
          {
            m_instance = null;
            throw;
          }
        }
        return m_instance;
      }
    }
    public override EntityList CreateEntityList()
    {
      // Supplies the ForeignBankList that holds this setting's entities.
      return new Collections.ForeignBankList();
    }

    public override void PurgeSetting()
    {
      CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
      m_instance = null;
    }

    public override object Clone()
    {
      ForeignBankAccounts fb = new ForeignBankAccounts();
      this.CopyTo(fb);
      return fb;
    }
  }
}
