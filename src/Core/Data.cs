/*
 * Holds the stored data of the taxi permit register. Taxi is the editable permit: its properties
 * keep their values through DomainObject's Get and Set, so each change raises a notice. The
 * Required attributes carry the messages for fields that must be filled. TaxiView is a flat row of
 * the register that puts the permit, its person, blank, inspectorate and car side by side.
 * PersonCommon and PersonView are a person's record and its short form, and Inspectorate and
 * Inspector are the offices and their staff. The constants name the autocomplete list types and
 * the template files.
 */
using System;
using System.ComponentModel.DataAnnotations;
using IS.DaldeNia.Core.Data.Domain.NSI.Gibdd;
using IS.DaldeNia.Platform.Core.Data;

namespace IS.DaldeNia.Core.Data
{
    /// <summary>A taxi permit: the operation that issues it, with the car and its terms.</summary>
    public class Taxi : Operation
    {
        /// <summary>
        /// Under DataAnnotations validation, an empty value fails with this message. The nullable
        /// type is what lets the field be empty before it is filled.
        /// </summary>
        [Required(ErrorMessage = "Не указана дата начала")]
        public DateTime? OperationDate { get { return Get<DateTime?>(); } set { Set(value); } }
        /// <summary>
        /// Not required. The import fills it from OperationDate when the file leaves it empty.
        /// </summary>
        public DateTime? DateIncludeInRegister { get { return Get<DateTime?>(); } set { Set(value); } }
        [Required(ErrorMessage = "Не указана дата окончания")]
        public DateTime? EndDateCertificate { get { return Get<DateTime?>(); } set { Set(value); } }
        /// <summary>
        /// Permits are matched by this plate when checking whether one is already in force on a
        /// date.
        /// </summary>
        [Required(ErrorMessage = "Не указан гос. рег. знак")]
        public string GRZ { get { return Get<string>(); } set { Set(value); } }
        public string Mark { get { return Get<string>(); } set { Set(value); } }
        public string Model { get { return Get<string>(); } set { Set(value); } }
        public DateTime? SuspenseDate { get { return Get<DateTime?>(); } set { Set(value); } }
        public int? SuspensePeriod { get { return Get<int?>(); } set { Set(value); } }
        public DateTime? CancellationDate { get { return Get<DateTime?>(); } set { Set(value); } }
        public string ReasonCancelling { get { return Get<string>(); } set { Set(value); } }
        public string SpecialNote { get { return Get<string>(); } set { Set(value); } }
        public string RouteType { get { return Get<string>(); } set { Set(value); } }
        public string Note { get { return Get<string>(); } set { Set(value); } }
        /// <summary>
        /// A plain property, not kept through Get and Set, so setting it raises no change notice.
        /// As a whole object rather than a simple value, it is left out of the DAO's columns and
        /// loaded separately.
        /// </summary>
        public Inspector Inspector { get; set; }
    }

    /// <summary>A row of the register of taxi permits.</summary>
    public class TaxiView : DomainObject
    {
        /// <summary>
        /// Plain auto-properties, so a TaxiView raises no change notices, unlike a Taxi.
        /// </summary>
        public long Person_Id { get; set; }
        public DateTime? DateIncludeInRegister { get; set; }
        /// <summary>
        /// The series and number of the permit's blank, which Taxi itself does not hold.
        /// </summary>
        public string ResolutionSerie { get; set; }
        public long? ResolutionNumber { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDateCertificate { get; set; }
        public string PersonGroupName { get; set; }
        public string PersonName { get; set; }
        public string INN { get; set; }
        public string OGRN { get; set; }
        public string PersonAddress { get; set; }
        public string IdentityDocumentTypeName { get; set; }
        public string IdentityDocumentNumber { get; set; }
        public DateTime? IdentityDocumentIssueDate { get; set; }
        public string IdentityDocumentIssued { get; set; }
        public string PhoneNumber { get; set; }
        public string InspectorateCode { get; set; }
        public string InspectorateName { get; set; }
        public string Mark { get; set; }
        public string Model { get; set; }
        public string GRZ { get; set; }
        public DateTime? SuspenseDate { get; set; }
        public int? SuspensePeriod { get; set; }
        public DateTime? CancellationDate { get; set; }
        public string ReasonCancelling { get; set; }
        public string SpecialNote { get; set; }
        public string RouteType { get; set; }
        public string Note { get; set; }
    }

    /// <summary>A paid action linked to an operation.</summary>
    public class PaidAction : DomainObject
    {
        /// <summary>
        /// The Id of the operation that this paid action is listed under.
        /// </summary>
        public long Operation_Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Empty types that serve as the item types of the payment forms.
    /// </summary>
    public class PersonPaymentView
    {
    }

    public class GISGMPChargeView
    {
    }
}

namespace IS.DaldeNia.Core.Data.Consts
{
    public static class AutoCompleteTypeConsts
    {
        /// <summary>
        /// The type codes under which AutoCompleteDAO keeps remembered car marks and models.
        /// </summary>
        public const string TaxiMark = "TaxiMark";
        public const string TaxiModel = "TaxiModel";
    }

    /// <summary>Spreadsheet templates, in the Templates folder beside the program.</summary>
    public static class ReportTemplateConsts
    {
        public const string RegisterTaxi = "RegisterTaxi.csv";
    }

    /// <summary>Document templates, in the Templates folder beside the program.</summary>
    public static class PrintTypeConsts
    {
        public const string PrintTaxi = "PrintTaxi.txt";
    }
}

namespace IS.DaldeNia.Core.Data.Domain.Common
{
    /// <summary>The page of a person's card that opens from a register.</summary>
    public enum PersonOperationPage
    {
        /// <summary>
        /// The key under which Program registers how a person's taxi page opens.
        /// </summary>
        Taxi
    }
}

namespace IS.DaldeNia.Core.Data.Domain.NSI.Gibdd
{
    public class Inspectorate : DomainObject
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string BossPost { get; set; }
        public string BossName { get; set; }
    }

    public class Inspector : DomainObject
    {
        public long Inspectorate_Id { get; set; }
        public string Post { get; set; }
        public string InitialsName { get; set; }
        /// <summary>Codes of the rights, separated by commas: ED edit, IN import.</summary>
        public string Rights { get; set; }
    }
}

namespace IS.DaldeNia.Core.Data.Domain.NSI.Person
{
    /// <summary>A record of a person; all records of one person share its Number.</summary>
    public class PersonCommon : DomainObject
    {
        /// <summary>
        /// Null until the person's first record is saved. PersonDAO then sets it to that record's
        /// Id.
        /// </summary>
        public long? Number { get; set; }
        public string Name { get; set; }
        public string PersonGroupName { get; set; }
        public string INN { get; set; }
        public string OGRN { get; set; }
        public string Address { get; set; }
        public string IdentityDocumentTypeName { get; set; }
        public string IdentityDocumentNumber { get; set; }
        public DateTime? IdentityDocumentIssueDate { get; set; }
        public string IdentityDocumentIssued { get; set; }
        public string PhoneNumber { get; set; }
    }

    public class PersonSummuryView
    {
    }
}

namespace IS.DaldeNia.Core.Data.Domain.NSI.Person.Views
{
    public class PersonView
    {
        public long Id { get; set; }
        public long? Number { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// The document type and number, joined into one text by PersonViewDAO.
        /// </summary>
        public string IdentityDocument { get; set; }
        public DateTime? IdentityDocumentIssueDate { get; set; }
    }
}
