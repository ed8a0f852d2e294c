/*
 * Request and response shapes: every request kind shares BaseRequest's amount breakdown and
 * transaction id, and a void also holds the original transaction's ids. The id holders are created
 * with their object and cannot be replaced, only filled in.
 */
namespace MelveDex.Domain.EFT
{
    public class TransactionIds
    {
        public string TransactionId { get; set; }
        public string EFTTransactionId { get; set; }
    }

    /// <summary>
    /// A purchase is a plain BaseRequest.
    /// </summary>
    public class BaseRequest
    {
        public AmountBreakdown AmountBreakdown { get; set; }
        public string TransactionId { get; set; }
    }

    public class VoidRequest : BaseRequest
    {
        public TransactionIds OriginalIds { get; } = new TransactionIds();
    }

    public class RefundRequest : BaseRequest
    {
    }

    public class TransactionResponse
    {
        public AmountBreakdown AmountBreakdown { get; set; }
        public TransactionIds Ids { get; } = new TransactionIds();
    }
}
