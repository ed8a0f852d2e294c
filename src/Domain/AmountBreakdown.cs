namespace MelveDex.Domain
{
    /// <summary>
    /// Amounts are in minor units.
    /// </summary>
    public class AmountBreakdown
    {
        public long TotalAmount { get; set; }
        public long SurchargeAmount { get; set; }
        public long TipAmount { get; set; }
        public CurrencyCode CurrencyCode { get; set; }
    }
}
