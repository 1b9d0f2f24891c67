/*
 * Maps one row of the CardBalanceForeign table to an object that LINQ to SQL can query, track and
 * save: two foreign-currency balances, a card id and a currency id, plus references to the
 * matching PFCard and PFCurrency. A setter does nothing when the new value equals the old one.
 * Otherwise it raises PropertyChanging before the write and PropertyChanged after it, so a
 * DataContext or a bound view sees each edit. The id fields and the references are kept in step:
 * the reference setters rewrite the ids, and an id setter refuses a change once its reference is
 * loaded or assigned.
 */
using System;
using VALNEVIK.Huxley.API;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[Table(Name="CardBalanceForeign")]
	public class PFCardBalanceForeign : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every entity; the empty name tells listeners that the object
		/// is about to change, without naming a member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;	
		private System.Data.Linq.Binary _ChangeCtr;	
		private decimal _CurrentBalanceForeign;		
		private decimal _ConversionOpeningBalanceForeign;		
		private int _CardId;		
		private int _ForeignCurrencyId;		
		private EntityRef<PFCard> _Card;		
		private EntityRef<PFCurrency> _Currency;		

		public PFCardBalanceForeign()
		{
			_Card = default(EntityRef<PFCard>);
			_Currency = default(EntityRef<PFCurrency>);
		}

		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// With IsVersion, this database-filled rowversion is what LINQ to SQL compares on update
		/// to detect a concurrent edit; that is why every other column is marked UpdateCheck.Never.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[Column(Storage="_CurrentBalanceForeign", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CurrentBalanceForeign
		{
			get
			{
				return this._CurrentBalanceForeign;
			}
			set
			{
				if ((this._CurrentBalanceForeign != value))
				{
					// Only whether the conversion throws matters; its result is discarded and the
					// value is stored as given. Precision 19 with scale 3 leaves 16 digits before
					// the point, so 12345.678 passes, but a 17-digit integer part throws.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
					}
					catch (Exception ex)
					{
						// Any conversion failure becomes a HuxleyDataException with code
						// ValueTooLong, with the caught exception passed along.
						throw new HuxleyDataException(ExceptionCodes.ValueTooLong, ex);
					}

					this.SendPropertyChanging();
					this._CurrentBalanceForeign = value;
					this.SendPropertyChanged("CurrentBalanceForeign");
				}
			}
		}
		
		[Column(Storage="_ConversionOpeningBalanceForeign", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal ConversionOpeningBalanceForeign
		{
			get
			{
				return this._ConversionOpeningBalanceForeign;
			}
			set
			{
				// Uses the same 16-integer-digit check as CurrentBalanceForeign before any event
				// is raised.
				if ((this._ConversionOpeningBalanceForeign != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.ValueTooLong, ex);
					}

					this.SendPropertyChanging();
					this._ConversionOpeningBalanceForeign = value;
					this.SendPropertyChanged("ConversionOpeningBalanceForeign");
				}
			}
		}
		
		[Column(Storage="_CardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					// Once Card has been loaded or assigned, the id can change only through the
					// Card setter, so CardId and Card cannot name different rows.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
				}
			}
		}
		
		[Column(Storage="_ForeignCurrencyId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		[Association(Name="FK_CardBalanceForeign_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The second test lets the assignment run even when the value is unchanged, as
				// long as the reference was never loaded or assigned. For example, setting null on
				// a new object marks the reference assigned and sets CardId to 0, and from then on
				// the CardId setter throws.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old card's
						// collection, so if that removal calls back into this setter with null,
						// the check above finds nothing to do.
						this._Card.Entity = null;
						previousValue.CardBalanceForeign.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.CardBalanceForeign.Add(this);
						// This writes the field rather than CardId, so the guard is bypassed and
						// only a Card change is announced.
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[Association(Name="FK_CardBalanceForeign_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				PFCurrency previousValue = this._Currency.Entity;
				// Unlike Card, this setter adds nothing to any collection on the currency.
				if ((previousValue != value))
				{
					this.SendPropertyChanging();									
					this._Currency.Entity = value;
					if ((value != null))
					{
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						this._ForeignCurrencyId = default(int);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// Event fields are excluded from serialization, so subscribers are not serialized along
		/// with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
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
	}
}
