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
	/// There are no comments for Huxley.Services.Presentation.Entities.EF.PPayLiabilityEvent in the schema.
	/// </summary>
	[Serializable]
	public class PPayLiabilityEvent : PBaseTransferEvent
	{
		// Backing fields
		private Boolean _ChequeAlreadyPrinted;

		/// <summary>
		/// Address allows up to 4000 characters, while the three card name fields below allow up to
		/// 255 each.
		/// </summary>
		private String _Address;
		private String _CardFirstName;
		private String _CardLastName;
		private String _CardCompanyName;
		private Nullable<Boolean> _IsElectronicallyProcessed;
		private ICollection<PPayLiabilityEventLineBase> _BusinessEventLine;
		private ICollection<PCashPaymentEventElectronicPaymentFromPayLiabilityLine> _ElectronicRecord;

		/// <summary>
		/// This is to be used by EF only, with LazyLoading proxies.
		/// </summary>
		public PPayLiabilityEvent()
		{
			// The lines collection starts as a NotifyingHashSet, so adding a line runs
			// attach_BusinessEventLine and removing one runs detach_BusinessEventLine. Each
			// callback sets the line's BusinessEvent, keeping both ends of the link in step.
			this._BusinessEventLine = new NotifyingHashSet<PPayLiabilityEventLineBase>(this, this.attach_BusinessEventLine, this.detach_BusinessEventLine);
			this._ElectronicRecord = new NotifyingHashSet<PCashPaymentEventElectronicPaymentFromPayLiabilityLine>(this, this.attach_ElectronicRecord, this.detach_ElectronicRecord);

			// The type id is set last, after the collections, so that a new event always carries
			// 19 before any caller sees it.
			this._Type = PPayLiabilityEvent.PPayLiabilityEvent_TypeId;
		}

		/// <summary>
		/// This is to be used by EF when LazyLoading proxies are disabled.
		/// </summary>
		public PPayLiabilityEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// This constructor runs the parameterless one first, so the collections and the type
			// id are already set when the loaders are stored.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#region Primitive Properties

		/// <summary>
		/// There are no comments for ChequeAlreadyPrinted in the schema.
		/// </summary>
		[Mapped]
		[Column("ChequeAlreadyPrinted")]
		public Boolean ChequeAlreadyPrinted
		{
			get
			{
				return this._ChequeAlreadyPrinted;
			}
			set
			{
				if (this._ChequeAlreadyPrinted != value)
				{
					this.SendPropertyChanging();
					this._ChequeAlreadyPrinted = value;
					this.SendPropertyChanged("ChequeAlreadyPrinted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Address in the schema.
		/// </summary>
		[Mapped]
		[StringLength(4000)]
		[Column("Address")]
		public String Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if (this._Address != value)
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for CardFirstName in the schema.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("CardFirstName")]
		public String CardFirstName
		{
			get
			{
				return this._CardFirstName;
			}
			set
			{
				if (this._CardFirstName != value)
				{
					this.SendPropertyChanging();
					this._CardFirstName = value;
					this.SendPropertyChanged("CardFirstName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for CardLastName in the schema.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("CardLastName")]
		public String CardLastName
		{
			get
			{
				return this._CardLastName;
			}
			set
			{
				if (this._CardLastName != value)
				{
					this.SendPropertyChanging();
					this._CardLastName = value;
					this.SendPropertyChanged("CardLastName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for CardCompanyName in the schema.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("CardCompanyName")]
		public String CardCompanyName
		{
			get
			{
				return this._CardCompanyName;
			}
			set
			{
				if (this._CardCompanyName != value)
				{
					this.SendPropertyChanging();
					this._CardCompanyName = value;
					this.SendPropertyChanged("CardCompanyName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Indicates whether the pay liability event is processed electronically
		/// </summary>
		[Mapped]
		[Column("IsElectronicallyProcessed")]
		public Nullable<Boolean> IsElectronicallyProcessed
		{
			get
			{
				return this._IsElectronicallyProcessed;
			}
			set
			{
				// Compares both the value and HasValue, so a change from null to false counts as a
				// change even though GetValueOrDefault gives false for both.
				if (this._IsElectronicallyProcessed.GetValueOrDefault() != value.GetValueOrDefault() || this._IsElectronicallyProcessed.HasValue != value.HasValue)
				{
					this.SendPropertyChanging();
					this._IsElectronicallyProcessed = value;
					this.SendPropertyChanged("IsElectronicallyProcessed");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Navigation Properties

		/// <summary>
		/// There are no comments for BusinessEventLines in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PPayLiabilityEventLineBase> BusinessEventLine
		{
			get
			{
				// Either loader may be null, and then the getter just returns the field as it is.
				// The load runs before the field is read so that the caller sees loaded rows.
				this._LazyLoader?.Load(this, "BusinessEventLine");
				this._LoadInvoker?.Invoke(this._BusinessEventLine);
				return this._BusinessEventLine;
			}
			set
			{
				// A set that is not a NotifyingHashSet gets no entity services, and its adds and
				// removes will not run the attach or detach callbacks.
				this._BusinessEventLine = value;
				(value as NotifyingHashSet<PPayLiabilityEventLineBase>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// There are no comments for ElectronicRecord in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PCashPaymentEventElectronicPaymentFromPayLiabilityLine> ElectronicRecord
		{
			get
			{
				this._LazyLoader?.Load(this, "ElectronicRecord");
				this._LoadInvoker?.Invoke(this._ElectronicRecord);
				return this._ElectronicRecord;
			}
			set
			{
				this._ElectronicRecord = value;
				(value as NotifyingHashSet<PCashPaymentEventElectronicPaymentFromPayLiabilityLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private void attach_BusinessEventLine(PPayLiabilityEventLineBase entity)
		{
			this.SendPropertyChanging();
			// Setting the line's BusinessEvent calls BusinessEventLine.Add on this event again.
			// The hash set stops a duplicate, so the mutual update ends after one round.
			entity.BusinessEvent = this;
		}

		private void detach_BusinessEventLine(PPayLiabilityEventLineBase entity)
		{
			this.SendPropertyChanging();
			// Clearing the back reference also clears the line's ParentBusinessEventId through its
			// BusinessEvent setter.
			entity.BusinessEvent = null;
		}

		private void attach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromPayLiabilityLine entity)
		{
			this.SendPropertyChanging();
			// Sets the electronic record's OriginalEvent so the record points back at this event.
			entity.OriginalEvent = this;
		}

		private void detach_ElectronicRecord(PCashPaymentEventElectronicPaymentFromPayLiabilityLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}

		#endregion

		/// <summary>
		/// Type Constant for PPayLiabilityEvent
		/// </summary>
		[NonSerialized]
		public static Int32 PPayLiabilityEvent_TypeId = 19;
	}
}
