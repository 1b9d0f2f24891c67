/*
 * Entity for a create-from-template action linked to one PTransferMoneyEventTemplate, stored as
 * the TransferMoneyEventTemplate object and in the EventTemplateId column. Setting the object
 * moves this action between the CreateTransferMoneyEventFromTemplateAction collections of the old
 * and new templates and recomputes the key from the new template's RealId. Setting EventTemplateId
 * directly leaves the object untouched.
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
	/// There are no comments for PCreateTransferMoneyEventFromTemplateAction in the schema.
	/// </summary>
	[Serializable]
	public class PCreateTransferMoneyEventFromTemplateAction : PCreateFromTemplateAction
	{
		#region Fields
		private int _EventTemplateId;
		private PTransferMoneyEventTemplate _TransferMoneyEventTemplate;

		#endregion

		#region Constructor

		public PCreateTransferMoneyEventFromTemplateAction()
		{
			this._TransferMoneyEventTemplate = null;
			// Every instance is tagged TransferMoneyEvent, including those built by the
			// lazy-loading constructor, which chains here.
			this._Type = CreateFromTemplateActionType.TransferMoneyEvent;
		}

		public PCreateTransferMoneyEventFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
        	public PTransferMoneyEventTemplate TransferMoneyEventTemplate
		{
			get
			{
				// Each read triggers the lazy loader for TransferMoneyEventTemplate and passes the
				// current field to the load invoker before returning it.
				_LazyLoader?.Load(this, "TransferMoneyEventTemplate");
				_LoadInvoker?.Invoke(_TransferMoneyEventTemplate);
				return _TransferMoneyEventTemplate;
			}
			set
			{
				var oldValue = _TransferMoneyEventTemplate;
				if (oldValue != value)
				{
					SendPropertyChanging();

					if(oldValue != null)
					{
						_TransferMoneyEventTemplate = null;
						oldValue.CreateTransferMoneyEventFromTemplateAction.Remove(this);
					}

					_TransferMoneyEventTemplate = value;

					if (value != null)
					{
						// The field already holds value when Add runs, so assigning this template
						// again during Add counts as no change. The key then takes the template's
						// RealId.
						value.CreateTransferMoneyEventFromTemplateAction.Add(this);
						_EventTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_EventTemplateId = default;
					}
					
					SendPropertyChanged("TransferMoneyEventTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		[NonSerialized]public static IEnumerable<int> PCreateTransferMoneyEventFromTemplateAction_TypeIds = new List<int>
		{
			19, //TransferMoneyEvent
			20, //ReversingTransferMoneyEvent
		};	}

	#endregion
}
