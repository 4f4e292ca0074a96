using System;
namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   /// <summary>
   /// Used for identifying element that should not be user modifiable by UI.
   /// </summary>
   [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
   public class ReadOnlyInUIAttribute : SageAttribute
   {
      #region Constructors

      /// <summary>
      /// Initializes an instance of the ReadOnlyInUIAttribute class.
      /// </summary>
      public ReadOnlyInUIAttribute()
      {
      }
      #endregion Constructors
   }
}
