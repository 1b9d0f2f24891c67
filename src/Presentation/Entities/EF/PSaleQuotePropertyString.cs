/*
 * A quote property holding text in the ValueString column, with discriminator 2, following the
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
public class PSaleQuotePropertyString : PSaleQuoteProperty
{
  public PSaleQuotePropertyString()
  {
    // Replaces the 6 set by the base constructor.
    _Type = 2;
  }

  public PSaleQuotePropertyString(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [Mapped]
  [StringLength(255)]
  [Column("ValueString")]
  public string ValueString
  {
    get { return _ValueString; }
    set
    {
      // Strings compare by value, so an equal copy raises nothing, but null and an empty string
      // count as different. The 255-character limit is not checked here.
      if (_ValueString != value)
      {
        this.SendPropertyChanging();
        this._ValueString = value;
        this.SendPropertyChanged("ValueString");
        ((IEntityServices)this).ForceDetectChanges();
      }
    }
  }
  private string _ValueString;
  [NonSerialized]
  public static int PSaleQuotePropertyString_TypeId = 2;
}
