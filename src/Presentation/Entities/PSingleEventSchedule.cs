/*
 * A serializable subclass of PSchedule that adds no members or behaviour.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;

	[global::System.Serializable()]
	public class PSingleEventSchedule : PSchedule
	{
		
		public PSingleEventSchedule()
		{
		}
	}
}
