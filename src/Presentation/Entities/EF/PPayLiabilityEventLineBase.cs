/*
 * Maps one line of a pay liability event to its database columns and keeps both sides of its links
 * in step. Scalar setters raise change notifications only when a value really changes, then force
 * change detection. The BusinessEvent and PayrollCategory setters also copy the linked entity's
 * RealId into the matching foreign-key field, and BusinessEvent removes this line from the old
 * event's BusinessEventLine set and adds it to the new one. Record is a NotifyingHashSet built
 * with attach_Record and detach_Record, which set or clear each detail's ParentBusinessEventLine.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Runtime.CompilerServices;

	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;

	using VALNEVIK.Huxley.Utilities.Context;

	/// <summary>
	/// There are no comments for Huxley.Services.Presentation.Entities.EF.PPayLiabilityEventLineBase in the schema.
	/// </summary>
	[Serializable]
	public class PPayLiabilityEventLineBase : PBusinessEventLine
	{
		// Backing fields
		private Nullable<Int32> _ParentBusinessEventId;
		/// <summary>
		/// Foreign key for PayrollCategory; the PayrollCategory setter overwrites it with the
		/// category's RealId, or with null when the category is cleared.
		/// </summary>
		private Nullable<Int32> _PayrollCategoryId;
		private PPayrollCategory _PayrollCategory;
		private PPayLiabilityEvent _BusinessEvent;
		private ICollection<PPayLiabilityDetails> _Record;

		/// <summary>
		/// This is to be used by EF only, with LazyLoading proxies.
		/// </summary>
		public PPayLiabilityEventLineBase()
		{
			// References start empty, and the Record set is created here with this line's attach
			// and detach methods, so a line built by either constructor starts with a wired
			// collection.
			this._PayrollCategory = null;
			this._BusinessEvent = null;
			this._Record = new NotifyingHashSet<PPayLiabilityDetails>(this, this.attach_Record, this.detach_Record);

			// Base lines carry type 80; each subclass constructor runs this first and then
			// overwrites _Type. The same literal 80 appears in PPayLiabilityEventLineBase_TypeIds,
			// so both must change together.
			this._Type = 80;
		}

		/// <summary>
		/// This is to be used by EF when LazyLoading proxies are disabled.
		/// </summary>
		public PPayLiabilityEventLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// Runs after this(), so the collection and type are already set when the loaders are
			// stored.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#region Primitive Properties

		/// <summary>
		/// There are no comments for ParentBusinessEventId in the schema.
		/// </summary>
		[Mapped]
		[Column("ParentBusinessEventId")]
		public Nullable<Int32> ParentBusinessEventId
		{
			get
			{
				return this._ParentBusinessEventId;
			}
			set
			{
				// Null and a value count as different even when GetValueOrDefault matches: going
				// from null to 0 compares 0 with 0, but HasValue differs, so the change is still
				// raised.
				if (this._ParentBusinessEventId.GetValueOrDefault() != value.GetValueOrDefault() || this._ParentBusinessEventId.HasValue != value.HasValue)
				{
					this.SendPropertyChanging();
					this._ParentBusinessEventId = value;
					this.SendPropertyChanged("ParentBusinessEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for PayrollCategoryId in the schema.
		/// </summary>
		[Mapped]
		[Column("PayrollCategoryId")]
		public Nullable<Int32> PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if (this._PayrollCategoryId.GetValueOrDefault() != value.GetValueOrDefault() || this._PayrollCategoryId.HasValue != value.HasValue)
				{
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Navigation Properties

		/// <summary>
		/// There are no comments for PayrollCategory in the schema.
		/// </summary>
		[Mapped]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				// Either loader may be absent; when neither is set, the getter just returns the
				// stored reference.
				this._LazyLoader?.Load(this, "PayrollCategory");
				this._LoadInvoker?.Invoke(this._PayrollCategory);
				return this._PayrollCategory;
			}
			set
			{
	
				// Reference comparison, so assigning the same category again does nothing.
				if (this._PayrollCategory != value)
				{
					this.SendPropertyChanging();
					this._PayrollCategory = value;
					this.SendPropertyChanged("PayrollCategory");
					if (value != null)
					{
						// The id is written to the field directly, not through PayrollCategoryId,
						// so no separate notification for the id is raised.
						this._PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._PayrollCategoryId = default(Nullable<Int32>);
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// There are no comments for BusinessEvent in the schema.
		/// </summary>
		[Mapped]
		public PPayLiabilityEvent BusinessEvent
		{
			get
			{
				this._LazyLoader?.Load(this, "BusinessEvent");
				this._LoadInvoker?.Invoke(this._BusinessEvent);
				return this._BusinessEvent;
			}
			set
			{
				// The line is detached from the old event before it is attached to the new one.
				var original = this._BusinessEvent;
				if (original != value)
				{
					this.SendPropertyChanging();
					if (original != null)
					{
						// Cleared before Remove, so if removal calls back detach_BusinessEventLine
						// and re-enters this setter with null, the comparison finds no change and
						// the recursion stops.
						this._BusinessEvent = null;
						original.BusinessEventLine.Remove(this);
					}
					// Set before Add for the same reason: a re-entry from attach_BusinessEventLine
					// passes the same event and returns at once.
					this._BusinessEvent = value;
					if (value != null)
					{
						value.BusinessEventLine.Add(this);
						this._ParentBusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ParentBusinessEventId = default(Nullable<Int32>);
					}
					this.SendPropertyChanged("BusinessEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// There are no comments for Record in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PPayLiabilityDetails> Record
		{
			get
			{
				this._LazyLoader?.Load(this, "Record");
				this._LoadInvoker?.Invoke(this._Record);
				return this._Record;
			}
			set
			{
				// A replacement that is not a NotifyingHashSet gets no entity services and was
				// never given the attach or detach methods.
				this._Record = value;
				(value as NotifyingHashSet<PPayLiabilityDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private void attach_Record(PPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			// Keeps the detail's back reference in step with its membership in Record.
			entity.ParentBusinessEventLine = this;
		}

		private void detach_Record(PPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.ParentBusinessEventLine = null;
		}

		#endregion

		/// <summary>
		/// Type Constants for line types
		/// </summary>
		[NonSerialized]
		public static IEnumerable<Int32> PPayLiabilityEventLineBase_TypeIds = new List<Int32>() { PPayLiabilityEventDeductionLine.PPayLiabilityEventDeductionLine_TypeId, PPayLiabilityEventExpenseLine.PPayLiabilityEventExpenseLine_TypeId, PPayLiabilityEventSuperannuationDeductionAfterTaxLine.PPayLiabilityEventSuperannuationDeductionAfterTaxLine_TypeId, PPayLiabilityEventSuperannuationDeductionBeforeTaxLine.PPayLiabilityEventSuperannuationDeductionBeforeTaxLine_TypeId, PPayLiabilityEventSuperannuationExpenseLine.PPayLiabilityEventSuperannuationExpenseLine_TypeId, PPayLiabilityEventTaxLine.PPayLiabilityEventTaxLine_TypeId, 80 };
	}
}
