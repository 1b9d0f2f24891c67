/*
 * A financial quote line kind with discriminator 12, set in the parameterless constructor. The
 * service-taking constructor chains to that one before storing its lazy loader and load invoker.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

[Serializable]
public class PSaleQuoteProfessionalLine : PSaleQuoteFinancialLine
{
  public PSaleQuoteProfessionalLine() => _Type = 12;

  public PSaleQuoteProfessionalLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [NonSerialized]
  public static int PSaleQuoteProfessionalLine_TypeId = 12;
}
