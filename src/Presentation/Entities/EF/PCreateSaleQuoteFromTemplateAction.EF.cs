/*
 * Entity for a create-from-template action tied to one PSaleQuoteTemplate, held as the
 * SaleQuoteTemplate object and the SaleQuoteTemplateId column. The object setter keeps the
 * template's Action collection and the key in step with the reference. The id setter changes the
 * key alone.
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
	/// There are no comments for PCreateSaleQuoteFromTemplateAction in the schema.
	/// </summary>
	[Serializable]
	public class PCreateSaleQuoteFromTemplateAction : PCreateFromTemplateAction
	{
		#region Fields
		private int _SaleQuoteTemplateId;
		private PSaleQuoteTemplate _SaleQuoteTemplate;

		#endregion

		#region Constructor

		public PCreateSaleQuoteFromTemplateAction()
		{
			this._SaleQuoteTemplate = null;
			// Tags the instance as SaleQuote; the second constructor runs this before storing its
			// loader and load invoker.
			this._Type = CreateFromTemplateActionType.SaleQuote;
		}

		public PCreateSaleQuoteFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Properties

		[Mapped]
		[Column("SaleQuoteTemplateId")]
		public int SaleQuoteTemplateId
		{
			get { return _SaleQuoteTemplateId; }
			set
			{
				// Setting an unchanged id does nothing: no events fire and change detection is not
				// forced.
				if (_SaleQuoteTemplateId != value)
				{
					SendPropertyChanging();
					_SaleQuoteTemplateId = value;
					SendPropertyChanged("SaleQuoteTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
        	public PSaleQuoteTemplate SaleQuoteTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "SaleQuoteTemplate");
				_LoadInvoker?.Invoke(_SaleQuoteTemplate);
				return _SaleQuoteTemplate;
			}
			set
			{
				var oldValue = _SaleQuoteTemplate;
				if (oldValue != value)
				{
					SendPropertyChanging();

					if(oldValue != null)
					{
						// Clearing the field before Remove means that a null assignment coming
						// back into this setter during removal finds no change.
						_SaleQuoteTemplate = null;
						oldValue.Action.Remove(this);
					}

					_SaleQuoteTemplate = value;

					if (value != null)
					{
						value.Action.Add(this);
						_SaleQuoteTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Unlinking resets the key to 0.
						_SaleQuoteTemplateId = default;
					}
					
					SendPropertyChanged("SaleQuoteTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		[NonSerialized]public static IEnumerable<int> PCreateSaleQuoteFromTemplateAction_TypeIds = new List<int>
		{
			3, //SaleQuote
			4, //ReversingSaleQuote
		};	}

	#endregion
}
