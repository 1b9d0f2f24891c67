/*
 * A quote line template kind on the general template base, with discriminator 3 set in the
 * parameterless constructor. The service-taking constructor chains to it and then stores the
 * loader services.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

[Serializable]
public class PSaleQuoteSubTotalLineTemplate : PSaleQuoteLineTemplateBase
{
  public PSaleQuoteSubTotalLineTemplate() => _Type = 3;

  public PSaleQuoteSubTotalLineTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
  {
    _LazyLoader = lazyLoader;
    _LoadInvoker = loadInvoker;
  }
  [NonSerialized]
  public static int PSaleQuoteSubTotalLineTemplate_TypeId = 3;
}
