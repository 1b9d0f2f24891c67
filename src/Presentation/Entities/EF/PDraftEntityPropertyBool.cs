/*
 * A draft-entity property that stores a boolean in the ValueBool column. Both constructors first
 * run the base constructor, which writes Type 6, and then set Type to 4, the same value published
 * in PDraftEntityPropertyBool_TypeId.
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
	public class PDraftEntityPropertyBool : PDraftEntityProperty
	{
		[NonSerialized]
		public static int PDraftEntityPropertyBool_TypeId = 4;
		
		#region members

		private bool _ValueBool;

		#endregion

		#region constructors
		public PDraftEntityPropertyBool() : base(null,null)
		{
			_Type = 4;
		}

		public PDraftEntityPropertyBool(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : base(lazyLoader, loadInvoker)
		{
			_Type = 4;
		}
		#endregion

		#region properties

		[Mapped]
		[Column("ValueBool")]
		public bool ValueBool
		{
			get
			{
				return _ValueBool;
			}
			// The field starts false, so assigning false to a new instance raises no events. Any
			// real change follows the base sequence: notify, store, notify, force change
			// detection.
			set
			{
				if (_ValueBool != value)
				{
					SendPropertyChanging();
					_ValueBool = value;
					SendPropertyChanged("ValueBool");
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
