/*
 * Lazily builds one of two private subclasses and hands it out as a shared instance until a
 * company close clears it. Which subclass is built depends on the base edition flag, read when the
 * instance is created. Each subclass supplies the edition flag, the app version, a flavored
 * app-name string id and, for the regular edition, its own year formatting. ApplicationName
 * combines a localized name with an optional year taken from the database version.
 */
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
namespace Simply.Domain;

public abstract class AccountantEdFactoryDomain : Utility.AEFactoryBase 
{

   #region Singleton

   private static AccountantEdFactoryDomain m_instance = null;
   public static AccountantEdFactoryDomain Instance 
   { get 
      {
         // The edition is fixed at first access, so a later change to IsAccountantEdition takes
         // effect only after PurgeSingletonOnCompanyClosed clears the field.
         if (m_instance is null)
         { 
            m_instance = CreateVersion(); 
         }
         return m_instance;
      } 
   }
   
   public override void PurgeSingletonOnCompanyClosed()
   {
      m_instance = null;
   }

   #endregion Singleton
   
   public abstract bool AccountantEdition { get; set; }
   public abstract int GetSimplyAppVersion    { get; }
   public abstract bool OpenAccoutantCopyVisible { get; }
   
   public string ApplicationName(bool showFlavor, bool showYear) 
   {
      var value = Utility.SimplyLanguage.Instance.GetString("misc", ApplicationNameStringId(showFlavor));
        
      // The year suffix comes from the database file version, not from GetSimplyAppVersion, and is
      // joined to the name with a single space.
      if (showYear) 
      {
         var currentVersion = FileVersionDataService.GetDatabaseVersion();
         value += " " + GetYearVersion(currentVersion);
      }

      return value;
   }
   
   protected virtual string GetYearVersion(int version)
   {
      return MiscDll.GetYearVersion(version, false);    
   }

   protected abstract string AppNameWithFlavorStringId();
    
   /// <summary>
   /// Without flavor, both editions use "APPNAME"; only the flavored id differs by edition.
   /// </summary>
   private string ApplicationNameStringId(bool showFavor) 
   {
      if (!showFavor) return "APPNAME";    
      return AppNameWithFlavorStringId();
   }
   
   private static AccountantEdFactoryDomain CreateVersion()   
   {
      if (Utility.AEFactoryBase.IsAccountantEdition)
      {
         return new AccountantVersion();
      }
      return new RegularVersion();
   }
   
   #region AccountantVersion

   private class AccountantVersion : AccountantEdFactoryDomain 
   {
      /// <summary>
      /// The setter ignores assignments, so this property always reports the edition of the
      /// subclass that was built.
      /// </summary>
      public override bool AccountantEdition { get { return true; } set { } }
      public override int GetSimplyAppVersion { get { return VersionFactoryDomain.Instance.GetAccountantAppVersion; } }
      protected override string AppNameWithFlavorStringId() 
      {
         return "MISCAPPNAME_ACCTANT"; 
      }
     
      public override bool OpenAccoutantCopyVisible { get { return true; } }

   }
   #endregion AccountantVersion

   private class RegularVersion : AccountantEdFactoryDomain
   {
      public override bool AccountantEdition { get { return false; } set { } }
      public override int GetSimplyAppVersion { get { return VersionFactoryDomain.Instance.GetSimplyAppVersion; } }
      protected override string AppNameWithFlavorStringId()
      {
         return Utility.VersionInfo.Instance.ApplicationNameStringId(true);   
      }

      /// <summary>
      /// The regular edition formats the year through VersionInfo instead of MiscDll.
      /// </summary>
      protected override string GetYearVersion(int version)
      { 
         return Utility.VersionInfo.Instance.GetYearVersion(version);
      }
      
      public override bool OpenAccoutantCopyVisible { get { return false; } }
   }
}
