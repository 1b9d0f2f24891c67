/*
 * Maps one row of EmployeeTerminationDetails, holding the termination date, who terminated, the
 * method, the reason and an optional cessation code. It also holds the EmployeePayrollDetails rows
 * that point back to it. The setters follow the shared change pattern, and TerminationDate also
 * rejects values that SqlDateTime cannot hold. The payroll details collection is a
 * NotifyingHashSet whose attach and detach callbacks set or clear each item's
 * EmployeeTerminationDetails reference. Loading and change-detection services are added and
 * removed through IEntityServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("EmployeeTerminationDetails")]
	[Serializable]
	public class PEmployeeTerminationDetails : IEFPresentationEntity
    {
		private int _RecordId;
		private byte[] _ChangeCtr;
		private DateTime _TerminationDate;
		private string _TerminatedBy;
		private int _TerminationMethod;
		private string _TerminationReason;
		private int? _CessationCode;
        private ICollection<PEmployeePayrollDetails> _EmployeePayrollDetails;
        
        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PEmployeeTerminationDetails()
		{
			_EmployeePayrollDetails = new NotifyingHashSet<PEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
		}

		public PEmployeeTerminationDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        
		[Key]
		[Column("RecordId")]
		[Mapped]
		public int RecordId
		{
			get
			{
				return _RecordId;
			}
			set
			{
				if ((_RecordId != value))
				{
					SendPropertyChanging();
					_RecordId = value;
					SendPropertyChanged("RecordId");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if ((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Column("TerminationDate", TypeName = "datetime")]
		[Mapped]
		public DateTime TerminationDate
		{
			get
			{
				return _TerminationDate;
			}
			set
			{
				if ((_TerminationDate != value))
				{
		            // The allowed range is that of SqlDateTime, matching the datetime column. A
		            // new instance holds default(DateTime), which lies below that range. Assigning
		            // default again is equal, so it skips this check; assigning it after any other
		            // date throws InvalidDate with the rejected value.
		            if ((value < (DateTime) SqlDateTime.MinValue) || (value > (DateTime) SqlDateTime.MaxValue))
		            {
		                throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
		            }
					// Validation comes before PropertyChanging, so a rejected date raises no
					// events and leaves the field as it was.
					SendPropertyChanging();
					_TerminationDate = value;
					SendPropertyChanged("TerminationDate");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// StringLength(255) is metadata for validation and the column; the setter itself accepts
		/// any length and also accepts null.
		/// </summary>
		[StringLength(255)]
		[Column("TerminatedBy")]
		[Mapped]
		public string TerminatedBy
		{
			get
			{
				return _TerminatedBy;
			}
			set
			{
				// Strings compare by value here, so assigning an equal string held in another
				// instance does nothing.
				if ((_TerminatedBy != value))
				{
					SendPropertyChanging();
					_TerminatedBy = value;
					SendPropertyChanged("TerminatedBy");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Column("TerminationMethod")]
		[Mapped]
		public int TerminationMethod
		{
			get
			{
				return _TerminationMethod;
			}
			set
			{
				if ((_TerminationMethod != value))
				{
					SendPropertyChanging();
					_TerminationMethod = value;
					SendPropertyChanged("TerminationMethod");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[StringLength(255)]
		[Column("TerminationReason")]
		[Mapped]
		public string TerminationReason
		{
			get
			{
				return _TerminationReason;
			}
			set
			{
				if ((_TerminationReason != value))
				{
					SendPropertyChanging();
					_TerminationReason = value;
					SendPropertyChanged("TerminationReason");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Column("CessationCode")]
		[Mapped]
		public int? CessationCode
		{
			get
			{
				return _CessationCode;
			}
			set
			{
				// Both the value and HasValue are compared so that null and 0 count as different.
				// Going from null to 0 gives equal GetValueOrDefault results (0 and 0) but a
				// different HasValue, so the change is recorded.
				if ((_CessationCode.GetValueOrDefault() != value.GetValueOrDefault()) || (_CessationCode.HasValue != value.HasValue))
				{
					SendPropertyChanging();
					_CessationCode = value;
					SendPropertyChanged("CessationCode");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

        [Mapped]
        public ICollection<PEmployeePayrollDetails> EmployeePayrollDetails
        {
            get
            {
                // Reading the collection may load it through the lazy loader, and the invoker then
                // receives the set.
                _LazyLoader?.Load(this, "EmployeePayrollDetails");
                _LoadInvoker?.Invoke(_EmployeePayrollDetails);
                return _EmployeePayrollDetails;
            }
            set
            {
                // Replacing the collection is not guarded and raises no property events; only a
                // NotifyingHashSet is given this entity's services through InjectEntityServices.
                _EmployeePayrollDetails = value;
                (value as NotifyingHashSet<PEmployeePayrollDetails>)?.InjectEntityServices(this);
				
				_ForceDetectChanges?.ForceDetectChanges();	
            }
        }

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Both callbacks raise PropertyChanging on this parent before touching the item, so
		/// listeners hear of the membership change on the parent side.
		/// </summary>
		private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
		    entity.EmployeeTerminationDetails = this;
		}

		private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
		{
			SendPropertyChanging();
			entity.EmployeeTerminationDetails = null;
		}

		int IEntityServices.RealId => _RecordId;

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			 // A service that is already set is kept; only missing ones are created from the
			 // factories.
			 _LazyLoader ??= lazyLoader();
			 _LoadInvoker ??= loadInvoker();
			 _ForceDetectChanges ??= forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			 _LazyLoader = null;
			 _LoadInvoker = null;
			 _ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			 _ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			_RecordId = 0;
		}

	}
}
