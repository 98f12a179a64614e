/*
 * Describes a service-room attachment by path, raw bytes, a nullable size and an integer id.
 */
using System;

namespace SyviRia.Educonnect.Model.DTO
{
    public class MsgPessoalAnexoSalaAtendimentoDTO
    {
        public string FilePath { get; set; }
        public byte[] File { get; set; }
        public Nullable<int> FileSize { get; set; }
        public int FileId { get; set; }
    }
}
