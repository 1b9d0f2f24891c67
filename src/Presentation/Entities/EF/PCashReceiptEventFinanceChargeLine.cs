/*
 * Represents a finance-charge line of a cash receipt. It adds nothing to PCashReceiptEventLineBase
 * except its type code, 5.
 */
using System;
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
	public class PCashReceiptEventFinanceChargeLine : PCashReceiptEventLineBase
	{
		public PCashReceiptEventFinanceChargeLine() 
		{

			// This overrides the 3 set by PCashReceiptEventLineBase's constructor, which runs
			// first. The value 5 also appears in PCashReceiptEventLineBase_TypeIds.
			_Type = 5;
		}

		public PCashReceiptEventFinanceChargeLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PCashReceiptEventFinanceChargeLine_TypeId = 5;

	}
}
