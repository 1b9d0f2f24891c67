/*
 * A financial quote line kind whose parameterless constructor fixes the discriminator at 9. The
 * service-taking constructor chains to it before storing the lazy loader and load invoker.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

[Serializable]
public class PSaleQuoteRoundingLine : PSaleQuoteFinancialLine
{
  public PSaleQuoteRoundingLine() => _Type = 9;

  public PSaleQuoteRoundingLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [NonSerialized]
  public static int PSaleQuoteRoundingLine_TypeId = 9;
}
