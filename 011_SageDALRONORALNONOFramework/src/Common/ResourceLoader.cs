namespace Sage.DALRONO.RALNONO.Framework.Common
{
   /// <summary>
   /// The framework's error texts, by id. The framework carries no message table of its own, so
   /// the text is the id followed by the names it is given (e.g. the entity the error concerns).
   /// </summary>
   public static class ResourceLoader
   {
      public static string GetErrorString(string id, params object[] args)
      {
         return args.Length == 0 ? id : id + ": " + string.Join(", ", args);
      }
   }
}
