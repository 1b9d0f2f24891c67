/*
 * Entity Framework Core entity classes for two kinds of business event: a transfer template with
 * two range-checked amounts and an optional card link, and a build-item event that owns two child
 * collections. Each scalar setter returns early on an unchanged value, raises
 * SendPropertyChanging, stores the field, raises SendPropertyChanged with the property name and
 * then calls ForceDetectChanges through IEntityServices. Navigation getters run the lazy loader
 * and load invoker, when present, before returning the field. Both constructors of each class set
 * _Type.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking; 
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Utilities.Context;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region PBaseTransferEventTemplate

	[Serializable]
	public class PBaseTransferEventTemplate: PBusinessEventTemplate
	{
		#region Type Ids

		/// <summary>
		/// Type codes 3 through 9; this class's constructor sets 3, and 9 is the code
		/// PBuildItemEvent sets.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<Int32> PBaseTransferEventTemplate_TypeIds = new List<Int32>() { 3, 4, 5, 6, 7, 8, 9 };

		#endregion

		#region Entity Properties and Members

		#region Amount (F)

		private Nullable<decimal> _Amount = default(Nullable<decimal>);

		[Mapped]
		[Column(@"Amount")]
		public Nullable<decimal> Amount 
		{
			get
			{
				return _Amount;
			}
			set
			{
				if (_Amount != value)
				{
				    // Null skips the range check and is stored as is.
				    if (value.HasValue)
				    {
				        try
				        {
                            // The result is discarded, because the call is only a check: it throws
                            // when the value does not fit precision 19, scale 6. That leaves 13
                            // digits before the point, so 9999999999999.5 passes and
                            // 10000000000000 fails.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				         }
				         catch(Exception sqlException)
				         {
				             // The check runs before SendPropertyChanging, so a rejected value
				             // leaves the field unchanged, raises no notification and surfaces as
				             // HuxleyDataException with DataOverflow, wrapping the original
				             // exception.
				             throw new HuxleyDataException(ExceptionCodes.DataOverflow, sqlException);
				         }
				     }
				
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region AmountForeign (F)

		private Nullable<decimal> _AmountForeign = default(Nullable<decimal>);

		[Mapped]
		[Column(@"AmountForeign")]
		public Nullable<decimal> AmountForeign 
		{
			get
			{
				return _AmountForeign;
			}
			set
			{
				if (_AmountForeign != value)
				{
				    if (value.HasValue)
				    {
				        try
				        {
                            // Same precision 19, scale 6 check as Amount.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
				         }
				         catch(Exception sqlException)
				         {
				             throw new HuxleyDataException(ExceptionCodes.DataOverflow, sqlException);
				         }
				     }
				
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region CardId (FK)

		private Nullable<Int32> _CardId = default(Nullable<Int32>);

		[Mapped]
		[Column(@"CardId")]
		public Nullable<Int32> CardId 
		{
			get
			{
				return _CardId;
			}
			set
			{
				// Setting CardId writes only the key field and leaves _Card as it is, so the two
				// can refer to different cards until one of them is set again.
				if (_CardId != value) {
					SendPropertyChanging();
					_CardId = value;
					SendPropertyChanged("CardId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Card (M:1)

		private PCard _Card = null;

		[Mapped]
		public PCard Card
		{
			get
			{
				// On each read, the lazy loader, if set, is asked to load Card for this entity,
				// and the current _Card is then handed to the load invoker.
				if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Card");
				if (_LoadInvoker != null)
				_LoadInvoker.Invoke(_Card);
				return _Card;
			}
			set
			{
				PCard oldValue = _Card;
				if (oldValue != value)
				{
				    SendPropertyChanging();
					if (oldValue != null)
					{
						// _Card is cleared before the old card's collection changes, so if that
						// removal sets Card to null on this entity, the setter finds the values
						// equal and does nothing more.
						_Card = null;
						oldValue.BusinessEventTemplate.Remove(this);
					}
					_Card = value;
					if (value != null) {
						value.BusinessEventTemplate.Add(this);
                        // The key comes from the card's RealId and is written straight to the
                        // field, bypassing the CardId setter, so only the Card notification is
                        // raised.
                        _CardId = (value as IEntityServices).RealId;
						}
					else {
						_CardId = null;
					}
					SendPropertyChanged("Card");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion


		#endregion
		#region Constructors

		public PBaseTransferEventTemplate()
		{
			_Card = null;
			_Type = 3;
		}

		/// <summary>
		/// Chained to this() so that _Card and _Type are set before the services are stored.
		/// </summary>
		public PBaseTransferEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
	}

	#endregion

	#region PBuildItemEvent

	[Serializable]
	public class PBuildItemEvent: PBusinessEvent
	{
		#region Type Ids

		[NonSerialized]
		public static int PBuildItemEvent_TypeId = 9;

		#endregion

		#region Entity Properties and Members

		#region IsDeposited (F)

		private Nullable<bool> _IsDeposited = default(Nullable<bool>);

		[Mapped]
		[Column(@"IsDeposited")]
		public Nullable<bool> IsDeposited 
		{
			get
			{
				return _IsDeposited;
			}
			set
			{
				if (_IsDeposited != value) {
					SendPropertyChanging();
					_IsDeposited = value;
					SendPropertyChanged("IsDeposited");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region BuildEventLine (1:M)

		/// <summary>
		/// Begins as the NotifyingHashSet that the constructor builds with attach_BuildEventLine
		/// and detach_BuildEventLine.
		/// </summary>
		private ICollection<PBuildItemEventLine> _BuildEventLine;

		[Mapped]
		public ICollection<PBuildItemEventLine> BuildEventLine
		{
			get
			{
				if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BuildEventLine");

				if (_LoadInvoker != null)
				{
				    _LoadInvoker.Invoke(_BuildEventLine);
				}
				return _BuildEventLine;
			}
			set
			{
				_BuildEventLine = value;
				// A replacement collection gets this entity's services only when it is a
				// NotifyingHashSet; any other ICollection is stored as is.
				if (value as NotifyingHashSet < PBuildItemEventLine > != null)
                    (value as NotifyingHashSet < PBuildItemEventLine >).InjectEntityServices(this);
				(this as IEntityServices).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Attach callback: raises SendPropertyChanging on this event, then points the line's
		/// BuildItemEvent back at it.
		/// </summary>
		private void attach_BuildEventLine(PBuildItemEventLine entity)
		{
			SendPropertyChanging();
			entity.BuildItemEvent = this;
		}
		/// <summary>
		/// Detach callback: clears the line's BuildItemEvent.
		/// </summary>
		private void detach_BuildEventLine(PBuildItemEventLine entity)
		{
			SendPropertyChanging();
			entity.BuildItemEvent = null;
		}

		#endregion

		#region CashReceiptEventBankDepositFromBuildItemLine (1:M)

		private ICollection<PCashReceiptEventBankDepositFromBuildItemLine> _CashReceiptEventBankDepositFromBuildItemLine;

		[Mapped]
		public ICollection<PCashReceiptEventBankDepositFromBuildItemLine> CashReceiptEventBankDepositFromBuildItemLine
		{
			get
			{
				if (_LazyLoader != null)
                    _LazyLoader.Load(this, "CashReceiptEventBankDepositFromBuildItemLine");

				if (_LoadInvoker != null)
				{
				    _LoadInvoker.Invoke(_CashReceiptEventBankDepositFromBuildItemLine);
				}
				return _CashReceiptEventBankDepositFromBuildItemLine;
			}
			set
			{
				_CashReceiptEventBankDepositFromBuildItemLine = value;
				if (value as NotifyingHashSet < PCashReceiptEventBankDepositFromBuildItemLine > != null)
                    (value as NotifyingHashSet < PCashReceiptEventBankDepositFromBuildItemLine >).InjectEntityServices(this);
				(this as IEntityServices).ForceDetectChanges();
			}
		}

		private void attach_CashReceiptEventBankDepositFromBuildItemLine(PCashReceiptEventBankDepositFromBuildItemLine entity)
		{
			SendPropertyChanging();
			// The back-reference on these lines is OriginalEvent.
			entity.OriginalEvent = this;
		}
		private void detach_CashReceiptEventBankDepositFromBuildItemLine(PCashReceiptEventBankDepositFromBuildItemLine entity)
		{
			SendPropertyChanging();
			entity.OriginalEvent = null;
		}

		#endregion


		#endregion
		#region Constructors

		public PBuildItemEvent()
		{
			// Each set receives this entity and its attach and detach methods, so membership
			// changes update the lines' back-references.
			_BuildEventLine = new NotifyingHashSet<PBuildItemEventLine>(this, attach_BuildEventLine, detach_BuildEventLine);
			_CashReceiptEventBankDepositFromBuildItemLine = new NotifyingHashSet<PCashReceiptEventBankDepositFromBuildItemLine>(this, attach_CashReceiptEventBankDepositFromBuildItemLine, detach_CashReceiptEventBankDepositFromBuildItemLine);
			_Type = 9;
		}

		public PBuildItemEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
	}

	#endregion
}
