/*
 * Validates payment requests before they are sent and fills gaps in responses that come back. Each
 * failed request check logs an error, then throws EFTArgumentException with Switch_PluginException
 * and the failing parameter name, so only the first failure is reported. The ValidateRequestData
 * overloads choose which checks apply to each kind of request. ValidateResponseData copies missing
 * values from the request that produced the response, so it must be given the matching request.
 */
using MelveDex.Domain;
using MelveDex.Domain.EFT;
using MelveDex.Core;
using static MelveDex.Domain.EFT.EFTException;

namespace MelveDex.Plugin.AdyenCom.Switch
{
    internal static class Validation
    {
        /// <summary>
        /// Fills fields that are missing from the response with values from the request. For
        /// example, a response total of 0 with a request total of 1500 becomes 1500, so a true zero
        /// total is also replaced.
        /// </summary>
        public static TransactionResponse ValidateResponseData(TransactionResponse response, BaseRequest request)
        {
            if (response.AmountBreakdown == null)
            {
                // The response now holds the request's AmountBreakdown object, so the later lines
                // change the request's values too.
                response.AmountBreakdown = request.AmountBreakdown;
            }
            if (response.AmountBreakdown.TotalAmount == 0)
            {
                response.AmountBreakdown.TotalAmount = request.AmountBreakdown.TotalAmount;
            }
            // Both NOT_INITIALIZED and UNKNOWN_CURRENCY count as missing here, but
            // ValidateCurrencyCode rejects only UNKNOWN_CURRENCY.
            if (response.AmountBreakdown.CurrencyCode == CurrencyCode.NOT_INITIALIZED || response.AmountBreakdown.CurrencyCode == CurrencyCode.UNKNOWN_CURRENCY)
            {
                response.AmountBreakdown.CurrencyCode = request.AmountBreakdown.CurrencyCode;
            }
            // response.Ids must not be null when this line runs.
            if (string.IsNullOrEmpty(response.Ids.TransactionId))
            {
                response.Ids.TransactionId = request.TransactionId;
            }
            return response;
        }

        public static void ValidateRequestData(BaseRequest purchaseRequest)
        {
            // The amount is checked first, so a request that lacks both an amount and an id
            // reports the amount error.
            ValidateAmountBreakdown(purchaseRequest.AmountBreakdown);
            ValidateTransactionId(purchaseRequest.TransactionId);
        }

        public static void ValidateRequestData(VoidRequest voidRequest)
        {
            // A void is checked only for the original EFT id, not for an amount.
            ValidateEFTTransactionId(voidRequest.OriginalIds.EFTTransactionId);
        }

        public static void ValidateRequestData(RefundRequest refundRequest)
        {
            ValidateAmountBreakdown(refundRequest.AmountBreakdown);
        }

        public static void ValidateAmountBreakdown(AmountBreakdown amountBreakdown)
        {
            if (amountBreakdown == null)
            {
                PluginLogger.Log(LoggingLevel.ERROR, "AmountBreakdown needs to have a value");
                throw new EFTArgumentException(EFTErrorCode.Switch_PluginException, ParamName.Amount, "AmountBreakdown needs to have a value");
            }
            // If one of these calls throws, the later checks are skipped, and the currency is
            // checked last.
            AmountService.ValidateIsMissing(ParamName.Amount, amountBreakdown.TotalAmount);
            AmountService.ValidateAmountExceedingUIntValue(ParamName.Amount, amountBreakdown.TotalAmount);
            AmountService.ValidateAmountNotIncluded(ParamName.SurchargeAmount, amountBreakdown.SurchargeAmount);
            AmountService.ValidateAmountNotIncluded(ParamName.TipAmount, amountBreakdown.TipAmount);
            ValidateCurrencyCode(amountBreakdown.CurrencyCode);
        }

        public static void ValidateCurrencyCode(CurrencyCode currencyCode)
        {
            if (currencyCode.Equals(CurrencyCode.UNKNOWN_CURRENCY))
            {
                PluginLogger.Log(LoggingLevel.ERROR, "Currency code is missing");
                throw new EFTArgumentException(EFTErrorCode.Switch_PluginException, ParamName.CurrencyCode, "Currency code is missing");
            }
        }

        public static void ValidateTransactionId(string transactionId)
        {
            // A null or empty id is rejected, but an id made only of spaces passes.
            if (transactionId == null || transactionId.Length == 0)
            {
                PluginLogger.Log(LoggingLevel.ERROR, "TransactionId missing for the request");
                throw new EFTArgumentException(EFTErrorCode.Switch_PluginException, ParamName.TransactionId, "TransactionId missing for the request");
            }
        }

        public static void ValidateEFTTransactionId(string eftTransactionId)
        {
            if (eftTransactionId == null || eftTransactionId.Length == 0)
            {
                PluginLogger.Log(LoggingLevel.ERROR, "EFTTransactionId missing for the request");
                throw new EFTArgumentException(EFTErrorCode.Switch_PluginException, ParamName.EFTTransactionId, "EFTTransactionId missing for the request");
            }
        }
    }
}
