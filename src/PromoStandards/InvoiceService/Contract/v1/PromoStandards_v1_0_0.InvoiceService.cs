/*
 * Declares the WCF contract for the PromoStandards invoice service version 1.0.0 and the enums its
 * messages use. The XmlEnum attributes set the text written on the wire where it differs from the
 * member name.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
namespace PromoStandards.InvoiceService.Contract.v1
{
	/// <summary>
	/// Holds the version string and credentials shared by requests.
	/// </summary>
	public interface IRequest
	{
		string wsVersion { get; set; }
		string id { get; set; }
		string password { get; set; }
	}

	/// <summary>
	/// A request that is answered with a TResponse.
	/// </summary>
	public interface IRequest<TResponse>
	{
	}

	/// <summary>
	/// Marks the response types.
	/// </summary>
	public interface IResponse
	{
	}

	[SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
	public enum lineItemTaxType
	{
		SALES,
		/// <summary>
		/// Written as HST/GST, which a C# identifier cannot hold.
		/// </summary>
		[XmlEnumAttribute("HST/GST")]
		HSTGST,
		PST,
	}

	[SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
	public enum lineItemType
	{
		[XmlEnumAttribute("LINE ITEM")]
		LINEITEM,
		TAX,
	}

	[SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
	public enum invoiceType
	{
		INVOICE,
		[XmlEnumAttribute("CREDIT MEMO")]
		CREDITMEMO,
	}

	[SerializableAttribute()]
	[XmlTypeAttribute(AnonymousType=true, Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/SharedObjects/")]
	public enum CurrencyCodeType
	{
		USD,
	}

	/// <summary>
	/// ConfigurationName ties this contract to its endpoint entry in the configuration file.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.promostandards.org/WSDL/Invoice/1.0.0/", ConfigurationName="PromoStandards.InvoiceService.Contract.v1_0_0.InvoiceService")]
	public interface InvoiceService
	{
		
		/// <summary>
		/// Action getInvoices routes incoming messages to this operation. XmlSerializerFormat makes
		/// WCF use XmlSerializer, so the XmlType and XmlEnum attributes take effect.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Action="getInvoices")]
		[System.ServiceModel.XmlSerializerFormatAttribute()]
		GetInvoicesResponse getInvoices(GetInvoicesRequest request);
	}
}
