/*
 * Describes a regular laser cheque: the shared summary header plus a category and a sequence of
 * allocation lines, each pairing an account name and number with an amount, memo, chart level and
 * AccountType.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque
{
    [Serializable]
    public class FrmLaserChequeRegular : FrmLaserChequeSummary, IFrmLaserChequeRegular
    {
        public string Category { get; set; }
        public IEnumerable<IFrmLaserChequeRegularLine> LaserChequeRegularLines { get; set; }
    }

    [Serializable]
    public class FrmLaserChequeRegularLine : IFrmLaserChequeRegularLine
    {
        /// <summary>
        /// Lets a line be built with an object initializer; every property keeps its default until
        /// it is assigned.
        /// </summary>
        public FrmLaserChequeRegularLine()
        {
        }
        /// <summary>
        /// Assigns all six arguments by position. The two leading strings, account name then
        /// account number, are easy to transpose without a compile error.
        /// </summary>
        public FrmLaserChequeRegularLine(string _accountName, string _acctNo, decimal? _allocationAmount, string _allocationMemo, short? _chartLevel, AccountType _accountType)
        {
            AccountName = _accountName;
            AcctNo = _acctNo;
            AllocationAmount = _allocationAmount;
            AllocationMemo = _allocationMemo;
            ChartLevel = _chartLevel;
            AccountType = _accountType;
        }
        public string AccountName { get; set; }
        public string AcctNo { get; set; }
        public Decimal? AllocationAmount { get; set; }
        public Int16? ChartLevel { get; set; }
        public String AllocationMemo { get; set; }
        public AccountType AccountType { get; set; }
        public int Id { get; set; }
    }
}
