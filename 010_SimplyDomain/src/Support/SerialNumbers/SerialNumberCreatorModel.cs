/*
 * Backs a dialog that generates a run of serial numbers from a prefix and a quantity. Given a
 * SelectedSerialNumberModel, it starts from that model's prefix and available-for-creation count;
 * otherwise they start empty and zero. The prefix and quantity-string setters wrap each change in
 * PrePropertySet and PostPropertySet notifications. OK passes the current prefix and quantity to
 * the wrapped model's invoice utility for generation. Cancel clears the prefix on the wrapped
 * model.
 */
using System;
using Simply.Domain.General;
using System.ComponentModel;


namespace Simply.Domain.Support.SerialNumbers
{
    public class SerialNumberCreatorModel : GenericDialogModel
    {
        #region Private Attributes
        private SerialNumberModelBase m_serialNumModel = null;
        private Int32 m_serialNumQauntity = 0;
        private string m_serialNumPrefix = String.Empty;
        #endregion


        #region Constructor
        public SerialNumberCreatorModel(SerialNumberModelBase serialNumModel)
        {
            m_serialNumModel = serialNumModel;

            // Any other model kind, or null, keeps the empty prefix and zero quantity.
            if (serialNumModel != null && serialNumModel is SelectedSerialNumberModel)
            {
                m_serialNumPrefix = serialNumModel.SerialNumPrefix;
                m_serialNumQauntity = (serialNumModel as SelectedSerialNumberModel).NumberAvailForCreation;
            }
        }
        #endregion


        #region Public Properties
        public string SerialNumPrefix
        {
            get { return m_serialNumPrefix; }
            set
            {
                if (m_serialNumPrefix != value)
                {
                    // The old value is read before assignment. PostPropertySet sits in finally, so
                    // it always follows PrePropertySet.
                    PrePropertySet("SerialNumPrefix", SerialNumPrefix, value);
                    try
                    {
                        m_serialNumPrefix = value;
                    }
                    finally
                    {
                        PostPropertySet("SerialNumPrefix", SerialNumPrefix);
                    }
                }                
            }
        }

        /// <summary>
        /// Setting this directly sends no change notification; only SerialNumQuantityString does.
        /// </summary>
        public Int32 SerialNumQuantity
        {
            get { return m_serialNumQauntity; }
            set { m_serialNumQauntity = value; }
        }

        public string SerialNumQuantityString
        {
            get { return SerialNumQuantity.ToString(); }
            set
            {
                // This compares text, so "05" differs from the current "5" and goes through
                // parsing and notification even though the number stays 5.
                if (SerialNumQuantityString != value)
                {
                    PrePropertySet("SerialNumQuantityString", SerialNumQuantityString, value);
                    try
                    {
                        // Int32.Parse throws on non-numeric or out-of-range text. In that case the
                        // quantity keeps its old value, and the finally block still calls
                        // PostPropertySet.
                        Int32 newValue = Int32.Parse(value);
                        SerialNumQuantity = newValue;
                    }
                    finally
                    {
                        PostPropertySet("SerialNumQuantityString", SerialNumQuantityString);
                    }
                }
            }
        }

        /// <summary>
        /// OK is always enabled, so OnOKClicked can run with a zero quantity or an empty prefix.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                return true;
            }
        }
        #endregion


        #region Button Event Methods
        public override void OnOKClicked(object sender, CancelEventArgs e)
        {
            bool fail = false;
            // Generation is handed to the wrapped model's invoice utility, using this dialog's
            // current prefix and quantity.
            SerialNumModel.SerialNumInvoiceUtil.GenerateFillSerialNumbersByStringAndCount(SerialNumPrefix, SerialNumQuantity, out fail);
        }

        public override void OnCancelClicked()
        {
            // Clears the prefix on the wrapped model, not this dialog's own copy.
            SerialNumModel.SerialNumPrefix = String.Empty;
        }
        #endregion


        #region Protected Properties
        protected SerialNumberModelBase SerialNumModel
        {
            get { return m_serialNumModel; }
        }
        #endregion
    }
}
