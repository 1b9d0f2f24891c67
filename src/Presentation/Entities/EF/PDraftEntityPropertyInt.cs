/*
 * A draft-entity property that stores an int in the ValueInt column. Both constructors run the
 * base constructor and then replace Type 6 with 1, matching PDraftEntityPropertyInt_TypeId.
 */
using System;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;


namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  #pragma warning disable CS1591 

	[Serializable]
	public class PDraftEntityPropertyInt : PDraftEntityProperty
	{
		[NonSerialized]
		public static int PDraftEntityPropertyInt_TypeId = 1;
		
		#region members

		private int _ValueInt;

		#endregion

		#region constructors
		public PDraftEntityPropertyInt() : base(null,null)
		{
			_Type = 1;
		}

		public PDraftEntityPropertyInt(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : base(lazyLoader, loadInvoker)
		{
			_Type = 1;
		}
		#endregion

		#region properties

		[Mapped]
		[Column("ValueInt")]
		public int ValueInt
		{
			get
			{
				return _ValueInt;
			}
			set
			{
				// The field starts at 0, so assigning 0 to a new instance is a no-op; other values
				// follow the base notify and detect sequence.
				if (_ValueInt != value)
				{
					SendPropertyChanging();
					_ValueInt = value;
					SendPropertyChanged("ValueInt");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		#region privates

		#endregion

		#region IEntityServices

		#endregion
		#pragma warning restore CS1591
	}
}
