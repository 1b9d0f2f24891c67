/*
 * Represents a plain cash-receipt line template. It adds only type code 6 to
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
	public class PCashReceiptEventLineTemplate : PCashReceiptEventLineTemplateBase
	{
		public PCashReceiptEventLineTemplate() 
		{

			// This overwrites the 3 from the base constructor. It matches the code
			// PCashReceiptEventLine uses and the 6 in PCashReceiptEventLineTemplateBase_TypeIds.
			_Type = 6;
		}

		public PCashReceiptEventLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PCashReceiptEventLineTemplate_TypeId = 6;

	}
}
