/*
 * Represents a finance-charge line template. It adds only type code 5 to
 * PCashReceiptEventLineTemplateBase.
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
	public class PCashReceiptEventFinanceChargeLineTemplate : PCashReceiptEventLineTemplateBase
	{
		public PCashReceiptEventFinanceChargeLineTemplate() 
		{

			// This replaces the 3 set by the base constructor. The value 5 is also listed in
			// PCashReceiptEventLineTemplateBase_TypeIds, and it is the same number
			// PCashReceiptEventFinanceChargeLine uses in the line hierarchy.
			_Type = 5;
		}

		public PCashReceiptEventFinanceChargeLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PCashReceiptEventFinanceChargeLineTemplate_TypeId = 5;

	}
}
