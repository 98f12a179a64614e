/*
 * The values take implicit numbers 0, 1 and 2 by order, so reordering members changes their
 * numbers.
 */
namespace SyviRia.Educonnect.Model.EntityModel
{
    public enum AgendaEmoticon
	{
		Happy,
        Neutral,
        Sad
	}
}
