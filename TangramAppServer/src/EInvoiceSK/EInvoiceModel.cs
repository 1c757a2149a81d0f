/*
 * Object model of a UBL 2.1 Invoice for XmlSerializer: EInvoiceModel is the root, and the other
 * classes map its nested cac aggregates and cbc values. Dates are held as DateOnly and pass
 * through string twin properties that call Ubl.FormatDate and Ubl.ParseDate. Amounts and
 * quantities carry their currency and unit as attributes, with EUR and C62 as defaults. Members
 * created by their initialisers are always written; nullable members left null, empty lists and
 * members whose ShouldSerialize method returns false are left out.
 */
using System.Globalization;
using System.Xml.Serialization;
using TangramLib.core;
using static TangramAppServer.EInvoiceSK.Ubl;

namespace TangramAppServer.EInvoiceSK;

// UBL 2.1 Invoice for XmlSerializer. Properties are declared in the UBL schema sequence order,
// because XmlSerializer writes them in declaration order (Order= is not used: it would make
// reading order-sensitive). Null members and unset optional dates are not written.

/// <summary>
/// UBL 2.1 Invoice; a credit note is read and written through text renaming (see
/// EinvoiceImport.ParseXmlFile and EInvoiceExport.CreateFileFav).
/// </summary>
[XmlRoot("Invoice", Namespace = Inv)]
public class EInvoiceModel
{
    /// <summary>Writes the cac/cbc prefixes on the root.</summary>
    [XmlNamespaceDeclarations]
    public XmlSerializerNamespaces Xmlns { get; set; } = new([new("cac", Cac), new("cbc", Cbc)]);

    /// <summary>
    /// The defaults are the ClientSapi constants, so a model built with new() carries the same
    /// customization and process ids that SendEinvoice puts in its metadata.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public string? CustomizationID { get; set; } = ClientSapi.CustomizationId;
    [XmlElement(Namespace = Cbc)] public string? ProfileID { get; set; } = ClientSapi.ProcessId;
    /// <summary>
    /// ID is a TypeID so an optional schemeID attribute can be written; with new() it serializes as
    /// an empty cbc:ID until Value is set.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
    [XmlIgnore] public DateOnly IssueDate { get; set; }
    /// <summary>
    /// When reading, a missing or blank IssueDate leaves IssueDate at default(DateOnly) and does
    /// not throw, because the setter falls back with ?? default.
    /// </summary>
    [XmlElement("IssueDate", Namespace = Cbc)] public string IssueDateXml { get => FormatDate(IssueDate)!; set => IssueDate = ParseDate(value) ?? default; }
    [XmlIgnore] public DateOnly? DueDate { get; set; }
    /// <summary>
    /// Optional dates: when DueDate is null, the twin passes null to FormatDate; when the element
    /// is absent from the XML, DueDate stays null.
    /// </summary>
    [XmlElement("DueDate", Namespace = Cbc)] public string? DueDateXml { get => FormatDate(DueDate); set => DueDate = ParseDate(value); }
    /// <summary>
    /// 380 is the default code. IsDobropis compares against 381 only, so every other code counts as
    /// not a credit note.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public string InvoiceTypeCode { get; set; } = "380";
    [XmlElement(Namespace = Cbc)] public string? Note { get; set; }
    [XmlIgnore] public DateOnly? TaxPointDate { get; set; }
    /// <summary>
    /// TaxPointDate follows the same nullable twin pattern as DueDate.
    /// </summary>
    [XmlElement("TaxPointDate", Namespace = Cbc)] public string? TaxPointDateXml { get => FormatDate(TaxPointDate); set => TaxPointDate = ParseDate(value); }
    [XmlElement(Namespace = Cbc)] public string DocumentCurrencyCode { get; set; } = "EUR";
    [XmlElement(Namespace = Cbc)] public string? AccountingCost { get; set; }
    [XmlElement(Namespace = Cbc)] public string? BuyerReference { get; set; }
    [XmlElement(Namespace = Cac)] public OrderReferenceModel? OrderReference { get; set; }
    [XmlElement(Namespace = Cac)] public BillingReferenceModel? BillingReference { get; set; }
    /// <summary>
    /// XmlElement on a list writes each item as a repeated AdditionalDocumentReference sibling with
    /// no wrapper element, and an empty list writes nothing. InvoiceLine and PartyIdentification
    /// work the same way.
    /// </summary>
    [XmlElement("AdditionalDocumentReference", Namespace = Cac)] public List<AdditionalDocumentReferenceModel> AdditionalDocumentReference { get; set; } = [];
    /// <summary>
    /// The two parties, TaxTotal and LegalMonetaryTotal are created by their initialisers, so they
    /// are written even on an otherwise empty model. Delivery, PaymentMeans, OrderReference and
    /// BillingReference appear only after they are assigned.
    /// </summary>
    [XmlElement(Namespace = Cac)] public AccountingPartyModel AccountingSupplierParty { get; set; } = new();
    [XmlElement(Namespace = Cac)] public AccountingPartyModel AccountingCustomerParty { get; set; } = new();
    [XmlElement(Namespace = Cac)] public DeliveryModel? Delivery { get; set; }
    [XmlElement(Namespace = Cac)] public PaymentMeansModel? PaymentMeans { get; set; }
    [XmlElement(Namespace = Cac)] public TaxTotalModel TaxTotal { get; set; } = new();
    [XmlElement(Namespace = Cac)] public LegalMonetaryTotalModel LegalMonetaryTotal { get; set; } = new();
    [XmlElement("InvoiceLine", Namespace = Cac)] public List<InvoiceLineModel> InvoiceLine { get; set; } = [];

