/*
 * Holds a dated timesheet transaction with a memo and owns two child sets, payment events and
 * transaction lines. Scalar setters skip unchanged values, check the date against the SQL datetime
 * range, raise PropertyChanging and PropertyChanged, and then ask the injected change detector to
 * rescan. Both child sets are NotifyingHashSets given attach and detach callbacks that point each
 * child's TimeSheetEntryTransaction at this object or clear it. Collection getters give the loader
 * and invoker a chance to fill the sets; SetServices, ClearServices and ResetEntityId manage the
 * injected services and the key.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("TimeSheetEntryTransaction")]
    [Serializable()]
    public class PTimeSheetEntryTransaction : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Memo;
		private DateTime _Date;

		private ICollection<PEmployeePaymentEvent> _EmployeePaymentEvent;
		private ICollection<PTimeSheetEntryTransactionLine> _TimeSheetEntryTransactionLine;
		[NonSerialized()]
		protected ILazyLoader _LazyLoader;
		[NonSerialized()]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized()]
		protected IForceDetectChanges _ForceDetectChanges;


		public PTimeSheetEntryTransaction()
        {
			// Each set gets its own pair of callbacks bound to this instance, so adding to one set
			// never touches the other.
			_EmployeePaymentEvent = new NotifyingHashSet<PEmployeePaymentEvent>(this, attach_EmployeePaymentEvent, detach_EmployeePaymentEvent); 
			_TimeSheetEntryTransactionLine = new NotifyingHashSet<PTimeSheetEntryTransactionLine>(this, attach_TimeSheetEntryTransactionLine, detach_TimeSheetEntryTransactionLine); 
		}

		public PTimeSheetEntryTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}


		#region Properties

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					this._RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					this._ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// StringLength is only metadata for the mapping; the setter itself stores a memo of any
		/// length, including null.
		/// </summary>
		[Mapped]
		[Column("Memo"), StringLength(255)]
		public string Memo
		{
			get
			{
				return _Memo;
			}
			set
			{
				if (_Memo != value)
				{
					SendPropertyChanging();
					this._Memo = value;
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Date", TypeName = "datetime")]
		public DateTime Date
		{
			get
			{
				return _Date;
			}
			set
			{
				// A new entity keeps default(DateTime) without error, because assigning that same
				// value returns here before the range check.
				if (_Date != value)
				{
					// Values outside the SqlDateTime range are refused before any event fires;
					// default(DateTime) lies below that minimum, so assigning it to a dated entity
					// throws.
					if (value < (System.DateTime)SqlDateTime.MinValue || value > (System.DateTime)SqlDateTime.MaxValue) throw new HuxleyDataException(ExceptionCodes.DatabaseError, "Invalid Date", value);
					SendPropertyChanging();
					this._Date = value;
					SendPropertyChanged("Date");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PEmployeePaymentEvent> EmployeePaymentEvent
		{
			get
			{
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "EmployeePaymentEvent");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke<PEmployeePaymentEvent>(_EmployeePaymentEvent);
				}
				return this._EmployeePaymentEvent;
			}
			set
			{
				// The replacement set is stored without change events; only a NotifyingHashSet is
				// given this entity's services.
				this._EmployeePaymentEvent = value;
				var notifyingEntityServices = value as NotifyingHashSet<PEmployeePaymentEvent>;
				if (notifyingEntityServices != null)
				{
					notifyingEntityServices.InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine
		{
			get
			{
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "TimeSheetEntryTransactionLine");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke<PTimeSheetEntryTransactionLine>(_TimeSheetEntryTransactionLine);
				}
				return this._TimeSheetEntryTransactionLine;
			}
			set
			{
				// Same handling as EmployeePaymentEvent: any other ICollection type is stored
				// without services being injected.
				this._TimeSheetEntryTransactionLine = value;
				var notifyingEntityServices = value as NotifyingHashSet<PTimeSheetEntryTransactionLine>;
				if (notifyingEntityServices != null)
				{
					notifyingEntityServices.InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#endregion

		#region Event handling
		[field: NonSerialized] 
		public event PropertyChangingEventHandler PropertyChanging;			
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging() 
		{ 
			if ((PropertyChanging != null)) 
			{
				PropertyChanging(this, emptyChangingEventArgs);
			} 
		}

		protected virtual void SendPropertyChanged(string propertyName)  
		{
			if ((PropertyChanged != null))  
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); 
			}
		}
		#endregion

		private void attach_EmployeePaymentEvent(PEmployeePaymentEvent entity)
		{
			// PropertyChanging fires on this transaction before the child's
			// TimeSheetEntryTransaction is pointed at it.
			SendPropertyChanging();
			entity.TimeSheetEntryTransaction = this;
		}

		private void detach_EmployeePaymentEvent(PEmployeePaymentEvent entity)
		{
			SendPropertyChanging();
			// Clearing the child's reference is the only change made here; this transaction's own
			// fields stay as they are.
			entity.TimeSheetEntryTransaction = null;
		}
		private void attach_TimeSheetEntryTransactionLine(PTimeSheetEntryTransactionLine entity)
		{
			SendPropertyChanging();
			entity.TimeSheetEntryTransaction = this;
		}

		private void detach_TimeSheetEntryTransactionLine(PTimeSheetEntryTransactionLine entity)
		{
			SendPropertyChanging();
			entity.TimeSheetEntryTransaction = null;
		}
		/// <summary>
		/// Factories run only for services still null, keeping any set by the constructor.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}

			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}

			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			// Without services, collection reads return the in-memory sets unloaded and setters
			// force no detection.
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so RealId reports 0 with no event or change scan.
			this._RecordID = 0;
		}

    } // End of Class

} // End of Namespace
