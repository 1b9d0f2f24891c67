/*
 * A quote property holding a date and time in the ValueDateTime column as SQL datetime, with
 * discriminator 5. Its setter rejects values outside the range that type can store.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using System.ComponentModel.DataAnnotations;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

[Serializable]
public class PSaleQuotePropertyDateTime : PSaleQuoteProperty
{
  public PSaleQuotePropertyDateTime()
  {
    // Overwrites the 6 set by the base constructor.
    _Type = 5;
  }

  public PSaleQuotePropertyDateTime(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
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
        // SqlDateTime spans 1753-01-01 to 9999-12-31 23:59:59.997, so assigning DateTime.MinValue,
        // for example, throws ER10012. The check runs only when the value differs from the stored
        // one.
        if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
        {
          throw new HuxleyDataException(ExceptionCodes.ER10012, "Invalid Date", new object[] { value });
        }

        this.SendPropertyChanging();
        this._ValueDateTime = value;
        this.SendPropertyChanged("ValueDateTime");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private DateTime _ValueDateTime;
  [NonSerialized]
  public static int PSaleQuotePropertyDateTime_TypeId = 5;
}
