/*
 * Flat data holder for a student card: identifiers, name and birth date, photo and logo as raw
 * bytes, course and campus descriptions, due date and QR code text, with value-type fields
 * nullable so absent values stay null.
 */
using System;

public class CarteirinhaDigitalDTO
    {
		public string InternalId { get; set; }
		public int? CompanyCode { get; set; }
		public int? BranchCode { get; set; }
		public int? LevelEducationCode { get; set; }
		public string AcademicRegister { get; set; }
		public string StudentName { get; set; }
		public string StudentSocialSecurityNumber { get; set; }
		public string StudentId { get; set; }
		public DateTime? StudentDateBirth { get; set; }
		public byte[] StudentPicture { get; set; }
		public byte[] InstitutionLogo { get; set; }
		public string CourseDescription { get; set; }
		public string GradeDescription { get; set; }
		public string PeriodDescription { get; set; }
		public string CampusDescription { get; set; }
		public string PoleDescription { get; set; }
		public DateTime? DueDate { get; set; }
		public string QrCode { get; set; }
		/// <summary>
		/// Nullable, so null stays distinct from false and each consumer decides how to treat a
		/// missing value.
		/// </summary>
		public bool? ShowAuthenticityValidation { get; set; }
    }
