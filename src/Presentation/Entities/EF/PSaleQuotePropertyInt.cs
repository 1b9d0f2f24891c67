/*
 * A quote property holding an int in the ValueInt column, with discriminator 1, following the base
 * class's change-notification pattern.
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
public class PSaleQuotePropertyInt : PSaleQuoteProperty
{
  public PSaleQuotePropertyInt()
  {
    // Runs after the base constructor has set 6, so instances of this type report 1.
    _Type = 1;
  }

  public PSaleQuotePropertyInt(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [Mapped]
  [Column("ValueInt")]
  public int ValueInt
  {
    get { return _ValueInt; }
    set
    {
      // New instances hold 0, so assigning 0 raises no events and triggers no change detection.
      if (_ValueInt != value)
      {
        this.SendPropertyChanging();
        this._ValueInt = value;
        this.SendPropertyChanged("ValueInt");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private int _ValueInt;
  [NonSerialized]
  public static int PSaleQuotePropertyInt_TypeId = 1;
}
