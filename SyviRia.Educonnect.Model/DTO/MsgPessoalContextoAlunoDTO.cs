/*
 * Describes one student's context: company, branch and level codes, the student and related people
 * as user code and name pairs, course, major, matrix, shift, term and class data, and a picture as
 * raw bytes. Numeric codes and the start date are nullable, so absent values stay null instead of
 * zero.
 */
using System;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalContextoAlunoDTO
    {
        public string InternalId { get; set; }

        public int? CompanyCode { get; set; }

        public int? BranchCode { get; set; }

        public string BranchDescription { get; set; }

        public int? LevelEducationCode { get; set; }

        public string LevelEducationDescription { get; set; }

        public string StudentCode { get; set; }

        public string StudentName { get; set; }

        /// <summary>
        /// Each related person is a user code plus a name: father, mother, and the academic,
        /// financial and agreement sponsors.
        /// </summary>
        public string FatherUserCode { get; set; }

        public string FatherName { get; set; }

        public string MotherUserCode { get; set; }

        public string MotherName { get; set; }

        public string AcademicSponsorUserCode { get; set; }

        public string AcademicSponsorName { get; set; }

        public string FinancialSponsorUserCode { get; set; }

        public string FinancialSponsorName { get; set; }

        public string AgreementSponsorUserCode { get; set; }

        public string AgreementSponsorName { get; set; }

        public int? SpecializationBranchCode { get; set; }

        public string CourseCode { get; set; }

        public string CourseDescription { get; set; }

        public string MajorCode { get; set; }

        public string MajorDescription { get; set; }

        public string MatrixDescription { get; set; }

        public string ShiftDescription { get; set; }

        public int? TermCode { get; set; }

        public string TermCodeDescription { get; set; }

        /// <summary>
        /// Nullable, so a missing start date stays null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? BeginningDate { get; set; }

        public string LevelEducationType { get; set; }

        public string ClassCode { get; set; }

        public int? AcademicPeriod { get; set; }

        public string MajorStatus { get; set; }

        public string TermStatus { get; set; }

        public string StudentUserCode { get; set; }

        /// <summary>
        /// Raw image bytes; null unless assigned.
        /// </summary>
        public byte[] studentPicture { get; set; }
    }
}
