using System;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.MiscFeatures;


namespace SimplySDK.Support
{
    /// <summary>
    /// Purpose:    Represent journals in general for searching. \n
    /// </summary>
    public abstract class JournalSearch : Search
    {
        /* Constructors */
        #region Constructors

        public JournalSearch(SearchModel model)
            : base(model)
        {
        }

        #endregion


        /* Public Properties */
        #region Public Properties

        /// <summary>
        /// The start date to search for.
        /// </summary>
        public DateTime? StartDate
        {
            get
            {
                // Each property casts the current option to a journal lookup option, so using it
                // with any other option type throws an invalid-cast exception.
                return ((JournalLookupOption) SearchModel.CurrentOption).StartDate.Date;
            }
            // A null value is passed into the date wrapper as it is; what a null date means is
            // decided by the wrapper.
            set
            {
                ((JournalLookupOption) SearchModel.CurrentOption).StartDate = new SimplyDate(value);
            }
        }

        /// <summary>
        /// The end date to search for.
        /// </summary>
        public DateTime? EndDate
        {
            get
            {
                return ((JournalLookupOption) SearchModel.CurrentOption).EndDate.Date;
            }
            set
            {
                ((JournalLookupOption) SearchModel.CurrentOption).EndDate = new SimplyDate(value);
            }
        }

        /// <summary>
        /// The journal's source to search for.
        /// </summary>
        public string JournalSource
        {
            get
            {
                return ((JournalLookupOption) SearchModel.CurrentOption).Source;
            }
            set
            {
                ((JournalLookupOption) SearchModel.CurrentOption).Source = value;
            }
        }

        /// <summary>
        /// The journal's transaction number to search for.
        /// </summary>
        public int TransactionNumber
        {
            get
            {
                return ((JournalLookupOption) SearchModel.CurrentOption).JournalNumber;
            }
            set
            {
                ((JournalLookupOption) SearchModel.CurrentOption).JournalNumber = value;
            }
        }

        /// <summary>
        /// The journal's amount to search for.
        /// </summary>
        public double Amount
        {
            // Read-only on purpose; set the amount through SetAmountToSearch so the blank flag and
            // the value stay in step.
            get
            {
                return ((JournalLookupOption) SearchModel.CurrentOption).Amount;
            }
        }

        /// <summary>
        /// Use the amount to search or not.
        /// </summary>
        public bool UseAmount
        {
            // The amount filter is on exactly when the option's blank flag is off.
            get
            {
                return !((JournalLookupOption) SearchModel.CurrentOption).IsAmountBlank;
            }
        }

        #endregion


        /* Public Methods */
        #region Public Methods

        /// <summary>
        /// Set the amount to search for.
        /// </summary>
        /// <param name="amount">The amount to search for.</param>
        /// <param name="useAmount">True will enable the amount searching. (same as UseAmount)</param>
        public void SetAmountToSearch(double amount, bool useAmount)
        {
            ((JournalLookupOption) SearchModel.CurrentOption).IsAmountBlank = !useAmount;
            // Turning the filter off also resets the stored amount to 0, so Amount reads 0
            // afterwards and not the value passed in.
            if (useAmount)
                ((JournalLookupOption) SearchModel.CurrentOption).Amount = amount;
            else
                ((JournalLookupOption) SearchModel.CurrentOption).Amount = 0;
        }

        #endregion
    }
}
