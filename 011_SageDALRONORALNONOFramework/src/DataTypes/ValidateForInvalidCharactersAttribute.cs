namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   using System;

   using Sage.DALRONO.RALNONO.Framework.Common;
   using Sage.DALRONO.RALNONO.Framework.DataTypes;

     /// <summary>
   /// This property is intended to be used to represent an identifing element of an instrument (i.e. ID, Inventory ID, Computer Name, etc.)
   /// </summary>
   [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
   public class ValidateForInvalidCharactersAttribute : ValidationMethodAttribute
   {
      /// <summary>
      /// Sets of invalid characters to test for
      /// </summary>
      public enum InvalidCharSets
      {
         /// <summary>
         /// reset to none
         /// </summary>
         eNone,

         /// <summary>
         /// set to the invalid character ID set
         /// </summary>
         eId
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="ValidateForInvalidCharactersAttribute"/> class.
      /// </summary>
      public ValidateForInvalidCharactersAttribute()
         : base("ValidateForInvalidCharacters", typeof(ValidationHelpers))
      {

      }

      /// <summary>
      /// Initializes a new instance of the <see cref="ValidateForInvalidCharactersAttribute"/> class.
      /// </summary>
      /// <param name="invalidChars">the invalid characters</param>
      public ValidateForInvalidCharactersAttribute(string invalidChars)
         : base("ValidateForInvalidCharacters", typeof(ValidationHelpers))
      {
         // The characters are taken from the string as given. A null string throws here.
         // InvalidChars stays eNone even though a set is now active.
         m_chInvalidCharacterArray = invalidChars.ToCharArray();
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="ValidateForInvalidCharactersAttribute"/> class.
      /// </summary>
      /// <param name="set">set of known invalid characters</param>
      public ValidateForInvalidCharactersAttribute(InvalidCharSets set)
         : base("ValidateForInvalidCharacters", typeof(ValidationHelpers))
      {
         // This goes through the InvalidChars setter so the enum value and the character array
         // stay in step.
         this.InvalidChars = set;
      }

      /// <summary>
      /// Gets an array of invalid characters.
      /// </summary>
      public char[] InvalidCharArray
      {
         get
         {
            return m_chInvalidCharacterArray;
         }
      }

      private char[] m_chInvalidCharacterArray;

      /// <summary>
      /// Tests InvalidCharArray != null
      /// </summary>
      public bool IsInvalidArraySet
      {
         get
         {
            return !(m_chInvalidCharacterArray == null);
         }
      }

      /// <summary>
      /// Gets or sets a set of common invalid characters to test against
      /// </summary>
      public InvalidCharSets InvalidChars
      {
         get
         {
            return m_eCurrentSet;
         }
         set
         {
            InvalidCharSets set = value;

            switch (set)
            {
               case InvalidCharSets.eId:
                  // A fresh array is allocated on every set, so changing one attribute instance's
                  // array never affects another.
                  m_chInvalidCharacterArray = new char[3] { '*', '+', '?' };
                  break;

               default:
                  // eNone, and any value not listed here, clears the array, which turns the
                  // invalid-character check off.
                  m_chInvalidCharacterArray = null;
                  break;
            }
            m_eCurrentSet = value;
         }
      }
      private InvalidCharSets m_eCurrentSet = InvalidCharSets.eNone;
   }
}
