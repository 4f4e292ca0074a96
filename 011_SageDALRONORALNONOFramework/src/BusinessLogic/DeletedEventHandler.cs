namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
   /// <summary>
   /// This method handles a Deleted event on a business object
   /// </summary>
   /// <param name="sender">The business object raising the event</param>
   /// <param name="e">Event arguments that describe the event</param>
   public delegate void DeletedEventHandler(object sender, DeletedEventArgs e);
}
