namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
   /// <summary>
   /// This prototype declares the event on a Validatable component for sending back the results of
   /// the validation object.
   /// </summary>
   /// <param name="sender">The sender raising the event</param>
   /// <param name="e">ValidatingEventArgs containing the problems found as well as the validation pass and final status.</param>
   public delegate void ValidationProblemEventHandler(object sender, ValidationProblemEventArgs e);
}
