/*
 * Base line type for bill payments, adding to PBusinessEventLine a nullable link to the parent
 * PPayBillEvent, a nullable gain/loss account and a gain/loss amount. Each link exists twice, as a
 * raw id column and as an EntityRef object. The object setters keep the id and the other side's
 * collection in step, and once an EntityRef is loaded or assigned the matching id setter refuses
 * changes. GainLossAmount is checked against the Decimal(19,6) column before it is stored, and an
 * out-of-range value is reported as a HuxleyDataException.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable()]
	public partial class PPayBillEventLineBase : PBusinessEventLine
	{
		
		private System.Nullable<int> _ParentBusinessEventId;
		
		private System.Nullable<int> _GainLossAccountId;
		
		private System.Nullable<decimal> _GainLossAmount;
				
		private EntityRef<PPayBillEvent> _BusinessEvent;
		
		private EntityRef<PAccount> _GainLossAccount;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnParentBusinessEventIdChanging(System.Nullable<int> value);
		partial void OnParentBusinessEventIdChanged();
		partial void OnGainLossAccountIdChanging(System.Nullable<int> value);
		partial void OnGainLossAccountIdChanged();
		partial void OnGainLossAmountChanging(System.Nullable<decimal> value);
		partial void OnGainLossAmountChanged();
		#endregion

		public PPayBillEventLineBase()
		{
			// Both references start empty and unassigned, which lets the id setters work until a
			// reference is set or loaded.
			this._BusinessEvent = default(EntityRef<PPayBillEvent>);
			this._GainLossAccount = default(EntityRef<PAccount>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentBusinessEventId", DbType="Int")]
		public System.Nullable<int> ParentBusinessEventId
		{
			get
			{
				return this._ParentBusinessEventId;
			}
			set
			{
				if ((this._ParentBusinessEventId != value))
				{
					// Once the BusinessEvent object is loaded or assigned, the id may change only
					// through that reference, so the id and the object cannot disagree.
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnParentBusinessEventIdChanging(value);
					this.SendPropertyChanging();
					this._ParentBusinessEventId = value;
					this.SendPropertyChanged("ParentBusinessEventId");
					this.OnParentBusinessEventIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GainLossAccountId", DbType="Int")]
		public System.Nullable<int> GainLossAccountId
		{
			get
			{
				return this._GainLossAccountId;
			}
			set
			{
				if ((this._GainLossAccountId != value))
				{
					if (this._GainLossAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnGainLossAccountIdChanging(value);
					this.SendPropertyChanging();
					this._GainLossAccountId = value;
					this.SendPropertyChanged("GainLossAccountId");
					this.OnGainLossAccountIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GainLossAmount", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> GainLossAmount
		{
			get
			{
				return this._GainLossAmount;
			}
			set
			{
				if ((this._GainLossAmount != value))
				{
					// Decimal(19,6) leaves 13 digits before the point. For example,
					// 1234567890123.5 passes, while 12345678901234.5 fails the conversion and the
					// caller gets NumericFieldOutOfRange. The converted result is discarded, so
					// the value stored is exactly the one passed in.
					try
					{
						// Null skips the range check and is stored as is.
						if ((value != null))
						{
							//Setting the precision to 19 and scale to 6.
							SqlDecimal.ConvertToPrecScale((SqlDecimal)new SqlDecimal(value.Value), 19, 6);
						}
					}
			    	catch(Exception loExecption)
					{
						//If control is in the catch block then SqlDecimal.ConvertToPrecScale
						//failed in doing the conversion, it means that the amount registered
						//does not fit a precision of 19 with a scale of 6.
						//We wrap the Sql Exception in HuxleyDataException
						throw new HuxleyDataException(ExceptionCodes.NumericFieldOutOfRange, loExecption);	
					}

					this.OnGainLossAmountChanging(value);
					this.SendPropertyChanging();
					this._GainLossAmount = value;
					this.SendPropertyChanged("GainLossAmount");
					this.OnGainLossAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayBillEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PPayBillEvent previousValue = this._BusinessEvent.Entity;
				// Runs when the object differs or when the reference was never set, so the first
				// assignment, even of null, marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove because Remove triggers the
						// event's detach callback, which sets this BusinessEvent to null again.
						// With the reference already null and assigned, that nested call finds
						// nothing to change.
						this._BusinessEvent.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					// Set before the Add below for the same reason: the attach callback assigns
					// this event back, finds it equal and stops.
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						// The id is copied straight from the object, bypassing the guarded
						// ParentBusinessEventId setter and raising no event for that column.
						this._ParentBusinessEventId = value.RecordID;
					}
					else
					{
						this._ParentBusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_GainLossAccount", Storage="_GainLossAccount", ThisKey="GainLossAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount GainLossAccount
		{
			get
			{
				return this._GainLossAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._GainLossAccount.Entity;
				if (((previousValue != value) 
							|| (this._GainLossAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GainLossAccount.Entity = null;
						// The account side is PAccount.PayBillEventLine, using the same
						// clear-then-remove order as BusinessEvent.
						previousValue.PayBillEventLine.Remove(this);
					}
					this._GainLossAccount.Entity = value;
					if ((value != null))
					{
						value.PayBillEventLine.Add(this);
						this._GainLossAccountId = value.RecordID;
					}
					else
					{
						this._GainLossAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("GainLossAccount");
				}
			}
		}
	}
}
