/*
 * Maps one row of the NZGSTReturnOptions table to a self-reporting entity holding reporting
 * settings and two optional account links. Scalar setters skip unchanged values. Otherwise they
 * raise PropertyChanging, store the value, raise PropertyChanged and then run the attached change
 * detector. The date setter first rejects values outside the SqlDateTime range. The two PAccount
 * navigations use separate inverse collections on the account, NZGSTReturnOptions and
 * NZGSTReturnOptions_OutputTaxAccount, and each writes its own nullable key field. Loading and
 * change detection act only while services are supplied through the constructor or SetServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using ExceptionCodes = VALNEVIK.Huxley.API.ExceptionCodes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("NZGSTReturnOptions")]
	public class PNZGSTReturnOptions : IEFPresentationEntity
	{
		public PNZGSTReturnOptions()
		{
			_Account = null;
			_GSTOutputTaxAdjustmentAccount = null;
		}

		/// <summary>
		/// EF Core can bind the ILazyLoader parameter, so instances it creates load their accounts
		/// on first read.
		/// </summary>
		public PNZGSTReturnOptions(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if ( _RecordID != value )
				{
					SendPropertyChanging(); this._RecordID = value; SendPropertyChanged("RecordID");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// [Timestamp] marks a database-generated row version that EF Core checks for optimistic
		/// concurrency.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if ( _ChangeCtr != value )
				{
					SendPropertyChanging(); this._ChangeCtr = value; SendPropertyChanged("ChangeCtr");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LastReportingDate", TypeName="datetime")]
		public DateTime LastReportingDate
		{
			get
			{
				return _LastReportingDate;
			}
			set
			{
				if ( _LastReportingDate != value )
				{
					// The check follows the equality test and precedes the events. Assigning
					// default(DateTime) to an entity holding another date throws, because it lies
					// below SqlDateTime.MinValue, and nothing is stored.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value) throw new HuxleyDataException(ExceptionCodes.SqlDateTimeOutOfRange_10012_InvalidDateError, "Invalid Date", new object[]{value});
					SendPropertyChanging(); this._LastReportingDate = value; SendPropertyChanged("LastReportingDate");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Is13PeriodIncluded")]
		public Boolean Is13PeriodIncluded
		{
			get
			{
				return _Is13PeriodIncluded;
			}
			set
			{
				if ( _Is13PeriodIncluded != value )
				{
					SendPropertyChanging(); this._Is13PeriodIncluded = value; SendPropertyChanged("Is13PeriodIncluded");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ReportingFrequency")]
		public Int32 ReportingFrequency
		{
			get
			{
				return _ReportingFrequency;
			}
			set
			{
				if ( _ReportingFrequency != value )
				{
					SendPropertyChanging(); this._ReportingFrequency = value; SendPropertyChanged("ReportingFrequency");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ReportingBasis")]
		public Int32 ReportingBasis
		{
			get
			{
				return _ReportingBasis;
			}
			set
			{
				if ( _ReportingBasis != value )
				{
					SendPropertyChanging(); this._ReportingBasis = value; SendPropertyChanged("ReportingBasis");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Setting this key directly leaves _GSTOutputTaxAdjustmentAccount as it was; only the
		/// navigation setter keeps both in step.
		/// </summary>
		[Mapped]
		[Column("GSTOutputTaxAdjustmentAccountId")]
		public Int32? GSTOutputTaxAdjustmentAccountId
		{
			get
			{
				return _GSTOutputTaxAdjustmentAccountId;
			}
			set
			{
				if ( _GSTOutputTaxAdjustmentAccountId != value )
				{
					SendPropertyChanging(); this._GSTOutputTaxAdjustmentAccountId = value; SendPropertyChanged("GSTOutputTaxAdjustmentAccountId");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Setting this key directly does not touch _Account, which is the navigation that writes
		/// this field.
		/// </summary>
		[Mapped]
		[Column("GSTInputTaxAdjustmentAccountId")]
		public Int32? GSTInputTaxAdjustmentAccountId
		{
			get
			{
				return _GSTInputTaxAdjustmentAccountId;
			}
			set
			{
				if ( _GSTInputTaxAdjustmentAccountId != value )
				{
					SendPropertyChanging(); this._GSTInputTaxAdjustmentAccountId = value; SendPropertyChanged("GSTInputTaxAdjustmentAccountId");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Many to one navigation property
		/// </summary>
		[Mapped]
		public PAccount Account
		{
			// Each read asks the lazy loader to fill Account, then passes the current reference,
			// possibly null, to the load invoker.
			get
			{
				if(_LazyLoader != null) _LazyLoader.Load(this, "Account");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_Account);
				return _Account;
			}
			set
			{
				// Account is the navigation behind GSTInputTaxAdjustmentAccountId. Assigning an
				// account stores its RealId in that field and adds this object to the account's
				// NZGSTReturnOptions collection.
				PAccount oldValue = _Account;
				if ( oldValue != value )
				{
					SendPropertyChanging();
					if ( oldValue != null )
					{
						// The field is cleared before the removal. A callback from the collection
						// that sets Account to null then finds old and new equal and returns
						// without recursing.
						_Account = null;
						oldValue.NZGSTReturnOptions.Remove(this);
					}
					// The field is set before the add so that a callback assigning this same
					// account again finds nothing to change.
					_Account = value;
					if ( value != null )
					{
						value.NZGSTReturnOptions.Add(this);
						this._GSTInputTaxAdjustmentAccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						// This key is nullable, so unlinking stores null rather than 0, unlike a
						// required key.
						this._GSTInputTaxAdjustmentAccountId = default(Int32?);
					}
					SendPropertyChanged("Account");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Many to one navigation property
		/// </summary>
		[Mapped]
		public PAccount GSTOutputTaxAdjustmentAccount
		{
			get
			{
				if(_LazyLoader != null) _LazyLoader.Load(this, "GSTOutputTaxAdjustmentAccount");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_GSTOutputTaxAdjustmentAccount);
				return _GSTOutputTaxAdjustmentAccount;
			}
			set
			{
				// Works like Account, but pairs with the account's
				// NZGSTReturnOptions_OutputTaxAccount collection and
				// GSTOutputTaxAdjustmentAccountId. The separate collection keeps the two links to
				// one PAccount type apart.
				PAccount oldValue = _GSTOutputTaxAdjustmentAccount;
				if ( oldValue != value )
				{
					SendPropertyChanging();
					if ( oldValue != null )
					{
						_GSTOutputTaxAdjustmentAccount = null;
						oldValue.NZGSTReturnOptions_OutputTaxAccount.Remove(this);
					}
					_GSTOutputTaxAdjustmentAccount = value;
					if ( value != null )
					{
						value.NZGSTReturnOptions_OutputTaxAccount.Add(this);
						// The key is written to the field directly, so no
						// GSTOutputTaxAdjustmentAccountId events fire; only the navigation's
						// change is announced.
						this._GSTOutputTaxAdjustmentAccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._GSTOutputTaxAdjustmentAccountId = default(Int32?);
					}
					SendPropertyChanged("GSTOutputTaxAdjustmentAccount");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#region IEntityServices
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region IEntity
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// listeners cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Each factory is called only for an empty slot, so services already set stay until
		/// ClearServices.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if ( _LazyLoader == null ) _LazyLoader = lazyLoader();
			if ( _LoadInvoker == null ) _LoadInvoker = loadInvoker();
			if ( _ForceDetectChanges == null ) _ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if ( _ForceDetectChanges != null ) _ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Returns the key to 0 directly, with no events and no call to the change detector.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(Int32);
		}
		#endregion

		#region Internal Fields
		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		private DateTime _LastReportingDate;
		private Boolean _Is13PeriodIncluded;
		private Int32 _ReportingFrequency;
		private Int32 _ReportingBasis;
		private Int32? _GSTOutputTaxAdjustmentAccountId;
		private Int32? _GSTInputTaxAdjustmentAccountId;
		#endregion

		#region Navigation Properties
		private PAccount _Account;
		private PAccount _GSTOutputTaxAdjustmentAccount;
		#endregion
	}
}
