/*
 * A quote line kind built on the general line base rather than the financial one. Its
 * discriminator, 3, is set by the parameterless constructor, which the other constructor chains
 * to.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

[Serializable]
public class PSaleQuoteSubTotalLine : PSaleQuoteLineBase
{
  public PSaleQuoteSubTotalLine() => _Type = 3;

  public PSaleQuoteSubTotalLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [NonSerialized]
  public static int PSaleQuoteSubTotalLine_TypeId = 3;
}
