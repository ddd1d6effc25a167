/*
 * Defines an event source type holding no state, with only an empty parameterless constructor.
 */
namespace PelsaRix.ClearTrace
{
	public class EventSource
	{
		public EventSource()
		{
		}
	}
}
