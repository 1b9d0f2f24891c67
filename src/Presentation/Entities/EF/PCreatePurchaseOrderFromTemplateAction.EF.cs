/*
 * Entity for a create-from-template action that points at one PPurchaseOrderTemplate, stored both
 * as an object and as the PurchaseOrderTemplateId key. The navigation setter keeps the two in
 * step. It moves this action from the old template's Action collection to the new one's, then
 * copies the new template's RealId into the key.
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
	/// There are no comments for PCreatePurchaseOrderFromTemplateAction in the schema.
	/// </summary>
	[Serializable]
	public class PCreatePurchaseOrderFromTemplateAction : PCreateFromTemplateAction
	{
		#region Fields
		private int _PurchaseOrderTemplateId;
		private PPurchaseOrderTemplate _PurchaseOrderTemplate;

		#endregion

		#region Constructor

		public PCreatePurchaseOrderFromTemplateAction()
		{
			this._PurchaseOrderTemplate = null;
			// Both constructors end up here, so every instance is tagged PurchaseOrder.
			this._Type = CreateFromTemplateActionType.PurchaseOrder;
		}

		public PCreatePurchaseOrderFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Properties

		[Mapped]
		[Column("PurchaseOrderTemplateId")]
		public int PurchaseOrderTemplateId
		{
			get { return _PurchaseOrderTemplateId; }
			set
			{
				// Only the key changes here; the linked template object is left as it is.
				if (_PurchaseOrderTemplateId != value)
				{
					SendPropertyChanging();
					_PurchaseOrderTemplateId = value;
					SendPropertyChanged("PurchaseOrderTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
        	public PPurchaseOrderTemplate PurchaseOrderTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseOrderTemplate");
				_LoadInvoker?.Invoke(_PurchaseOrderTemplate);
				return _PurchaseOrderTemplate;
			}
			set
			{
				var oldValue = _PurchaseOrderTemplate;
				if (oldValue != value)
				{
					SendPropertyChanging();

					if(oldValue != null)
					{
						// The field is cleared before Remove. If this setter is called again with
						// null during removal, it sees no change and returns.
						_PurchaseOrderTemplate = null;
						oldValue.Action.Remove(this);
					}

					_PurchaseOrderTemplate = value;

					if (value != null)
					{
						value.Action.Add(this);
						// Example: a template with RealId 42 sets the key to 42, but the key's own
						// change event is not raised. Clearing the link resets the key to 0.
						_PurchaseOrderTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PurchaseOrderTemplateId = default;
					}
					
					SendPropertyChanged("PurchaseOrderTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		[NonSerialized]public static IEnumerable<int> PCreatePurchaseOrderFromTemplateAction_TypeIds = new List<int>
		{
			5, //PurchaseOrder
			6, //ReversingPurchaseOrder
		};	}

	#endregion
}
