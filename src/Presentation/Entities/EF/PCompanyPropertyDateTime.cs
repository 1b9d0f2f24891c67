/*
 * Date-time kind of company property: a row with Type 5 whose nullable ValueDateTime column is
 * stored as SQL datetime. The setter rejects values outside that type's range before any event is
 * raised.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PCompanyPropertyDateTime : PCompanyProperty
	{
        [NonSerialized]
        public static int PCompanyPropertyDateTime_TypeId = 5;

		private Nullable<DateTime> _ValueDateTime;
		
        #region Constructor
		public PCompanyPropertyDateTime()
        {
			this._Type = 5;
		}

		public PCompanyPropertyDateTime(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
		}
        #endregion

		#region Public Properties

		[Mapped]
		[Column("ValueDateTime", TypeName = "datetime")]
		public DateTime? ValueDateTime
		{
			get
			{
				return this._ValueDateTime;
			}
			set
			{
				if (this._ValueDateTime != value)
                {
                    // Null skips the range check and is stored as it is. The check also runs only
                    // when the value actually changes.
                    if (null != value)
                    {
				        // The bounds come from SqlDateTime, whose range starts in the year 1753.
				        // For example, DateTime.MinValue (year 1) throws HuxleyDataException and
				        // leaves the field unchanged.
				        if ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue))
				        {
                            throw new HuxleyDataException(ExceptionCodes.Invalid_Date, "Invalid Date", value);
                        }
                    }
                
					this.SendPropertyChanging();
                    this._ValueDateTime = value;
					this.SendPropertyChanged("ValueDateTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion
	}
}
