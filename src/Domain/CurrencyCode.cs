/*
 * Currency values; NOT_INITIALIZED is what an unset field holds.
 */
namespace MelveDex.Domain
{
    public enum CurrencyCode
    {
        NOT_INITIALIZED,
        UNKNOWN_CURRENCY,
        EUR
    }
}
