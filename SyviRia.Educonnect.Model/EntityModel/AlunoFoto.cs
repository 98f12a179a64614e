/*
 * Holds a student photo as text; nothing here decodes or checks it.
 */
namespace SyviRia.Educonnect.Model.EntityModel
{
	public class AlunoFoto
    {
		public string Photo { get; set; }
	}
}
