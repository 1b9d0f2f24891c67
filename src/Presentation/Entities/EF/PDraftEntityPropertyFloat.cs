/*
 * A draft-entity property that stores a double in the ValueFloat column. Both constructors run the
 * base constructor and then replace Type 6 with 3, matching PDraftEntityPropertyFloat_TypeId.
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
	public class PDraftEntityPropertyFloat : PDraftEntityProperty
	{
		[NonSerialized]
		public static int PDraftEntityPropertyFloat_TypeId = 3;
		
		#region members

		private double _ValueFloat;

		#endregion

		#region constructors
		public PDraftEntityPropertyFloat() : base(null,null)
		{
			_Type = 3;
		}

		public PDraftEntityPropertyFloat(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : base(lazyLoader, loadInvoker)
		{
			_Type = 3;
		}
		#endregion

		#region properties

		[Mapped]
		[Column("ValueFloat")]
		public double ValueFloat
		{
			get
			{
				return _ValueFloat;
			}
			set
			{
				// Doubles are compared with !=. Because NaN != NaN is true, assigning NaN over a
				// stored NaN raises events and forces change detection each time.
				if (_ValueFloat != value)
				{
					SendPropertyChanging();
					_ValueFloat = value;
					SendPropertyChanged("ValueFloat");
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
