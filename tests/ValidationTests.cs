/*
 * xUnit tests for the switch Validation. They check which fields each request kind needs, which
 * breakdown values are rejected and under which ParamName, and how a response's absent values are
 * taken from its request.
 */
using System;
using System.IO;
using MelveDex.Domain;
using MelveDex.Domain.EFT;
using MelveDex.Plugin.AdyenCom.Switch;
using Xunit;
using static MelveDex.Domain.EFT.EFTException;

namespace Tests
{
    public class ValidationTests
    {
        private static AmountBreakdown Eur(long total) => new AmountBreakdown { TotalAmount = total, CurrencyCode = CurrencyCode.EUR };

        private static BaseRequest Purchase() => new BaseRequest { AmountBreakdown = Eur(1250), TransactionId = "T1" };

        /// <summary>
        /// Points standard error at a fresh StringWriter so the ERROR line can be checked; this
        /// redirect is global to the process.
        /// </summary>
        private static void AssertRejects(ParamName expected, Action check)
        {
            var error = new StringWriter();
            Console.SetError(error);
            Assert.Equal(expected, Assert.Throws<EFTArgumentException>(check).Parameter);
            Assert.StartsWith("ERROR: ", error.ToString());
        }

        [Fact]
        public void PurchaseNeedsAmountAndTransactionId()
        {
            var request = Purchase();
            Validation.ValidateRequestData(request);
            // An empty string counts as a missing transaction id.
            request.TransactionId = "";
            AssertRejects(ParamName.TransactionId, () => Validation.ValidateRequestData(request));
        }

        [Fact]
        public void VoidNeedsOnlyOriginalEFTTransactionId()
        {
            var request = new VoidRequest();
            // The void has no amount or transaction id, yet only the original EFT transaction id
            // is reported, and setting that alone lets it pass.
            AssertRejects(ParamName.EFTTransactionId, () => Validation.ValidateRequestData(request));
            request.OriginalIds.EFTTransactionId = "E1";
            Validation.ValidateRequestData(request);
        }

        [Fact]
        public void RefundNeedsOnlyAmount()
        {
            var request = new RefundRequest();
            // A refund with a null breakdown is reported as a missing Amount.
            AssertRejects(ParamName.Amount, () => Validation.ValidateRequestData(request));
            request.AmountBreakdown = Eur(500);
            Validation.ValidateRequestData(request);
        }

        /// <summary>
        /// Each row breaks one rule: a total of 0, a total of uint.MaxValue + 1, a nonzero
        /// surcharge or tip, or UNKNOWN_CURRENCY.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0, CurrencyCode.EUR, ParamName.Amount)]
        [InlineData(4294967296, 0, 0, CurrencyCode.EUR, ParamName.Amount)]
        [InlineData(100, 5, 0, CurrencyCode.EUR, ParamName.SurchargeAmount)]
        [InlineData(100, 0, 5, CurrencyCode.EUR, ParamName.TipAmount)]
        [InlineData(100, 0, 0, CurrencyCode.UNKNOWN_CURRENCY, ParamName.CurrencyCode)]
        public void AmountBreakdownRejects(long total, long surcharge, long tip, CurrencyCode currency, ParamName expected)
        {
            var breakdown = new AmountBreakdown { TotalAmount = total, SurchargeAmount = surcharge, TipAmount = tip, CurrencyCode = currency };
            AssertRejects(expected, () => Validation.ValidateAmountBreakdown(breakdown));
        }

        [Fact]
        public void ResponseGapsAreFilledFromRequest()
        {
            var request = Purchase();
            var response = Validation.ValidateResponseData(new TransactionResponse(), request);
            // Same, not Equal: the request's breakdown object itself is placed on the response.
            Assert.Same(request.AmountBreakdown, response.AmountBreakdown);
            Assert.Equal("T1", response.Ids.TransactionId);
        }

        /// <summary>
        /// A NOT_INITIALIZED currency, null id and zero total are all replaced. UNKNOWN_CURRENCY
        /// and "" are replaced, but a total of 900 is kept. A whitespace id counts as present.
        /// </summary>
        [Theory]
        [InlineData(CurrencyCode.NOT_INITIALIZED, null, 0, 1250, "T1")]
        [InlineData(CurrencyCode.UNKNOWN_CURRENCY, "", 900, 900, "T1")]
        [InlineData(CurrencyCode.EUR, " ", 900, 900, " ")]
        public void ResponseReplacesOnlyAbsentValues(CurrencyCode currency, string id, long total, long expectedTotal, string expectedId)
        {
            var response = new TransactionResponse { AmountBreakdown = new AmountBreakdown { TotalAmount = total, CurrencyCode = currency } };
            response.Ids.TransactionId = id;
            Validation.ValidateResponseData(response, Purchase());
            Assert.Equal(expectedTotal, response.AmountBreakdown.TotalAmount);
            Assert.Equal(CurrencyCode.EUR, response.AmountBreakdown.CurrencyCode);
            Assert.Equal(expectedId, response.Ids.TransactionId);
        }
    }
}
