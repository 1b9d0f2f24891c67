/*
 * Maps one row of EmployeePayrollHistoryPayrollCategory: an Amount tied to one payroll history
 * record and one payroll category, both reachable as lazily loaded references. The scalar setters
 * share one sequence: check for a change, raise PropertyChanging, store, raise PropertyChanged,
 * then force change detection. The two reference setters also copy the referenced entity's RealId
 * into the matching foreign-key field. EmployeePayrollHistory additionally moves this entity from
 * the old parent's EmployeePayrollHistoryPayrollCategory collection to the new parent's. Services
 * arrive through IEntityServices.SetServices and are dropped by ClearServices.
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
	[Table("EmployeePayrollHistoryPayrollCategory")]
	[Serializable]
	public class PEmployeePayrollHistoryPayrollCategory : IEFPresentationEntity
    {
		private int _RecordId;
		private byte[] _ChangeCtr;
		private int _EmployeePayrollHistoryId;
		private int _PayrollCategoryType;
		private int _PayrollCategoryId;
		private decimal _Amount;
        private PEmployeePayrollHistory _EmployeePayrollHistory;
		private PPayrollCategory _PayrollCategory;
        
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

		public PEmployeePayrollHistoryPayrollCategory()
		{
			_EmployeePayrollHistory = null;
			_PayrollCategory = null;
		}

		public PEmployeePayrollHistoryPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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

		[Column("EmployeePayrollHistoryId")]
		[Mapped]
		public int EmployeePayrollHistoryId
		{
			get
			{
				return _EmployeePayrollHistoryId;
			}
			set
			{
				if ((_EmployeePayrollHistoryId != value))
				{
					SendPropertyChanging();
					_EmployeePayrollHistoryId = value;
					SendPropertyChanged("EmployeePayrollHistoryId");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Column("PayrollCategoryType")]
		[Mapped]
		public int PayrollCategoryType
		{
			get
			{
				return _PayrollCategoryType;
			}
			set
			{
				if ((_PayrollCategoryType != value))
				{
					SendPropertyChanging();
					_PayrollCategoryType = value;
					SendPropertyChanged("PayrollCategoryType");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Column("PayrollCategoryId")]
		[Mapped]
		public int PayrollCategoryId
		{
			get
			{
				return _PayrollCategoryId;
			}
			set
			{
				if ((_PayrollCategoryId != value))
				{
					SendPropertyChanging();
					_PayrollCategoryId = value;
					SendPropertyChanged("PayrollCategoryId");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Column("Amount")]
		[Mapped]
		public decimal Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				if ((_Amount != value))
				{
					try
					{
						// ConvertToPrecScale throws when the value cannot be held at precision 19,
						// scale 6, which leaves 13 integer digits. The converted result is
						// discarded and the value is stored as passed. For example,
						// 12345678901234m has 14 integer digits, so it fails here and nothing
						// changes.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception oe)
					{
						// The failure is rethrown as a HuxleyDataException with code
						// RealNumberFormatOverflow and the original exception as the inner
						// exception, before any event fires.
						throw new HuxleyDataException(ExceptionCodes.RealNumberFormatOverflow, oe);
					}

					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		[Mapped]
        public PEmployeePayrollHistory EmployeePayrollHistory
        {
            get
            {	
				// Reading the reference may trigger a load through the services; with none
				// injected, it returns whatever the field holds.
				_LazyLoader?.Load(this, "EmployeePayrollHistory");
				_LoadInvoker?.Invoke(_EmployeePayrollHistory);
                return _EmployeePayrollHistory;
            }
	        set
            {
                if ((_EmployeePayrollHistory != value))
				{
					var previousValue = _EmployeePayrollHistory;
					SendPropertyChanging();
					if ((previousValue != null))
					{
						// The field is cleared before Remove, so if the old parent's detach
						// callback assigns null back to this property, the nested setter finds
						// nothing to change and returns.
						_EmployeePayrollHistory = null;
						previousValue.EmployeePayrollHistoryPayrollCategory.Remove(this);
					}

					// The field is set before Add for the same reason: an attach callback that
					// assigns this parent again sees an equal value and does nothing.
					_EmployeePayrollHistory = value;
					if ((value != null))
					{
                        value.EmployeePayrollHistoryPayrollCategory.Add(this);
                        // The foreign key is taken from the parent's RecordId via RealId and
                        // written to the backing field, so no EmployeePayrollHistoryId events
                        // fire. A parent whose RecordId is still 0 gives 0 here.
                        _EmployeePayrollHistoryId = ((IEntityServices) value).RealId;
					}
					else
					{
						// Clearing the reference sets the foreign key to 0.
						_EmployeePayrollHistoryId = default(int);
					}
					SendPropertyChanged("EmployeePayrollHistory");
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
            }
        }

		[Mapped]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, "PayrollCategory");
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				if ((_PayrollCategory != value))
				{
					SendPropertyChanging();
					_PayrollCategory = value;
					// Here PropertyChanged fires before the foreign key is updated, so a handler
					// that reads PayrollCategoryId sees the old id.
					SendPropertyChanged("PayrollCategory");
					if ((value != null))
					{
						// As with the parent, the id is copied from RealId into the backing field
						// without events; null resets it to 0.
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = default(int);
					}
					
					_ForceDetectChanges?.ForceDetectChanges();
				}
			}
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		int IEntityServices.RealId => _RecordId;

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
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
			// Only the key field is reset; foreign keys and references are left untouched, and no
			// events fire.
			_RecordId = 0;
		}
	}
}
