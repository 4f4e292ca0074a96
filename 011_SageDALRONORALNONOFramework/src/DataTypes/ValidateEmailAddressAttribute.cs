namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   using System;

   using Sage.DALRONO.RALNONO.Framework.Common;

   /// <summary>
   /// Performs validation on an e-mail address
   /// </summary>
   [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
   public sealed class ValidateEmailAddressAttribute : ValidateStringLengthAttribute
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="ValidateEmailAddressAttribute"/> class.
      /// </summary>
      public ValidateEmailAddressAttribute()
         : base("ValidateEMailFormat", typeof(ValidationHelpers))
      {
     
      }
 

      /// <summary>
      /// Gets or sets if other e-mail formats seperated by semi-colon should be validated as well.
      /// </summary>
      public bool AllowMultipleAddresses
      {
         get
         {
            return this.m_allowMultipleAddresses;
         } 

        set
         {
            // This only takes effect when ValidateEMailFormat runs. Without it the whole string is
            // checked as one address.
            this.m_allowMultipleAddresses = value;
         } 
      }

      /// <summary>
      /// Gets or sets the separator to be used when seperating multiple email addresses
      /// </summary>
      public char Separator
      {
         get
         {
            return this.m_separator;
         }

         // If Separator is never set, it stays '\0'. Split on '\0' then returns the whole text as
         // a single address unless it contains NUL characters.
         set
         {
            this.m_separator = value;
         }
      }

      /// <summary>
      /// Storage for if multiple addresses are allowed.
      /// </summary>
      private bool m_allowMultipleAddresses;

      /// <summary>
      /// Storage for the seperator character.
      /// </summary>
      private char m_separator;
   }
}
