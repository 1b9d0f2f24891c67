/*
 * A quote property holding a true/false value in the ValueBool column, with discriminator 4. Its
 * setter raises the same change events and change detection as the base class.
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
public class PSaleQuotePropertyBool : PSaleQuoteProperty
{
  public PSaleQuotePropertyBool()
  {
    // Runs after the base constructor has set 6, and replaces it with 4.
    _Type = 4;
  }

  public PSaleQuotePropertyBool(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [Mapped]
  [Column("ValueBool")]
  public bool ValueBool
  {
    get { return _ValueBool; }
    set
    {
      // New instances start false, so assigning false first raises no events.
      if (_ValueBool != value)
      {
        this.SendPropertyChanging();
        this._ValueBool = value;
        this.SendPropertyChanged("ValueBool");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private bool _ValueBool;
  [NonSerialized]
  public static int PSaleQuotePropertyBool_TypeId = 4;
}