    /// <summary>Credit note (dobropis): type code 381.</summary>
    public bool IsDobropis() => InvoiceTypeCode == "381";
}

/// <summary>Identifier text with an optional schemeID.</summary>
public class TypeID
{
    public TypeID() { }
    /// <summary>
    /// Lets callers write new(id) or new(id, scheme); leaving schemeId null omits the schemeID
    /// attribute.
    /// </summary>
    public TypeID(string? value, string? schemeId = null) { Value = value; SchemeID = schemeId; }

    [XmlAttribute("schemeID")] public string? SchemeID { get; set; }
    /// <summary>
    /// XmlText makes Value the element content next to the attribute; a null Value gives an empty
    /// element.
    /// </summary>
    [XmlText] public string? Value { get; set; }
}

/// <summary>Amount with currencyID (required by UBL; EUR unless set).</summary>
public class CurrencyAmount
{
    /// <summary>
    /// Each amount has its own currencyID. EUR is written unless a caller sets another code, so
    /// another currency must be set on every amount.
    /// </summary>
    [XmlAttribute("currencyID")] public string CurrencyID { get; set; } = "EUR";
    /// <summary>
    /// XmlSerializer writes decimals in culture-invariant form, with a dot as the separator.
    /// </summary>
    [XmlText] public decimal Value { get; set; }
}

/// <summary>Quantity with unitCode (C62 = one, unless set).</summary>
public class Quantity
{
    /// <summary>
    /// UnitCode is nullable; setting it to null drops the unitCode attribute.
    /// </summary>
    [XmlAttribute("unitCode")] public string? UnitCode { get; set; } = "C62";
    [XmlText] public decimal Value { get; set; }
}

public class OrderReferenceModel
{
    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public string? SalesOrderID { get; set; }
}

public class BillingReferenceModel
{
    public BillingReferenceModel() { }
    /// <summary>
    /// Fills the InvoiceDocumentReference with a document number and an optional issue date; a null
    /// date leaves out its IssueDate element.
    /// </summary>
    public BillingReferenceModel(string id, DateOnly? issueDate) => InvoiceDocumentReference = new(id) { IssueDate = issueDate };

    [XmlElement(Namespace = Cac)] public DocumentReferenceModel InvoiceDocumentReference { get; set; } = new();
}

public class DocumentReferenceModel
{
    public DocumentReferenceModel() { }
    public DocumentReferenceModel(string id) => ID = new(id);

    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
    [XmlIgnore] public DateOnly? IssueDate { get; set; }
    [XmlElement("IssueDate", Namespace = Cbc)] public string? IssueDateXml { get => FormatDate(IssueDate); set => IssueDate = ParseDate(value); }
}

public class AdditionalDocumentReferenceModel
{
    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public string? DocumentDescription { get; set; }
    [XmlElement(Namespace = Cac)] public AttachmentModel? Attachment { get; set; }
}

public class AttachmentModel
{
    [XmlElement(Namespace = Cbc)] public EmbeddedDocumentBinaryObjectModel? EmbeddedDocumentBinaryObject { get; set; }
}

