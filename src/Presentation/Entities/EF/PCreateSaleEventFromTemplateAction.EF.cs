/*
 * Entity for a create-from-template action bound to one PSaleEventTemplate. The link is held
 * twice: as the SaleEventTemplate object and as the EventTemplateId column, whose name does not
 * carry the template type. The object setter updates the template's
 * CreateSaleEventFromTemplateAction collection and refreshes the key from RealId.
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
	/// There are no comments for PCreateSaleEventFromTemplateAction in the schema.
	/// </summary>
	[Serializable]
	public class PCreateSaleEventFromTemplateAction : PCreateFromTemplateAction
	{
		#region Fields
		private int _EventTemplateId;
		private PSaleEventTemplate _SaleEventTemplate;

		#endregion

		#region Constructor

		public PCreateSaleEventFromTemplateAction()
		{
			this._SaleEventTemplate = null;
			// Tags the instance as SaleEvent; the other constructor reaches this through this().
			this._Type = CreateFromTemplateActionType.SaleEvent;
		}

		public PCreateSaleEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Properties

		[Mapped]
		[Column("EventTemplateId")]
		public int EventTemplateId
		{
			get { return _EventTemplateId; }
			set
			{
				// An equal value returns early, with no events and no change detection. A
				// different value updates only the key, not SaleEventTemplate.
				if (_EventTemplateId != value)
				{
					SendPropertyChanging();
					_EventTemplateId = value;
					SendPropertyChanged("EventTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
        	public PSaleEventTemplate SaleEventTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "SaleEventTemplate");
				_LoadInvoker?.Invoke(_SaleEventTemplate);
				return _SaleEventTemplate;
			}
			set
			{
				var oldValue = _SaleEventTemplate;
				if (oldValue != value)
				{
					SendPropertyChanging();

					// The old template is detached only when one was linked. The field is nulled
					// first, so a callback into this setter during Remove sees no change.
					if(oldValue != null)
					{
						_SaleEventTemplate = null;
						oldValue.CreateSaleEventFromTemplateAction.Remove(this);
					}

					_SaleEventTemplate = value;

					if (value != null)
					{
						value.CreateSaleEventFromTemplateAction.Add(this);
						_EventTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						// With no template, the key falls back to 0.
						_EventTemplateId = default;
					}
					
					SendPropertyChanged("SaleEventTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		[NonSerialized]public static IEnumerable<int> PCreateSaleEventFromTemplateAction_TypeIds = new List<int>
		{
			9, //SaleEvent
			10, //ReversingSaleEvent
		};	}

	#endregion
}
