/*
 * Date-time variant of PSaleOrderProperty with discriminator 5. Its ValueDateTime setter rejects
 * values outside the SqlDateTime range before any event is raised, and the column is declared as
 * SQL datetime.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.Utilities.Context;

using ExceptionCodes = VALNEVIK.Huxley.API.ExceptionCodes;

using HuxleyDataException = VALNEVIK.Huxley.API.HuxleyDataException;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    public class PSaleOrderPropertyDateTime : PSaleOrderProperty
    {
		private DateTime  _ValueDateTime;
		[Column("ValueDateTime", TypeName = "datetime")]
		[Mapped]
		public DateTime  ValueDateTime
		{
			get {  return _ValueDateTime; }
			set 
			{
				  // The range check runs only when the value changes, so writing back the value
				  // already held, including the initial default, never throws. Assigning
				  // DateTime.MinValue to a different held value throws SP_INVALID_DATE, leaving
				  // the field and its listeners untouched.
				  if (_ValueDateTime != value)
				  {
				    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
				    {
				      throw new HuxleyDataException(ExceptionCodes.SP_INVALID_DATE, "Invalid Date", new Object[] { value });
				    }
				    SendPropertyChanging();
				    _ValueDateTime = value;
				    SendPropertyChanged("ValueDateTime");
				    ((IEntityServices)this).ForceDetectChanges();
				  }
			}
		}

        #region Constructor

		public PSaleOrderPropertyDateTime()
		{
	
            _Type = 5;
		}


		public PSaleOrderPropertyDateTime(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		[NonSerialized]
		public static int PSaleOrderPropertyDateTime_TypeId = 5;
    }
}