/// <summary>Base64 content with mimeCode and filename.</summary>
public class EmbeddedDocumentBinaryObjectModel
{
    /// <summary>
    /// Mime defaults to an empty string, which is still written as an empty mimeCode attribute;
    /// Filename is omitted when null.
    /// </summary>
    [XmlAttribute("mimeCode")] public string Mime { get; set; } = "";
    [XmlAttribute("filename")] public string? Filename { get; set; }
    /// <summary>
    /// Value holds the base64 text as given; no encoding happens in this class.
    /// </summary>
    [XmlText] public string Value { get; set; } = "";
}

/// <summary>AccountingSupplierParty / AccountingCustomerParty.</summary>
public class AccountingPartyModel
{
    [XmlElement(Namespace = Cac)] public PartyModel Party { get; set; } = new();
}

public class PartyModel
{
    /// <summary>
    /// EndpointID, PostalAddress and PartyLegalEntity are always written; PartyName and
    /// PartyTaxScheme only when set.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public TypeID EndpointID { get; set; } = new();
    [XmlElement("PartyIdentification", Namespace = Cac)] public List<PartyIdentificationModel> PartyIdentification { get; set; } = [];
    [XmlElement(Namespace = Cac)] public PartyNameModel? PartyName { get; set; }
    [XmlElement(Namespace = Cac)] public AddressModel PostalAddress { get; set; } = new();
    [XmlElement(Namespace = Cac)] public PartyTaxSchemeModel? PartyTaxScheme { get; set; }
    [XmlElement(Namespace = Cac)] public PartyLegalEntityModel PartyLegalEntity { get; set; } = new();
}

public class PartyIdentificationModel
{
    public PartyIdentificationModel() { }
    /// <summary>
    /// A null schemeId gives an identifier without a schemeID attribute.
    /// </summary>
    public PartyIdentificationModel(string id, string? schemeId) => ID = new(id, schemeId);

    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
}

public class PartyNameModel
{
    [XmlElement(Namespace = Cbc)] public string? Name { get; set; }
}

public class AddressModel
{
    [XmlElement(Namespace = Cbc)] public string? StreetName { get; set; }
    [XmlElement(Namespace = Cbc)] public string? CityName { get; set; }
    [XmlElement(Namespace = Cbc)] public string? PostalZone { get; set; }
    /// <summary>
    /// Country is always created, so a party without a country code still gets an empty cac:Country
    /// element, because a null IdentificationCode is omitted.
    /// </summary>
    [XmlElement(Namespace = Cac)] public CountryModel Country { get; set; } = new();
}

public class CountryModel
{
    [XmlElement(Namespace = Cbc)] public string? IdentificationCode { get; set; }
}

public class PartyTaxSchemeModel
{
    /// <summary>
    /// A null CompanyID is left out, while TaxScheme is always written with its VAT default.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public TypeID? CompanyID { get; set; }
    [XmlElement(Namespace = Cac)] public TaxSchemeModel TaxScheme { get; set; } = new();
}

/// <summary>Mandatory in PartyTaxScheme and TaxCategory; always VAT here.</summary>
public class TaxSchemeModel
{
    /// <summary>
    /// Because of this default, callers never set the scheme; PartyTaxScheme and TaxCategory both
    /// get it from their new() initialisers.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new("VAT");
}

public class PartyLegalEntityModel
{
    [XmlElement(Namespace = Cbc)] public string? RegistrationName { get; set; }
    [XmlElement(Namespace = Cbc)] public TypeID? CompanyID { get; set; }
    [XmlElement(Namespace = Cbc)] public string? CompanyLegalForm { get; set; }

    /// <summary>An IČO-less party gets no empty CompanyID element.</summary>
    public bool ShouldSerializeCompanyID() => !string.IsNullOrEmpty(CompanyID?.Value);
}

public class DeliveryModel
{
    [XmlIgnore] public DateOnly? ActualDeliveryDate { get; set; }
    /// <summary>
    /// Delivery date uses the same nullable string twin as the optional dates on the root.
    /// </summary>
    [XmlElement("ActualDeliveryDate", Namespace = Cbc)] public string? ActualDeliveryDateXml { get => FormatDate(ActualDeliveryDate); set => ActualDeliveryDate = ParseDate(value); }
    [XmlElement(Namespace = Cac)] public DeliveryLocationModel? DeliveryLocation { get; set; }
    /// <summary>
    /// DeliveryParty reuses PartyModel, so an assigned delivery party also writes EndpointID,
    /// PostalAddress and PartyLegalEntity.
    /// </summary>
    [XmlElement(Namespace = Cac)] public PartyModel? DeliveryParty { get; set; }
}

