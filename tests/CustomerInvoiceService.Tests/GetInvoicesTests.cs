/*
 * Calls getInvoices in process with requests built in code, then checks either the mapped invoice
 * or the ErrorMessage code and description. The database answers come from the XML file the
 * connection loads from the test output folder. ReportsAFailedDatabaseCall renames that file, so
 * this class shares a collection with WireTests, and xUnit runs the tests of one collection one at
 * a time.
 */
using System;
using System.IO;
using System.Linq;
using PromoStandards.InvoiceService.Contract.v1;
using Xunit;

namespace CustomerInvoiceService.Tests
{
    /// <summary>
    /// Lookups, refusals and database answers through getInvoices, with the service's Web.config
    /// and the IBM i stand-in's data (stubs/IBM.Data.DB2.iSeries/PROMOINV.xml).
    /// </summary>
    [Collection("PROMOINV.xml")]
    public class GetInvoicesTests
    {
        /// <summary>
        /// Query type 1 looks up by PO number and 2 by invoice number. wsVersion defaults to 1.0.0,
        /// which the service accepts, while RefusesABadRequest shows 2.0.0 being refused.
        /// </summary>
        private static GetInvoicesResponse Call(string id, string password, int queryType, string reference, string wsVersion = "1.0.0")
        {
            var request = new GetInvoicesRequest { wsVersion = wsVersion, id = id, password = password, queryType = queryType, referenceNumber = reference };
            return new CustomerInvoiceService().getInvoices(request);
        }

        [Fact]
        public void FindsAnInvoiceByPurchaseOrderNumber()
        {
            GetInvoicesResponse response = Call("10045", "harbor7", 1, "PO-88213");

            Assert.Null(response.ErrorMessage);
            Invoice invoice = Assert.Single(response.InvoiceArray);
            Assert.Equal("INV-500117", invoice.invoiceNumber);
            Assert.Equal(invoiceType.INVOICE, invoice.invoiceType);
            Assert.Equal(new DateTime(2026, 3, 15, 0, 0, 0, DateTimeKind.Utc), invoice.invoiceDate);
            Assert.Equal("NET 30", invoice.terms);
            Assert.Equal(CurrencyCodeType.USD, invoice.currency);
            // The expected amounts are in the order sales, shipping and handling, total, advance
            // payment, invoice amount, and they agree with each other: 625.00 plus 18.50 makes the
            // 643.50 total.
            Assert.Equal(new[] { 625.00m, 18.50m, 643.50m, 0m, 625.00m },
                new[] { invoice.salesAmount, invoice.shippingAndHandlingAmount, invoice.totalAmount, invoice.advancePaymentAmount, invoice.invoiceAmount });
            Assert.Equal(new[] { "SO-71002" }, invoice.SalesOrderNumberArray);

            AccountInfo billTo = invoice.BillTo.AccountInfo;
            Assert.Equal("Harbor Promotions Inc", billTo.accountName);
            Assert.Equal("10045", billTo.accountNumber);
            // Both addresses are expected as four slots, with unused lines null.
            Assert.Equal(new[] { "120 Wharf Street", null, "Attn: Accounts Payable", null }, billTo.AddressLinesArray);
            Assert.Equal(new[] { "Portland", "ME", "04101" }, new[] { billTo.city, billTo.state, billTo.postalCode });
            AccountInfo soldTo = invoice.SoldTo.AccountInfo;
            Assert.Equal("Harbor Promotions Warehouse", soldTo.accountName);
            Assert.Equal("10045-02", soldTo.accountNumber);
            Assert.Equal(new[] { "8 Dock Road", "Building C", null, null }, soldTo.AddressLinesArray);
            Assert.Equal(new[] { "South Portland", "ME", "04106" }, new[] { soldTo.city, soldTo.state, soldTo.postalCode });

            Assert.Equal(2, invoice.InvoiceLineItemsArray.Length);
            InvoiceLineItem line = invoice.InvoiceLineItemsArray[0];
            Assert.Equal(1, line.invoiceLineItemId);
            Assert.Equal(1m, line.invoiceLineItemNumber);
            Assert.Equal(lineItemType.LINEITEM, line.lineItemType);
            // These expected quantities agree: 250 ordered less 200 invoiced leaves the 50 on back
            // order.
            Assert.Equal(new[] { 250m, 200m, 50m }, new[] { line.orderedQuantity, line.invoiceQuantity, line.backOrderedQuantity });
            Assert.Equal("EA", line.quantityUOM);
            Assert.Equal("Insulated tumbler, 20 oz, navy", line.lineItemDescription);
            // The 500.00 extended price matches the 200 invoiced at 2.50 each, not the 250
            // ordered.
            Assert.Equal(new[] { 2.50m, 500.00m }, new[] { line.unitPrice, line.extendedPrice });
            Assert.False(line.lineItemTax);
            Assert.Equal("Imprint setup charge", invoice.InvoiceLineItemsArray[1].lineItemDescription);
        }

