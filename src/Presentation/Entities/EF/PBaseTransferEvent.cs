/*
 * Extends PBusinessEvent with the amount, allocation and foreign-key columns of transfer events,
 * plus navigations to an account and a card. Scalar setters follow the same pattern as the base
 * entity: change check, PropertyChanging, store, PropertyChanged, then forced change detection.
 * The decimal setters first check that the value fits a SQL decimal of precision 19 and scale 6,
 * and throw before any state changes if it does not. The Account and Card setters keep both sides
 * of the relationship in step: they remove this event from the old parent's collection, add it to
 * the new parent's collection and copy the parent's RealId into the matching foreign-key field.
 */
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PBaseTransferEvent : PBusinessEvent
	{
		int? _AccountId;
		decimal _CachedAmount;
		decimal _CachedAmountForeign;
		decimal _CachedTaxAmount;
		decimal _CachedTaxAmountForeign;
		int? _CardId;
		decimal _AllocatedAmount;
		decimal _AllocatedAmountForeign;
		int? _BFCreationRuleId;

		PAccount _Account;
		PCard _Card;

		/// <summary>
		/// Static list of fifteen type values, the first being 3, which is the value the
		/// constructor assigns to _Type; because it is static it is shared by all instances and is
		/// not part of any row.
		/// </summary>
		[NonSerialized] public static IEnumerable<int> PBaseTransferEvent_TypeIds = new List<int> { 3, 4, 5, 6, 7, 8, 11, 12, 13, 14, 15, 16, 17, 18, 19 };

		/// <summary>
		/// _Type is inherited from PBusinessEvent; a new instance starts with type 3 and no account
		/// or card.
		/// </summary>
		public PBaseTransferEvent()
		{
			this._Account = null;
			this._Card = null;

			_Type = 3;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so _Type is already 3 when the inherited
		/// loader and invoker fields are set.
		/// </summary>
		public PBaseTransferEvent(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

        /// <summary>
        /// Foreign key for Account. Assigning it directly runs the notify sequence but leaves
        /// _Account alone; the Account setter, in turn, writes _AccountId without raising AccountId
        /// events.
        /// </summary>
        [Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("AccountId")]
		public int? AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if (this._AccountId != value)
				{
					SendPropertyChanging();
					this._AccountId = value;
					SendPropertyChanged("AccountId");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CachedAmount")]
		public decimal CachedAmount
		{
			get
			{
				return this._CachedAmount;
			}
			set
			{
				if (_CachedAmount != value)
				{
					try
					{
						// Precision 19 with scale 6 leaves 13 digits before the decimal point, so
						// 10,000,000,000,000 (14 integer digits) cannot be converted and throws.
						// The converted result is discarded, and the field stores value as given.
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						// The failure is rethrown as a HuxleyDataException with code RoundingError
						// that wraps the original. Because this happens before
						// SendPropertyChanging, both the field and the listeners are left
						// untouched.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.RoundingError, ex);
					}
		
					SendPropertyChanging();
					this._CachedAmount = value;
					SendPropertyChanged("CachedAmount");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// Same 19,6 check and notify sequence as CachedAmount; CachedTaxAmount,
        /// CachedTaxAmountForeign, AllocatedAmount and AllocatedAmountForeign repeat it as well.
        /// </summary>
        [Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CachedAmountForeign")]
		public decimal CachedAmountForeign
		{
			get
			{
				return this._CachedAmountForeign;
			}
			set
			{
				if (_CachedAmountForeign != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.RoundingError, ex);
					}
		
					SendPropertyChanging();
					this._CachedAmountForeign = value;
					SendPropertyChanged("CachedAmountForeign");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CachedTaxAmount")]
		public decimal CachedTaxAmount
		{
			get
			{
				return this._CachedTaxAmount;
			}
			set
			{
				if (_CachedTaxAmount != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.RoundingError, ex);
					}
		
					SendPropertyChanging();
					this._CachedTaxAmount = value;
					SendPropertyChanged("CachedTaxAmount");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CachedTaxAmountForeign")]
		public decimal CachedTaxAmountForeign
		{
			get
			{
				return this._CachedTaxAmountForeign;
			}
			set
			{
				if (_CachedTaxAmountForeign != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.RoundingError, ex);
					}
		
					SendPropertyChanging();
					this._CachedTaxAmountForeign = value;
					SendPropertyChanged("CachedTaxAmountForeign");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// Foreign key for Card; the Card setter keeps it in step the same way the Account setter
        /// keeps AccountId.
        /// </summary>
        [Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CardId")]
		public int? CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if (this._CardId != value)
				{
					SendPropertyChanging();
					this._CardId = value;
					SendPropertyChanged("CardId");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("AllocatedAmount")]
		public decimal AllocatedAmount
		{
			get
			{
				return this._AllocatedAmount;
			}
			set
			{
				if (_AllocatedAmount != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.RoundingError, ex);
					}
		
					SendPropertyChanging();
					this._AllocatedAmount = value;
					SendPropertyChanged("AllocatedAmount");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("AllocatedAmountForeign")]
		public decimal AllocatedAmountForeign
		{
			get
			{
				return this._AllocatedAmountForeign;
			}
			set
			{
				if (_AllocatedAmountForeign != value)
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal test = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.RoundingError, ex);
					}
		
					SendPropertyChanging();
					this._AllocatedAmountForeign = value;
					SendPropertyChanged("AllocatedAmountForeign");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("BFCreationRuleId")]
		public int? BFCreationRuleId
		{
			get
			{
				return this._BFCreationRuleId;
			}
			set
			{
				if (this._BFCreationRuleId != value)
				{
					SendPropertyChanging();
					this._BFCreationRuleId = value;
					SendPropertyChanged("BFCreationRuleId");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
		public PAccount Account
		{
			get
			{
				_LazyLoader?.Load(this, @"Account");
				_LoadInvoker?.Invoke(_Account);
	
				return _Account;
			}
			set
			{
				// Compares by reference, so assigning the same account again does nothing.
				var previousValue = this._Account;
				if (!object.ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
		
					if (previousValue != null)
					{
						// _Account is cleared before Remove, and the new value is stored before
						// Add. If the collection calls back into this setter with the value it
						// already holds, the reference check then returns at once instead of
						// repeating the work.
						_Account = null;
						previousValue.BusinessEvent.Remove(this);
					}
		
					_Account = value;
		
					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// The key is taken from the account's RealId at this moment and written to
						// the field directly, so no AccountId events are raised; a null account
						// sets the key to null.
						_AccountId = (value as VALNEVIK.Huxley.Utilities.Context.IEntityServices).RealId;
					}
					else
					{
						_AccountId = default(int?);
					}
		
					// PropertyChanged is raised only for Account, after both sides of the link and
					// the key are updated.
					SendPropertyChanged("Account");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}

        [Mapped]
		public PCard Card
		{
			get
			{
				_LazyLoader?.Load(this, @"Card");
				_LoadInvoker?.Invoke(_Card);
	
				return _Card;
			}
			set
			{
				var previousValue = this._Card;
				if (!object.ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
		
					if (previousValue != null)
					{
						_Card = null;
						// Card keeps its events in a collection named BaseTransferEvent, whereas
						// PAccount's collection is named BusinessEvent.
						previousValue.BaseTransferEvent.Remove(this);
					}
		
					_Card = value;
		
					if (value != null)
					{
						value.BaseTransferEvent.Add(this);
						_CardId = (value as VALNEVIK.Huxley.Utilities.Context.IEntityServices).RealId;
					}
					else
					{
						_CardId = default(int?);
					}
		
					SendPropertyChanged("Card");
					(this as VALNEVIK.Huxley.Utilities.Context.IEntityServices).ForceDetectChanges();
				}
			}
		}
	}
}
