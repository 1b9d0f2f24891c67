/*
 * Builds laser pay-cheque records for each requested form id, attaching their lines, summing the
 * wages lines into the gross amount and splitting the cheque amount across up to three named bank
 * accounts in order. One data context serves every cheque, and each later account's share depends
 * on the amounts already settled for the earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        internal IEnumerable<IFrmLaserChequePayCheque> GetLaserChequePayChequeDetails(IFormFilterParameters parameters)
        {
            var bankAccountBalance = 100; // Use as a fix variable in calculating.
            var formIds = parameters.FormIds;
            var results = new List<IFrmLaserChequePayCheque>();
            using (var context = CreateEFDataContext())
            {
                foreach (var formId in formIds)
                {
                    var cheque = CreateCheque(context, formId);
                    // A missing cheque date is passed on as default(DateTime) rather than null.
                    cheque.LaserChequePayChequeLines = GetLaserChequePayChequeLines(context, cheque.CardId, cheque.Id, cheque.Date ?? default(DateTime));
                    // Only lines typed as wages count toward gross, and other line types are left
                    // out of the sum.
                    cheque.GrossAmt = cheque.LaserChequePayChequeLines.Where(l => l.Type == (int)ChequeLineType.Wages).Sum(l => l.Amount);
                    // The cheque amount is read once, so every account split below works from the
                    // same total.
                    var chequeAmount = cheque.ChequeAmount;
                    // An account with no name is skipped and keeps its stored amount.
                    if (cheque.BankAccount1.AccountName != null)
                    {
                        if (cheque.BankAccount1.Type == AllocationType.Percentage)
                        {
                            // For a percentage allocation, Amount holds the percent, so a 500
                            // cheque at 20 gives 100.
                            cheque.BankAccount1.Amount = (chequeAmount * cheque.BankAccount1.Amount) / bankAccountBalance;
                        }
                        else if (chequeAmount < cheque.BankAccount1.Amount)
                        {
                            // A fixed amount larger than the cheque is capped, so 700 on a 500
                            // cheque becomes 500.
                            cheque.BankAccount1.Amount = chequeAmount;
                        }
                    }

                    if (cheque.BankAccount2.AccountName != null)
                    {
                        if (chequeAmount > cheque.BankAccount1.Amount)
                        {
                            if (cheque.BankAccount2.Type == AllocationType.Percentage)
                            {
                                // A zero percentage makes the second account take the remainder,
                                // so 500 less 100 gives 400.
                                cheque.BankAccount2.Amount = cheque.BankAccount2.Amount != 0m ? (chequeAmount * cheque.BankAccount2.Amount) / bankAccountBalance : (chequeAmount - cheque.BankAccount1.Amount);
                            }
                            else if (chequeAmount - cheque.BankAccount1.Amount < cheque.BankAccount2.Amount)
                            {
                                // A fixed second amount is cut back to whatever the first account
                                // leaves.
                                cheque.BankAccount2.Amount = chequeAmount - cheque.BankAccount1.Amount;
                            }
                        }
                    }

                    if (cheque.BankAccount3.AccountName != null)
                    {
                        if (chequeAmount > (cheque.BankAccount1.Amount + cheque.BankAccount2.Amount))
                        {
                            // Here the third account takes the whole remainder whatever its own
                            // type or stored amount, so 500 less 100 and 250 leaves 150.
                            cheque.BankAccount3.Amount = chequeAmount - cheque.BankAccount1.Amount - cheque.BankAccount2.Amount;
                        }
                    }

                    results.Add(cheque);

                }
                // The list is fully built before the context is disposed.
                return results;
            }
        }
    }
}