        [Fact]
        public void FindsAnInvoiceByInvoiceNumber()
        {
            // Query type 2 matches the invoiceNumber element instead of poNumber, and this invoice
            // is expected to have a single line item.
            Invoice invoice = Assert.Single(Call("10045", "harbor7", 2, "INV-500162").InvoiceArray);

            Assert.Equal("INV-500162", invoice.invoiceNumber);
            Assert.Equal(new[] { "SO-71388" }, invoice.SalesOrderNumberArray);
            Assert.Equal("Canvas tote, natural", Assert.Single(invoice.InvoiceLineItemsArray).lineItemDescription);
        }

        [Theory]
        [InlineData(null, null, 110, "Authentication Credentials required")]
        [InlineData("10045", null, 105, "Authentication Credentials failed")]
        // A password without an id passes both credential checks and meets the database's answer.
        [InlineData(null, "harbor7", 100, "Customer ID not found")]
        public void RefusesMissingCredentials(string id, string password, int code, string description)
        {
            // With neither credential the expected code is 110, and with only the id it is 105. A
            // password alone reaches the database call, where Convert.ToString and Trim turn the
            // null id into an empty string. No customer matches it, and the command returns status
            // 100 only when no customer matches.
            AssertError(Call(id, password, 1, "PO-88213"), code, description);
        }

        [Theory]
        [InlineData("2.0.0", 1, 115, "wsVersion not found")]
        [InlineData("1.0.0", 3, 125, "Only Query Type 1 and 2 allowed")]
        public void RefusesABadRequest(string wsVersion, int queryType, int code, string description)
        {
            // wsVersion 2.0.0 is refused with 115. Query type 3 is refused with 125, the same code
            // as the no-invoice answer below but with a different description.
            AssertError(Call("10045", "harbor7", queryType, "PO-88213", wsVersion), code, description);
        }

        [Theory]
        [InlineData("10045", "wrong", "PO-88213", 100, "Customer ID not found")]
        // Another customer's PO is not this customer's invoice.
        [InlineData("20310", "maple22", "PO-88213", 125, "PO Has Not Been Invoiced")]
        public void ReportsWhatTheDatabaseSays(string id, string password, string reference, int code, string description)
        {
            // The wrong password matches no customer, so the command gives status 100. For the
            // second customer, the PO is searched only among that customer's own Invoice elements,
            // so PO-88213 gives status 125.
            AssertError(Call(id, password, 1, reference), code, description);
        }

        [Fact]
        public void ReportsAFailedDatabaseCall()
        {
            // The stand-in's server can't be reached while its data file is away.
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PROMOINV.xml");
            // With the file renamed, Open meets an IOException and rethrows it as iDB2Exception,
            // and the service is then expected to answer 999.
            File.Move(data, data + ".away");
            try
            {
                AssertError(Call("10045", "harbor7", 1, "PO-88213"), 999, "General Error - Contact the System Service Provider");
                // While the data is still away, missing credentials are still expected to get 110,
                // so that refusal must come without the failing database call.
                AssertError(Call(null, null, 1, "PO-88213"), 110, "Authentication Credentials required");
            }
            finally
            {
                // Puts the file back whatever the assertions did, because the other tests in the
                // collection read it.
                File.Move(data + ".away", data);
            }
        }

        /// <summary>
        /// Every refusal is expected to carry no invoices and an ErrorMessage with both a code and
        /// a description.
        /// </summary>
        private static void AssertError(GetInvoicesResponse response, int code, string description)
        {
            Assert.Null(response.InvoiceArray);
            Assert.Equal(code, response.ErrorMessage.code);
            Assert.Equal(description, response.ErrorMessage.description);
        }
    }
}
