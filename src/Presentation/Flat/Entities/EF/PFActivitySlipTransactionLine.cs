/*
 * Represents one row of the ActivitySlipTransactionLine table as a change-notifying entity. It has
 * four decimal amounts and two parent references. Each amount is checked against a decimal(19,6)
 * conversion before it is stored, and a failed check throws HuxleyDataException before any event.
 * The ActivitySlipTransaction reference keeps a nullable foreign key, and the ActivitySlip
 * reference keeps a non-nullable one. Each reference setter updates the parent's
 * ActivitySlipTransactionLine collection. Lazy loading, load invocation and change detection come
 * from optional injected services, as in the parent entity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table(@"ActivitySlipTransactionLine")]
	public class PFActivitySlipTransactionLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		/// <summary>
		/// The same empty-name event argument object is shared by every PropertyChanging raise of
		/// this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
		private int _RecordID;
		private byte[] _ChangeCtr;
		private decimal? _Amount;
		private decimal? _Units;
		private decimal? _CostOfSale;
		private decimal _PaidToEmployeeAmount;
		private int? _ActivitySlipTransactionId;
		/// <summary>
		/// Unlike the transaction key, this foreign key is a plain int, so its unset state is 0
		/// rather than null.
		/// </summary>
		private int _ActivitySlipId;
		private PFActivitySlipTransaction _ActivitySlipTransaction;
		private PFActivitySlip _ActivitySlip;
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

        #region Constructors

        public PFActivitySlipTransactionLine()
        {    
			// This entity owns no collections, so construction only leaves both parent references
			// empty.
			_ActivitySlipTransaction = null;
			_ActivitySlip = null;
		}

		public PFActivitySlipTransactionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		
		#endregion

		#region Public Properties
		[Mapped, Key]
		[Column(@"RecordID")]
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
					_RecordID = value;
					SendPropertyChanged(@"RecordID");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped, Timestamp]
		[Column(@"ChangeCtr")]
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
					_ChangeCtr = value;
					SendPropertyChanged(@"ChangeCtr");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"Amount")]
		public decimal? Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				if (_Amount != value)
				{
					if (value.HasValue)
					{
						try
						{
                            // The converted value is discarded and the check only serves to throw.
                            // Precision 19 with scale 6 leaves 13 integer digits, so
                            // 10,000,000,000,000 overflows and throws. Extra decimals are rounded
                            // in the discarded copy: 1.2345678 passes and is stored with all its
                            // digits.
                            var sqlDecimal = new System.Data.SqlTypes.SqlDecimal(value.Value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
						}
                        catch (Exception ex)
                        {
                            // Any conversion failure is wrapped as a data error before
                            // PropertyChanging fires, so the old value stays in place.
                            throw new HuxleyDataException(ExceptionCodes.DataError, ex);
                        }
					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged(@"Amount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"Units")]
		public decimal? Units
		{
			get
			{
				return _Units;
			}
			set
			{
				if (_Units != value)
				{
					if (value.HasValue)
					{
						try
						{
                            var sqlDecimal = new System.Data.SqlTypes.SqlDecimal(value.Value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
						}
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataError, ex);
                        }
					}
					SendPropertyChanging();
					_Units = value;
					SendPropertyChanged(@"Units");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"CostOfSale")]
		public decimal? CostOfSale
		{
			get
			{
				return _CostOfSale;
			}
			set
			{
				if (_CostOfSale != value)
				{
					if (value.HasValue)
					{
						try
						{
                            var sqlDecimal = new System.Data.SqlTypes.SqlDecimal(value.Value);
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
						}
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataError, ex);
                        }
					}
					SendPropertyChanging();
					_CostOfSale = value;
					SendPropertyChanged(@"CostOfSale");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"PaidToEmployeeAmount")]
		public decimal PaidToEmployeeAmount
		{
			get
			{
				return _PaidToEmployeeAmount;
			}
			set
			{
				if (_PaidToEmployeeAmount != value)
				{
					// The property is not nullable, so every new value is checked, including zero.
					try
					{
                        var sqlDecimal = new System.Data.SqlTypes.SqlDecimal(value);
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(sqlDecimal, 19, 6);
					}
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataError, ex);
                    }
					SendPropertyChanging();
					_PaidToEmployeeAmount = value;
					SendPropertyChanged(@"PaidToEmployeeAmount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"ActivitySlipTransactionId")]
		public int? ActivitySlipTransactionId
		{
			get
			{
				return _ActivitySlipTransactionId;
			}
			set
			{
				if (_ActivitySlipTransactionId != value)
				{
					SendPropertyChanging();
					_ActivitySlipTransactionId = value;
					SendPropertyChanged(@"ActivitySlipTransactionId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column(@"ActivitySlipId")]
		public int ActivitySlipId
		{
			get
			{
				return _ActivitySlipId;
			}
			set
			{
				if (_ActivitySlipId != value)
				{
					SendPropertyChanging();
					_ActivitySlipId = value;
					SendPropertyChanged(@"ActivitySlipId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		#endregion
		
		#region Navigation Properties

		[Mapped]
		public PFActivitySlipTransaction ActivitySlipTransaction
		{
			get
			{
				// The lazy loader fills the reference before the load invoker sees it; with no
				// services the field is returned unchanged.
				if (_LazyLoader != null) _LazyLoader.Load(this, @"ActivitySlipTransaction");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_ActivitySlipTransaction);
				return _ActivitySlipTransaction;
			}
			set
			{
				if (_ActivitySlipTransaction != value)
				{
					SendPropertyChanging();
					var previousValue = _ActivitySlipTransaction;
					if (previousValue != null)
					{
						// The field is cleared before leaving the old parent's collection, so a
						// detach callback that sets this property back to null finds nothing to
						// change.
						_ActivitySlipTransaction = null;
						previousValue.ActivitySlipTransactionLine.Remove(this);
					}
					_ActivitySlipTransaction = value;
					if (value != null)
					{
						// Assigning the field first makes the parent's attach callback, which sets
						// this property to the same parent, a no-op instead of a recursive loop.
						value.ActivitySlipTransactionLine.Add(this);
                        // The key comes from the parent's RealId now, so a parent not yet saved
                        // yields 0 rather than its later database key.
                        _ActivitySlipTransactionId = (value as IEntityServices).RealId;
					}
					else
					{
						_ActivitySlipTransactionId = null;
					}
					SendPropertyChanged(@"ActivitySlipTransaction");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFActivitySlip ActivitySlip
		{
			get
			{
				if (_LazyLoader != null) _LazyLoader.Load(this, @"ActivitySlip");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(_ActivitySlip);
				return _ActivitySlip;
			}
			set
			{
				if (_ActivitySlip != value)
				{
					SendPropertyChanging();
					var previousValue = _ActivitySlip;
					if (previousValue != null)
					{
						_ActivitySlip = null;
						previousValue.ActivitySlipTransactionLine.Remove(this);
					}
					_ActivitySlip = value;
					if (value != null)
					{
						value.ActivitySlipTransactionLine.Add(this);
                        _ActivitySlipId = (value as IEntityServices).RealId;
					}
					else
					{
						// Removing the slip resets the key to 0 because the column type cannot
						// hold null.
						_ActivitySlipId = 0;
					}
					SendPropertyChanged(@"ActivitySlip");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        #endregion

        #region INotifyPropertyChanging/INotifyPropertyChanged Members
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The change notices are raised only when a handler is attached; the events are not
		/// serialized, so a deserialized copy starts without subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
				PropertyChanging(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion

   
		#region IEntityServices Explicit interface implementation

        /// <summary>
        /// IEntityServices.RealId
        /// Resolves the problem accessing the real RecordId field when the RecordId field
        /// is shadowed by a new RecordId property (declared using the new keyword) in
        /// an entity that implements the EntityIdReference base class.
        ///
        /// <see cref="VALNEVIK.Huxley.PresentationDomain.Client.Plugins.EntitiesLibrary.Entities.AccountData"/>  
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID; }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            // Factories are called only for empty slots, so services from the constructor or an
            // earlier call are kept.
            if (this._LazyLoader == null) this._LazyLoader = lazyLoader();
            if (this._LoadInvoker == null) this._LoadInvoker = loadInvoker();
            if (this._ForceDetectChanges == null) this._ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// This does nothing until a change detector has been supplied through SetServices.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
                this._ForceDetectChanges.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // The key is set to 0 through the field, so no PropertyChanged notice is raised and no
            // change detection is forced.
            this._RecordID = 0;
        }
        #endregion
    }
}
