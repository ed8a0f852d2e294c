/*
 * Runs the switch validation on three sample requests: a purchase whose empty response is filled
 * from the request and printed, a refund carrying only an amount, and a void with no original EFT
 * transaction id, whose rejection is caught.
 */
using System;
using MelveDex.Domain;
using MelveDex.Domain.EFT;
using MelveDex.Plugin.AdyenCom.Switch;

namespace Example
{
    internal static class Program
    {
        private static void Main()
        {
            var purchase = new BaseRequest { AmountBreakdown = new AmountBreakdown { TotalAmount = 1250, CurrencyCode = CurrencyCode.EUR }, TransactionId = "T1" };
            Validation.ValidateRequestData(purchase);
            // The new response starts with no breakdown or id, so the values printed below are the
            // purchase's 1250 EUR and T1.
            var response = Validation.ValidateResponseData(new TransactionResponse(), purchase);
            Console.WriteLine($"Purchase {response.Ids.TransactionId}: {response.AmountBreakdown.TotalAmount} {response.AmountBreakdown.CurrencyCode}");

            Validation.ValidateRequestData(new RefundRequest { AmountBreakdown = new AmountBreakdown { TotalAmount = 500, CurrencyCode = CurrencyCode.EUR } });
            Console.WriteLine("Refund of 500 EUR passed");

            try
            {
                Validation.ValidateRequestData(new VoidRequest());
            }
            catch (EFTArgumentException e)
            {
                // For an empty void this prints EFTTransactionId, the parameter the tests expect.
                Console.WriteLine($"Void rejected: {e.Parameter}");
            }
        }
    }
}
