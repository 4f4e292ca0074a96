/*
 * Declares the load, save, edit-check, purge and reload operations for a setting, plus
 * SetInstance, which takes another ICompanySetting.
 */
namespace Sage.Simply.Domain.Entities {
  public interface ICompanySetting {
    void LoadSetting();
    void SaveSetting();
    bool IsSettingEdited();
    void PurgeSetting();
    bool Reload();
    void SetInstance(ICompanySetting ICompanySetting);
  }
}
