/*
 * Represents a rounding line of a cash receipt. It adds only type code 35 to
 * PCashReceiptEventLineBase.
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
	public class PCashReceiptEventRoundingLine : PCashReceiptEventLineBase
	{
		public PCashReceiptEventRoundingLine() 
		{

			// This replaces the 3 that PCashReceiptEventLineBase's constructor set. The value 35
			// is one of the entries in PCashReceiptEventLineBase_TypeIds.
			_Type = 35;
		}

		public PCashReceiptEventRoundingLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PCashReceiptEventRoundingLine_TypeId = 35;

	}
}
