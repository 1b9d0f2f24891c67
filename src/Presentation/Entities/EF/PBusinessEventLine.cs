/*
 * Maps one row of the BusinessEventLine table as a change-notifying entity that references an
 * account, a job and a tax transaction and owns a set of PSuperPortalEventLineInfo children.
 * Scalar setters act only on a differing value. They validate where needed, raise
 * PropertyChanging, store the field, raise PropertyChanged, then request change detection. Each
 * reference navigation keeps the target's BusinessEventLine collection and this row's key field in
 * step. The child set calls back into attach and detach, which point each child at this line. Type
 * is fixed at construction; changing it through the property throws.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	[Serializable]
	[Table("BusinessEventLine")]	
	public class PBusinessEventLine : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{		
		/// <summary>
		/// Static list shared by all instances; it includes 1, the value the constructor gives
		/// _Type.
		/// </summary>
		[NonSerialized]public static IEnumerable<int> PBusinessEventLine_TypeIds = new List<int>{1,2,3,4,5,6,7,8,9,10,11,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,31,32,33,34,35,36,37,38,39,40,41,42,43,44,45,46,47,48,49,50,51,52,53,54,55,56,57,58,59,60,61,62,63,64,65,66,67,68,69,70,71,72,73,74,75,76,77,78,79,80,81,82,83,84,85};	

		#region Private Fields

		/// <summary>
		/// Protected, unlike most fields, so a derived class can write the key and type directly;
		/// writing _Type this way is the only route past the Type setter's throw.
		/// </summary>
		protected Int32 _RecordID;
		private Byte[] _ChangeCtr;
		protected Int32 _Type;
		private Int32? _AccountId;
		private Decimal? _Amount;
		private Decimal? _AmountForeign;
		private Int32? _JobId;
		private String _Description;
		private Int32? _TaxTransactionId;
		private DateTime? _Date;
		private Int32 _LineNumber;
		private PAccount _Account;
		private PJob _Job;
		private PTaxTransaction _TaxTransaction;
		private ICollection<PSuperPortalEventLineInfo> _SuperPortalEventLineInfo;

		#endregion	
		
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		//ORM SUPPORT BEGIN

		/*NonSerialized attackes from having net serialzation attempt to send lazy loaders accross network or session boundaries*/
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

        #region Constructors

        public PBusinessEventLine() : base()
        {
			
		Account = null;
		Job = null;
		TaxTransaction = null;
		// The attach and detach callbacks are bound to this set only; a collection later assigned
		// through SuperPortalEventLineInfo keeps whatever wiring it was built with.
		_SuperPortalEventLineInfo = new NotifyingHashSet<PSuperPortalEventLineInfo>(this,attach_SuperPortalEventLineInfo,detach_SuperPortalEventLineInfo);
		// Written through the field because the setter would throw: a new instance holds 0, and 1
		// differs from it.
		_Type = 1;
			
	    }
		
		/// <summary>
		/// Only the loader and invoker are stored; change detection stays off until SetServices
		/// supplies its service.
		/// </summary>
		public PBusinessEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
        }
		#endregion
		
		[Mapped]
		[Key]		[Column("RecordID")]
		public Int32 RecordID
		{
			get { return _RecordID; }
			set
			{
				if(_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Timestamp]		[Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Reference comparison: a new array with the same bytes is treated as changed.
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Type")]
		public Int32 Type
		{
			get { return _Type; }
			set
			{
				// Any differing value throws InvalidDiscriminatorValue before any event or store;
				// assigning the current value is silently accepted. Example: on a new line, Type =
				// 1 passes and Type = 2 throws.
				if(_Type != value)
				{
					throw new HuxleyDataException(ExceptionCodes.InvalidDiscriminatorValue, "Invalid Discriminator Value", value);
				}
			}
		}
		
		[Mapped]
		[Column("AccountId")]
		public Int32? AccountId
		{
			get { return _AccountId; }
			set
			{
				// Changing the key here leaves _Account untouched; the same holds for JobId with
				// _Job and TaxTransactionId with _TaxTransaction.
				if(_AccountId != value)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Amount")]
		public Decimal? Amount
		{
			get { return _Amount; }
			set
			{
				if(_Amount != value)
				{
					// Only failure of the conversion matters; its result is discarded and the
					// original value is stored. A value needing more than 13 digits before the
					// point cannot fit precision 19, scale 6. Any exception is rethrown as
					// DataValidationError before events fire, and null skips the check.
					if (value != null) { try { SqlDecimal.ConvertToPrecScale(value.Value, 19, 6); } catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.DataValidationError, ex); } }
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("AmountForeign")]
		public Decimal? AmountForeign
		{
			get { return _AmountForeign; }
			set
			{
				if(_AmountForeign != value)
				{
					// Same precision 19, scale 6 check as Amount.
					if (value != null) { try { SqlDecimal.ConvertToPrecScale(value.Value, 19, 6); } catch (Exception ex) { throw new HuxleyDataException(ExceptionCodes.DataValidationError, ex); } }
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("JobId")]
		public Int32? JobId
		{
			get { return _JobId; }
			set
			{
				if(_JobId != value)
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(1000)]		[Column("Description")]
		public String Description
		{
			get { return _Description; }
			set
			{
				if(_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("TaxTransactionId")]
		public Int32? TaxTransactionId
		{
			get { return _TaxTransactionId; }
			set
			{
				if(_TaxTransactionId != value)
				{
					SendPropertyChanging();
					_TaxTransactionId = value;
					SendPropertyChanged("TaxTransactionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Date", TypeName = "datetime")]
		public DateTime? Date
		{
			get { return _Date; }
			set
			{
				if(_Date != value)
				{
					// Null skips the range check; non-null values outside the SQL Server datetime
					// range throw before any event fires.
					if (value != null) {if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value) {throw new HuxleyDataException(ExceptionCodes.DataValidationError, "Invalid Date", value);}}
					SendPropertyChanging();
					_Date = value;
					SendPropertyChanged("Date");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("LineNumber")]
		public Int32 LineNumber
		{
			get { return _LineNumber; }
			set
			{
				if(_LineNumber != value)
				{
					SendPropertyChanging();
					_LineNumber = value;
					SendPropertyChanged("LineNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		
		/// <summary>
		/// Clears the field before removing this line from the old account's collection, so a
		/// callback setting Account to null finds no change. The new account's RealId is then
		/// copied into _AccountId without AccountId's events. A null account sets _AccountId to
		/// null rather than 0.
		/// </summary>
		[Mapped]		public PAccount Account{			get {				_LazyLoader?.Load(this, "Account");
				_LoadInvoker?.Invoke(_Account);				return _Account;			}			set
			{				var previousValue = _Account;				if (previousValue != value)				{					SendPropertyChanging();					if (previousValue != null)					{						_Account = null;												previousValue.BusinessEventLine.Remove(this);					}					_Account = value;					if (value != null)					{						value.BusinessEventLine.Add(this);						_AccountId = ((IEntityServices)value).RealId;					}					else					{						_AccountId = null;					}					SendPropertyChanged("Account");					((IEntityServices)this).ForceDetectChanges();				}			}		} 
		
		/// <summary>
		/// Mirrors Account, keeping _JobId and the job's BusinessEventLine collection in step.
		/// </summary>
		[Mapped]		public PJob Job{			get {				_LazyLoader?.Load(this, "Job");
				_LoadInvoker?.Invoke(_Job);				return _Job;			}			set
			{				var previousValue = _Job;				if (previousValue != value)				{					SendPropertyChanging();					if (previousValue != null)					{						_Job = null;												previousValue.BusinessEventLine.Remove(this);					}					_Job = value;					if (value != null)					{						value.BusinessEventLine.Add(this);						_JobId = ((IEntityServices)value).RealId;					}					else					{						_JobId = null;					}					SendPropertyChanged("Job");					((IEntityServices)this).ForceDetectChanges();				}			}		} 
		
		/// <summary>
		/// Mirrors Account for the tax transaction and _TaxTransactionId.
		/// </summary>
		[Mapped]		public PTaxTransaction TaxTransaction{			get {				_LazyLoader?.Load(this, "TaxTransaction");
				_LoadInvoker?.Invoke(_TaxTransaction);				return _TaxTransaction;			}			set
			{				var previousValue = _TaxTransaction;				if (previousValue != value)				{					SendPropertyChanging();					if (previousValue != null)					{						_TaxTransaction = null;												previousValue.BusinessEventLine.Remove(this);					}					_TaxTransaction = value;					if (value != null)					{						value.BusinessEventLine.Add(this);						_TaxTransactionId = ((IEntityServices)value).RealId;					}					else					{						_TaxTransactionId = null;					}					SendPropertyChanged("TaxTransaction");					((IEntityServices)this).ForceDetectChanges();				}			}		} 
		
		/// <summary>
		/// Unlike the other setters, this one has no equality check and raises neither
		/// PropertyChanging nor PropertyChanged. A NotifyingHashSet receives this entity's
		/// services, and any other collection is stored without them. Change detection is requested
		/// in both cases.
		/// </summary>
		[Mapped]		public ICollection<PSuperPortalEventLineInfo> SuperPortalEventLineInfo{			get {				_LazyLoader?.Load(this, "SuperPortalEventLineInfo");				_LoadInvoker?.Invoke(_SuperPortalEventLineInfo);				return _SuperPortalEventLineInfo;			}			set
			{				_SuperPortalEventLineInfo = value;	if (value as NotifyingHashSet<PSuperPortalEventLineInfo> != null)	{		(value as NotifyingHashSet<PSuperPortalEventLineInfo>).InjectEntityServices(this);	}				((IEntityServices)this).ForceDetectChanges();			}		} 
		#region IHuxEntityState Members
		// not NotMapped because the ORM needs to see it
		Int32 IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		#endregion

		#region INotifyPropertyChanging, INotifyPropertyChanged Members

		// Placed on dependant entities when the relationship changes on parent
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		// Placed on root entities when any tracked value changes
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
	    #region attach_and_detach dependent entities when reverse dependencies change
		/// <summary>
		/// Announces PropertyChanging on this line, then sets the child's BusinessEventLine
		/// navigation to it; PropertyChanged is not raised here.
		/// </summary>
		private void attach_SuperPortalEventLineInfo(PSuperPortalEventLineInfo entity)
		{
			SendPropertyChanging();
			entity.BusinessEventLine = this;
		}

		/// <summary>
		/// Counterpart of attach: the child's navigation becomes null, again announcing only
		/// PropertyChanging.
		/// </summary>
		private void detach_SuperPortalEventLineInfo(PSuperPortalEventLineInfo entity)
		{
			SendPropertyChanging();
			entity.BusinessEventLine = null;
		}
		#endregion
		
		#region IHuxEntityServices Members
		/// <summary>
		/// Fills only null slots, so services given to the constructor are kept and factories run
		/// just for missing ones.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Drops all three services; reads then skip loading and setters skip change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}
		#endregion
	}
}