public class DeliveryLocationModel
{
    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
}

public class PaymentMeansModel
{
    [XmlElement(Namespace = Cbc)] public string? PaymentMeansCode { get; set; }
    [XmlElement(Namespace = Cbc)] public string? PaymentID { get; set; }
    [XmlElement(Namespace = Cac)] public PayeeFinancialAccountModel? PayeeFinancialAccount { get; set; }
}

public class PayeeFinancialAccountModel
{
    public PayeeFinancialAccountModel() { }
    public PayeeFinancialAccountModel(string iban) => ID = new(iban);

    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
    /// <summary>
    /// Optional: when null, the account is written with its ID only.
    /// </summary>
    [XmlElement(Namespace = Cac)] public BranchModel? FinancialInstitutionBranch { get; set; }
}

/// <summary>FinancialInstitutionBranch; its ID is the BIC.</summary>
public class BranchModel
{
    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
}

public class TaxTotalModel
{
    /// <summary>
    /// TaxAmount is the document total; each TaxSubtotal holds the taxable base and tax of one
    /// category.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public CurrencyAmount TaxAmount { get; set; } = new();
    [XmlElement("TaxSubtotal", Namespace = Cac)] public List<TaxSubtotalModel> TaxSubtotal { get; set; } = [];
}

public class TaxSubtotalModel
{
    [XmlElement(Namespace = Cbc)] public CurrencyAmount TaxableAmount { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public CurrencyAmount TaxAmount { get; set; } = new();
    [XmlElement(Namespace = Cac)] public TaxCategoryModel TaxCategory { get; set; } = new();
}

/// <summary>TaxCategory / ClassifiedTaxCategory (S, Z, E, AE …).</summary>
public class TaxCategoryModel
{
    public TaxCategoryModel() { }
    /// <summary>
    /// Sets the category code, rate and reason together; TaxExemptionReasonCode stays null and is
    /// omitted.
    /// </summary>
    public TaxCategoryModel(string id, decimal percent, string? reason) { ID = new(id); Percent = percent; TaxExemptionReason = reason; }

    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public decimal? Percent { get; set; }
    [XmlElement(Namespace = Cbc)] public string? TaxExemptionReasonCode { get; set; }
    [XmlElement(Namespace = Cbc)] public string? TaxExemptionReason { get; set; }
    [XmlElement(Namespace = Cac)] public TaxSchemeModel TaxScheme { get; set; } = new();

    /// <summary>
    /// XmlSerializer finds ShouldSerializePercent by its name. Returning false for a null Percent
    /// keeps a category without a rate free of any Percent element.
    /// </summary>
    public bool ShouldSerializePercent() => Percent.HasValue;
}

public class LegalMonetaryTotalModel
{
    /// <summary>
    /// LineExtensionAmount, TaxExclusiveAmount, TaxInclusiveAmount and PayableAmount are always
    /// written, as 0 if never set. The four nullable totals are written only when assigned.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public CurrencyAmount LineExtensionAmount { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public CurrencyAmount TaxExclusiveAmount { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public CurrencyAmount TaxInclusiveAmount { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public CurrencyAmount? AllowanceTotalAmount { get; set; }
    [XmlElement(Namespace = Cbc)] public CurrencyAmount? ChargeTotalAmount { get; set; }
    [XmlElement(Namespace = Cbc)] public CurrencyAmount? PrepaidAmount { get; set; }
    [XmlElement(Namespace = Cbc)] public CurrencyAmount? PayableRoundingAmount { get; set; }
    [XmlElement(Namespace = Cbc)] public CurrencyAmount PayableAmount { get; set; } = new();
}

public class InvoiceLineModel
{
    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public string? Note { get; set; }
    /// <summary>
    /// InvoicedQuantity starts as a Quantity with unit C62 and value 0 until the caller sets it.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public Quantity InvoicedQuantity { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public CurrencyAmount LineExtensionAmount { get; set; } = new();
    [XmlElement(Namespace = Cbc)] public string? AccountingCost { get; set; }
    [XmlElement(Namespace = Cac)] public OrderLineReferenceModel? OrderLineReference { get; set; }
    [XmlElement(Namespace = Cac)] public DocumentReferenceModel? DocumentReference { get; set; }
    [XmlElement(Namespace = Cac)] public ItemModel Item { get; set; } = new();
    [XmlElement(Namespace = Cac)] public PriceModel Price { get; set; } = new();
}

public class OrderLineReferenceModel
{
    [XmlElement(Namespace = Cbc)] public string? LineID { get; set; }
}

public class ItemModel
{
    [XmlElement(Namespace = Cbc)] public string? Description { get; set; }
    [XmlElement(Namespace = Cbc)] public string? Name { get; set; }
    [XmlElement(Namespace = Cac)] public IdentificationModel? BuyersItemIdentification { get; set; }
    [XmlElement(Namespace = Cac)] public IdentificationModel? SellersItemIdentification { get; set; }
    [XmlElement(Namespace = Cac)] public StandardIdentificationModel? StandardItemIdentification { get; set; }
    [XmlElement(Namespace = Cac)] public CountryModel? OriginCountry { get; set; }
    /// <summary>
    /// Line items reuse TaxCategoryModel, so the same rule of omitting a null Percent also holds at
    /// line level.
    /// </summary>
    [XmlElement(Namespace = Cac)] public TaxCategoryModel ClassifiedTaxCategory { get; set; } = new();
    [XmlElement("AdditionalItemProperty", Namespace = Cac)] public List<ItemPropertyModel> AdditionalItemProperty { get; set; } = [];

