/*
 * A PGeneralAccountingEventLine subtype with no members of its own; construction only runs
 * OnCreated.
 */
using System;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	[System.Serializable()]
	public partial class PGeneralAccountingEventAdjustmentLine : PGeneralAccountingEventLine
    {
		partial void OnCreated();

		public PGeneralAccountingEventAdjustmentLine()
		{
			OnCreated();
		}
	}
}
