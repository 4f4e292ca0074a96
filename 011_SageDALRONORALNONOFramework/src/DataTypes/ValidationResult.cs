namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   /// <summary>
   /// This enum lists the possible problem outcomes of doing any validation operation inside
   /// the collections or componentes.  Each can be Error or Warning.
   /// Warning indicates that the value was acceptable, but not ideal.
   /// Error indicates that the value fell outside the correct range.
   /// </summary>
   public enum ValidationResult
   {
      /// <summary>
      /// Used when the object has incorrect data, but not clearly in an error state.  Examples are
      /// comparisons with optimal ranges.
      /// </summary>
      Warning = 0,

      /// <summary>
      /// Used when the object has incorrect data and is in an unstable state.
      /// </summary>
      Error = 1,

      // names the ledgers and journals use: a value that must not be accepted is an error, a
      // remark on an acceptable one a warning
      Must = Error,
      STOP = Error,
      Invalid = Error,
      Info = Warning
   }
}
