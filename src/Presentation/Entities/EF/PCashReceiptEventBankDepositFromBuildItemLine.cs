/*
 * Represents a bank deposit line of a cash receipt whose origin is a build item event, stored both
 * as the nullable OriginalEventId column and as the OriginalEvent reference. Setting the reference
 * keeps both in step with the event side: the old event's
 * CashReceiptEventBankDepositFromBuildItemLine collection loses this line, the new event's gains
 * it, and OriginalEventId takes the new event's RealId. Setting OriginalEventId alone changes only
 * the number.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'CashReceiptEventBankDepositFromBuildItemLine'.<br/><br/>
	/// </summary>
	[global::System.Serializable]
	public class PCashReceiptEventBankDepositFromBuildItemLine : VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventBankDepositLine
	{
		// Member variables

		private global::System.Nullable<global::System.Int32> _OriginalEventId;
		private VALNEVIK.Huxley.Presentation.Entities.EF.PBuildItemEvent _OriginalEvent;

		public PCashReceiptEventBankDepositFromBuildItemLine() : base()
		{
			this.SetInitialValues();
		}

		/// <summary>
		/// Entity Framework Core can call this constructor. It chains to this() so the base setup
		/// and _Type are in place before the loader fields are stored.
		/// </summary>
		public PCashReceiptEventBankDepositFromBuildItemLine(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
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
			// Null over null does nothing; 7 over null raises both notices and calls
			// ForceDetectChanges.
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
		/// Many-to-one relationship to 'PBuildItemEvent'.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Entities.EF.PBuildItemEvent OriginalEvent
		{
			// The lazy loader runs before the invoker, so the invoker receives the loaded value,
			// which may still be null.
			get
			{
				if(this._LazyLoader != null) this._LazyLoader.Load(this, "OriginalEvent");
				this._LoadInvoker?.Invoke(this._OriginalEvent);
				return this._OriginalEvent;
			}
			set
			{
				VALNEVIK.Huxley.Presentation.Entities.EF.PBuildItemEvent oldValue = this._OriginalEvent;
				VALNEVIK.Huxley.Presentation.Entities.EF.PBuildItemEvent newValue = value;
				if(oldValue != newValue)
				{
					this.SendPropertyChanging();

					// Clearing the field before Remove means a call routed back into this setter
					// from the old collection sees null on both sides and stops.
					if (oldValue != null)
					{
						this._OriginalEvent = null;
						oldValue.CashReceiptEventBankDepositFromBuildItemLine.Remove(this);
					}

					this._OriginalEvent = value;


					if (value != null)
					{
						value.CashReceiptEventBankDepositFromBuildItemLine.Add(this);
						// Example: moving from event A to event B, whose RealId is 3, removes the
						// line from A's collection, adds it to B's and sets OriginalEventId to 3.
						this._OriginalEventId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						this._OriginalEventId = default(global::System.Nullable<global::System.Int32>);
					}
					this.SendPropertyChanged("OriginalEvent");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// _Type comes from the EntityType enum and is set once, when the instance is built.
		/// </summary>
		private void SetInitialValues()
		{
			this._OriginalEvent = null;
			this._Type = (int)VALNEVIK.Huxley.Presentation.Entities.EntityType.CashReceiptEventBankDepositFromBuildItemLine;
		}

		/// <summary>
		/// A public, writable static holding this type's number, separate from the _Type set above.
		/// </summary>
		[global::System.NonSerialized]
		public static int PCashReceiptEventBankDepositFromBuildItemLine_TypeId = 53;
	}
}
#pragma warning restore 1591
