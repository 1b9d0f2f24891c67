/*
 * A financial quote line template kind whose discriminator is fixed at 9 by its constructor. The
 * second constructor runs that one first and then stores the supplied lazy loader and load
 * invoker.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

[Serializable]
public class PSaleQuoteMiscellaneousLineTemplate : PSaleQuoteFinancialLineTemplate
{
  public PSaleQuoteMiscellaneousLineTemplate() => _Type = 9;

  public PSaleQuoteMiscellaneousLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }

  [NonSerialized]
  public static int PSaleQuoteMiscellaneousLineTemplate_TypeId = 9;
}
