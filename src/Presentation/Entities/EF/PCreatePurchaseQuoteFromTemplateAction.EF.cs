/*
 * Entity for a create-from-template action linked to one PPurchaseQuoteTemplate, kept both as an
 * object reference and as the PurchaseQuoteTemplateId column. Setting the reference updates the
 * Action collections of the old and new templates and derives the key from the new template's
 * RealId. Code may set either the object or the raw id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region Entities

	/// <summary>
	/// There are no comments for PCreatePurchaseQuoteFromTemplateAction in the schema.
	/// </summary>
	[Serializable]
	public class PCreatePurchaseQuoteFromTemplateAction : PCreateFromTemplateAction
	{
		#region Fields
		private int _PurchaseQuoteTemplateId;
		private PPurchaseQuoteTemplate _PurchaseQuoteTemplate;

		#endregion

		#region Constructor

		public PCreatePurchaseQuoteFromTemplateAction()
		{
			this._PurchaseQuoteTemplate = null;
			// The lazy-loading constructor calls this one first, so the type is fixed before the
			// services are stored.
			this._Type = CreateFromTemplateActionType.PurchaseQuote;
		}

		public PCreatePurchaseQuoteFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Properties

		[Mapped]
		[Column("PurchaseQuoteTemplateId")]
		public int PurchaseQuoteTemplateId
		{
			get { return _PurchaseQuoteTemplateId; }
			set
			{
				if (_PurchaseQuoteTemplateId != value)
				{
					SendPropertyChanging();
					_PurchaseQuoteTemplateId = value;
					SendPropertyChanged("PurchaseQuoteTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
        	public PPurchaseQuoteTemplate PurchaseQuoteTemplate
		{
			get
			{
				// Every read goes through the lazy loader and the load invoker when they are
				// present. It then returns whatever the field holds, which may be null.
				_LazyLoader?.Load(this, "PurchaseQuoteTemplate");
				_LoadInvoker?.Invoke(_PurchaseQuoteTemplate);
				return _PurchaseQuoteTemplate;
			}
			set
			{
				var oldValue = _PurchaseQuoteTemplate;
				if (oldValue != value)
				{
					SendPropertyChanging();

					if(oldValue != null)
					{
						_PurchaseQuoteTemplate = null;
						oldValue.Action.Remove(this);
					}

					// The field is assigned before Add, so if the same template is assigned again
					// during Add, the setter treats it as no change.
					_PurchaseQuoteTemplate = value;

					if (value != null)
					{
						value.Action.Add(this);
						_PurchaseQuoteTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PurchaseQuoteTemplateId = default;
					}
					
					SendPropertyChanged("PurchaseQuoteTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		[NonSerialized]public static IEnumerable<int> PCreatePurchaseQuoteFromTemplateAction_TypeIds = new List<int>
		{
			7, //PurchaseQuote
			8, //ReversingPurchaseQuote
		};	}

	#endregion
}
