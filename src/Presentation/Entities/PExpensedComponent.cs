/*
 * A PTaxTransactionComponent subtype with no columns of its own; construction only runs OnCreated.
 */
using System;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	[System.Serializable()]
	public partial class PExpensedComponent : PTaxTransactionComponent
    {
		partial void OnCreated();

		public PExpensedComponent()
		{
			OnCreated();
		}
	}
}
