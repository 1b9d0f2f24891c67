/*
 * Sits between PCashReceiptEventLineBase and the deposit line classes such as
 * PCashReceiptEventBankDepositFromSaleLine. It adds no fields of its own, only type code 23 and
 * the list of deposit-line codes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PCashReceiptEventBankDepositLine : PCashReceiptEventLineBase
	{
		public PCashReceiptEventBankDepositLine() 
		{

			_Type = 23;
		}

		public PCashReceiptEventBankDepositLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static IEnumerable<int> PCashReceiptEventBankDepositLine_TypeIds = new List<int> {23, 48, 49, 50, 51, 52, 53, 54, 55, 56, 65, 68, 78};

	}
}
