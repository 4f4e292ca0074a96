namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Help topic numbers of the stop alerts the journal rows raise; the number goes to the alert
    /// as its help ID.
    /// </summary>
    public enum AlertNdx
    {
        // Not enough stock value for the quantity; the same alert in InvtLotPostUtil uses 8600.
        NOTENUFINV = 8600,
        // No help topic is known for these two: 0 is "no help topic".
        INVALIDFIFOVALUES2 = 0,
        PONONZEROQTY_FORFIFO = 0
    }
}
