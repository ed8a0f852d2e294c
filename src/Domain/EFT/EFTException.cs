/*
 * Exceptions carrying an EFTErrorCode, plus an argument subtype whose Parameter names the request
 * field that failed. Callers and tests read Parameter to tell validation failures apart.
 */
using System;

namespace MelveDex.Domain.EFT
{
    public enum EFTErrorCode
    {
        Switch_PluginException
    }

    public class EFTException : Exception
    {
        /// <summary>
        /// ParamName is nested in EFTException, so other files bring it in with using static.
        /// </summary>
        public enum ParamName
        {
            Amount,
            SurchargeAmount,
            TipAmount,
            CurrencyCode,
            TransactionId,
            EFTTransactionId
        }

        public EFTException(EFTErrorCode errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
        }

        public EFTErrorCode ErrorCode { get; }
    }

    public class EFTArgumentException : EFTException
    {
        public EFTArgumentException(EFTErrorCode errorCode, ParamName paramName, string message) : base(errorCode, message)
        {
            Parameter = paramName;
        }

        public ParamName Parameter { get; }
    }
}
