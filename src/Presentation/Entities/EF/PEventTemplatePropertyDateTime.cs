/*
 * Subclass for discriminator 5, holding a date and time in a column typed as SQL datetime. The
 * setter checks the range before raising any event, so a rejected value leaves the entity and its
 * listeners untouched.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEventTemplatePropertyDateTime : PEventTemplateProperty
	{
		private DateTime _ValueDateTime;

		[NonSerialized]
		public static int PEventTemplatePropertyDateTime_TypeId = 5;

		public PEventTemplatePropertyDateTime()
		{
			_Type = PEventTemplatePropertyDateTime_TypeId;
		}

		public PEventTemplatePropertyDateTime(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Column("ValueDateTime", TypeName = "datetime")]
		public DateTime ValueDateTime
		{
			get { return _ValueDateTime; }
			set
			{
				if (_ValueDateTime != value)
				{
					// The bounds come from SqlDateTime, the range a SQL datetime column accepts;
					// DateTime.MinValue, for example, lies below it and throws. The check runs
					// only when the value differs, so assigning the default DateTime to a new
					// instance, which already holds it, passes silently.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.HuxleyDataExceptionInvalidLargeDate,
									"Invalid Date", value);
					}
					SendPropertyChanging();
					_ValueDateTime = value;
					SendPropertyChanged("ValueDateTime");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}








	}
}
