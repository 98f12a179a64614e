/*
 * A RespostaAgendaDTO names a schedule, event and action with one answer value, targets students
 * both directly and per DisciplineClass, and may carry a batch of Events, each with its own
 * actions and values. ItensRespostaAgendaDTO wraps a page of them with a hasNext flag. The batch
 * classes repeat the value fields, so one answer shape serves single and grouped replies.
 */
using System;
using System.Collections.Generic;

namespace SyviRia.Educonnect.Model.DTO
{
    public class RespostaAgendaDTO
    {
        public int CompanyId { get; set; }
        public int Code { get; set; }
        public string InternalId { get; set; }
        public List<DisciplineClass> DisciplineClass { get; set; }
        public int ScheduleCode { get; set; }
        public int EventCode { get; set; }
        public int ActionCode { get; set; }
        public List<string> Students { get; set; }
        public DateTime ClassDate { get; set; }
        public DateTime RegisterDate { get; set; }
        /// <summary>
        /// Released and Read are strings rather than bools, so they hold whatever text the source
        /// sends.
        /// </summary>
        public string Released { get; set; }
        /// <summary>
        /// IntegerValue and DateValue are nullable and TextValue is a reference type, so any of the
        /// three can stay empty.
        /// </summary>
        public int? IntegerValue { get; set; }
        public DateTime? DateValue { get; set; }
        public string TextValue { get; set; }
        public string Read { get; set; }
        public List<EventoAgendaBatchDTO> Events { get; set; }
        /// <summary>
        /// ReleaseEvents is a nullable bool, so an absent value differs from false.
        /// </summary>
        public bool? ReleaseEvents { get; set; }
    }

    public class ItensRespostaAgendaDTO
    {
        /// <summary>
        /// hasNext and items use lowercase names, unlike the other properties.
        /// </summary>
        public bool hasNext { get; set; }
        public List<RespostaAgendaDTO> items { get; set; }
    }

    public class EventoAgendaBatchDTO
    {
        public int EventCode { get; set; }
        public List<AcaoEventoBatchDTO> Actions { get; set; }
    }

    public class AcaoEventoBatchDTO
    {
        public int Code { get; set; }
        public int ActionCode { get; set; }
        public int? IntegerValue { get; set; }
        public DateTime? DateValue { get; set; }
        public string TextValue { get; set; }
        /// <summary>
        /// InternalId has an internal setter, so only this assembly assigns it in code; with
        /// Json.NET's default settings a non-public setter is not used, leaving it null after
        /// deserializing.
        /// </summary>
        public string InternalId { get; internal set; }
        public string Released { get; set; }
        public string Read { get; set; }
    }

    public class DisciplineClass
    {
        public int CompanyId { get; set; }
        public int DisciplineClassCode { get; set; }
        public List<string> Students { get; set; }
    }
}
