/*
 * Holds one row of the OscMessage table as an Entity Framework Core entity, and every mapped
 * property follows one setter pattern. An unchanged value is ignored; otherwise PropertyChanging
 * is raised, the field is stored, PropertyChanged is raised with the property name, and the entity
 * calls its own ForceDetectChanges. MessageTimestamp and Amount check the new value against SQL
 * column limits before any event fires, so a rejected value leaves the entity and its listeners
 * untouched. All setters share three service references: the constructor supplies two, SetServices
 * fills any still missing, and ClearServices drops them all. Without the change-detection service
 * the setters still store values and raise events but skip the detection call.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Represents a message in the OSC inbox/outbox
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("OscMessage")]
	public class POscMessage : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
	{
		public POscMessage()
		{
		}

		/// <summary>
		/// EF Core can bind an ILazyLoader constructor parameter when it materialises the entity.
		/// Both arguments are stored as given. The change-detection service is left null here and
		/// only arrives later through SetServices.
		/// </summary>
		public POscMessage(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
		
			this._LoadInvoker = loadInvoker;
		}
	
		/// <summary>
		/// This is the primary key. Writes through this setter raise events and trigger detection,
		/// while ResetEntityId clears the backing field without either.
		/// </summary>
		[Mapped]
	    [System.ComponentModel.DataAnnotations.Key()]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get
			{ 
				return this._RecordID; 
			}
			set
			{
				// The comparison runs before anything is raised, so assigning the current value
				// produces no events and no detection call. The order Changing, store, Changed,
				// detect means Changing listeners still read the old value and everything after
				// sees the new one.
				if (this._RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// This is a concurrency token: with Timestamp on a byte array, EF Core treats the column
		/// as a row version generated by the database.
		/// </summary>
		[Mapped]
	    [System.ComponentModel.DataAnnotations.Timestamp()]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{ 
				return this._ChangeCtr; 
			}
			set
			{
				// Array != compares references. A different array holding identical bytes still
				// counts as a change and raises both events. Changing bytes inside the current
				// array never passes through this setter.
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("IsVisible")]
		public bool IsVisible
		{
			get
			{ 
				return this._IsVisible; 
			}
			set
			{
				if (this._IsVisible != value)
				{
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("IsOutbox")]
		public bool IsOutbox
		{
			get
			{ 
				return this._IsOutbox; 
			}
			set
			{
				if (this._IsOutbox != value)
				{
					this.SendPropertyChanging();
					this._IsOutbox = value;
					this.SendPropertyChanged("IsOutbox");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("Status")]
		public int Status
		{
			get
			{ 
				return this._Status; 
			}
			set
			{
				if (this._Status != value)
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("Type")]
		public int Type
		{
			get
			{ 
				return this._Type; 
			}
			set
			{
				if (this._Type != value)
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// The column is mapped to the SQL datetime type, whose range is narrower than
		/// System.DateTime's, which is why the setter checks the value.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("MessageTimestamp", TypeName = "datetime")]
		public System.DateTime MessageTimestamp
		{
			get
			{ 
				return this._MessageTimestamp; 
			}
			set
			{
				if (this._MessageTimestamp != value)
				{
					// The range check runs only after the equality test, so assigning the value
					// already held never throws. For example, default(DateTime) on a new entity
					// matches the zero-initialised field and passes silently. The same value on an
					// entity that holds a valid timestamp falls below SqlDateTime.MinValue and
					// throws HuxleyDataException with the DataType code and the rejected value,
					// before PropertyChanging is raised.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataType, "Invalid Date", value);
					}

					this.SendPropertyChanging();
					this._MessageTimestamp = value;
					this.SendPropertyChanged("MessageTimestamp");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// StringLength declares the limit for validators and the schema; this setter stores longer
		/// strings without checking. String != compares contents, so an equal string from elsewhere
		/// is not a change.
		/// </summary>
		[Mapped]
	    [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("MessageGuid")]
		public string MessageGuid
		{
			get
			{ 
				return this._MessageGuid; 
			}
			set
			{
				if (this._MessageGuid != value)
				{
					this.SendPropertyChanging();
					this._MessageGuid = value;
					this.SendPropertyChanged("MessageGuid");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("ReceivedSeqNumber")]
		public int ReceivedSeqNumber
		{
			get
			{ 
				return this._ReceivedSeqNumber; 
			}
			set
			{
				if (this._ReceivedSeqNumber != value)
				{
					this.SendPropertyChanging();
					this._ReceivedSeqNumber = value;
					this.SendPropertyChanged("ReceivedSeqNumber");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("SentSeqNumber")]
		public int SentSeqNumber
		{
			get
			{ 
				return this._SentSeqNumber; 
			}
			set
			{
				if (this._SentSeqNumber != value)
				{
					this.SendPropertyChanging();
					this._SentSeqNumber = value;
					this.SendPropertyChanged("SentSeqNumber");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("Amount")]
		public decimal Amount
		{
			get
			{ 
				return this._Amount; 
			}
			set
			{
				if (this._Amount != value)
				{
					// The converted SqlDecimal is discarded; the call only tests that the value
					// fits decimal(19,6). That leaves 13 digits before the point, so
					// 12345678901234m (14 integer digits) is rejected while 1234567890123m is
					// accepted.
					try
					{
						//Check that the value fits the column's precision and scale
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
					}
					catch(System.Exception e)
					{
						// Any failure of the fit test, whatever its type, is rethrown as
						// HuxleyDataException with the DataType code and the original exception
						// attached. The field and the events stay untouched.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataType, e);
					}

					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("ReferenceNumber")]
		public string ReferenceNumber
		{
			get
			{ 
				return this._ReferenceNumber; 
			}
			set
			{
				if (this._ReferenceNumber != value)
				{
					this.SendPropertyChanging();
					this._ReferenceNumber = value;
					this.SendPropertyChanged("ReferenceNumber");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    [System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("ReferenceText")]
		public string ReferenceText
		{
			get
			{ 
				return this._ReferenceText; 
			}
			set
			{
				if (this._ReferenceText != value)
				{
					this.SendPropertyChanging();
					this._ReferenceText = value;
					this.SendPropertyChanged("ReferenceText");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("Contents")]
		public byte[] Contents
		{
			get
			{ 
				return this._Contents; 
			}
			set
			{
				if (this._Contents != value)
				{
					this.SendPropertyChanging();
					this._Contents = value;
					this.SendPropertyChanged("Contents");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// This and CompressedSize are stored as given. Nothing here ties either of them to the
		/// length of Contents.
		/// </summary>
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("UncompressedSize")]
		public int UncompressedSize
		{
			get
			{ 
				return this._UncompressedSize; 
			}
			set
			{
				if (this._UncompressedSize != value)
				{
					this.SendPropertyChanging();
					this._UncompressedSize = value;
					this.SendPropertyChanged("UncompressedSize");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		[Mapped]
	    // No validation attributes set
		[System.ComponentModel.DataAnnotations.Schema.Column("CompressedSize")]
		public int CompressedSize
		{
			get
			{ 
				return this._CompressedSize; 
			}
			set
			{
				if (this._CompressedSize != value)
				{
					this.SendPropertyChanging();
					this._CompressedSize = value;
					this.SendPropertyChanged("CompressedSize");
					
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// This explicit interface member is reachable only through IEntityServices and reads the
		/// backing field directly.
		/// </summary>
		int VALNEVIK.Huxley.Utilities.Context.IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
		#region Notify Property Changed
		/// <summary>
		/// Field-targeted NonSerialized keeps subscriber delegates out of binary serialization, so
		/// a deserialized entity starts with no listeners.
		/// </summary>
		[field:NonSerialized]
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		[field:NonSerialized]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every call shares one static argument object with an empty property name. Changing
		/// listeners learn that something is about to change but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null test and the call cannot cause a null invocation.
			var propertyChanged = this.PropertyChanged;
			if(propertyChanged != null)
			{
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Each factory is invoked only while its slot is null, so services from the constructor or
		/// an earlier call are kept. A factory that returns null leaves the slot empty, and the
		/// next call tries again.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
		{
			if(_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}

			if(_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}

			if(_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Clears all three services. A later SetServices call refills them from the factories it
		/// is given.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Every mapped setter ends here. With no service set, for example on an entity built with
		/// the parameterless constructor or after ClearServices, the call does nothing.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ForceDetectChanges()
		{
			if(_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the field directly, so no property events fire and no detection call is made;
		/// RealId reads zero afterwards.
		/// </summary>
		void VALNEVIK.Huxley.Utilities.Context.IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		#endregion

		#region Fields
		private int _RecordID;
		private byte[] _ChangeCtr;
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
		private byte[] _Contents;
		private int _UncompressedSize;
		private int _CompressedSize;

		#endregion
		#region Services

		/// <summary>
		/// The service fields are also excluded from serialization, so a deserialized entity has
		/// none until SetServices runs.
		/// </summary>
		[System.NonSerialized]
		protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

		[System.NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

		[System.NonSerialized]
		protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

		#endregion
	}
}
