/*
 * A draft-entity property that stores text in the ValueString column. Both constructors run the
 * base constructor and then replace Type 6 with 2, matching PDraftEntiyyPropertyString_TypeId.
 */
using System;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;


namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
  #pragma warning disable CS1591 

	[Serializable]
	public class PDraftEntiyyPropertyString : PDraftEntityProperty
	{
		[NonSerialized]
		public static int PDraftEntiyyPropertyString_TypeId = 2;
		
		#region members

		private string _ValueString;

		#endregion

		#region constructors
		public PDraftEntiyyPropertyString() : base(null,null)
		{
			_Type = 2;
		}

		public PDraftEntiyyPropertyString(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : base(lazyLoader, loadInvoker)
		{
			_Type = 2;
		}
		#endregion

		#region properties

		/// <summary>
		/// StringLength(255) is only an annotation; this setter accepts any length.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("ValueString")]
		public string ValueString
		{
			get
			{
				return _ValueString;
			}
			set
			{
				// String != compares by value, and null differs from an empty string, so assigning
				// "" over null counts as a change and raises events.
				if (_ValueString != value)
				{
					SendPropertyChanging();
					_ValueString = value;
					SendPropertyChanged("ValueString");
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
