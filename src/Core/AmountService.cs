/*
 * Guard checks for amount fields. Each one tests a single long against a fixed rule. On failure it
 * logs an ERROR line to standard error and then throws an EFTArgumentException tagged with the
 * given parameter name. Passing simply returns.
 */
using MelveDex.Domain.EFT;
using static MelveDex.Domain.EFT.EFTException;

namespace MelveDex.Core
{
    public static class AmountService
    {
        public static void ValidateIsMissing(ParamName paramName, long amount)
        {
            // Zero counts as missing because an unset long is 0; negative amounts pass this check.
            if (amount == 0)
            {
                Reject(paramName, $"{paramName} is missing");
            }
        }

        public static void ValidateAmountExceedingUIntValue(ParamName paramName, long amount)
        {
            // For example 4294967295 passes, while 4294967296 is rejected.
            if (amount > uint.MaxValue)
            {
                Reject(paramName, $"{paramName} exceeds {uint.MaxValue}");
            }
        }

        /// <summary>
        /// This switch takes no surcharge or tip, so any amount but 0 is rejected.
        /// </summary>
        public static void ValidateAmountNotIncluded(ParamName paramName, long amount)
        {
            if (amount != 0)
            {
                Reject(paramName, $"{paramName} is not supported");
            }
        }

        private static void Reject(ParamName paramName, string message)
        {
            // The log is written before the throw, so the ERROR line appears even when the caller
            // catches the exception.
            PluginLogger.Log(LoggingLevel.ERROR, message);
            throw new EFTArgumentException(EFTErrorCode.Switch_PluginException, paramName, message);
        }
    }
}
