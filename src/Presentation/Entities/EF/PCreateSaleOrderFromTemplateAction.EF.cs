/*
 * Entity for a create-from-template action tied to one PSaleOrderTemplate through the
 * SaleOrderTemplate reference and the SaleOrderTemplateId column. Changing the reference removes
 * this action from the previous template's Action collection, adds it to the new one and copies
 * the new template's RealId into the key. Change events and change detection come from the base
 * class.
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
	/// There are no comments for PCreateSaleOrderFromTemplateAction in the schema.
	/// </summary>
	[Serializable]
	public class PCreateSaleOrderFromTemplateAction : PCreateFromTemplateAction
	{
		#region Fields
		private int _SaleOrderTemplateId;
		private PSaleOrderTemplate _SaleOrderTemplate;

		#endregion

		#region Constructor

		public PCreateSaleOrderFromTemplateAction()
		{
			this._SaleOrderTemplate = null;
			// Fixed to SaleOrder for every instance, since the loader constructor chains through
			// this one.
			this._Type = CreateFromTemplateActionType.SaleOrder;
		}

		public PCreateSaleOrderFromTemplateAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Properties

		[Mapped]
		[Column("SaleOrderTemplateId")]
		public int SaleOrderTemplateId
		{
			get { return _SaleOrderTemplateId; }
			set
			{
				if (_SaleOrderTemplateId != value)
				{
					SendPropertyChanging();
					_SaleOrderTemplateId = value;
					SendPropertyChanged("SaleOrderTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		[Mapped]
        	public PSaleOrderTemplate SaleOrderTemplate
		{
			get
			{
				// The loader is asked for SaleOrderTemplate on each read, not only the first.
				_LazyLoader?.Load(this, "SaleOrderTemplate");
				_LoadInvoker?.Invoke(_SaleOrderTemplate);
				return _SaleOrderTemplate;
			}
			set
			{
				var oldValue = _SaleOrderTemplate;
				if (oldValue != value)
				{
					SendPropertyChanging();

					if(oldValue != null)
					{
						_SaleOrderTemplate = null;
						oldValue.Action.Remove(this);
					}

					_SaleOrderTemplate = value;

					if (value != null)
					{
						value.Action.Add(this);
						// Example: a template whose RealId is 7 gives a key of 7. Only the
						// PropertyChanged event for SaleOrderTemplate is raised, not the one for
						// the key.
						_SaleOrderTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SaleOrderTemplateId = default;
					}
					
					SendPropertyChanged("SaleOrderTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		[NonSerialized]public static IEnumerable<int> PCreateSaleOrderFromTemplateAction_TypeIds = new List<int>
		{
			1, //SaleOrder
			2, //ReversingSaleOrder
		};	}

	#endregion
}
