/*
 * Holds one register row of units, sales and cost of sales for a month, linked to a parent
 * PTimeBillingTaskRegisters record. Each property setter follows the same sequence when the value
 * really changes: run any range check, raise PropertyChanging, store the field, raise
 * PropertyChanged, then ask the injected change detector to rescan. The parent link and its
 * foreign key are kept in step by the navigation setter, which also moves this row between the
 * parents' child collections. Loader, invoker and change-detection services arrive either through
 * the constructor or through SetServices, and ClearServices detaches them again.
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
	[Table("TimeBillingTaskRegister")]
    [Serializable()]
    public class PTimeBillingTaskRegister : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _TimeBillingTaskRegistersId;
		private decimal _Units;
		private decimal _Sales;
		private decimal _CostOfSales;
		private int _Month;

		/// <summary>
		/// Parent object behind TimeBillingTaskRegistersId; only the navigation setter writes both
		/// fields together, while setting the Id property alone leaves this reference untouched.
		/// </summary>
		private PTimeBillingTaskRegisters _TimeBillingTaskRegisters;
		/// <summary>
		/// These services are not serialized, so a deserialized copy loads nothing and triggers no
		/// change detection until SetServices supplies them again.
		/// </summary>
		[NonSerialized()]
		protected ILazyLoader _LazyLoader;
		[NonSerialized()]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized()]
		protected IForceDetectChanges _ForceDetectChanges;


		public PTimeBillingTaskRegister()
        {
			_TimeBillingTaskRegisters = null;
		}

		/// <summary>
		/// _ForceDetectChanges stays null here, so setters make no detection call until SetServices
		/// fills it.
		/// </summary>
		public PTimeBillingTaskRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):this()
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
				// Assigning the current value returns early, so no events fire and no change scan
				// is forced.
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
				// byte[] is compared by reference, so a new array with identical bytes still
				// counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					this._ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("TimeBillingTaskRegistersId")]
		public int TimeBillingTaskRegistersId
		{
			get
			{
				return _TimeBillingTaskRegistersId;
			}
			set
			{
				if (_TimeBillingTaskRegistersId != value)
				{
					SendPropertyChanging();
					this._TimeBillingTaskRegistersId = value;
					SendPropertyChanged("TimeBillingTaskRegistersId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Units")]
		public decimal Units
		{
			get
			{
				return _Units;
			}
			set
			{
				if (_Units != value)
				{
					// The converted value is discarded; the call only proves the value fits
					// decimal(19,6), which leaves 13 digits before the point, and any failure is
					// rethrown as HuxleyDataException before events fire or the field changes.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DatabaseError, ex);
					}
					SendPropertyChanging();
					this._Units = value;
					SendPropertyChanged("Units");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Sales")]
		public decimal Sales
		{
			get
			{
				return _Sales;
			}
			set
			{
				if (_Sales != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DatabaseError, ex);
					}
					SendPropertyChanging();
					this._Sales = value;
					SendPropertyChanged("Sales");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CostOfSales")]
		public decimal CostOfSales
		{
			get
			{
				return _CostOfSales;
			}
			set
			{
				if (_CostOfSales != value)
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DatabaseError, ex);
					}
					SendPropertyChanging();
					this._CostOfSales = value;
					SendPropertyChanged("CostOfSales");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Month")]
		public int Month
		{
			get
			{
				return _Month;
			}
			set
			{
				if (_Month != value)
				{
					SendPropertyChanging();
					this._Month = value;
					SendPropertyChanged("Month");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PTimeBillingTaskRegisters TimeBillingTaskRegisters
		{
			get
			{
				// Every read asks the loader to load the navigation by name before the invoker
				// sees the current value; with no services set, the field is returned as it
				// stands.
				if (this._LazyLoader != null)
				{
					this._LazyLoader.Load(this, "TimeBillingTaskRegisters");
				}
				if (this._LoadInvoker != null)
				{
					this._LoadInvoker.Invoke(_TimeBillingTaskRegisters);
				}
				return _TimeBillingTaskRegisters;
			}
			set
			{
				PTimeBillingTaskRegisters value2 = _TimeBillingTaskRegisters;
				// The object casts force a reference comparison, so an overloaded equality
				// operator cannot treat two different parents as equal.
				if ((object)value2 != (object)value)
				{
					SendPropertyChanging();
					if (value2 != null)
					{
						// The field is cleared before leaving the old parent's collection, so any
						// re-entrant call that sets this property to null finds it already null
						// and returns at once.
						_TimeBillingTaskRegisters = null;
						value2.TimeBillingTaskRegister.Remove(this);
					}
					_TimeBillingTaskRegisters = value;
					if (value != null)
					{
						// The field is assigned before the add, so a re-entrant assignment of the
						// same parent is a no-op; the foreign key then copies the parent's RealId,
						// for example a parent with RecordID 42 gives TimeBillingTaskRegistersId
						// 42.
						value.TimeBillingTaskRegister.Add(this);
						_TimeBillingTaskRegistersId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Removing the parent resets the key to 0; neither branch raises a
						// separate PropertyChanged for TimeBillingTaskRegistersId.
						_TimeBillingTaskRegistersId = default(int);
					}
					SendPropertyChanged("TimeBillingTaskRegisters");
					((IEntityServices)this).ForceDetectChanges();
				}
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
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// listeners cannot tell which property is about to change.
		/// </summary>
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

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each factory is invoked only for a missing service, so services passed to the
			// constructor or set earlier are kept.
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
			// After this, navigation reads return whatever is in memory and setters make no
			// detection call.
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
			// Writes the field directly, so no events fire and no change scan is forced; RealId
			// then reports 0.
			this._RecordID = 0;
		}

    } // End of Class

} // End of Namespace
