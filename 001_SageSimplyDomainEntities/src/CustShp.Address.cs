namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// A ship-to address formatted as the journals print it.
    /// </summary>
    public partial class CustShp : Support.IAddress
    {
        /// <summary>
        /// The ship-to address as printed on invoices: contact, streets, city and province,
        /// country and postal code (five lines).
        /// </summary>
        public string[] CreateAddressLines()
        {
            return Support.SimplyFormat.FormatAddresslines(this, true);
        }
    }
}
