/*
 * Holds assembly metadata and version strings as compile-time constants in two static classes, one
 * internal and one public, whose values largely repeat each other. Because the members are const,
 * each value is copied into any code that reads it when that code is compiled, so a change only
 * shows up where the reading code is rebuilt. The members with the _CM suffix hold the connection
 * manager's own comments and file version next to the product-wide values.
 */
using System;
using System.Reflection;

namespace CyveVo.SimplyVerInfo
{
	internal static class AssemblyDefines
	{
     public const string	 AssemblyCopyright        = "© 2011 Brightledger Group. All Rights Reserved.";

	 public const string   AssemblyConfiguration    = "";
     public const string	 AssemblyCompany          = @"Brightledger";
     public const string	 AssemblyProduct          = @"Brightledger Simply Accounting 2012";
     public const string	 AssemblyTrademark        = "Brightledger Simply Accounting is a registered trademark of Brightledger Group or its affiliated entities.";
     /// <summary>
     /// The \n escape puts a line break inside this comments string.
     /// </summary>
     public const string	 AssemblyComments         = "Release C \n 19.00.0.3.0011";
     public const string   AssemblyVersion          = "19.0.0.3";
     public const string   AssemblyFileVersion      = "19.0.0.3";

     /// <summary>
     /// Connection manager values are kept apart from the product values above, and this file
     /// version string differs in format from AssemblyFileVersion.
     /// </summary>
     public const string   AssemblyCopyright_CM     = "© 2011 Brightledger Group. All Rights Reserved.";
     public const string	 AssemblyComments_CM      = "Brightledger Simply Accounting Connection Manager Version 2.4";
     public const string   AssemblyFileVersion_CM   = "19.0.0.30011";
  }
 }

namespace Simply.ConnectionManagerService
{
    /// <summary>
    /// A public copy of the same values that other assemblies can reach, unlike the internal class
    /// above; an edit to one class does not change the other.
    /// </summary>
    public static class CopyrightAndVersionInfo
    {
        public const string AssemblyConfiguration   = "";
        public const string AssemblyCompany         = @"Brightledger";
        public const string AssemblyProduct         = @"Brightledger Simply Accounting 2012";
        public const string AssemblyCopyright	    = "© 2011 Brightledger Group. All Rights Reserved.";
        public const string AssemblyTrademark	    = "Brightledger Simply Accounting is a registered trademark of Brightledger Group or its affiliated entities.";
        public const string AssemblyComments        = "Release C \n 19.00.0.3.0011";
        public const string AssemblyVersion			= "19.0.0.3";

       //-- for Connection manager
        public const string AssemblyProduct_CM      = "Brightledger Simply Accounting Connection Manager";
        public const string AssemblyCopyright_CM    = "© 2011 Brightledger Group. All Rights Reserved.";
        public const string AssemblyComments_CM     = "Brightledger Simply Accounting Connection Manager Version 2.4";
        public const string AssemblyFileVersion_CM  = "19.0.0.30011";
    }
}
