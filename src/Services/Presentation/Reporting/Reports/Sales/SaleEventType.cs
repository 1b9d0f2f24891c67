/*
 * Tells sale records apart as events, orders or quotes. The members take implicit values 0, 1 and
 * 2, so SaleEvent is the default. Enums are already serializable, and the attribute states this
 * explicitly for use inside serialized objects.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Microsoft.EntityFrameworkCore;

    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.ServiceModel;
    using VALNEVIK.Huxley.Services.Presentation.Services;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    public enum SaleEventType
    {
        SaleEvent,
        SaleOrder,
        SaleQuote
    }
}
