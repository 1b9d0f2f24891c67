/*
 * Maps a FormPaymentSettings row, holding direct-deposit, mail and PayId switches with their text
 * details, and an optional link to a PFBankingDetails record. Scalar setters compare the value,
 * raise PropertyChanging, store it, raise PropertyChanged, then forward to the change-detection
 * service when one is set. The BankingDetails navigation keeps three things in step: its own
 * backing field, the parent's FormPaymentSettings collection and the BankingDetailsId foreign key.
 * Its getter first calls the lazy loader and load invoker, which are present only after
 * construction with services or a call to SetServices.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable()]
	[Table("FormPaymentSettings")]
	public class PFFormPaymentSettings : IEFFlatPresentationEntity
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private bool _EnableDirectDeposit;
		private bool _EnableMail;
		private String _BankNumber;
		private String _AccountNumber;
		private String _AccountName;
		private String _BankName;
		private bool _EnablePayId;
		private String _PayIdValue;
		private int _PayIdTypeEnum;
		/// <summary>
		/// Nullable, so a settings row can exist without banking details; it becomes null whenever
		/// the BankingDetails navigation is set to null.
		/// </summary>
		private int? _BankingDetailsId;
		private PFBankingDetails _BankingDetails;
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFFormPaymentSettings()
		{
			// The navigation starts empty and stays null until it is assigned or loaded.
			_BankingDetails = null;
		}

		public PFFormPaymentSettings(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Only the loading services are taken here; the change-detection service can arrive
			// only through SetServices.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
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
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}

		/// <summary>
		/// After this, the BankingDetails getter returns only what is already in the field, and
		/// setters no longer force change detection.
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
			_RecordID = 0;
		}

		int IEntityServices.RealId => _RecordID;

		[Mapped]
		[Column("EnableDirectDeposit")]
		public bool EnableDirectDeposit
		{
			get { return _EnableDirectDeposit; }
			set
			{
				if (_EnableDirectDeposit != value)
				{
					SendPropertyChanging();
					_EnableDirectDeposit = value;
					SendPropertyChanged("EnableDirectDeposit");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("EnableMail")]
		public bool EnableMail
		{
			get { return _EnableMail; }
			set
			{
				if (_EnableMail != value)
				{
					SendPropertyChanging();
					_EnableMail = value;
					SendPropertyChanged("EnableMail");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// StringLength(255) declares a 255-character maximum for the column and for validation;
		/// the setter itself does not enforce it.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("BankNumber")]
		public string BankNumber
		{
			get { return _BankNumber; }
			set
			{
				if (_BankNumber != value)
				{
					SendPropertyChanging();
					_BankNumber = value;
					SendPropertyChanged("BankNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("AccountNumber")]
		public string AccountNumber
		{
			get { return _AccountNumber; }
			set
			{
				if (_AccountNumber != value)
				{
					SendPropertyChanging();
					_AccountNumber = value;
					SendPropertyChanged("AccountNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("AccountName")]
		public string AccountName
		{
			get { return _AccountName; }
			set
			{
				if (_AccountName != value)
				{
					SendPropertyChanging();
					_AccountName = value;
					SendPropertyChanged("AccountName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("BankName")]
		public string BankName
		{
			get { return _BankName; }
			set
			{
				if (_BankName != value)
				{
					SendPropertyChanging();
					_BankName = value;
					SendPropertyChanged("BankName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("EnablePayId")]
		public bool EnablePayId
		{
			get { return _EnablePayId; }
			set
			{
				if (_EnablePayId != value)
				{
					SendPropertyChanging();
					_EnablePayId = value;
					SendPropertyChanged("EnablePayId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("PayIdValue")]
		public string PayIdValue
		{
			get { return _PayIdValue; }
			set
			{
				if (_PayIdValue != value)
				{
					SendPropertyChanging();
					_PayIdValue = value;
					SendPropertyChanged("PayIdValue");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("PayIdTypeEnum")]
		public int PayIdTypeEnum
		{
			get { return _PayIdTypeEnum; }
			set
			{
				if (_PayIdTypeEnum != value)
				{
					SendPropertyChanging();
					_PayIdTypeEnum = value;
					SendPropertyChanged("PayIdTypeEnum");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("BankingDetailsId")]
		public int? BankingDetailsId
		{
			get { return _BankingDetailsId; }
			set
			{
				// Comparing two int? values is true when one is null and the other is not, so
				// switching between null and 0 counts as a change.
				if (_BankingDetailsId != value)
				{
					SendPropertyChanging();
					_BankingDetailsId = value;
					SendPropertyChanged("BankingDetailsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFBankingDetails BankingDetails
		{
			get 
			{
				// Loads the navigation by name before the field is read, so the first access can
				// query the store; with no lazy loader, the field is returned as it is.
				_LazyLoader?.Load(this, nameof(BankingDetails));
                // Receives the current value after loading; it may be null when no banking details
                // are linked.
                _LoadInvoker?.Invoke(_BankingDetails);
                return _BankingDetails;
			}
			set
			{
				var oldValue = _BankingDetails;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is cleared before this entity is removed from the old parent's
						// collection, so during that removal this entity no longer refers to the
						// old parent.
						_BankingDetails = null;
						oldValue.FormPaymentSettings.Remove(this);
					}
					_BankingDetails = value;
					if (value != null)
					{
						value.FormPaymentSettings.Add(this);
						// The foreign key is written straight to its field from the parent's
						// RealId, bypassing the BankingDetailsId setter, so no BankingDetailsId
						// event fires; for example, a parent whose RealId is 42 gives
						// BankingDetailsId 42.
						_BankingDetailsId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the navigation also sets the key to null, so the key and the
						// navigation both show no link.
						_BankingDetailsId = default(int?);
					}
					// Only one PropertyChanged is raised, naming BankingDetails, even though
					// BankingDetailsId may have changed too.
					SendPropertyChanged("BankingDetails");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	} //class FormPaymentSettings
}
