/*
 * A quote property holding a double in the ValueFloat column, with discriminator 3, following the
 * base class's change-notification pattern.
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
public class PSaleQuotePropertyFloat : PSaleQuoteProperty
{
  public PSaleQuotePropertyFloat()
  {
    // Replaces the base constructor's 6.
    _Type = 3;
  }

  public PSaleQuotePropertyFloat(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [Mapped]
  [Column("ValueFloat")]
  public double ValueFloat
  {
    get { return _ValueFloat; }
    set
    {
      // Plain double comparison: 0.0 and -0.0 count as equal and raise nothing. NaN never equals
      // itself, so assigning NaN over NaN raises the events every time.
      if (_ValueFloat != value)
      {
        this.SendPropertyChanging();
        this._ValueFloat = value;
        this.SendPropertyChanged("ValueFloat");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private double _ValueFloat;
  [NonSerialized]
  public static int PSaleQuotePropertyFloat_TypeId = 3;
}
