/*
 * Answers a PromoStandards getInvoices call by running stored code on an IBM i database and
 * turning the XML it returns into a response. The one method opens a DB2 connection and runs a
 * setup program through QCMDEXC. It then calls the PROMOINVR procedure with the request's
 * credentials, query type and reference number. The status code and XML text that the procedure
 * writes back into its parameters decide the result: either an ErrorMessage, or a single Invoice
 * built from the XML's header, bill-to, ship-to and InvoiceDetail elements. The connection is
 * opened and closed within the one call.
 */
using PromoStandards.InvoiceService.Contract.v1;
using System;
using System.ServiceModel;
using System.Xml;
using System.Xml.Serialization;
using System.Web;
using IBM.Data.DB2.iSeries;
using System.Configuration;
using System.Globalization;

namespace CustomerInvoiceService
{
    /// <summary>
    /// Implements the WCF InvoiceService contract with no fields, so each call works only on its
    /// own locals and its own connection.
    /// </summary>
    public class CustomerInvoiceService : InvoiceService
    {	
        /// <summary>
        /// Sets either ErrorMessage or InvoiceArray on the response, never both. The database is
        /// called before any request field is checked, so even a request that fails validation
        /// costs one procedure call.
        /// </summary>
        public GetInvoicesResponse getInvoices(GetInvoicesRequest request)
	{
	
		// Every branch below fills this one object, and the method returns it at the end.
		GetInvoicesResponse invoicesResponse = new GetInvoicesResponse();

        // The error objects are built fresh on each call, and only the one chosen below is
        // attached to the response.
        ErrorMessage errCustomerIDNotFound = new ErrorMessage();
        errCustomerIDNotFound.code = 100;
        errCustomerIDNotFound.description = "Customer ID not found";

        ErrorMessage errAuthFailed = new ErrorMessage();
        errAuthFailed.code = 105;
        errAuthFailed.description = "Authentication Credentials failed";

        ErrorMessage errAuthRequired = new ErrorMessage();
        errAuthRequired.code = 110;
        errAuthRequired.description = "Authentication Credentials required";

        ErrorMessage errInvalidInput = new ErrorMessage();
        errInvalidInput.code = 115;
        errInvalidInput.description = "wsVersion not found";
        
        ErrorMessage errOrderNotInvoiced = new ErrorMessage();
        errOrderNotInvoiced.code = 125;
        errOrderNotInvoiced.description = "PO Has Not Been Invoiced";

        ErrorMessage errInvalidQueryType = new ErrorMessage();
        errInvalidQueryType.code = 125;
        errInvalidQueryType.description = "Only Query Type 1 and 2 allowed";

        ErrorMessage errGeneral = new ErrorMessage();
        errGeneral.code = 999;
        errGeneral.description = "General Error - Contact the System Service Provider";

        //GetInvoice

        string custStatus = null;
        // data holds the XML text returned in @RTNDATA1 and is the only input to the parsing in
        // the final branch.
        string data = null;
        string invInvoice = null;
        string invInvType = null;
        string invInvDate = null;
        // invInvoiceDate holds the parsed date, and invutcInvoiceDate is the value the response
        // carries.
        DateTime invInvoiceDate;
        DateTime invutcInvoiceDate;
        string invTerms = null;
        string invShipHandling = null;
        string invTotAmt = null;
        string invInvAmt = null;
        string invSalesOrder = null;
        string invBTActName = null;
        string invBTActNum = null;
        string invBTAdd1 = null;
        string invBTAdd2 = null;
        string invBTAdd3 = null;
        string invBTAdd4 = null;
        string invBTCity = null;
        string invBTState = null;
        string invBTPostal = null;
        // The Line2 to Line4 variables stay null unless the matching address element has text, so
        // blank address lines reach the response as null entries.
        string invBTLine2 = null;
        string invBTLine3 = null;
        string invBTLine4 = null;
        string invSTActName = null;
        string invSTActNum = null;
        string invSTAdd1 = null;
        string invSTAdd2 = null;
        string invSTAdd3 = null;
        string invSTAdd4 = null;
        string invSTCity = null;
        string invSTState = null;
        string invSTPostal = null;
        string invSTLine2 = null;
        string invSTLine3 = null;
        string invSTLine4 = null;


        // WCALibrary names the library that holds PROMOINVR, and Env is passed to the setup
        // program.
        string XALibrary = System.Configuration.ConfigurationManager.AppSettings["XALibrary"];
        string WCLibrary = System.Configuration.ConfigurationManager.AppSettings["WCLibrary"];
        string WCALibrary = System.Configuration.ConfigurationManager.AppSettings["WCALibrary"];
        string Env = System.Configuration.ConfigurationManager.AppSettings["Environment"];
        string LinkServer = System.Configuration.ConfigurationManager.AppSettings["LinkServer"];

        // The connection string must exist under PROD_ConnectionString in the web configuration;
        // if it is missing, the indexer yields null and reading ConnectionString throws before the
        // try block.
        iDB2Connection pmConn = new iDB2Connection(System.Web.Configuration.WebConfigurationManager.ConnectionStrings["PROD_ConnectionString"].ConnectionString);
        iDB2Command pmCmd = null;
        try
        {
            String xaCommand;
            string commandString;
            int commandLength;

            // Open sits inside the try, so an iDB2Exception raised while connecting is handled
            // like any other database failure, and Close in the finally still runs.
            pmConn.Open();                
            // Single quotes in Env are doubled so the value stays one literal inside the CL
            // command; a null Env becomes an empty parameter.
            xaCommand = "call QGPL/WASC000 Parm('" + (Env ?? "").Replace("'", "''") + "')";
            // QCMDEXC takes the command length as a number with five decimal places, which the
            // format string produces. The length is taken before the second quote-doubling,
            // because SQL undoes that doubling before QCMDEXC sees the text. Example: Env AB gives
            // call QGPL/WASC000 Parm('AB'), which is 28 characters and is sent as
            // 0000000028.00000.
            commandLength = xaCommand.Length;
            // The whole CL command is embedded as one SQL string literal, so its own quotes are
            // doubled again: Parm('AB') travels as Parm(''AB'').
            commandString = "CALL QSYS.QCMDEXC ('"
                        + xaCommand.Replace("'", "''") + "', "
                        + commandLength.ToString("0000000000.00000")
                        + ")";
            pmCmd = new iDB2Command(commandString, pmConn);
            pmCmd.ExecuteNonQuery();

            // The procedure name is qualified by the configured library. The parameters are added
            // in the order the procedure receives them, so that order has to be kept.
            commandString = WCALibrary + ".PROMOINVR";
            pmCmd = new iDB2Command(commandString, pmConn);
            pmCmd.CommandType = System.Data.CommandType.StoredProcedure;
            // Every parameter is InputOutput because the procedure writes its results back into
            // the same slots; id, password and reference number are each sent in a 20-character
            // field.
            pmCmd.Parameters.Add("@CUSTOMER", iDB2DbType.iDB2Char, 20);
            pmCmd.Parameters["@CUSTOMER"].Direction = System.Data.ParameterDirection.InputOutput;
            pmCmd.Parameters["@CUSTOMER"].Value = request.id;
            pmCmd.Parameters.Add("@PASSWORD", iDB2DbType.iDB2Char, 20);
            pmCmd.Parameters["@PASSWORD"].Direction = System.Data.ParameterDirection.InputOutput;
            pmCmd.Parameters["@PASSWORD"].Value = request.password;
            pmCmd.Parameters.Add("@QTYPE", iDB2DbType.iDB2Integer);
            pmCmd.Parameters["@QTYPE"].Direction = System.Data.ParameterDirection.InputOutput;
            pmCmd.Parameters["@QTYPE"].Value = request.queryType;
            pmCmd.Parameters.Add("@REFERENCE", iDB2DbType.iDB2Char, 20);
            pmCmd.Parameters["@REFERENCE"].Direction = System.Data.ParameterDirection.InputOutput;
            pmCmd.Parameters["@REFERENCE"].Value = request.referenceNumber;            
            // @STATUS comes back as a three-character code, which the checks below read as 100 for
            // an unknown customer and 125 for a PO that has not been invoiced.
            pmCmd.Parameters.Add("@STATUS", iDB2DbType.iDB2Char, 3);
            pmCmd.Parameters["@STATUS"].Direction = System.Data.ParameterDirection.InputOutput;
            pmCmd.Parameters["@STATUS"].Value = "null";
            // @RTNDATA1 carries the invoice XML that the final branch parses; each return buffer
            // is 32766 characters wide.
            pmCmd.Parameters.Add("@RTNDATA1", iDB2DbType.iDB2Char, 32766);
            pmCmd.Parameters["@RTNDATA1"].Direction = System.Data.ParameterDirection.InputOutput;
            pmCmd.Parameters["@RTNDATA1"].Value = "null";
            pmCmd.Parameters.Add("@RTNDATA2", iDB2DbType.iDB2Char, 32766);
            pmCmd.Parameters["@RTNDATA2"].Direction = System.Data.ParameterDirection.InputOutput;
            pmCmd.Parameters["@RTNDATA2"].Value = "null";
                 
            pmCmd.ExecuteNonQuery();                             
                
            // If an iDB2Exception occurs, custStatus and data keep their null values, the checks
            // below still run, and a request that passes them gets error 999.
            custStatus = pmCmd.Parameters["@STATUS"].Value.ToString();
            // If the procedure leaves DBNull here, ToString gives an empty string, which passes
            // the null check below and makes LoadXml throw.
            data = pmCmd.Parameters["@RTNDATA1"].Value.ToString();               
                
        }      
        catch (iDB2Exception)
        {
        }
        finally
        {
            // Close runs whether or not the call succeeded, so all later work uses only the values
            // already copied into custStatus and data.
            pmConn.Close();
        }

        // The order sets which error wins: missing credentials, missing password, unknown
        // customer, wsVersion, query type, not invoiced, failed database call. A request with a
        // null id and a non-null password skips both credential checks.
        if (request.id == null && request.password == null)
        {
            invoicesResponse.ErrorMessage = errAuthRequired;            
        }
        else if (request.id != null && request.password == null)
        {
            // An id without a password is reported as failed authentication; no password
            // comparison takes place in this method.
            invoicesResponse.ErrorMessage = errAuthFailed;
        }
        else if (custStatus == "100")
        {
            invoicesResponse.ErrorMessage = errCustomerIDNotFound;
        }

        else if (request.wsVersion != "1.0.0" )
        {
            // wsVersion must equal the string 1.0.0 exactly, and any other value, including null,
            // gives error 115.
            invoicesResponse.ErrorMessage = errInvalidInput;        
        }

        else if ((request.queryType != 1) && (request.queryType != 2))
        {
            // Only query types 1 and 2 pass. Because this check runs after the database call,
            // other types have still been sent to PROMOINVR.
            invoicesResponse.ErrorMessage = errInvalidQueryType;
        }
        
        else if (custStatus == "125")
        {
            invoicesResponse.ErrorMessage = errOrderNotInvoiced;            
        }

        else if (data == null)
        {
            invoicesResponse.ErrorMessage = errGeneral;
        }

        else
	    {

                XmlDocument xmlDoc = new XmlDocument();
                // LoadXml throws XmlException on text that is not well-formed XML; nothing here
                // catches it, so the exception leaves the service call.
                xmlDoc.LoadXml(data);

                XmlNodeList invoiceNumberList = xmlDoc.GetElementsByTagName("invoiceNumber");
                // Each header element is looked up anywhere in the document and its first match is
                // used. If the element is absent, the list is empty, the indexer yields null and
                // reading InnerText throws.
                invInvoice = invoiceNumberList[0].InnerText;

                XmlNodeList invoiceTypeList = xmlDoc.GetElementsByTagName("invoiceType");
                invInvType = invoiceTypeList[0].InnerText;

                XmlNodeList invoiceDateList = xmlDoc.GetElementsByTagName("invoiceDate");
                invInvDate = invoiceDateList[0].InnerText;
                // ParseExact expects exactly six digits: month, day and two-digit year. The
                // invariant calendar's two-digit-year setting picks the century, and the result is
                // midnight with Kind Utc.
                invInvoiceDate = DateTime.ParseExact(invInvDate, "MMddyy", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
                // The date is taken as midnight UTC, so ToUniversalTime keeps the same day on a
                // server in any time zone.
                invutcInvoiceDate = invInvoiceDate.ToUniversalTime();

                XmlNodeList invoiceTermsList = xmlDoc.GetElementsByTagName("terms");
                invTerms = invoiceTermsList[0].InnerText;

                XmlNodeList invoiceShippingHandlingList = xmlDoc.GetElementsByTagName("shippingHandling");
                invShipHandling = invoiceShippingHandlingList[0].InnerText;

                XmlNodeList invoiceTotalList = xmlDoc.GetElementsByTagName("totalAmount");
                invTotAmt = invoiceTotalList[0].InnerText;

                XmlNodeList invoiceInvoiceAmountList = xmlDoc.GetElementsByTagName("invoiceAmount");
                invInvAmt = invoiceInvoiceAmountList[0].InnerText;

                XmlNodeList invoiceSalesOrderList = xmlDoc.GetElementsByTagName("salesOrderNumber");
                invSalesOrder = invoiceSalesOrderList[0].InnerText;

                //BILL TO
                XmlNodeList invoiceBTAccountNameList = xmlDoc.GetElementsByTagName("btaccountname");
                invBTActName = invoiceBTAccountNameList[0].InnerText;

                XmlNodeList invoiceBTActNumList = xmlDoc.GetElementsByTagName("btaccountnumber");
                invBTActNum = invoiceBTActNumList[0].InnerText;

                XmlNodeList invoiceBTAdd1List = xmlDoc.GetElementsByTagName("btaddress1");
                invBTAdd1 = invoiceBTAdd1List[0].InnerText;

                XmlNodeList invoiceBTAdd2List = xmlDoc.GetElementsByTagName("btaddress2");
                invBTAdd2 = invoiceBTAdd2List[0].InnerText;
                // An empty btaddress2 leaves invBTLine2 null, while btaddress1 is used as is even
                // when it is empty.
                if (invBTAdd2 != "")
                {
                    invBTLine2 = invBTAdd2;
                }


                XmlNodeList invoiceBTAdd3List = xmlDoc.GetElementsByTagName("btaddress3");
                invBTAdd3 = invoiceBTAdd3List[0].InnerText;
                if (invBTAdd3 != "")
                {
                    invBTLine3 = invBTAdd3;
                }


                XmlNodeList invoiceBTAdd4List = xmlDoc.GetElementsByTagName("btaddress4");
                invBTAdd4 = invoiceBTAdd4List[0].InnerText;
                if (invBTAdd4 != "")
                {
                    invBTLine4 = invBTAdd4;
                }


                XmlNodeList invoiceBTCityList = xmlDoc.GetElementsByTagName("btcity");
                invBTCity = invoiceBTCityList[0].InnerText;


                XmlNodeList invoiceBTStateList = xmlDoc.GetElementsByTagName("btstate");
                invBTState = invoiceBTStateList[0].InnerText;


                XmlNodeList invoiceBTPostalCodeList = xmlDoc.GetElementsByTagName("btpostalcode");
                invBTPostal = invoiceBTPostalCodeList[0].InnerText;

                //SHIP TO

                XmlNodeList invoiceSTAccountNameList = xmlDoc.GetElementsByTagName("staccountname");
                invSTActName = invoiceSTAccountNameList[0].InnerText;

                XmlNodeList invoiceSTActNumList = xmlDoc.GetElementsByTagName("staccountnumber");
                invSTActNum = invoiceSTActNumList[0].InnerText;

                XmlNodeList invoiceSTAdd1List = xmlDoc.GetElementsByTagName("staddress1");
                invSTAdd1 = invoiceSTAdd1List[0].InnerText;

                XmlNodeList invoiceSTAdd2List = xmlDoc.GetElementsByTagName("staddress2");
                invSTAdd2 = invoiceSTAdd2List[0].InnerText;
                if (invSTAdd2 != "")
                {
                    invSTLine2 = invSTAdd2;
                }


                XmlNodeList invoiceSTAdd3List = xmlDoc.GetElementsByTagName("staddress3");
                invSTAdd3 = invoiceSTAdd3List[0].InnerText;
                if (invSTAdd3 != "")
                {
                    invSTLine3 = invSTAdd3;
                }


                XmlNodeList invoiceSTAdd4List = xmlDoc.GetElementsByTagName("staddress4");
                invSTAdd4 = invoiceSTAdd4List[0].InnerText;
                if (invSTAdd4 != "")
                {
                    invSTLine4 = invSTAdd4;
                }


                XmlNodeList invoiceSTCityList = xmlDoc.GetElementsByTagName("stcity");
                invSTCity = invoiceSTCityList[0].InnerText;


                XmlNodeList invoiceSTStateList = xmlDoc.GetElementsByTagName("ststate");
                invSTState = invoiceSTStateList[0].InnerText;


                XmlNodeList invoiceSTPostalCodeList = xmlDoc.GetElementsByTagName("stpostalcode");
                invSTPostal = invoiceSTPostalCodeList[0].InnerText;

                
                // InvoiceDetail elements anywhere in the document become line items in document
                // order; with none, the invoice gets an empty array.
                XmlNodeList invoiceDetailList = xmlDoc.GetElementsByTagName("InvoiceDetail");
                InvoiceLineItem[] invLineItemsArray = new InvoiceLineItem[invoiceDetailList.Count];

                for (int i = 0; i < invoiceDetailList.Count; i++)
                {

                    XmlNode invDetail = invoiceDetailList[i];
                    InvoiceLineItem invLineItem = new InvoiceLineItem();                   
                                        

                    //LineItem
                    string lineItemId = invDetail["lineItemID"].InnerText;
                    // invDetail[name] returns the first child element with that name, so a missing
                    // child makes InnerText throw. Int32.Parse also throws on text that is not a
                    // whole number.
                    invLineItem.invoiceLineItemId = Int32.Parse(lineItemId);

                    string lineItemNumber = invDetail["lineItemNumber"].InnerText;
                    // Setting the Specified flag to true makes XmlSerializer write the matching
                    // value; left false, that element is omitted.
                    invLineItem.invoiceLineItemNumber = Decimal.Parse(lineItemNumber);
                    invLineItem.invoiceLineItemNumberSpecified = true;

                    string lineType = invDetail["lineItemType"].InnerText;
                    // Every line is sent as LINEITEM, which the enum serializes as LINE ITEM.
                    invLineItem.lineItemType = lineItemType.LINEITEM;                                        

                    string oQty = invDetail["orderQty"].InnerText;
                    invLineItem.orderedQuantity = Int32.Parse(oQty);
                    invLineItem.orderedQuantitySpecified = true;

                    string invQty = invDetail["invoiceQty"].InnerText;
                    invLineItem.invoiceQuantity = Int32.Parse(invQty);

                    string bkQty = invDetail["backorderedQty"].InnerText;
                    invLineItem.backOrderedQuantity = Int32.Parse(bkQty);
                    invLineItem.backOrderedQuantitySpecified = true;

                    invLineItem.quantityUOM = invDetail["UOM"].InnerText;

                    invLineItem.lineItemDescription = invDetail["itemDescription"].InnerText;
                    
                    string uPrice = invDetail["unitPrice"].InnerText;
                    // Prices go through Decimal.Parse with the server's current culture, so the
                    // decimal separator in the XML must match that culture.
                    invLineItem.unitPrice = Decimal.Parse(uPrice);

                    string extPrice = invDetail["extendedPrice"].InnerText;
                    invLineItem.extendedPrice = Decimal.Parse(extPrice);

                    // No line is marked as taxable.
                    invLineItem.lineItemTax = false;

                    invLineItemsArray[i] = invLineItem;
                }


                AccountInfo billTo = new AccountInfo();
                billTo.accountName = invBTActName;
                billTo.accountNumber = invBTActNum;
                // The array always has four slots, with address1 first and any blank later lines
                // as null.
                string[] billToAddressLines = { invBTAdd1, invBTLine2, invBTLine3, invBTLine4 };
                billTo.AddressLinesArray = billToAddressLines;
                billTo.city = invBTCity;
                billTo.state = invBTState;
                billTo.postalCode = invBTPostal;
                
                InvoiceBillTo invBillTo = new InvoiceBillTo();
                invBillTo.AccountInfo = billTo;

                AccountInfo soldTo = new AccountInfo();
                soldTo.accountName = invSTActName;
                soldTo.accountNumber = invSTActNum;
                // SoldTo is filled from the st-prefixed ship-to elements.
                string[] soldToAddressLines = { invSTAdd1, invSTLine2, invSTLine3, invSTLine4 };
                soldTo.AddressLinesArray = soldToAddressLines;
                soldTo.city = invSTCity;
                soldTo.state = invSTState;
                soldTo.postalCode = invSTPostal;

                InvoiceSoldTo invSoldTo = new InvoiceSoldTo();
                invSoldTo.AccountInfo = soldTo; 


                Invoice invoice = new Invoice();
                invoice.invoiceNumber = invInvoice;
                // The invoice type is set to INVOICE and the currency to USD.
                invoice.invoiceType = invoiceType.INVOICE;
                invoice.invoiceDate = invutcInvoiceDate;
                invoice.BillTo = invBillTo;
                invoice.SoldTo = invSoldTo;
                invoice.terms = invTerms;
                invoice.currency = CurrencyCodeType.USD;
                // salesAmount and invoiceAmount both come from the invoiceAmount element, and
                // advancePaymentAmount is always zero; each Decimal.Parse throws on text that is
                // not a number.
                invoice.salesAmount = Decimal.Parse(invInvAmt);
                invoice.shippingAndHandlingAmount = Decimal.Parse(invShipHandling);
                invoice.totalAmount = Decimal.Parse(invTotAmt);
                invoice.advancePaymentAmount = Decimal.Parse("0.00");
                invoice.invoiceAmount = Decimal.Parse(invInvAmt);
                invoice.InvoiceLineItemsArray = invLineItemsArray;

                // Each successful call returns exactly one invoice carrying one sales order
                // number.
                string[] saOrderArray = { invSalesOrder};
                invoice.SalesOrderNumberArray = saOrderArray;

                Invoice[] invoiceArray = { invoice };
                
                invoicesResponse.InvoiceArray = invoiceArray;
            

	    }

    // Exceptions that escape the try block, such as those from XML parsing, number parsing or a
    // missing connection string, prevent any response from being returned.
    return invoicesResponse;
	
	}
    }
}
