/*
 * Maps one row of the OscMessage table for LINQ to SQL: flags, integer status and type codes, a
 * timestamp, a string identifier, sent and received sequence numbers, a decimal amount, optional
 * reference strings, optional binary contents and two size counts. Every setter skips equal values
 * and raises PropertyChanging before storing the field and PropertyChanged after. Two setters
 * validate first: MessageTimestamp against the SQL datetime range and Amount against
 * Decimal(19,6). Both throw HuxleyDataException with DataConversionError before any event fires,
 * so a rejected value leaves the entity untouched.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using VALNEVIK.Huxley.API;
	using System.Data.SqlTypes;

	[Table(Name="OscMessage")]
	[Serializable]
	public class PFOscMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;

		private System.Data.Linq.Binary _ChangeCtr;

		/// <summary>
		/// IsVisible and IsOutbox are Bit NOT NULL columns mapped to bool, so a new instance starts
		/// with both false.
		/// </summary>
		private bool _IsVisible;

		private bool _IsOutbox;

		private int _Status;

		private int _Type;

		private System.DateTime _MessageTimestamp;

		private string _MessageGuid;

		private int _ReceivedSeqNumber;

		private int _SentSeqNumber;

		private decimal _Amount;

		private string _ReferenceNumber;

		private string _ReferenceText;

		private System.Data.Linq.Binary _Contents;

		private int _UncompressedSize;

		private int _CompressedSize;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFOscMessage()
		{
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
		/// This is the sole concurrency check for the table, since every other column uses
		/// UpdateCheck.Never. It is refreshed after each insert and update.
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

		[Column(Storage="_IsVisible", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsVisible
		{
			get
			{
				return this._IsVisible;
			}
			set
			{
				if ((this._IsVisible != value))
				{
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
				}
			}
		}

		[Column(Storage="_IsOutbox", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsOutbox
		{
			get
			{
				return this._IsOutbox;
			}
			set
			{
				if ((this._IsOutbox != value))
				{
					this.SendPropertyChanging();
					this._IsOutbox = value;
					this.SendPropertyChanged("IsOutbox");
				}
			}
		}

		/// <summary>
		/// Status and Type are stored as plain ints, and the setters accept any value, so any
		/// allowed set of codes is kept by callers.
		/// </summary>
		[Column(Storage="_Status", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}

		[Column(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}

		[Column(Storage="_MessageTimestamp", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime MessageTimestamp
		{
			get
			{
				return this._MessageTimestamp;
			}
			set
			{
				if ((this._MessageTimestamp != value))
				{
					// DateTime.MinValue is below SqlDateTime.MinValue, so assigning it throws. The
					// exception is an instance whose field still holds that default, where the
					// equality check above returns first.
					if (((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
					{
						throw new HuxleyDataException(ExceptionCodes.DataGeneric_DataConversionError, "Invalid Date", new object[] {
								value});
					}
					this.SendPropertyChanging();
					this._MessageTimestamp = value;
					this.SendPropertyChanged("MessageTimestamp");
				}
			}
		}

		/// <summary>
		/// Stored as text up to 255 characters, not as a Guid; the setter checks neither format nor
		/// length.
		/// </summary>
		[Column(Storage="_MessageGuid", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string MessageGuid
		{
			get
			{
				return this._MessageGuid;
			}
			set
			{
				if ((this._MessageGuid != value))
				{
					this.SendPropertyChanging();
					this._MessageGuid = value;
					this.SendPropertyChanged("MessageGuid");
				}
			}
		}

		/// <summary>
		/// ReceivedSeqNumber and SentSeqNumber are independent ints with no range or ordering check
		/// here.
		/// </summary>
		[Column(Storage="_ReceivedSeqNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ReceivedSeqNumber
		{
			get
			{
				return this._ReceivedSeqNumber;
			}
			set
			{
				if ((this._ReceivedSeqNumber != value))
				{
					this.SendPropertyChanging();
					this._ReceivedSeqNumber = value;
					this.SendPropertyChanged("ReceivedSeqNumber");
				}
			}
		}

		[Column(Storage="_SentSeqNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SentSeqNumber
		{
			get
			{
				return this._SentSeqNumber;
			}
			set
			{
				if ((this._SentSeqNumber != value))
				{
					this.SendPropertyChanging();
					this._SentSeqNumber = value;
					this.SendPropertyChanged("SentSeqNumber");
				}
			}
		}

		/// <summary>
		/// Decimal(19,6) keeps 6 digits after the point and 19 in all, so at most 13 before it.
		/// </summary>
		[Column(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					try {
						// The converted SqlDecimal is discarded: the call only tests fit, and the
						// original decimal is what gets stored. For example, 9999999999999 (13
						// integer digits) passes, while 10000000000000 (14) exceeds precision 19
						// at scale 6 and throws.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex) {
						// Any failure from the check, whatever its type, is wrapped with the
						// DataConversionError code and the original exception, and the setter
						// exits before raising events.
						throw new HuxleyDataException(ExceptionCodes.DataGeneric_DataConversionError, ex);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}

		[Column(Storage="_ReferenceNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ReferenceNumber
		{
			get
			{
				return this._ReferenceNumber;
			}
			set
			{
				if ((this._ReferenceNumber != value))
				{
					this.SendPropertyChanging();
					this._ReferenceNumber = value;
					this.SendPropertyChanged("ReferenceNumber");
				}
			}
		}

		[Column(Storage="_ReferenceText", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ReferenceText
		{
			get
			{
				return this._ReferenceText;
			}
			set
			{
				if ((this._ReferenceText != value))
				{
					this.SendPropertyChanging();
					this._ReferenceText = value;
					this.SendPropertyChanged("ReferenceText");
				}
			}
		}

		/// <summary>
		/// No NOT NULL here, so null Contents is storable, while the two size columns must still
		/// hold ints.
		/// </summary>
		[Column(Storage="_Contents", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Contents
		{
			get
			{
				return this._Contents;
			}
			set
			{
				if ((this._Contents != value))
				{
					this.SendPropertyChanging();
					this._Contents = value;
					this.SendPropertyChanged("Contents");
				}
			}
		}

		/// <summary>
		/// The setters do not derive UncompressedSize or CompressedSize from Contents; callers set
		/// all three separately.
		/// </summary>
		[Column(Storage="_UncompressedSize", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int UncompressedSize
		{
			get
			{
				return this._UncompressedSize;
			}
			set
			{
				if ((this._UncompressedSize != value))
				{
					this.SendPropertyChanging();
					this._UncompressedSize = value;
					this.SendPropertyChanged("UncompressedSize");
				}
			}
		}

		[Column(Storage="_CompressedSize", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CompressedSize
		{
			get
			{
				return this._CompressedSize;
			}
			set
			{
				if ((this._CompressedSize != value))
				{
					this.SendPropertyChanging();
					this._CompressedSize = value;
					this.SendPropertyChanged("CompressedSize");
				}
			}
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// This must run before the field write. The change tracker copies original values on this
		/// event, so raising it afterwards would record the new value as the original.
		/// </summary>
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
#pragma warning restore 1591
