/*
 * Maps one row of the EmployeePayrollHistory table for Entity Framework Core and reports field
 * changes through PropertyChanging and PropertyChanged. Each scalar setter does nothing when the
 * value is unchanged. Otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name, and then calls the change-detection service if one is
 * present. The child collection is a NotifyingHashSet built with attach and detach callbacks,
 * which set or clear each child's EmployeePayrollHistory back-reference. The loading and
 * change-detection services sit in non-serialized fields that IEntityServices.SetServices fills
 * and ClearServices empties, so an instance without them neither lazy-loads nor forces detection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("EmployeePayrollHistory")]
	[Serializable]
	public class PEmployeePayrollHistory : IEFPresentationEntity
    {
		private int _RecordId;
		private byte[] _ChangeCtr;
		private int _Year;
		private int _PayrollMonth;
		private int _EmployeeId;
        private ICollection<PEmployeePayrollHistoryPayrollCategory> _EmployeePayrollHistoryPayrollCategory;
        
        /// <summary>
        /// The events are marked field: NonSerialized, so subscribers are not carried along when
        /// the entity is serialized.
        /// </summary>
        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This always passes the shared emptyChangingEventArgs, so listeners learn that something
		/// is about to change but not which property.
		/// </summary>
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

		public PEmployeePayrollHistory()
		{
			// The set is given this entity and both callbacks, and the callbacks below keep each
			// child's back-reference pointing at this parent.
			_EmployeePayrollHistoryPayrollCategory = new NotifyingHashSet<PEmployeePayrollHistoryPayrollCategory>(this, attach_EmployeePayrollHistoryPayrollCategory, detach_EmployeePayrollHistoryPayrollCategory);
		}

		/// <summary>
		/// Only the loader and the invoker can be supplied here; _ForceDetectChanges stays null
		/// until SetServices runs.
		/// </summary>
		public PEmployeePayrollHistory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// byte[] compares by reference, so assigning a new array with the same bytes still
				// counts as a change and raises both events.
				if ((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Column("Year")]
		[Mapped]
		public int Year
		{
			get
			{
				return _Year;
			}
			set
			{
				if ((_Year != value))
				{
					SendPropertyChanging();
					_Year = value;
					SendPropertyChanged("Year");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Column("PayrollMonth")]
		[Mapped]
		public int PayrollMonth
		{
			get
			{
				return _PayrollMonth;
			}
			set
			{
				if ((_PayrollMonth != value))
				{
					SendPropertyChanging();
					_PayrollMonth = value;
					SendPropertyChanged("PayrollMonth");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Column("EmployeeId")]
		[Mapped]
		public int EmployeeId
		{
			get
			{
				return _EmployeeId;
			}
			set
			{
				if ((_EmployeeId != value))
				{
					SendPropertyChanging();
					_EmployeeId = value;
					SendPropertyChanged("EmployeeId");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

        [Mapped]
        public ICollection<PEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
        {
            get
            {
                // With a loader present, EF Core loads the collection when it is read; with both
                // services null, the getter returns the field as it stands.
                _LazyLoader?.Load(this, "EmployeePayrollHistoryPayrollCategory");
                _LoadInvoker?.Invoke(_EmployeePayrollHistoryPayrollCategory);
                return _EmployeePayrollHistoryPayrollCategory;
            }
            set
            {
                // There is no equality guard and there are no change events here: every assignment
                // replaces the set and forces change detection. Only a NotifyingHashSet gets
                // InjectEntityServices(this); any other ICollection is stored as given.
                _EmployeePayrollHistoryPayrollCategory = value;
                (value as NotifyingHashSet<PEmployeePayrollHistoryPayrollCategory>)?.InjectEntityServices(this);
				
				_ForceDetectChanges?.ForceDetectChanges();	
            }
        }

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private void attach_EmployeePayrollHistoryPayrollCategory(PEmployeePayrollHistoryPayrollCategory entity)
		{
			SendPropertyChanging();
		    entity.EmployeePayrollHistory = this;
		}

		private void detach_EmployeePayrollHistoryPayrollCategory(PEmployeePayrollHistoryPayrollCategory entity)
		{
			SendPropertyChanging();
			entity.EmployeePayrollHistory = null;
		}

		int IEntityServices.RealId => _RecordId;

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			 // ??= keeps a service that is already present and calls each factory only when its
			 // field is null, so repeated calls do not replace services.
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
			// This writes the field directly, so no events fire and change detection is not
			// forced.
			_RecordId = 0;
		}

	}
}
