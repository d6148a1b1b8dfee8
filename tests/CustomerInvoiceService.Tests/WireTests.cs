/*
 * Parses the sample SOAP 1.1 envelope into a GetInvoicesRequest with TypedMessageConverter under
 * the XmlSerializer format, runs it through getInvoices in process, and writes the response back
 * out as a SOAP message to check element names and namespaces. Answer does the outgoing half for
 * any request, so one test can check both an invoice answer and an error answer.
 */
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;
using PromoStandards.InvoiceService.Contract.v1;
using Xunit;

namespace CustomerInvoiceService.Tests
{
    /// <summary>
    /// The README's standard request envelope through WCF's message handling, read and written as
    /// the dispatcher does for the contract's XmlSerializerFormat operation.
    /// </summary>
    [Collection("PROMOINV.xml")]
    public class WireTests
    {
        private const string InvoiceNamespace = "http://www.promostandards.org/WSDL/Invoice/1.0.0/";
        /// <summary>
        /// Operation elements sit in the invoice namespace, while the answer's line items and
        /// ErrorMessage are looked up in this SharedObjects namespace.
        /// </summary>
        private const string SharedObjects = "http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/";

        private static XmlDocument Answer(GetInvoicesRequest request)
        {
            GetInvoicesResponse response = new CustomerInvoiceService().getInvoices(request);
            // getInvoicesResponse is the wrapper element name the response is written under, in
            // the invoice namespace.
            TypedMessageConverter converter = TypedMessageConverter.Create(typeof(GetInvoicesResponse), "getInvoicesResponse", InvoiceNamespace, new XmlSerializerFormatAttribute());
            var answer = new XmlDocument();
            // ToString renders the message as XML text, which LoadXml parses back so that lookups
            // can use namespaces.
            answer.LoadXml(converter.ToMessage(response, MessageVersion.Soap11).ToString());
            return answer;
        }

        [Fact]
        public void StandardRequestArrivesAndTheAnswerKeepsTheContractsNames()
        {
            TypedMessageConverter converter = TypedMessageConverter.Create(typeof(GetInvoicesRequest), "getInvoices", InvoiceNamespace, new XmlSerializerFormatAttribute());
            // The header size limit is int.MaxValue, so reading the envelope is not capped. The
            // file is read from the working folder.
            Message message = Message.CreateMessage(XmlReader.Create("getInvoices.xml"), int.MaxValue, MessageVersion.Soap11);
            var request = (GetInvoicesRequest)converter.FromMessage(message);

            Assert.Equal(new object[] { "1.0.0", "10045", "harbor7", 1, "PO-88213" },
                new object[] { request.wsVersion, request.id, request.password, request.queryType, request.referenceNumber });

            XmlNodeList lines = Answer(request).GetElementsByTagName("InvoiceLineItem", SharedObjects);
            Assert.Equal(2, lines.Count);
            // The decimal values are expected to be written without a fractional part, as 1, 250
            // and 50.
            Assert.Equal("1", lines[0]["invoiceLineItemNumber", SharedObjects].InnerText);
            Assert.Equal("250", lines[0]["orderedQuantity", SharedObjects].InnerText);
            Assert.Equal("50", lines[0]["backOrderedQuantity", SharedObjects].InnerText);

            // The parsed request is reused with only the password changed, and the answer is
            // expected to hold exactly one ErrorMessage, with code 100.
            request.password = "wrong";
            XmlNode error = Assert.Single(Answer(request).GetElementsByTagName("ErrorMessage", SharedObjects).Cast<XmlNode>());
            Assert.Equal("100", error["code", SharedObjects].InnerText);
        }
    }
}