    /// <summary>Adds an AdditionalItemProperty; a null value is skipped (UBL requires a Value).</summary>
    public ItemModel AddProperty(string name, string? value)
    {
        // A null value adds nothing; the decimal overload turns a null decimal into a null string,
        // so it is skipped here too. A non-null decimal such as 0.50 becomes "0.5" with a dot in
        // any culture.
        if (value != null)
            AdditionalItemProperty.Add(new ItemPropertyModel { Name = name, Value = value });
        // Returns the item so calls can be chained, e.g. item.AddProperty(a, x).AddProperty(b, y).
        return this;
    }

    /// <summary>Decimal written invariant without trailing zeros (12.000 → 12).</summary>
    public ItemModel AddProperty(string name, decimal? value) =>
        AddProperty(name, value?.ToString("G29", CultureInfo.InvariantCulture));
}

public class IdentificationModel
{
    public IdentificationModel() { }
    public IdentificationModel(string id) => ID = new(id);

    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
}

/// <summary>StandardItemIdentification: GTIN/EAN with schemeID 0160.</summary>
public class StandardIdentificationModel
{
    public StandardIdentificationModel() { }
    public StandardIdentificationModel(string gtin) => ID = new(gtin, "0160");

    [XmlElement(Namespace = Cbc)] public TypeID ID { get; set; } = new();
}

public class ItemPropertyModel
{
    /// <summary>
    /// Both default to empty strings; AddProperty fills them only with non-null text.
    /// </summary>
    [XmlElement(Namespace = Cbc)] public string Name { get; set; } = "";
    [XmlElement(Namespace = Cbc)] public string Value { get; set; } = "";
}

public class PriceModel
{
    [XmlElement(Namespace = Cbc)] public CurrencyAmount PriceAmount { get; set; } = new();
}

/// <summary>UBL namespaces and the xsd:date text of DateOnly values.</summary>
internal static class Ubl
{
    /// <summary>
    /// Inv is the root namespace used in XmlRoot; Cac and Cbc appear in every element attribute and
    /// in the root prefix declarations.
    /// </summary>
    public const string Inv = "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2";
    public const string Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";
    public const string Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";

    /// <summary>
    /// FormatDate hands the date to Values.FormatDateIso. ParseDate trims the text and keeps its
    /// first ten characters, so a date followed by +01:00 loses the suffix. Blank text gives null,
    /// and non-blank text shorter than ten characters throws.
    /// </summary>
    public static string? FormatDate(DateOnly? date) => Values.FormatDateIso(date);

    /// <summary>Reads yyyy-MM-dd, ignoring an xsd:date time zone suffix (Z, +01:00).</summary>
    public static DateOnly? ParseDate(string? text) =>
        string.IsNullOrWhiteSpace(text) ? null : DateOnly.ParseExact(text.Trim()[..10], Values.FMT_DATE_ISO, CultureInfo.InvariantCulture);
}
