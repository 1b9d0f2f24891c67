/*
 * Template counterpart of the sale event line. It links a line template to a PSaleEventTemplate
 * through the nullable BusinessEventTemplateId column and the BusinessEventTemplate reference. The
 * reference setter keeps these in step with the template's BusinessEventLineTemplate set, and
 * every setter notifies around the change and forces change detection.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;

	[Serializable]
	public class PSaleEventLineTemplateBase : PBusinessEventLineTemplate
	{
		public PSaleEventLineTemplateBase()
		{
			_BusinessEventTemplate = default;

			// This is the same code 9 that PSaleEventLineBase uses, though this class sits in the
			// template hierarchy.
			_Type = 9;
		}

		public PSaleEventLineTemplateBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		// --------------------------
		#region Column Properties
		// --------------------------

		[Mapped]
		[Column("BusinessEventTemplateId")]
		public int? BusinessEventTemplateId
		{
			get => _BusinessEventTemplateId;

			set
			{
				if (_BusinessEventTemplateId != value)
				{
					SendPropertyChanging();

					_BusinessEventTemplateId = value;

					SendPropertyChanged(nameof(BusinessEventTemplateId));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int? _BusinessEventTemplateId;

		#endregion

		// ------------------------
		#region Reference Properties
		// ------------------------

		[Mapped]
		public PSaleEventTemplate BusinessEventTemplate
		{
			get
			{
				_LazyLoader?.Load(this, nameof(BusinessEventTemplate));
				_LoadInvoker?.Invoke(_BusinessEventTemplate);

				return _BusinessEventTemplate;
			}

			set
			{
				var current = _BusinessEventTemplate;
				if (!ReferenceEquals(current, value))
				{
					SendPropertyChanging();

					if (current != default)
					{
						// If Remove runs the template's detach handler, that handler sets this
						// property to null; because the field is already null, the nested call
						// ends at the ReferenceEquals check.
						_BusinessEventTemplate = default;
						current.BusinessEventLineTemplate.Remove(this);
					}

					// The field is stored before Add, so if Add runs the template's attach
					// handler, which assigns the template back to this property, the nested set
					// finds it unchanged and does nothing.
					_BusinessEventTemplate = value;

					if (value != default)
					{
						value.BusinessEventLineTemplate.Add(this);
						// The key is copied from the template's RealId without a separate
						// BusinessEventTemplateId notice, and a null template resets it.
						_BusinessEventTemplateId = ((IEntityServices)value).RealId;
					}
					else
						_BusinessEventTemplateId = default;

					SendPropertyChanged(nameof(BusinessEventTemplate));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PSaleEventTemplate _BusinessEventTemplate;

		#endregion

		[NonSerialized]
		public static IEnumerable<int> PSaleEventLineTemplateBase_TypeIds = new List<int>
		{
			 9, // PSaleEventLineTemplateBase
			17, // PSaleEventLineTemplate
			18,
			19,
			20,
			21, // PSaleEventSubTotalLineTemplate
			22,
			26, // PSaleEventMiscellaneousLineTemplate
			28, // PSaleEventProfessionalLineTemplate
			32,
		};
	}
}
