/*
 * Declares a three-member enum whose implicit values run 0 to 2 in declaration order.
 */
namespace sylaTro
{
    public enum Carrier
    {
        Fedex,
        USPS,
        DHL
    }
}
