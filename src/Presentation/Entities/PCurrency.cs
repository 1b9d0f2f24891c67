/*
 * Maps one row of the Currency table to a LINQ to SQL entity. Each property raises
 * PropertyChanging before and PropertyChanged after a real change, which lets a DataContext track
 * edits. Setters for the two exchange rates and the three DateTime columns first test the value
 * against what the SQL column can hold. An out-of-range value throws HuxleyDataException before
 * any event fires or the field changes. The Card set is bound to this instance through attach_Card
 * and detach_Card, so adding or removing a PCard runs those callbacks and sets or clears the
 * card's Currency.
 */
using System.Data.SqlTypes;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data;
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;

	[Serializable()]
	[Table(Name="Currency")]
	public class PCurrency : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		
		/// <summary>
		/// Rowversion marked IsVersion; every other column uses UpdateCheck.Never, so LINQ to SQL
		/// checks an update for conflicts against this value alone.
		/// </summary>
		private Binary _ChangeCtr;
		
		private string _Code;
		
		private string _Name;
		
		private decimal _ManualExchangeRate;
		
		private System.DateTime _ManualExchangeRateLastUpdated;
		
		private decimal _RetrievedExchangeRate;
		
		private System.DateTime _RetrievedExchangeRateLastUpdated;
		
		private bool _IsActive;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		private EntitySet<PCard> _Card;

        /// <summary>
        /// One instance is shared by every entity and setter, so change notification allocates
        /// nothing, but listeners receive an empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PCurrency()
		{
			// The callbacks run whenever a PCard is added to or removed from Card, including
			// through Assign, so the card's side of the link follows the set.
			this._Card = new EntitySet<PCard>(new Action<PCard>(this.attach_Card), new Action<PCard>(this.detach_Card));
		}

		/// <summary>
		/// AutoSync.OnInsert copies the identity the database generates back into this field after
		/// insert; a new entity reads 0 until it has been submitted.
		/// </summary>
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
		/// AutoSync.Always reloads the new rowversion after each insert and update, so the next
		/// conflict check compares against the current row.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
		
		[Column(Storage="_Code", DbType="NVarChar(3) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				if ((this._Code != value))
				{
					this.SendPropertyChanging();
					this._Code = value;
					this.SendPropertyChanged("Code");
				}
			}
		}
		
		[Column(Storage="_Name", DbType="NVarChar(50) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[Column(Storage="_ManualExchangeRate", DbType="Decimal(19,8) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal ManualExchangeRate
		{
			get
			{
				return this._ManualExchangeRate;
			}
			set
			{
				if ((this._ManualExchangeRate != value))
				{
					try
					{
						// The converted result is discarded; the call is made only for its
						// exception. Decimal(19,8) leaves 11 digits before the point, so
						// 123456789012.5 (12 integer digits) fails here. That failure is rethrown
						// as HuxleyDataException with the field and events untouched; a value that
						// passes is stored exactly as given.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 8);
					}
					catch (Exception error)
					{
						throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlError, error);
					}

					this.SendPropertyChanging();
					this._ManualExchangeRate = value;
					this.SendPropertyChanged("ManualExchangeRate");
				}
			}
		}
		
		[Column(Storage="_ManualExchangeRateLastUpdated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime ManualExchangeRateLastUpdated
		{
			get
			{
				return this._ManualExchangeRateLastUpdated;
			}
			set
			{
				if ((this._ManualExchangeRateLastUpdated != value))
				{
					// Rejects any DateTime outside SqlDateTime's range. An unset DateTime
					// (DateTime.MinValue) lies below SqlDateTime.MinValue and throws. The check
					// sits inside the inequality test, so reassigning the current value never
					// throws.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlError, "Invalid Date", new object[]{value});
					}

					this.SendPropertyChanging();
					this._ManualExchangeRateLastUpdated = value;
					this.SendPropertyChanged("ManualExchangeRateLastUpdated");
				}
			}
		}
		
		[Column(Storage="_RetrievedExchangeRate", DbType="Decimal(19,8) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal RetrievedExchangeRate
		{
			get
			{
				return this._RetrievedExchangeRate;
			}
			set
			{
				if ((this._RetrievedExchangeRate != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 8);
					}
					catch (Exception error)
					{
						throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlError, error);
					}

					this.SendPropertyChanging();
					this._RetrievedExchangeRate = value;
					this.SendPropertyChanged("RetrievedExchangeRate");
				}
			}
		}
		
		[Column(Storage="_RetrievedExchangeRateLastUpdated", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime RetrievedExchangeRateLastUpdated
		{
			get
			{
				return this._RetrievedExchangeRateLastUpdated;
			}
			set
			{
				if ((this._RetrievedExchangeRateLastUpdated != value))
				{
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlError, "Invalid Date", new object[] { value });
					}

					this.SendPropertyChanging();
					this._RetrievedExchangeRateLastUpdated = value;
					this.SendPropertyChanged("RetrievedExchangeRateLastUpdated");
				}
			}
		}
		
		[Column(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
				}
			}
		}
		
		[Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					if ((value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.SqlError, "Invalid Date", new object[]{value});
					}

					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[Association(Name="FK_Card_Currency", Storage="_Card", ThisKey="RecordID", OtherKey="ForeignCurrencyId", DeleteRule="NO ACTION")]
		public EntitySet<PCard> Card
		{
			get
			{
				return this._Card;
			}
			set
			{
				// Assign replaces the set's contents, so detach_Card runs for each card dropped
				// and attach_Card for each card added.
				this._Card.Assign(value);
			}
		}

		#region INotifyPropertyChanging and INotifyPropertyChanged Members

		/// <summary>
		/// NonSerialized keeps subscribers out of binary serialization of this [Serializable]
		/// entity; a deserialized copy starts with no handlers on either event.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Passes the shared empty-name args, so the same call serves column setters and
				// the Card callbacks alike.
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

		#endregion
		
		/// <summary>
		/// Called by the Card EntitySet on Add: raises PropertyChanging on this currency, then
		/// points the card's Currency at it.
		/// </summary>
		private void attach_Card(PCard entity)
		{
			this.SendPropertyChanging();
			entity.Currency = this;
		}
		
		/// <summary>
		/// Called on Remove from Card: raises PropertyChanging, then clears the card's Currency
		/// reference.
		/// </summary>
		private void detach_Card(PCard entity)
		{
			this.SendPropertyChanging();
			entity.Currency = null;
		}
	}
}
