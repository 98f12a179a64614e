/*
 * A flattened agenda entry for one student, with schedule, event and action codes plus their
 * descriptions and visibility, a single StudentCode and DisciplineClassCode instead of lists, and
 * BranchCode and LevelEducationCode. ItensRespostaAlunoAgendaDTO wraps a page of entries with a
 * hasNext flag.
 */
using System;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class RespostaAlunoAgendaDTO
    {
        public int CompanyId { get; set; }
        public int BranchCode { get; set; }
        public int LevelEducationCode { get; set; }
        public int Code { get; set; }
        public string InternalId { get; set; }
        public int DisciplineClassCode { get; set; }
        public int ScheduleCode { get; set; }
        public string ScheduleDescription { get; set; }
        public int EventCode { get; set; }
        public string EventDescription { get; set; }
        /// <summary>
        /// EventVisible, ActionVisible, Released and Read are strings, not bools, so they are
        /// compared as text.
        /// </summary>
        public string EventVisible { get; set; }
        public int ActionCode { get; set; }
        public string ActionDescription { get; set; }
        public string ActionVisible { get; set; }
        public string Type { get; set; }
        public string StudentCode { get; set; }
        public DateTime ClassDate { get; set; }
        public DateTime RegisterDate { get; set; }
        public string Released { get; set; }
        public int? IntegerValue { get; set; }
        public DateTime? DateValue { get; set; }
        public string TextValue { get; set; }
        public string Read { get; set; }
        public string Destiny { get; set; }
    }

    public class ItensRespostaAlunoAgendaDTO
    {
        public bool hasNext { get; set; }
        public List<RespostaAlunoAgendaDTO> items { get; set; }
    }
}
