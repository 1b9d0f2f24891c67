/*
 * Holds one row of the EmployeePayrollCategoryRegister table: a key, a concurrency timestamp, two
 * decimal amounts, a month, and a link to a parent PEmployeePayrollCategoryRegisters row. Each
 * setter that sees a changed value raises PropertyChanging with no property name, stores the
 * value, raises PropertyChanged, and then asks the injected change-detection service to run.
 * Services come from the constructor or from SetServices, and ClearServices removes them. The
 * parent setter keeps the parent's child collection in step and copies the parent's RealId into
 * the foreign key.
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

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("EmployeePayrollCategoryRegister")]
	[Serializable()]
	public class PEmployeePayrollCategoryRegister : IEFPresentationEntity
	{
		public PEmployeePayrollCategoryRegister()
		{
			_EmployeePayrollCategoryRegisters = null;
		}

		/// <summary>
		/// Chains to the parameterless constructor. SetServices only fills empty slots, so it keeps
		/// the loader and invoker passed in here.
		/// </summary>
		public PEmployeePayrollCategoryRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Returns the key field without raising events. The parent link setter reads it from the
		/// parent to fill the foreign key.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#region Property Declares

		private int _RecordID;

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set { if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private byte[] _ChangeCtr;

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			// A byte array is compared by reference, so a new array with the same contents still
			// counts as a change.
			set { if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private int _EmployeePayrollCategoryRegistersId;

		[Mapped]
		[Column("EmployeePayrollCategoryRegistersId")]
		public int EmployeePayrollCategoryRegistersId
		{
			get { return _EmployeePayrollCategoryRegistersId; }
			set { if (_EmployeePayrollCategoryRegistersId != value)
				{
					SendPropertyChanging();
					_EmployeePayrollCategoryRegistersId = value;
					SendPropertyChanged("EmployeePayrollCategoryRegistersId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private decimal _Activity;

		[Mapped]
		[Column("Activity")]
		public decimal Activity
		{
			get { return _Activity; }
			set { if (_Activity != value)
				{
					try
					{
						// Checks only whether the value fits SQL decimal(19,6), which allows 13
						// digits before the point; a value such as 12345678901234.5 throws here.
						// The converted result is discarded, and the field keeps the value as
						// given.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value),19,6);
					}
					catch(Exception ex)
					{
						// On failure the field is left as it was and no events are raised; callers
						// see a HuxleyDataException instead of the SqlDecimal error.
						throw new HuxleyDataException(ExceptionCodes.NumericValueInvalidPercision, ex);
					}
					SendPropertyChanging();
					_Activity = value;
					SendPropertyChanged("Activity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private decimal _Adjustment;

		[Mapped]
		[Column("Adjustment")]
		public decimal Adjustment
		{
			get { return _Adjustment; }
			set { if (_Adjustment != value)
				{
					try
					{
						// Same decimal(19,6) fit check as Activity, with the same failure
						// behaviour.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value),19,6);
					}
					catch(Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.NumericValueInvalidPercision, ex);
					}
					SendPropertyChanging();
					_Adjustment = value;
					SendPropertyChanged("Adjustment");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private int _Month;

		[Mapped]
		[Column("Month")]
		public int Month
		{
			get { return _Month; }
			set { if (_Month != value)
				{
					SendPropertyChanging();
					_Month = value;
					SendPropertyChanged("Month");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private PEmployeePayrollCategoryRegisters _EmployeePayrollCategoryRegisters;

		[Mapped]
		public PEmployeePayrollCategoryRegisters EmployeePayrollCategoryRegisters
		{
			get
			{
				// Asks the lazy loader to load the link by name, then passes the current field to
				// the load invoker. Once services are cleared, both calls are skipped and whatever
				// the field holds is returned.
				_LazyLoader?.Load(this, "EmployeePayrollCategoryRegisters");
				_LoadInvoker?.Invoke(_EmployeePayrollCategoryRegisters);
				return _EmployeePayrollCategoryRegisters;
			}
			set
			{
				PEmployeePayrollCategoryRegisters oldValue = _EmployeePayrollCategoryRegisters;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is cleared before the old parent's Remove. If Remove sets this
						// property back to null, the setter sees no change and does not recurse.
						_EmployeePayrollCategoryRegisters = null;
						oldValue.EmployeePayrollCategoryRegister.Remove(this);
					}
					_EmployeePayrollCategoryRegisters = value;
					if (value != null)
					{
						value.EmployeePayrollCategoryRegister.Add(this);
						// Writes the foreign-key field directly, so no separate change event is
						// raised for EmployeePayrollCategoryRegistersId. A parent whose RealId is
						// still 0 gives a key of 0.
						_EmployeePayrollCategoryRegistersId = ((IEntityServices)value).RealId;
					}
					else
					{
						_EmployeePayrollCategoryRegistersId = default(int);
					}
					SendPropertyChanged("EmployeePayrollCategoryRegisters");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion Property Declares

		#region INotifyPropertyChanging/INotifyPropertyChanged Members
		[field: NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// One shared args object with an empty name, so PropertyChanging never says which property
		/// is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

		#region IEntityServices Members
		/// <summary>
		/// Each factory is invoked only when its slot is still null.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) { _LazyLoader = lazyLoader.Invoke(); }
			if (_LoadInvoker == null) { _LoadInvoker = loadInvoker.Invoke(); }
			if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges.Invoke(); }
		}
		/// <summary>
		/// After this, getters return fields without loading, and setters skip change detection.
		/// </summary>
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
		/// <summary>
		/// Bypasses the RecordID setter, so no events are raised and change detection is not
		/// triggered.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
		/// <summary>
		/// The services are not serialized, so a deserialized instance has no loader until
		/// SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

	} // class PEmployeePayrollCategoryRegister
} // namespace VALNEVIK.Huxley.Presentation.Entities.EF
#pragma warning restore 1591
