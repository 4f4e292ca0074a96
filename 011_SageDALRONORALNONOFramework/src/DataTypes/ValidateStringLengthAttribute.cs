namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   using System;

   using Sage.DALRONO.RALNONO.Framework.Common;

   /// <summary>
   /// Performs validation on a string length against minimum and maximum limits
   /// </summary>
   [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
   public class ValidateStringLengthAttribute : ValidationMethodAttribute
   {
      /// <summary>
      /// Initializes a new instance of the <see cref="ValidateStringLengthAttribute"/> class.
      /// </summary>
      public ValidateStringLengthAttribute()
         : base("ValidateStringLength", typeof(ValidationHelpers))
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="ValidateStringLengthAttribute"/> class.
      /// </summary>
      /// <param name="methodName">a string of the specific method name</param>
      protected ValidateStringLengthAttribute(string methodName)
         : base(methodName)
      {
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="ValidateStringLengthAttribute"/> class.
      /// </summary>
      /// <param name="methodName">the name of the method that will be used to validate the property</param>
      /// <param name="classType">the type of the class containing the method</param>
      protected ValidateStringLengthAttribute(string methodName, Type classType)
         : base(methodName, classType)
      {
      }

      /// <summary>
      /// -1 is the "not set" marker for both limits. Assigning -1 turns a limit off, while 0 is a
      /// real limit. For example, MinLength 0 makes a null string fail.
      /// </summary>
      private int m_maxLength = -1;
      private int m_minLength = -1;

      /// <summary>
      /// Tests MinLength != -1
      /// </summary>
      public bool IsMinLengthSet
      {
         get
         {
            return !(m_minLength == -1);
         }
      }

      /// <summary>
      /// Tests MaxLength != -1
      /// </summary>
      public bool IsMaxLengthSet
      {
         get
         {
            return !(m_maxLength == -1);
         }
      }

      /// <summary>
      /// Gets or sets the minimum allowable length.
      /// </summary>
      public int MinLength
      {
         get
         {
            return m_minLength;
         }
         set
         {
            m_minLength = value;
         }
      }

      /// <summary>
      /// Gets or sets the maximum allowable length.
      /// </summary>
      public int MaxLength
      {
         get
         {
            return this.m_maxLength;
         }
         set
         {
            this.m_maxLength = value;
         }
      }
   }
}
