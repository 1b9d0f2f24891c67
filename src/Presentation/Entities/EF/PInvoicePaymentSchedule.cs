/*
 * Represents one row of the InvoicePaymentSchedule table as an EF Core entity. Each mapped setter
 * ignores equal values and checks decimals and dates against SQL ranges. It then raises
 * PropertyChanging with an empty name before the write and PropertyChanged with the property name
 * after, and asks the injected change-detection service to run. The SaleEvent navigation keeps
 * both sides in step by moving this row between the old and new event's InvoicePaymentSchedule
 * collections and copying the event's RealId into BusinessEventId. Services come from the
 * constructor or from SetServices, which fills only the ones still null; ClearServices drops them,
 * after which setters still raise events but trigger no detection and the navigation getter loads
 * nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[global::System.Serializable]
	[global::System.ComponentModel.DataAnnotations.Schema.Table("InvoicePaymentSchedule")]
	public class PInvoicePaymentSchedule : global::VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity
	{
		#region Entity Class Members


		/// <summary>
		/// One shared instance is passed to every PropertyChanging raise; its property name is
		/// empty, so listeners learn only that something is about to change, not which property.
		/// </summary>
		private static readonly global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		

		/// <summary>
		/// RealId returns the current RecordID key; the SaleEvent setter reads the event's RealId
		/// the same way to fill BusinessEventId.
		/// </summary>
		int global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId => RecordID;
		#endregion


		#region Fields
		
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _BusinessEventId;
		private int _InstallmentNumber;
		
		private int _PaymentType;
		private decimal _ReceivableAmount;
		private decimal _ReceivedAmount;
		private global::System.Nullable<global::System.DateTime> _DueDate;
		
		private int _DueType;
		private int _Status;
		private string _Description;
		private PSaleEvent _SaleEvent;

		
		/// <summary>
		/// Services are left out of serialization, so a deserialized entity has them null until
		/// SetServices or a constructor supplies them.
		/// </summary>
		[global::System.NonSerialized]
		protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
		
		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
		
		[global::System.NonSerialized]
		protected global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

		
		#region Identity Property
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Key]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID {
			get { return _RecordID; }
			set {
				// Assigning the value already held raises no events and triggers no change
				// detection.
				if(_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion
		
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Timestamp]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{ 
		 	get { return _ChangeCtr; }
			set
			{
				// Arrays compare by reference here, so a new array with the same bytes still
				// counts as a change and raises events.
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("BusinessEventId")]
		public int BusinessEventId
		{ 
		 	get { return _BusinessEventId; }
			set
			{
				if(_BusinessEventId != value)
				{
					SendPropertyChanging();
					_BusinessEventId = value;
					SendPropertyChanged("BusinessEventId");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("InstallmentNumber")]
		public int InstallmentNumber
		{ 
		 	get { return _InstallmentNumber; }
			set
			{
				if(_InstallmentNumber != value)
				{
					SendPropertyChanging();
					_InstallmentNumber = value;
					SendPropertyChanged("InstallmentNumber");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("PaymentType")]
		public int PaymentType
		{ 
		 	get { return _PaymentType; }
			set
			{
				if(_PaymentType != value)
				{
					SendPropertyChanging();
					_PaymentType = value;
					SendPropertyChanged("PaymentType");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("ReceivableAmount")]
		public decimal ReceivableAmount
		{ 
		 	get { return _ReceivableAmount; }
			set
			{
				if(_ReceivableAmount != value)
				{
					// The value must fit decimal(19,6), which leaves 13 digits before the point;
					// 10000000000000 (14 digits) fails. The converted result is discarded and the
					// original decimal is stored. A failure is wrapped as
					// HuxleyDataInvalidComponent before any event fires, so the field keeps its
					// old value.
					try { global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6); } 
					catch(global::System.Exception ex) { throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataInvalidComponent, ex);}
					SendPropertyChanging();
					_ReceivableAmount = value;
					SendPropertyChanged("ReceivableAmount");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("ReceivedAmount")]
		public decimal ReceivedAmount
		{ 
		 	get { return _ReceivedAmount; }
			set
			{
				if(_ReceivedAmount != value)
				{
					// Same decimal(19,6) fit check as ReceivableAmount, done before any event or
					// write.
					try { global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6); } 
					catch(global::System.Exception ex) { throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataInvalidComponent, ex);}
					SendPropertyChanging();
					_ReceivedAmount = value;
					SendPropertyChanged("ReceivedAmount");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("DueDate", TypeName="datetime")]
		public global::System.Nullable<global::System.DateTime> DueDate
		{ 
		 	get { return _DueDate; }
			set
			{
				if(_DueDate != value)
				{
					// Null clears the date and skips the range checks.
					if(value.HasValue) 
					{ 
						// Values outside the SQL datetime range are rejected before any event
						// fires, so DateTime.MinValue throws and the field is left unchanged.
						if(value.Value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) { throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataInvalidComponent, @"Invalid Date", value); }
						if(value.Value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value) { throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.HuxleyDataInvalidComponent, @"Invalid Date", value); }
					}
					SendPropertyChanging();
					_DueDate = value;
					SendPropertyChanged("DueDate");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The 255 length is only declared for mapping and validation; the setter itself stores any
		/// string, null included.
		/// </summary>
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.StringLength(255)]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("Description")]
		public string Description
		{ 
		 	get { return _Description; }
			set
			{
				if(_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("DueType")]
		public int DueType
		{ 
		 	get { return _DueType; }
			set
			{
				if(_DueType != value)
				{
					SendPropertyChanging();
					_DueType = value;
					SendPropertyChanged("DueType");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[MappedAttribute]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("Status")]
		public int Status
		{ 
		 	get { return _Status; }
			set
			{
				if(_Status != value)
				{
					SendPropertyChanging();
					_Status = value;
					SendPropertyChanged("Status");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		#endregion

		#region Navigation Properties
		
		[MappedAttribute]
		
		public PSaleEvent SaleEvent
		{
			get
			{
				// When a lazy loader is attached, it loads the related event on first access. The
				// load invoker then receives whatever the field holds, which may still be null.
				_LazyLoader?.Load(this, "SaleEvent");
				_LoadInvoker?.Invoke(_SaleEvent);
				return _SaleEvent;
			}
			set
			{
				// Identity comparison means that only assigning a different event instance counts
				// as a change.
				PSaleEvent current = _SaleEvent;
				if(!object.ReferenceEquals(current, value))
				{
					SendPropertyChanging();
					if(current != null)
					{
						// The field is cleared before this row is removed from the old event's
						// collection, so during that removal this row no longer points at the old
						// event.
						_SaleEvent = null;
						current.InvoicePaymentSchedule.Remove(this);
					}
					_SaleEvent = value;
					if(value != null)
					{
						// Adding to the new event's collection keeps the inverse side consistent
						// without a separate call from callers.
						value.InvoicePaymentSchedule.Add(this);
						// The foreign key is written straight to the field, so BusinessEventId
						// raises no events of its own; an event whose RealId is 42 gives 42, and
						// an unsaved event whose RealId is 0 gives 0.
						_BusinessEventId = ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}   
					else
					{
						// Clearing the navigation also zeroes the foreign key.
						_BusinessEventId = 0;
					}
					SendPropertyChanged("SaleEvent");
					((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		
		#region Constructors

		/// <summary> Initializes a new instance of the <see cref="PInvoicePaymentSchedule"/> class.</summary>
		public PInvoicePaymentSchedule()
		{
			// Without services this instance does no lazy loading and no forced change detection
			// until SetServices runs.
			_SaleEvent = null;
		}

		/// <summary> Initializes a new instance of the <see cref="PInvoicePaymentSchedule"/> class.</summary>
		/// <param name="lazyLoader">lazy loader</param>
		/// <param name="loadInvoker">load invoker</param>
		public PInvoicePaymentSchedule(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, 
				global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker): this()
		{
			// EF Core can inject its lazy loader through this constructor; _ForceDetectChanges
			// stays null here and is filled only by SetServices.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Notifications

		/// <summary> Occurs when properties change</summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		/// <summary> Occurs when properties change</summary>
		[field: global::System.NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>Sends property is about to change event</summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers nothing is raised; otherwise the shared empty-name args are
			// passed.
			if(this.PropertyChanging != null) { this.PropertyChanging(this, emptyChangingEventArgs); }
		}
		
		/// <summary>Sends property has changed event</summary>
		/// <param name="propertyName">property name</param>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			// Each raise gets new args carrying the property name, unlike PropertyChanging.
			if(this.PropertyChanged != null) { this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName)); }
		}
		#endregion
		
		
		/// <summary>Sets the services required for entity operations</summary>
		/// <param name="lazyLoader">lazy loader</param>
		/// <param name="loadInvoker">load invoker</param>
		/// <param name="forceDetectChanges">force detect changes</param>

		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(
					 global::System.Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, 
				     global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker,
					 global::System.Func<global::VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
		{
			// Only missing services are filled, so ones given to the constructor are kept, and
			// each factory is invoked only when its service is absent.
			if(this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader.Invoke();
			}
			if(this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker.Invoke();
			}

			if(this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}
		
		/// <summary>Clears the services handled by the entity</summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			// After this, navigation reads no longer load and setters no longer force change
			// detection, though events are still raised.
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}
		
		/// <summary>Forces all the change detection operations on the entity to occur</summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			// This is a no-op while no change-detection service is attached, so property writes on
			// a detached entity change only the fields and raise events.
			if(this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		/// <summary>Resets the id of the entity to a default value.</summary>
		void global::VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			// The key field is written directly, so resetting it to 0 raises no events and forces
			// no change detection, unlike assigning RecordID.
			this._RecordID = 0;
		}
	}
}
