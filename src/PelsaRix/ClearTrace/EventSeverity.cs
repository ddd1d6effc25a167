/*
 * Ranks event severity on a rising numeric scale, Verbose 1 to Error 4.
 */
namespace PelsaRix.ClearTrace
{
	public enum EventSeverity
	{
		Verbose = 1,
		Standard = 2,

		Warning = 3,

		Error = 4,
	}
}
