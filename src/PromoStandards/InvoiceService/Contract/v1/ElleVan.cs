#pragma warning disable 1591

namespace PromoStandards.InvoiceService.Contract.v1 {
    
    /// <summary>
    /// AnonymousType=true tells XmlSerializer that this shape is declared inline in the schema
    /// rather than as a named global type. Its child elements take the SharedObjects namespace from
    /// this XmlType because none of the members names its own. The same AccountInfo class serves
    /// both InvoiceBillTo and InvoiceSoldTo, so a change here alters both addresses.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
    public class AccountInfo {
        
        private string accountNameField;
        
        private string accountNumberField;
        
        private string[] addressLinesArrayField;
        
        private string cityField;
        
        private string stateField;
        
        private string postalCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string accountName {
            get {
                return this.accountNameField;
            }
            set {
                this.accountNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string accountNumber {
            get {
                return this.accountNumberField;
            }
            set {
                this.accountNumberField = value;
            }
        }
        
        /// <summary>
        /// A plain XmlElement on an array writes one AddressLinesArray element per string, with no
        /// wrapper element around them. For example, two lines produce two sibling
        /// AddressLinesArray elements between accountNumber and city. A null array writes nothing
        /// at all.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("AddressLinesArray", Order=2)]
        public string[] AddressLinesArray {
            get {
                return this.addressLinesArrayField;
            }
            set {
                this.addressLinesArrayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string city {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string state {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string postalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
    }
    
    /// <summary>
    /// Carries the failure details a response reports in place of invoices. Its members fall into
    /// the SharedObjects namespace declared on this XmlType.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
    public class ErrorMessage {
        
        private int codeField;
        
        private string descriptionField;
        
        /// <summary>
        /// As a non-nullable int with no matching Specified flag, code is always serialized, so an
        /// ErrorMessage built without setting it is sent with code 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    /// <summary>
    /// IsWrapped=true puts the body members inside one element named after the request, and
    /// MessageBodyMember Order fixes their sequence within it; the members sit in the SharedObjects
    /// namespace, not the service namespace. XmlElement repeats that namespace on each member, as
    /// Mono's WCF applies XmlElement's and ignores MessageBodyMember's.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true)]
    public class GetInvoicesRequest : PromoStandards.InvoiceService.Contract.v1.IRequest<PromoStandards.InvoiceService.Contract.v1.GetInvoicesResponse>,
        PromoStandards.InvoiceService.Contract.v1.IRequest {
        
        private string wsVersionField;
        
        private string idField;
        
        private string passwordField;
        
        /// <summary>
        /// Value-type fields such as this int and the DateTime below can never be null, so an unset
        /// request still carries their defaults.
        /// </summary>
        private int queryTypeField;
        
        private string referenceNumberField;
        
        private System.DateTime invoiceRequestedDateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=0)]
        public string wsVersion {
            get {
                return this.wsVersionField;
            }
            set {
                this.wsVersionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=1)]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=2)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <summary>
        /// Always written, because an int cannot be omitted: a request that never assigns queryType
        /// sends 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=3)]
        public int queryType {
            get {
                return this.queryTypeField;
            }
            set {
                this.queryTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=4)]
        public string referenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        /// <summary>
        /// Always written as well, so an unassigned date goes out as DateTime.MinValue rather than
        /// being left out. Callers that mean "no date" have no way to express it through this
        /// property.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=5)]
        public System.DateTime invoiceRequestedDate {
            get {
                return this.invoiceRequestedDateField;
            }
            set {
                this.invoiceRequestedDateField = value;
            }
        }
    }
    
    /// <summary>
    /// Wrapped like the request, so InvoiceArray and ErrorMessage appear inside one response
    /// element in Order 0 then 1. The two members use different namespaces: the invoice array sits
    /// in the service namespace and the error in SharedObjects.
    /// </summary>
    [System.ServiceModel.MessageContractAttribute(IsWrapped=true)]
    public class GetInvoicesResponse : PromoStandards.InvoiceService.Contract.v1.IResponse {
        
        private PromoStandards.InvoiceService.Contract.v1.Invoice[] invoiceArrayField;
        
        private PromoStandards.InvoiceService.Contract.v1.ErrorMessage errorMessageField;
        
        /// <summary>
        /// The array is written as an InvoiceArray wrapper holding one Invoice element per entry.
        /// IsNullable=false means a null entry is skipped instead of being written as a nil
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("Invoice", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/", Order=0)]
        public PromoStandards.InvoiceService.Contract.v1.Invoice[] InvoiceArray {
            get {
                return this.invoiceArrayField;
            }
            set {
                this.invoiceArrayField = value;
            }
        }
        
        /// <summary>
        /// The XmlElement namespace repeats the MessageBodyMember namespace, matching how the
        /// request's members are declared, so both serializer paths place this element in
        /// SharedObjects.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=1)]
        public PromoStandards.InvoiceService.Contract.v1.ErrorMessage ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    /// <summary>
    /// XmlType puts Invoice in the service namespace, yet most of its members name SharedObjects
    /// explicitly. The Order values 0 to 15 fix the element sequence. XmlSerializer expects Order
    /// on every serialized member once any member uses it, so a new property needs its own Order as
    /// well.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/")]
    public class Invoice {
        
        private string invoiceNumberField;
        
        private invoiceType invoiceTypeField;
        
        private System.DateTime invoiceDateField;
        
        private string purchaseOrderNumberField;
        
        private InvoiceBillTo billToField;
        
        private InvoiceSoldTo soldToField;
        
        private string termsField;
        
        private CurrencyCodeType currencyField;
        
        private string fobField;
        
        private decimal salesAmountField;
        
        private decimal totalAmountField;
        
        private decimal shippingAndHandlingAmountField;
        
        private decimal advancePaymentAmountField;
        
        private decimal invoiceAmountField;
        
        private PromoStandards.InvoiceService.Contract.v1.InvoiceLineItem[] invoiceLineItemsArrayField;
        
        private string[] salesOrderNumberArrayField;
        
        /// <summary>
        /// The explicit Namespace overrides the service namespace that Invoice's XmlType would
        /// otherwise give this element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=0)]
        public string invoiceNumber {
            get {
                return this.invoiceNumberField;
            }
            set {
                this.invoiceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=1)]
        public PromoStandards.InvoiceService.Contract.v1.invoiceType invoiceType {
            get {
                return this.invoiceTypeField;
            }
            set {
                this.invoiceTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=2)]
        public System.DateTime invoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                this.invoiceDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=3)]
        public string purchaseOrderNumber {
            get {
                return this.purchaseOrderNumberField;
            }
            set {
                this.purchaseOrderNumberField = value;
            }
        }
        
        /// <summary>
        /// BillTo and SoldTo name no namespace, so unlike their neighbours they inherit Invoice's
        /// service namespace. Their inner AccountInfo then switches back to SharedObjects.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public PromoStandards.InvoiceService.Contract.v1.InvoiceBillTo BillTo {
            get {
                return this.billToField;
            }
            set {
                this.billToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public PromoStandards.InvoiceService.Contract.v1.InvoiceSoldTo SoldTo {
            get {
                return this.soldToField;
            }
            set {
                this.soldToField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=6)]
        public string terms {
            get {
                return this.termsField;
            }
            set {
                this.termsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=7)]
        public PromoStandards.InvoiceService.Contract.v1.CurrencyCodeType currency {
            get {
                return this.currencyField;
            }
            set {
                this.currencyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=8)]
        public string fob {
            get {
                return this.fobField;
            }
            set {
                this.fobField = value;
            }
        }
        
        /// <summary>
        /// The five decimal amounts have no Specified flags and are always serialized. An unset
        /// amount therefore appears on the wire as 0, not as a missing element. No member here
        /// checks or computes one amount from the others, so their consistency rests on whoever
        /// fills them in.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=9)]
        public decimal salesAmount {
            get {
                return this.salesAmountField;
            }
            set {
                this.salesAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=10)]
        public decimal totalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=11)]
        public decimal shippingAndHandlingAmount {
            get {
                return this.shippingAndHandlingAmountField;
            }
            set {
                this.shippingAndHandlingAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=12)]
        public decimal advancePaymentAmount {
            get {
                return this.advancePaymentAmountField;
            }
            set {
                this.advancePaymentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=13)]
        public decimal invoiceAmount {
            get {
                return this.invoiceAmountField;
            }
            set {
                this.invoiceAmountField = value;
            }
        }
        
        /// <summary>
        /// XmlArray with an item name produces an InvoiceLineItemsArray wrapper in the service
        /// namespace whose children are InvoiceLineItem elements in SharedObjects. For example,
        /// three items yield one wrapper with three children. A null array omits the wrapper
        /// entirely.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=14)]
        [System.Xml.Serialization.XmlArrayItemAttribute("InvoiceLineItem", Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", IsNullable=false)]
        public PromoStandards.InvoiceService.Contract.v1.InvoiceLineItem[] InvoiceLineItemsArray {
            get {
                return this.invoiceLineItemsArrayField;
            }
            set {
                this.invoiceLineItemsArrayField = value;
            }
        }
        
        /// <summary>
        /// Same wrapper pattern as the line items: a SalesOrderNumberArray element containing one
        /// salesOrderNumber child per string. With IsNullable=false, null strings in the array are
        /// skipped.
        /// </summary>
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        [System.Xml.Serialization.XmlArrayItemAttribute("salesOrderNumber", Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", IsNullable=false)]
        public string[] SalesOrderNumberArray {
            get {
                return this.salesOrderNumberArrayField;
            }
            set {
                this.salesOrderNumberArrayField = value;
            }
        }
    }
    
    /// <summary>
    /// A one-member wrapper that gives the bill-to account its own element level, BillTo holding
    /// AccountInfo, and mirrors InvoiceSoldTo exactly.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/")]
    public class InvoiceBillTo {
        
        private AccountInfo accountInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=0)]
        public AccountInfo AccountInfo {
            get {
                return this.accountInfoField;
            }
            set {
                this.accountInfoField = value;
            }
        }
    }
    
    /// <summary>
    /// Several value-type members here come in pairs with an XmlIgnore bool named after them plus
    /// Specified. XmlSerializer writes the paired element only when that bool is true, and sets it
    /// to true when the element is read. Members without such a flag are always written, even when
    /// they hold 0 or false.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
    public class InvoiceLineItem {
        
        private int invoiceLineItemIdField;
        
        private decimal invoiceLineItemNumberField;
        
        /// <summary>
        /// The backing store for invoiceLineItemNumberSpecified. Like the other Specified fields it
        /// defaults to false, so the related value stays off the wire until set.
        /// </summary>
        private bool invoiceLineItemNumberFieldSpecified;
        
        private decimal purchaseOrderLineItemNumberField;
        
        private lineItemType lineItemTypeField;
        
        private decimal orderedQuantityField;
        
        private bool orderedQuantityFieldSpecified;
        
        private decimal invoiceQuantityField;
        
        private decimal backOrderedQuantityField;
        
        private bool backOrderedQuantityFieldSpecified;
        
        private string quantityUOMField;
        
        private string lineItemDescriptionField;
        
        private decimal unitPriceField;
        
        private decimal extendedPriceField;
        
        private bool lineItemTaxField;
        
        private lineItemTaxType lineItemTaxTypeField;
        
        private bool lineItemTaxTypeFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int invoiceLineItemId {
            get {
                return this.invoiceLineItemIdField;
            }
            set {
                this.invoiceLineItemIdField = value;
            }
        }
        
        /// <summary>
        /// Serialized only when invoiceLineItemNumberSpecified is true. Assigning a value here
        /// without also setting the flag, for example 2.0 with the flag left false, sends no
        /// invoiceLineItemNumber element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal invoiceLineItemNumber {
            get {
                return this.invoiceLineItemNumberField;
            }
            set {
                this.invoiceLineItemNumberField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML itself. Its only role is the name-based link to
        /// invoiceLineItemNumber that controls whether that element is emitted, and that link
        /// breaks if either property is renamed without the other.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool invoiceLineItemNumberSpecified {
            get {
                return this.invoiceLineItemNumberFieldSpecified;
            }
            set {
                this.invoiceLineItemNumberFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// This member has no Specified partner, so it is always emitted. A line item that never
        /// assigns it sends 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public decimal purchaseOrderLineItemNumber {
            get {
                return this.purchaseOrderLineItemNumberField;
            }
            set {
                this.purchaseOrderLineItemNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public lineItemType lineItemType {
            get {
                return this.lineItemTypeField;
            }
            set {
                this.lineItemTypeField = value;
            }
        }
        
        /// <summary>
        /// orderedQuantity is optional on the wire: it is emitted only when
        /// orderedQuantitySpecified is true. invoiceQuantity below has no flag and is always sent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public decimal orderedQuantity {
            get {
                return this.orderedQuantityField;
            }
            set {
                this.orderedQuantityField = value;
            }
        }
        
        /// <summary>
        /// Controls orderedQuantity alone. Deserialization sets it to true only when an
        /// orderedQuantity element was present, which lets readers tell an absent quantity from a
        /// sent 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderedQuantitySpecified {
            get {
                return this.orderedQuantityFieldSpecified;
            }
            set {
                this.orderedQuantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public decimal invoiceQuantity {
            get {
                return this.invoiceQuantityField;
            }
            set {
                this.invoiceQuantityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public decimal backOrderedQuantity {
            get {
                return this.backOrderedQuantityField;
            }
            set {
                this.backOrderedQuantityField = value;
            }
        }
        
        /// <summary>
        /// Gates backOrderedQuantity in the same way. With the flag false, a value assigned to
        /// backOrderedQuantity is silently dropped on serialization.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool backOrderedQuantitySpecified {
            get {
                return this.backOrderedQuantityFieldSpecified;
            }
            set {
                this.backOrderedQuantityFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string quantityUOM {
            get {
                return this.quantityUOMField;
            }
            set {
                this.quantityUOMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string lineItemDescription {
            get {
                return this.lineItemDescriptionField;
            }
            set {
                this.lineItemDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public decimal unitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public decimal extendedPrice {
            get {
                return this.extendedPriceField;
            }
            set {
                this.extendedPriceField = value;
            }
        }
        
        /// <summary>
        /// A bool with no Specified flag is always written, so an unset lineItemTax goes out as
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public bool lineItemTax {
            get {
                return this.lineItemTaxField;
            }
            set {
                this.lineItemTaxField = value;
            }
        }
        
        /// <summary>
        /// lineItemTaxType is written only when lineItemTaxTypeSpecified is true. Otherwise the
        /// element is left out even though the property holds its type's default value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public lineItemTaxType lineItemTaxType {
            get {
                return this.lineItemTaxTypeField;
            }
            set {
                this.lineItemTaxTypeField = value;
            }
        }
        
        /// <summary>
        /// Controls lineItemTaxType alone. It is independent of lineItemTax, so the serializer does
        /// not tie the tax bool to whether a tax type is sent.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lineItemTaxTypeSpecified {
            get {
                return this.lineItemTaxTypeFieldSpecified;
            }
            set {
                this.lineItemTaxTypeFieldSpecified = value;
            }
        }
    }
    
    /// <summary>
    /// Structurally the same as InvoiceBillTo: it adds a SoldTo element level around a shared
    /// AccountInfo so that the sold-to party serializes separately from the bill-to party.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/")]
    public class InvoiceSoldTo {
        
        private AccountInfo accountInfoField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/", Order=0)]
        public AccountInfo AccountInfo {
            get {
                return this.accountInfoField;
            }
            set {
                this.accountInfoField = value;
            }
        }
    }
}
#pragma warning restore 1591
