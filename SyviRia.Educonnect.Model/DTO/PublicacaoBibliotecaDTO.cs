/*
 * A flat record of one library publication where fields named for books, periodicals, patents,
 * theses, discs, tapes and norms sit side by side in one class, so most apply to only some
 * material types and stay null for the rest. Codes are nullable ints, while many dates, counts and
 * sizes are strings kept as received. The cover is raw bytes, MARC data is string arrays and
 * copies are a list of ExemplarDTO. No member has logic, so parsing and checks belong to whatever
 * reads it.
 */
using System;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class PublicacaoBibliotecaDTO
    {
        /// <summary>
        /// With default Json.NET naming the key of this string array keeps its leading underscore.
        /// </summary>
        public string[] _expandables { get; set; }
        /// <summary>
        /// InternalId is a string, unlike the numeric codes that follow.
        /// </summary>
        public string InternalId { get; set; }
        /// <summary>
        /// CompanyCode, BranchCode, LibraryUnitCode and PublicationCode are nullable, so a missing
        /// code stays null instead of 0; UnidadeBibliotecaDTO uses the same three location codes.
        /// </summary>
        public int? CompanyCode { get; set; }
        public int? BranchCode { get; set; }
        public int? LibraryUnitCode { get; set; }
        public int? PublicationCode { get; set; }
        public string MainTitle { get; set; }
        public string OriginalTitle { get; set; }
        public string ABNT { get; set; }
        public string PublicationType { get; set; }
        public string Location { get; set; }
        public string Publisher { get; set; }
        /// <summary>
        /// Year, Volume and NumberOfPages are strings, so any text passes through unchanged and
        /// must be parsed before arithmetic.
        /// </summary>
        public string Year { get; set; }
        public string Volume { get; set; }
        public string NumberOfPages { get; set; }
        public string Article { get; set; }
        public string Subject { get; set; }
        public string Author { get; set; }
        public string Classification { get; set; }
        public string Category { get; set; }
        public string AuxiliaryCode { get; set; }
        /// <summary>
        /// RegistrationDate is a typed date, while GrantDate, PrivilegeDate, DepositDate,
        /// ThesisDefenseDate and DispatchDate are plain strings.
        /// </summary>
        public DateTime? RegistrationDate { get; set; }
        public string Edition { get; set; }
        public string AuthorRole { get; set; }
        public string General { get; set; }
        public string PublicationGroup { get; set; }
        public string Information { get; set; }
        public string ISBN { get; set; }
        public string ISSN { get; set; }
        public string Month { get; set; }
        public string LocalizationNumber { get; set; }
        public int? RegistrationNumber { get; set; }
        public string Subclassification { get; set; }
        public string Subtitle { get; set; }
        public string Summary { get; set; }
        public string EquivalentTitle { get; set; }
        public string UniformTitle { get; set; }
        public string Periodical { get; set; }
        public int? ReferralType { get; set; }
        public string ClassificationType { get; set; }
        public string CutterPhaCode { get; set; }
        public string Language { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
        public string Duration { get; set; }
        public string GrantDate { get; set; }
        public string PrivilegeDate { get; set; }
        public string DepositDate { get; set; }
        public string PatentedNumber { get; set; }
        public string DepositNumber { get; set; }
        /// <summary>
        /// Pictorial, SoundQuality and Mute are nullable ints, whereas DoubleSide, Colored,
        /// DoubleCd and Compressed are strings, so yes/no style fields come in mixed types.
        /// </summary>
        public int? Pictorial { get; set; }
        public string DoubleSide { get; set; }
        public string MediaType { get; set; }
        public string FreeStorage { get; set; }
        public string UsedStorage { get; set; }
        public string MaxStorage { get; set; }
        public string DVDRegion { get; set; }
        public string FileSystem { get; set; }
        public string DiscType { get; set; }
        public string Colored { get; set; }
        public string Advisor { get; set; }
        public string Institution { get; set; }
        public string ThesisDefenseDate { get; set; }
        public string EducationalDegree { get; set; }
        public string Size { get; set; }
        public string DoubleCd { get; set; }
        public string Compressed { get; set; }
        public int? NumberOfSlides { get; set; }
        public string Enterprise { get; set; }
        public string Agency { get; set; }
        public string TapeType { get; set; }
        public string PlayMode { get; set; }
        public string Secundation { get; set; }
        public string TapeSystem { get; set; }
        public string DubbingLanguage { get; set; }
        public int? DiameterGauge { get; set; }
        public string PlaySpeed { get; set; }
        public int? SoundQuality { get; set; }
        public int? Mute { get; set; }
        public string Casting { get; set; }
        public string Version { get; set; }
        public string FileSize { get; set; }
        public string FileType { get; set; }
        public string IdNumber { get; set; }
        public string Supplement { get; set; }
        public string Source { get; set; }
        public string DocumentType { get; set; }
        public int? FolderNumber { get; set; }
        public string DepositorName { get; set; }
        public string InventorName { get; set; }
        public string OwnerName { get; set; }
        public string DispatchDate { get; set; }
        public string PatentInternationalClassification { get; set; }
        public string CountryInitials { get; set; }
        public string NormalizationInstitution { get; set; }
        public string NormNumber { get; set; }
        public int? BookNumber { get; set; }
        public int? FirstPage { get; set; }
        public int? LastPage { get; set; }
        public string ProjectName { get; set; }
        public string RecordCompany { get; set; }
        public int? RecordTime { get; set; }
        public int? RPM { get; set; }
        public int? NumberOfSoundChannels { get; set; }
        public int? NumberOfDiscs { get; set; }
        public int? NumberOfFisicalUnits { get; set; }
        public string FaxSummary { get; set; }
        public string FaxData { get; set; }
        /// <summary>
        /// Value is a string, so it can't serve as an amount without parsing.
        /// </summary>
        public string Value { get; set; }
        public string Series { get; set; }
        public string IssuingInstitution { get; set; }
        public string ActType { get; set; }
        public string Homepage { get; set; }
        public string AreaCourseDepartment { get; set; }
        public string Email { get; set; }
        public string Frequency { get; set; }
        public string Academic { get; set; }
        public string Responsable { get; set; }
        public string WidthInMillimeters { get; set; }
        public string EventName { get; set; }
        public string EventYear { get; set; }
        public string EventLocation { get; set; }
        public string NormJuristiction { get; set; }
        public string VideoProduction { get; set; }
        public string VideoDirection { get; set; }
        public string Paper { get; set; }
        public string AditionalData { get; set; }
        public string CoordinationTeam { get; set; }
        public string Spokesmen { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// NumberOfLeafs is a plain int, unlike the nullable counts around it, so an omitted value
        /// becomes 0 rather than null.
        /// </summary>
        public int NumberOfLeafs { get; set; }
        public string AttachedItens { get; set; }
        public string Material { get; set; }
        public string CollectionSeries { get; set; }
        /// <summary>
        /// CollectionSeriesVolume and GenericNotes are typed object, so Json.NET fills them with a
        /// primitive or a JToken depending on the payload, and readers must check the runtime type.
        /// </summary>
        public object CollectionSeriesVolume { get; set; }
        public string DissertationNotes { get; set; }
        public object GenericNotes { get; set; }
        public string ContentNotes { get; set; }
        public string BibliographicNotes { get; set; }
        public string Synthesis { get; set; }
        public string ObservationResume { get; set; }
        public string AdditionalInformation { get; set; }
        public string PublicationSummary { get; set; }
        public string KnowlegdeAreas { get; set; }
        public int? SoundTrack { get; set; }
        public string ScriptTeam { get; set; }
        /// <summary>
        /// Json.NET writes and reads a byte array as a base64 string.
        /// </summary>
        public byte[] Cover { get; set; }
        public string FisicalDescription { get; set; }
        public string TypeReference { get; set; }
        public string Illustrated { get; set; }
        public string Scale { get; set; }
        public string Dimension { get; set; }
        public string DocumentNumber { get; set; }
        public string Catalog { get; set; }
        /// <summary>
        /// AccessIn is a DateTime without an offset, so its time zone depends on how the value was
        /// produced.
        /// </summary>
        public DateTime? AccessIn { get; set; }
        /// <summary>
        /// Each entry is a string array whose length and element order nothing here enforces.
        /// </summary>
        public List<string[]> Marc { get; set; }
        /// <summary>
        /// No initializer creates the list, so it is null when the payload omits it.
        /// </summary>
        public List<ExemplarDTO> Exemplaries { get; set; }
    }
}
