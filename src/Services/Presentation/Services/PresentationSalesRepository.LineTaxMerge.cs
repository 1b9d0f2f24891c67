/*
 * Builds the line list for sales forms by merging caller-supplied detail lines with header and
 * subtotal rows read from the flat presentation context, then attaching tax to every line.
 * ConcatHeaderAndSubTotalLines picks the line table by form type, classifies each row through
 * GetInvLineType, sorts all lines by LineNumber and walks them once, filling each subtotal from
 * the item and tax lines since the previous subtotal. The caller passes the merge callback;
 * MergeItemLineTax and MergeTimeBillingTaxLine fit its shape, copying tax onto a line and deriving
 * a tax-inclusive price or rate when none is set. GetPreferences fetches company preferences
 * through the application's service factory.
 */
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.TimeBilling;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// The Sales repository that responsible for managing the sales context data.
    /// </summary>
    public partial class PresentationSalesRepository
    {
        /// <summary>
        /// Returns dataLines plus the stored subtotal-type rows for businessEventId, ordered by
        /// LineNumber, with amounts and tax filled in. The merge callback is called exactly once
        /// per non-null line, either with that line's own tax entry or with a synthetic total for a
        /// subtotal line.
        /// </summary>
        private static IList<T> ConcatHeaderAndSubTotalLines<T>(
          IEnumerable<T> dataLines,
          IList<SalesTaxLine> taxes,
          Action<T, SalesTaxLine> merge,
          IEFFlatPresentationContext dc,
          int businessEventId,
          InvoiceFormType invoiceFormType)
          where T : class, IFrmInvoiceLineBase, new()
        {
            // Stays null for any form type other than the three below, and the query result then
            // becomes an empty list.
            IQueryable<T> queryable = (IQueryable<T>)null;
            switch (invoiceFormType)
            {
                case InvoiceFormType.Invoice:
                    // Only two line types of this parent are read. Each row becomes a new T
                    // carrying just Description, LineNumber and LineType, so its amounts keep T's
                    // defaults until the loop fills subtotals.
                    queryable = dc.GetTable<PFBusinessEventLine>().Where<PFBusinessEventLine>((Expression<Func<PFBusinessEventLine, bool>>)(line => line.ParentBusinessEventId == businessEventId && (line.Type == 20 || line.Type == 21))).Select<PFBusinessEventLine, T>((Expression<Func<PFBusinessEventLine, T>>)(line => new T()
                    {
                        Description = line.Description,
                        LineNumber = line.LineNumber,
                        LineType = PresentationSalesRepository.GetInvLineType(line.Type, invoiceFormType)
                    }));
                    break;
                case InvoiceFormType.SaleOrder:
                    queryable = dc.GetTable<PFSaleOrderLine>().Where<PFSaleOrderLine>((Expression<Func<PFSaleOrderLine, bool>>)(line => line.ParentSaleOrderId == businessEventId && (line.Type == 2 || line.Type == 3))).Select<PFSaleOrderLine, T>((Expression<Func<PFSaleOrderLine, T>>)(line => new T()
                    {
                        Description = line.Description,
                        LineNumber = line.LineNumber,
                        LineType = PresentationSalesRepository.GetInvLineType(line.Type, invoiceFormType)
                    }));
                    break;
                case InvoiceFormType.SaleQuote:
                    queryable = dc.GetTable<PFSaleQuoteLine>().Where<PFSaleQuoteLine>((Expression<Func<PFSaleQuoteLine, bool>>)(line => line.ParentSaleQuoteId == businessEventId && (line.Type == 2 || line.Type == 3))).Select<PFSaleQuoteLine, T>((Expression<Func<PFSaleQuoteLine, T>>)(line => new T()
                    {
                        Description = line.Description,
                        LineNumber = line.LineNumber,
                        LineType = PresentationSalesRepository.GetInvLineType(line.Type, invoiceFormType)
                    }));
                    break;
            }
            // Runs the query once so that the loop below works on memory only.
            List<T> list = (queryable ?? new List<T>().AsQueryable<T>()).ToList<T>();
            // LINQ OrderBy is stable, so when a data line and a queried line share a LineNumber,
            // the data line stays first.
            var dataList = Enumerable.ToList<T>((IEnumerable<T>)Enumerable.OrderBy<T, int>(Enumerable.Concat<T>((IEnumerable<T>)Enumerable.ToList<T>(dataLines), (IEnumerable<T>)list), (Func<T, int>)(l => l.LineNumber)));
            List<T> objList = new List<T>();
            // Starting at -1 lets the first subtotal collect every line numbered from 0 up to
            // itself.
            int processedSubTotalLineNumber = -1;
            // Null entries are skipped here and so are also absent from the returned list.
            foreach (T line in Enumerable.Where<T>((IEnumerable<T>)dataList, (Func<T, bool>)(l => (object)l != null)))
            {
                if (line.LineType == InvLineType.SubTotal)
                {
                    int lineNum = line.LineNumber;
                    // Sums the Goods lines numbered between the previous subtotal and this one.
                    // Freight and other subtotal lines are not included, and a null amount counts
                    // as zero.
                    line.ExAmount = new Decimal?(Enumerable.Sum<T>(Enumerable.Where<T>((IEnumerable<T>)dataList, (Func<T, bool>)(d => d.LineNumber < lineNum && d.LineNumber > processedSubTotalLineNumber && d.LineType == InvLineType.Item)), (Func<T, Decimal>)(d => d.ExAmount ?? Decimal.Zero)));
                    line.IncAmount = new Decimal?(Enumerable.Sum<T>(Enumerable.Where<T>((IEnumerable<T>)dataList, (Func<T, bool>)(d => d.LineNumber < lineNum && d.LineNumber > processedSubTotalLineNumber && d.LineType == InvLineType.Item)), (Func<T, Decimal>)(d => d.IncAmount ?? Decimal.Zero)));
                    // Unlike the amounts, the tax total takes every tax entry numbered inside the
                    // range, whatever the type of the line it belongs to. Only LineNumber and
                    // LineTax are set on this synthetic entry.
                    SalesTaxLine salesTaxLine = new SalesTaxLine()
                    {
                        LineNumber = line.LineNumber,
                        LineTax = Enumerable.Sum<SalesTaxLine>(Enumerable.Where<SalesTaxLine>((IEnumerable<SalesTaxLine>)taxes, (Func<SalesTaxLine, bool>)(t => t.LineNumber < lineNum && t.LineNumber > processedSubTotalLineNumber)), (Func<SalesTaxLine, Decimal>)(t => t.LineTax))
                    };
                    // The line still has LineType SubTotal here, which makes both merge methods
                    // leave its summed IncAmount without adding the tax again.
                    merge(line, salesTaxLine);
                    // Moves the window start so the next subtotal only covers lines after this
                    // one.
                    processedSubTotalLineNumber = lineNum;
                }
                else
                {
                    // A line without a tax entry gets null, which the merge methods turn into
                    // LineTax zero. Two entries with the same LineNumber make SingleOrDefault
                    // throw InvalidOperationException.
                    SalesTaxLine tax = Enumerable.SingleOrDefault<SalesTaxLine>((IEnumerable<SalesTaxLine>)taxes, (Func<SalesTaxLine, bool>)(t => t.LineNumber == line.LineNumber));
                    merge(line, tax);
                }
                objList.Add(line);
            }
            // objList was filled in dataList order, so this sort returns the same ordering as a
            // new list.
            return Enumerable.ToList<T>((IEnumerable<T>)Enumerable.OrderBy<T, int>((IEnumerable<T>)objList, (Func<T, int>)(l => l.LineNumber)));
        }

        /// <summary>
        /// Maps a raw line type to an InvLineType using the enum that belongs to the form type.
        /// Within a known form type, only Freight and CommentWithSubTotal map specially, and every
        /// other value counts as Item, so it enters subtotal sums.
        /// </summary>
        private static InvLineType GetInvLineType(int type, InvoiceFormType invoiveType)
        {
            switch (invoiveType)
            {
                case InvoiceFormType.Invoice:
                    switch ((BusinessEventLineTypes)type)
                    {
                        case BusinessEventLineTypes.Freight:
                            return InvLineType.Freight;
                        case BusinessEventLineTypes.CommentWithSubTotal:
                            return InvLineType.SubTotal;
                        default:
                            return InvLineType.Item;
                    }
                case InvoiceFormType.SaleOrder:
                    switch ((SaleOrderLineTypes)type)
                    {
                        case SaleOrderLineTypes.Freight:
                            return InvLineType.Freight;
                        case SaleOrderLineTypes.CommentWithSubTotal:
                            return InvLineType.SubTotal;
                        default:
                            return InvLineType.Item;
                    }
                case InvoiceFormType.SaleQuote:
                    switch ((SaleQuoteLineTypes)type)
                    {
                        case SaleQuoteLineTypes.Freight:
                            return InvLineType.Freight;
                        case SaleQuoteLineTypes.CommentWithSubTotal:
                            return InvLineType.SubTotal;
                        default:
                            return InvLineType.Item;
                    }
                // An unknown form type classes every line as Freight, which subtotal sums exclude.
                default:
                    return InvLineType.Freight;
            }
        }

        /// <summary>
        /// Writes tax onto an item line. When the line has no IncPrice, it derives one either from
        /// ExPrice and the tax rate or by undoing the discount on IncAmount. The line is modified
        /// in place, and nothing is returned.
        /// </summary>
        private static void MergeItemLineTax<T>(T line, SalesTaxLine tax) where T : FrmPrePrintedItemLineInvoice
        {
            // Used both as the percent divisor for the tax rate and as the full-discount value.
            int num = 100;
            if (tax != null)
            {
                line.LineTax = new Decimal?(tax.LineTax);
                line.TaxCode = tax.TaxCode;
                T obj = line;
                Decimal? nullable = line.IncAmount;
                Decimal? lineTax = line.LineTax;
                // IncAmount becomes null if either it or LineTax is null. Subtotal lines keep their
                // IncAmount, because it already sums the lines above them with their tax.
                Decimal? nullable1 = nullable.HasValue & lineTax.HasValue ? new Decimal?(nullable.GetValueOrDefault() + (line.LineType != InvLineType.SubTotal ? lineTax.GetValueOrDefault() : Decimal.Zero)) : new Decimal?();
                obj.IncAmount = nullable1;
                // A reference to the parameter, so the final IncPrice assignment goes to the same
                // line object.
                ref T local = ref line;
                nullable1 = line.IncPrice;
                Decimal? nullable2;
                // An existing IncPrice is kept, because nullable1 still holds it when it is
                // written back.
                if (!nullable1.HasValue)
                {
                    Decimal? qtyUnits = line.Qty_Units;
                    // A zero quantity or a 100 percent discount leaves IncAmount unable to yield a
                    // unit price, so ExPrice is used instead. A null quantity or discount does not
                    // select this branch.
                    if (qtyUnits.GetValueOrDefault() == Decimal.Zero & qtyUnits.HasValue || line.DiscPercentage == (Decimal)num)
                    {
                        // Tax is added to ExPrice except for tax code types 7 and 8, where it is
                        // subtracted. For example, ExPrice 50 at Rate 10 gives 55 here and 45 in
                        // the else branch.
                        if (tax.TaxCodeType != 8 && tax.TaxCodeType != 7)
                        {
                            // qtyUnits is reused to hold ExPrice from this point on.
                            qtyUnits = line.ExPrice;
                            Decimal num2 = Convert.ToDecimal(tax.Rate);
                            Decimal? exPrice = line.ExPrice;
                            nullable1 = exPrice.HasValue ? new Decimal?(num2 * exPrice.GetValueOrDefault()) : new Decimal?();
                            Decimal num3 = (Decimal)num;
                            nullable2 = nullable1.HasValue ? new Decimal?(nullable1.GetValueOrDefault() / num3) : new Decimal?();
                            nullable1 = qtyUnits.HasValue & nullable2.HasValue ? new Decimal?(qtyUnits.GetValueOrDefault() + nullable2.GetValueOrDefault()) : new Decimal?();
                        }
                        else
                        {
                            // Here nullable2 holds ExPrice and qtyUnits holds the tax portion; a
                            // null ExPrice gives a null IncPrice.
                            nullable2 = line.ExPrice;
                            Decimal num4 = Convert.ToDecimal(tax.Rate);
                            Decimal? exPrice = line.ExPrice;
                            nullable1 = exPrice.HasValue ? new Decimal?(num4 * exPrice.GetValueOrDefault()) : new Decimal?();
                            Decimal num5 = (Decimal)num;
                            qtyUnits = nullable1.HasValue ? new Decimal?(nullable1.GetValueOrDefault() / num5) : new Decimal?();
                            nullable1 = nullable2.HasValue & qtyUnits.HasValue ? new Decimal?(nullable2.GetValueOrDefault() - qtyUnits.GetValueOrDefault()) : new Decimal?();
                        }
                    }
                    else
                    {
                        // Reverses the discount, then divides by quantity. For example, IncAmount
                        // 90, discount 10 and quantity 2 give 90 * 100 / 90 / 2 = 50.
                        Decimal? incAmount = line.IncAmount;
                        Decimal num6 = (Decimal)num;
                        nullable1 = incAmount.HasValue ? new Decimal?(incAmount.GetValueOrDefault() * num6) : new Decimal?();
                        Decimal num7 = 100M;
                        Decimal? discPercentage = line.DiscPercentage;
                        // A null discount counts as zero. A discount of exactly 100 never reaches
                        // this branch, so the divisor is not zero.
                        Decimal num8 = num7 - discPercentage.GetValueOrDefault();
                        Decimal? nullable3;
                        if (nullable1.HasValue)
                        {
                            nullable2 = new Decimal?(nullable1.GetValueOrDefault() / num8);
                            nullable3 = nullable2;
                        }
                        else
                        {
                            discPercentage = new Decimal?();
                            nullable3 = discPercentage;
                        }
                        nullable2 = nullable3;
                        Decimal? nullable4 = line.Qty_Units;
                        // A null quantity makes IncPrice null; a zero quantity was routed to the
                        // other branch.
                        nullable1 = nullable2.HasValue & nullable4.HasValue ? new Decimal?(nullable2.GetValueOrDefault() / nullable4.GetValueOrDefault()) : new Decimal?();
                    }
                }
                local.IncPrice = nullable1;
            }
            else
                line.LineTax = new Decimal?(Decimal.Zero);
        }

        /// <summary>
        /// Same flow as MergeItemLineTax, applied to time billing lines. The differences are that
        /// IncAmount is not checked against a null LineTax, no discount is reversed, and the price
        /// comes from ExRate instead of ExPrice.
        /// </summary>
        private static void MergeTimeBillingTaxLine<T>(T line, SalesTaxLine tax) where T : FrmPrePrintedTimeBillingLine
        {
            int num = 100;
            if (tax != null)
            {
                line.LineTax = new Decimal?(tax.LineTax);
                line.TaxCode = tax.TaxCode;
                T obj = line;
                Decimal? nullable = line.IncAmount;
                // Subtotal lines keep their IncAmount, because it already sums the lines above
                // them. Other lines add their own tax. A null IncAmount stays null.
                Decimal? nullable1 = nullable.HasValue ? new Decimal?(nullable.GetValueOrDefault() + (line.LineType != InvLineType.SubTotal ? tax.LineTax : Decimal.Zero)) : new Decimal?();
                obj.IncAmount = nullable1;
                ref T local = ref line;
                nullable1 = line.IncRate;
                Decimal? nullable2;
                // An IncRate that is already set is written back unchanged.
                if (!nullable1.HasValue)
                {
                    Decimal? exAmount = line.ExAmount;
                    // Without an ExAmount, IncRate is copied from ExRate with no tax added.
                    if (!exAmount.HasValue)
                    {
                        nullable1 = line.ExRate;
                    }
                    else
                    {
                        exAmount = line.Qty_Units;
                        // A zero quantity takes the rate from ExRate plus or minus its tax
                        // percentage, with the sign chosen as in MergeItemLineTax; exAmount is
                        // reused to hold values from this point on.
                        if ((Decimal)exAmount.GetValueOrDefault() == Decimal.Zero & exAmount.HasValue)
                        {
                            if (tax.TaxCodeType != 8 && tax.TaxCodeType != 7)
                            {
                                exAmount = line.ExRate;
                                Decimal num2 = Convert.ToDecimal(tax.Rate);
                                Decimal? exRate = line.ExRate;
                                nullable1 = exRate.HasValue ? new Decimal?(num2 * exRate.GetValueOrDefault()) : new Decimal?();
                                Decimal num3 = (Decimal)num;
                                nullable2 = nullable1.HasValue ? new Decimal?(nullable1.GetValueOrDefault() / num3) : new Decimal?();
                                nullable1 = exAmount.HasValue & nullable2.HasValue ? new Decimal?(exAmount.GetValueOrDefault() + nullable2.GetValueOrDefault()) : new Decimal?();
                            }
                            else
                            {
                                nullable2 = line.ExRate;
                                Decimal num4 = Convert.ToDecimal(tax.Rate);
                                Decimal? exRate = line.ExRate;
                                nullable1 = exRate.HasValue ? new Decimal?(num4 * exRate.GetValueOrDefault()) : new Decimal?();
                                Decimal num5 = (Decimal)num;
                                exAmount = nullable1.HasValue ? new Decimal?(nullable1.GetValueOrDefault() / num5) : new Decimal?();
                                nullable1 = nullable2.HasValue & exAmount.HasValue ? new Decimal?(nullable2.GetValueOrDefault() - exAmount.GetValueOrDefault()) : new Decimal?();
                            }
                        }
                        else
                        {
                            // For example, IncAmount 110 over quantity 2 gives an IncRate of 55. A
                            // null quantity gives null.
                            exAmount = line.IncAmount;
                            nullable2 = line.Qty_Units;
                            nullable1 = exAmount.HasValue & nullable2.HasValue ? new Decimal?(exAmount.GetValueOrDefault() / nullable2.GetValueOrDefault()) : new Decimal?();
                        }
                    }
                }
                // A null tax leaves IncRate, IncAmount and TaxCode as they were, and only LineTax
                // becomes zero.
                local.IncRate = nullable1;
            }
            else
                line.LineTax = new Decimal?(Decimal.Zero);
        }

        /// <summary>
        /// Requests the preferences service for this company file, then casts the result. The cast
        /// throws InvalidCastException if the returned preferences do not implement
        /// IIntCompanyPreferences.
        /// </summary>
        private IIntCompanyPreferences GetPreferences()
        {
            return (IIntCompanyPreferences)this.CompanyFile.Application.CreateService<ICompanyPreferencesService>(this.CompanyFile).GetPreferences();
        }
    }
}
