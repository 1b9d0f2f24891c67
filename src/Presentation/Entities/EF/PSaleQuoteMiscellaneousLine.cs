/*
 * A financial quote line kind whose discriminator is fixed at 11 by its constructor. The second
 * constructor runs that one first and then keeps the given loader services.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

[Serializable]
public class PSaleQuoteMiscellaneousLine : PSaleQuoteFinancialLine
{
  public PSaleQuoteMiscellaneousLine() => _Type = 11;

  public PSaleQuoteMiscellaneousLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [NonSerialized]
  public static int PSaleQuoteMiscellaneousLine_TypeId = 11;
}
