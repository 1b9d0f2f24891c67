/*
 * Represents a bank deposit line of a cash receipt whose origin is a general accounting event,
 * stored as the nullable OriginalEventId column and the OriginalEvent reference. Changing the
 * reference takes this line out of the old event's
 * CashReceiptEventBankDepositFromGeneralAccountingLine collection, puts it into the new event's,
 * and sets OriginalEventId from the new event's RealId, or to null. Changing OriginalEventId by
 * itself updates only the number and its notices.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'CashReceiptEventBankDepositFromGeneralAccountingLine'.<br/><br/>
	/// </summary>
	[global::System.Serializable]
	public class PCashReceiptEventBankDepositFromGeneralAccountingLine : VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventBankDepositLine
	{
		// Member variables

		private global::System.Nullable<global::System.Int32> _OriginalEventId;
		private VALNEVIK.Huxley.Presentation.Entities.EF.PGeneralAccountingEvent _OriginalEvent;

		public PCashReceiptEventBankDepositFromGeneralAccountingLine() : base()
		{
			this.SetInitialValues();
		}

		/// <summary>
		/// Entity Framework Core can pass its lazy loader here. The chained parameterless
		/// constructor has already run SetInitialValues.
		/// </summary>
		public PCashReceiptEventBankDepositFromGeneralAccountingLine(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// The 'OriginalEventId' property.<br/>
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("OriginalEventId")]
		public global::System.Nullable<global::System.Int32> OriginalEventId
		{
			get
			{
				return this._OriginalEventId;
			}
			// Only a real change raises notices: 11 over 11 is ignored, while null over 11 is
			// applied.
			set
			{
				global::System.Nullable<global::System.Int32> oldValue = this._OriginalEventId;
				global::System.Nullable<global::System.Int32> newValue = value;
				if (oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._OriginalEventId = value;
					this.SendPropertyChanged("OriginalEventId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'OriginalEvent' property.<br/>
		/// Many-to-one relationship to 'PGeneralAccountingEvent'.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Entities.EF.PGeneralAccountingEvent OriginalEvent
		{
			// The loader call comes before the invoker call, so the invoker works on the loaded
			// reference.
			get
			{
				if(this._LazyLoader != null) this._LazyLoader.Load(this, "OriginalEvent");
				this._LoadInvoker?.Invoke(this._OriginalEvent);
				return this._OriginalEvent;
			}
			set
			{
				VALNEVIK.Huxley.Presentation.Entities.EF.PGeneralAccountingEvent oldValue = this._OriginalEvent;
				VALNEVIK.Huxley.Presentation.Entities.EF.PGeneralAccountingEvent newValue = value;
				if(oldValue != newValue)
				{
					this.SendPropertyChanging();

					// When replacing an event, the line leaves the old collection before it joins
					// the new one.
					if (oldValue != null)
					{
						// Nulled ahead of Remove so any call back into this setter meets null on
						// both sides.
						this._OriginalEvent = null;
						oldValue.CashReceiptEventBankDepositFromGeneralAccountingLine.Remove(this);
					}

					this._OriginalEvent = value;


					if (value != null)
					{
						value.CashReceiptEventBankDepositFromGeneralAccountingLine.Add(this);
						// RealId is read from the new event after the add. Example: an event with
						// RealId 5 sets OriginalEventId to 5.
						this._OriginalEventId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						this._OriginalEventId = default(global::System.Nullable<global::System.Int32>);
					}
					// The changed notice follows the id update, so handlers read a matching
					// OriginalEventId.
					this.SendPropertyChanged("OriginalEvent");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private void SetInitialValues()
		{
			this._OriginalEvent = null;
			this._Type = (int)VALNEVIK.Huxley.Presentation.Entities.EntityType.CashReceiptEventBankDepositFromGeneralAccountingLine;
		}

		/// <summary>
		/// A public, writable static holding this type's number; it is not read anywhere in the
		/// shown code.
		/// </summary>
		[global::System.NonSerialized]
		public static int PCashReceiptEventBankDepositFromGeneralAccountingLine_TypeId = 52;
	}
}
#pragma warning restore 1591
