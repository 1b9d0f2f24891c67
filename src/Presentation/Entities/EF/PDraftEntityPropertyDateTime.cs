/*
 * A draft-entity property that stores a timestamp in a ValueDateTime column typed as SQL datetime.
 * Both constructors run the base constructor and then overwrite Type with 5, matching
 * PDraftEntityPropertyDateTime_TypeId.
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
	public class PDraftEntityPropertyDateTime : PDraftEntityProperty
	{
		[NonSerialized]
		public static int PDraftEntityPropertyDateTime_TypeId = 5;
		
		#region members

		private DateTime _ValueDateTime;

		#endregion

		#region constructors
		public PDraftEntityPropertyDateTime() : base(null,null)
		{
			_Type = 5;
		}

		public PDraftEntityPropertyDateTime(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : base(lazyLoader, loadInvoker)
		{
			_Type = 5;
		}
		#endregion

		#region properties

		[Mapped]
		[Column("ValueDateTime", TypeName="datetime")]
		public DateTime ValueDateTime
		{
			get
			{
				return _ValueDateTime;
			}
			set
			{
				if (_ValueDateTime != value)
				{
					// The value must lie within SqlDateTime's range; anything outside it throws
					// and leaves the field unchanged. A new instance holds DateTime.MinValue,
					// which is below that range. Assigning DateTime.MinValue again equals the
					// field, so it is a no-op and does not throw.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.Specialized_DataException, "Invalid Date", value);
					}
					
					SendPropertyChanging();
					_ValueDateTime = value;
					SendPropertyChanged("ValueDateTime");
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
