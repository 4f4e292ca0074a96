using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Per-version factory. Each subclass decides which features are available and which concrete
    /// DateUtil and account list types are created.
    /// </summary>
    public abstract class VersionFactoryBridge
    {
        #region Designtime Fxs

        /// <summary>
        /// Whether departments are offered in this version.
        /// </summary>
        internal abstract bool DeptAvailable();

        #endregion

        /// <summary>
        /// Determines when the Inventory Category field is available for inventory items.
        /// </summary>
        /// <returns>Returns true if the Inventory Category is supported.</returns>
        internal abstract bool InvCatAvailable();

        /// Extracted this method as I wasn't sure how to deal with its dependence on the Screen_EntryDay
        /// instantiation. I didn't want to have to either reload all the dates again from the database as we already
        /// have them in memory in the screen or to pass the same date many times around. I also didn't want to reference
        /// Screen_EntryDay in Domain.Entities - which would work but isn't good practice. I toyed with a singleton on the 
        /// ExpenseDateUtil but don't like it much. I will leave it for now as is until the feature requirements determines 
        /// whether we use DateUtil at all in backing up JEntDates or not.
        /// 
        /// However - we do now have the issue of this method being put in a Date Utility but referencing non-entry stuff - 
        /// if we do keep DateUtil we need to make this a lot better!
        public abstract DateUtil CreateDateUtil();
               
        /// <summary>
        /// Account list records and lists come from the version; the concrete type is the
        /// subclass's choice.
        /// </summary>
        internal abstract AccountListRec CreateAccountListRec();

        internal abstract IListRectList CreateAccountListRecList();

        internal abstract AccountUtil CreateAccountUtil();

        public abstract bool CalcCenLineDiscount();
    }
}
