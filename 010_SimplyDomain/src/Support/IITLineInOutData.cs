/*
 * Settable line figures as doubles: quantities in, out and on hand, amounts in and out, amount and
 * balance.
 */
namespace Simply.Domain.Support
{
    public interface IITLineInOutData
    {
        double QuantityIn { get; set; }
        double QuantityOut { get; set; }
        double QuantityOnHand { get; set; }
        double AmountIn { get; set; }
        double AmountOut { get; set; }
        double Amount { get; set; }
        double Balance { get; set; }
    }
}
