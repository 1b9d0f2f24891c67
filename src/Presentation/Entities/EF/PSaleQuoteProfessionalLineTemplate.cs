/*
 * A financial quote line template kind with discriminator 10. The service-taking constructor
 * chains to the parameterless one, so the discriminator is set before the lazy loader and load
 * invoker are stored.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

[Serializable]
public class PSaleQuoteProfessionalLineTemplate : PSaleQuoteFinancialLineTemplate
{
  public PSaleQuoteProfessionalLineTemplate() => _Type = 10;

  public PSaleQuoteProfessionalLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [NonSerialized]
  public static int PSaleQuoteProfessionalLineTemplate_TypeId = 10;
}
