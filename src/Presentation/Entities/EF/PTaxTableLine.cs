/*
 * Maps one row of the TaxTableLine table: a band from LowEnd to HighEnd with a tax amount and
 * rate, linked to its parent PTaxTable through TaxTableId and the TaxTable navigation. Scalar
 * setters skip unchanged values, and the decimal ones first check that the value fits its SQL
 * precision and scale, throwing HuxleyDataException before anything changes. The TaxTable setter
 * keeps both sides in step: it removes this line from the old parent's TaxTableLine collection,
 * adds it to the new one, and copies the new parent's RealId into TaxTableId. The TaxTable getter
 * first asks the lazy loader to load the navigation and then passes the value to the load invoker,
 * each only when that service is present. Service injection, notification and id reset work as in
 * PTaxTableData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region PTaxTableLine

	[System.Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("TaxTableLine")]
	public class PTaxTableLine: IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _TaxTableId;
		private decimal _LowEnd;
		private decimal _HighEnd;
		private decimal _TaxAmount;
		private decimal _TaxRate;
		private PTaxTable _TaxTable;
		#region PTaxTableLine LazyLoader, LoadInvoker Implementations

		/// <summary>
		/// The ILazyLoader for this entity.
		/// </summary>
		[System.NonSerialized]
		protected ILazyLoader _LazyLoader;

		/// <summary>
		/// The ILoadInvoker for this entity.
		/// </summary>
		[System.NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// The IForceDetectChanges for this entity.
		/// </summary>
		[System.NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region PTaxTableLine Constructors

		/// <summary>
		/// Initializes new instance of the PTaxTableLine class.
		/// </summary>
		public PTaxTableLine()
		{
			// The navigation starts unset, so TaxTableId stays 0 until either the id or the
			// TaxTable property is assigned.
			this._TaxTable = null;
		}

		/// <summary>
		/// Initializes new instance of the PTaxTableLine class.
		/// </summary>
		public PTaxTableLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// _ForceDetectChanges is not set by this constructor; it arrives only through
			// SetServices.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		#endregion

		#region PTaxTableLine Properties

		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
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
					this.SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The parent's RealId is what the TaxTable setter copies into a child's foreign key, so an
		/// unsaved parent whose id is still 0 yields TaxTableId 0.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return this.RecordID; }
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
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
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("TaxTableId")]
		public int TaxTableId
		{
			// Setting this id directly does not touch _TaxTable, so the navigation and the foreign
			// key can disagree until the context reconciles them.
			get
			{
				return _TaxTableId;
			}
			set
			{
				if (_TaxTableId != value)
				{
					this.SendPropertyChanging();
					_TaxTableId = value;
					this.SendPropertyChanged("TaxTableId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("LowEnd")]
		public decimal LowEnd
		{
			get
			{
				return _LowEnd;
			}
			set
			{
				if (_LowEnd != value)
				{
					try
					{
						// The converted result is discarded; the call only tests that the value
						// fits decimal(19,3), which leaves 16 digits before the point. For
						// example, 12345678901234567m (17 integer digits) fails and is rethrown as
						// HuxleyDataException, leaving LowEnd unchanged.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19 ,3);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.OverflowExceptionPrecision, ex);
					}
					this.SendPropertyChanging();
					_LowEnd = value;
					this.SendPropertyChanged("LowEnd");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("HighEnd")]
		public decimal HighEnd
		{
			get
			{
				return _HighEnd;
			}
			set
			{
				if (_HighEnd != value)
				{
					try
					{
						// Same decimal(19,3) fit test as LowEnd; a value that fails raises no
						// notification and keeps the old HighEnd.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19 ,3);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.OverflowExceptionPrecision, ex);
					}
					this.SendPropertyChanging();
					_HighEnd = value;
					this.SendPropertyChanged("HighEnd");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("TaxAmount")]
		public decimal TaxAmount
		{
			get
			{
				return _TaxAmount;
			}
			set
			{
				if (_TaxAmount != value)
				{
					try
					{
						// Tests fit against decimal(19,6), which leaves 13 integer digits;
						// 10000000000000m (14 digits) fails, while 9999999999999.5m passes.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19 ,6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.OverflowExceptionPrecision, ex);
					}
					this.SendPropertyChanging();
					_TaxAmount = value;
					this.SendPropertyChanged("TaxAmount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("TaxRate")]
		public decimal TaxRate
		{
			get
			{
				return _TaxRate;
			}
			set
			{
				if (_TaxRate != value)
				{
					try
					{
						// Same decimal(19,6) test as TaxAmount, so rates are limited to 13 integer
						// digits.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19 ,6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.OverflowExceptionPrecision, ex);
					}
					this.SendPropertyChanging();
					_TaxRate = value;
					this.SendPropertyChanged("TaxRate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#region PTaxTableLine Relationships
		[Mapped]
		public PTaxTable TaxTable
		{
			// The lazy loader runs on every read, not only the first, and the load invoker sees
			// the field value after loading, which may still be null.
			get { if(_LazyLoader != null){_LazyLoader.Load(this, "TaxTable");} if(_LoadInvoker != null){ _LoadInvoker.Invoke(_TaxTable);} return _TaxTable; }
			set
			{
				PTaxTable oldValue = _TaxTable;
				if (oldValue != value)
				{
					this.SendPropertyChanging();
					// Deal with the existing value
					if (oldValue != null)
					{
						// The field is cleared before Remove runs, so anything reacting to the
						// removal already sees this line without a parent.
						_TaxTable = null;
						// Touches the old parent's collection directly; the collection must not be
						// null when a previous parent is set.
						oldValue.TaxTableLine.Remove(this);
					}
					// Assign the new value
					_TaxTable = value;
					if (value != null)
					{
						// Adds to the new parent's collection without checking for an existing
						// entry, so setting the same parent again is avoided only by the oldValue
						// != value check above.
						value.TaxTableLine.Add(this);
						// Writes the field rather than the TaxTableId property, so no separate
						// change notification is raised for the foreign key; only "TaxTable" is
						// announced.
						_TaxTableId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Detaching from any parent sets the foreign key to 0 rather than leaving
						// the old id in place.
						_TaxTableId = 0;
					}
					this.SendPropertyChanged("TaxTable");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#region INotifyPropertyChanging, INotifyPropertyChanged Members
		/// <summary>
		/// Notifies entity that a Property is about to be changed
		/// </summary>
		[field: System.NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Notifies entity that a Property has been changed
		/// </summary>
		[field: System.NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Sends notification that a Property is about to be changed
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				// The shared empty-named arguments mean a PropertyChanging handler cannot tell
				// whether a scalar or the TaxTable navigation is changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		/// <summary>
		/// Sends notification that a Property has been changed
		/// </summary>
		/// <param name="propertyName">Name of the Property</param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region IEntityServices Members

		void IEntityServices.SetServices(System.Func<ILazyLoader> lazyLoader, System.Func<ILoadInvoker> loadInvoker, System.Func<IForceDetectChanges> forceDetectChanges)
		{
			// Fills only empty service slots, so services from the constructor survive; factories
			// for slots already filled are never called.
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

		/// <summary>
		/// After clearing, the TaxTable getter returns the field as it stands without loading it.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Without a service, setters still update values and notify listeners but do not force
			// change detection.
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Resets only this line's key, without notification; TaxTableId and the TaxTable link
			// are kept.
			this._RecordID = 0;
		}
		#endregion
	}
	#endregion
}
