namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   using System;

   using Sage.DALRONO.RALNONO.Framework.Common;

   /// <summary>
   /// Performs validation to test against specified minimum and maximum values for a decimal type.
   /// </summary>
   [AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = true)]
   public sealed class ValidateDecimalRangeAttribute : ValidationMethodAttribute
   {
      /// <summary>
      /// This constructor is the only way to guarantee users will be able to set both validation properties.
      /// </summary>
      public ValidateDecimalRangeAttribute(double min, double max) : base("ValidateDecimalMinMax", typeof(ValidationHelpers))
      {
         // Attribute arguments cannot be of type decimal, so the bounds arrive as double and are
         // converted here. A double outside the decimal range, or NaN, makes the cast throw when
         // the attribute is built.
         this.m_min = (decimal)min;
         this.m_max = (decimal)max;
      }
    
      /// <summary>
      /// Gets  the maximum value allowed for the property
      /// </summary>
      public decimal Max
      {
         get
         {
            return this.m_max;
         }
      }

      /// <summary>
      /// Gets the minimum value allowed for the property
      /// </summary>
      public decimal Min
      {
         get
         {
            return this.m_min;
         }
      }

      /// <summary>
      /// Storage for the maximum allowed decimal value
      /// </summary>
      private readonly decimal m_max;

      /// <summary>
      /// Storage for the minimum allowed decimal value
      /// </summary>
      private readonly decimal m_min;
   }
}
