/*
 * Maps a row of the NZGSTReturnOptions table to an Entity Framework Core entity holding a
 * reporting date, a flag, two integer codes and two optional account keys. Every scalar setter
 * ignores a same-value write; otherwise it raises PropertyChanging, stores the field, raises
 * PropertyChanged and requests change detection. Two navigations of type PFAccount keep each side
 * in step. GSTOutputTaxAdjustmentAccount pairs with GSTOutputTaxAdjustmentAccountId and the
 * account's NZGSTReturnOptions_OutputTaxAccount collection. Account pairs with
 * GSTInputTaxAdjustmentAccountId and the account's NZGSTReturnOptions collection. The lazy loader,
 * load invoker and change detector are fields filled by the constructor or SetServices and cleared
 * by ClearServices.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Table("NZGSTReturnOptions")]
    [Serializable()]
    public class PFNZGSTReturnOptions : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event, so
        /// listeners never learn which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _RecordID;
        private byte[] _ChangeCtr;
        private System.DateTime _LastReportingDate;
        private bool _Is13PeriodIncluded;
        private int _ReportingFrequency;
        private int _ReportingBasis;
        /// <summary>
        /// Null means no account is linked. The navigation setters write these fields directly,
        /// either to the linked account's key or back to null, without raising events for these
        /// properties.
        /// </summary>
        private System.Nullable<int> _GSTOutputTaxAdjustmentAccountId;
        private System.Nullable<int> _GSTInputTaxAdjustmentAccountId;
        private PFAccount _GSTOutputTaxAdjustmentAccount;
        private PFAccount _Account;
    
        /// <summary>
        /// The services are NonSerialized, so a deserialized instance has none until SetServices
        /// supplies them.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        public PFNZGSTReturnOptions()
        {
            _GSTOutputTaxAdjustmentAccount = null;
            _Account = null;
        }

        /// <summary>
        /// Runs the parameterless constructor first so both navigations start as null; the change
        /// detector is not set here, only through SetServices.
        /// </summary>
        public PFNZGSTReturnOptions(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }



        #region "IPresentationEntity Properties"
        [Mapped]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // A same-value write returns early, so no events fire and change detection is not
                // requested.
                if ((_RecordID != value))
                {
					SendPropertyChanging();
                    _RecordID = value;
                    this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Byte arrays compare by reference here, so a new array with identical bytes still
                // counts as a change.
                if ((_ChangeCtr != value))
                {
					SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LastReportingDate", TypeName="datetime")]
        public System.DateTime LastReportingDate
        {
            get
            {
                return _LastReportingDate;
            }
            set
            {
                if ((_LastReportingDate != value))
                {
					// Dates outside the range SqlDateTime allows throw before any event or field
					// change; default(DateTime) is below SqlDateTime.MinValue and is rejected. A
					// write equal to the stored value returns earlier and is never checked.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) {
						throw new HuxleyDataException(ExceptionCodes.DataMessageInvalidDate, "Invalid Date", new object[] {value});
					}
					SendPropertyChanging();
                    _LastReportingDate = value;
                    this.SendPropertyChanged("LastReportingDate");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Is13PeriodIncluded")]
        public bool Is13PeriodIncluded
        {
            get
            {
                return _Is13PeriodIncluded;
            }
            set
            {
                if ((_Is13PeriodIncluded != value))
                {
					SendPropertyChanging();
                    _Is13PeriodIncluded = value;
                    this.SendPropertyChanged("Is13PeriodIncluded");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ReportingFrequency")]
        public int ReportingFrequency
        {
            get
            {
                return _ReportingFrequency;
            }
            set
            {
                // Any int is stored as given; unlike the date setter, no range check is made.
                if ((_ReportingFrequency != value))
                {
					SendPropertyChanging();
                    _ReportingFrequency = value;
                    this.SendPropertyChanged("ReportingFrequency");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ReportingBasis")]
        public int ReportingBasis
        {
            get
            {
                return _ReportingBasis;
            }
            set
            {
                if ((_ReportingBasis != value))
                {
					SendPropertyChanging();
                    _ReportingBasis = value;
                    this.SendPropertyChanged("ReportingBasis");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("GSTOutputTaxAdjustmentAccountId")]
        public System.Nullable<int> GSTOutputTaxAdjustmentAccountId
        {
            get
            {
                return _GSTOutputTaxAdjustmentAccountId;
            }
            set
            {
                // The lifted comparison treats two nulls as equal, so clearing an already null key
                // raises nothing, while null against 5 counts as a change.
                if ((_GSTOutputTaxAdjustmentAccountId != value))
                {
					SendPropertyChanging();
                    _GSTOutputTaxAdjustmentAccountId = value;
                    this.SendPropertyChanged("GSTOutputTaxAdjustmentAccountId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("GSTInputTaxAdjustmentAccountId")]
        public System.Nullable<int> GSTInputTaxAdjustmentAccountId
        {
            get
            {
                return _GSTInputTaxAdjustmentAccountId;
            }
            set
            {
                if ((_GSTInputTaxAdjustmentAccountId != value))
                {
					SendPropertyChanging();
                    _GSTInputTaxAdjustmentAccountId = value;
                    this.SendPropertyChanged("GSTInputTaxAdjustmentAccountId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFAccount GSTOutputTaxAdjustmentAccount
        {
            get
            {
				// Loads the navigation through the EF Core lazy loader if one is set, then passes
				// the field to the load invoker before returning it.
				_LazyLoader?.Load(this, "GSTOutputTaxAdjustmentAccount");

				_LoadInvoker?.Invoke(_GSTOutputTaxAdjustmentAccount);
                return _GSTOutputTaxAdjustmentAccount;
            }
            set
            {
				PFAccount previousValue = _GSTOutputTaxAdjustmentAccount;
                if ((previousValue != value))
                {
					SendPropertyChanging();
					// Clearing the field before Remove means any call back into this setter during
					// removal sees no previous value and, given null, returns at once.
					if (previousValue != null)
					{
						_GSTOutputTaxAdjustmentAccount = null;
						previousValue.NZGSTReturnOptions_OutputTaxAccount.Remove(this);
					}

                    // The new account is stored before Add, so a call back into this setter with
                    // the same account finds it already set and stops.
                    _GSTOutputTaxAdjustmentAccount = value;

					if (value != null)
					{
						value.NZGSTReturnOptions_OutputTaxAccount.Add(this);
						// The output key mirrors the account's RealId; an account with RecordID 17
						// sets GSTOutputTaxAdjustmentAccountId to 17.
						_GSTOutputTaxAdjustmentAccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						// default(int?) is null, so unlinking clears the key rather than setting
						// it to 0.
						_GSTOutputTaxAdjustmentAccountId = default(int?);
					}

                    this.SendPropertyChanged("GSTOutputTaxAdjustmentAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFAccount Account
        {
            get
            {
				// Same loading order as the output-tax navigation: lazy load by name first, then
				// the load invoker.
				_LazyLoader?.Load(this, "Account");

				_LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
				PFAccount previousValue = _Account;
                if ((previousValue != value))
                {
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Account = null;
						// Account is tracked through the account's NZGSTReturnOptions collection,
						// separate from the output-tax collection, so one account can hold this
						// entity in both.
						previousValue.NZGSTReturnOptions.Remove(this);
					}

                    _Account = value;

					if (value != null)
					{
						value.NZGSTReturnOptions.Add(this);
						// This navigation writes GSTInputTaxAdjustmentAccountId; linking an
						// account with RecordID 9 sets that key to 9 and leaves the output key
						// untouched.
						_GSTInputTaxAdjustmentAccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_GSTInputTaxAdjustmentAccountId = default(int?);
					}

                    this.SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }



        #endregion


        #region "IEntityServices"
        /// <summary>
        /// Returns the primary key so navigation setters elsewhere can copy it into their foreign
        /// key fields.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            } 
        }
        #endregion

        #region INotifyPropertyChanging Members

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (((this.PropertyChanging != null)))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
			// Each service is created only when its field is still null, so services already
			// present are kept and their factories are not called.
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

		void IEntityServices.ClearServices()
		{
			// After this, getters skip lazy loading and ForceDetectChanges does nothing until
			// services are set again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

        void IEntityServices.ForceDetectChanges()
        {
			// The null-conditional call keeps setters working when no detector is attached.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
        {
			// Resets the key directly without using the RecordID setter, so no events fire and no
			// change detection is requested.
			_RecordID = default(int);
		}
    }
}
