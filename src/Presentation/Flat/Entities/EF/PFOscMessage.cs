/*
 * Maps a row of the OscMessage table, a message record with visibility and outbox flags, integer
 * status and type codes, a timestamp, a GUID string, received and sent sequence numbers, an
 * amount, two reference strings, a binary body and its compressed and uncompressed sizes. Every
 * setter follows the same order: it skips unchanged values, raises PropertyChanging, stores the
 * value, raises PropertyChanged by name and then requests change detection. MessageTimestamp and
 * Amount validate first, against the SqlDateTime range and decimal precision 19 with scale 6, and
 * throw HuxleyDataException before any event. Service references come through the constructor or
 * SetServices and are not serialized.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Metadata.Conventions;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("OscMessage")]
	public class PFOscMessage : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private bool _IsVisible;
		private bool _IsOutbox;
		private int _Status;
		private int _Type;
		private DateTime _MessageTimestamp;
		private string _MessageGuid;
		private int _ReceivedSeqNumber;
		private int _SentSeqNumber;
		private decimal _Amount;
		private string _ReferenceNumber;
		private string _ReferenceText;
		private byte[] _Contents;
		private int _UncompressedSize;
		private int _CompressedSize;

		/// <summary>
		/// NonSerialized, so these are null after deserialization until SetServices restores them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

				
		public PFOscMessage()
		{
						
			
		}
		
		/// <summary>
		/// Stores the two loaders but leaves _ForceDetectChanges null, so setters do not request
		/// change detection until SetServices provides one.
		/// </summary>
		public PFOscMessage(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{ 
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
		
		/// <summary>
		/// [Timestamp] makes this the row-version concurrency token. The setter compares array
		/// references, not bytes.
		/// </summary>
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
		
		[Mapped]
		[Column("IsVisible")]
		public bool IsVisible
		{
			get { return _IsVisible; }
			set
			{
				if (_IsVisible != value)
				{
					SendPropertyChanging();
					_IsVisible = value;
					SendPropertyChanged("IsVisible");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("IsOutbox")]
		public bool IsOutbox
		{
			get { return _IsOutbox; }
			set
			{
				if (_IsOutbox != value)
				{
					SendPropertyChanging();
					_IsOutbox = value;
					SendPropertyChanged("IsOutbox");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Status and Type are stored as raw integers, and their setters accept any int without a
		/// range check.
		/// </summary>
		[Mapped]
		[Column("Status")]
		public int Status
		{
			get { return _Status; }
			set
			{
				if (_Status != value)
				{
					SendPropertyChanging();
					_Status = value;
					SendPropertyChanged("Status");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Type")]
		public int Type
		{
			get { return _Type; }
			set
			{
				if (_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("MessageTimestamp", TypeName = "datetime")]
		public DateTime MessageTimestamp
		{
			get { return _MessageTimestamp; }
			set
			{
				// Validation happens only after the inequality test. A fresh instance already
				// holds DateTime.MinValue, so assigning that value is skipped rather than
				// rejected.
				if (_MessageTimestamp != value)
				{
					// Any value outside SqlDateTime's range throws here before PropertyChanging,
					// leaving the field and listeners untouched.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDateEntered, "Invalid Date", value);
					}
					SendPropertyChanging();
					_MessageTimestamp = value;
					SendPropertyChanged("MessageTimestamp");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The GUID is kept as a string that is neither parsed nor normalised. Two spellings of the
		/// same GUID, differing in case or braces, compare unequal and count as a change.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("MessageGuid")]
		public string MessageGuid
		{
			get { return _MessageGuid; }
			set
			{
				if (_MessageGuid != value)
				{
					SendPropertyChanging();
					_MessageGuid = value;
					SendPropertyChanged("MessageGuid");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The received and sent sequence numbers are set independently, and nothing here ties
		/// either to the other or to RecordID.
		/// </summary>
		[Mapped]
		[Column("ReceivedSeqNumber")]
		public int ReceivedSeqNumber
		{
			get { return _ReceivedSeqNumber; }
			set
			{
				if (_ReceivedSeqNumber != value)
				{
					SendPropertyChanging();
					_ReceivedSeqNumber = value;
					SendPropertyChanged("ReceivedSeqNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("SentSeqNumber")]
		public int SentSeqNumber
		{
			get { return _SentSeqNumber; }
			set
			{
				if (_SentSeqNumber != value)
				{
					SendPropertyChanging();
					_SentSeqNumber = value;
					SendPropertyChanged("SentSeqNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Amount")]
		public decimal Amount
		{
			get { return _Amount; }
			set
			{
				if (_Amount != value)
				{
					// ConvertToPrecScale serves only as a check, and its result is discarded.
					// Precision 19 with scale 6 leaves 13 digits before the point, so
					// 9999999999999.5 passes while 10000000000000 throws. The original decimal is
					// what gets stored.
					try
					{
				        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(Exception exc)
					{
						// Any failure from the check is rethrown wrapped, with the original as
						// inner exception. This happens before PropertyChanging, so nothing is
						// stored or announced.
						throw new HuxleyDataException(ExceptionCodes.InvalidDateEntered, exc);
					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("ReferenceNumber")]
		public string ReferenceNumber
		{
			get { return _ReferenceNumber; }
			set
			{
				if (_ReferenceNumber != value)
				{
					SendPropertyChanging();
					_ReferenceNumber = value;
					SendPropertyChanged("ReferenceNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("ReferenceText")]
		public string ReferenceText
		{
			get { return _ReferenceText; }
			set
			{
				if (_ReferenceText != value)
				{
					SendPropertyChanging();
					_ReferenceText = value;
					SendPropertyChanged("ReferenceText");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Reference comparison means that replacing Contents with an equal copy raises events,
		/// while changing bytes in place raises none.
		/// </summary>
		[Mapped]
		[Column("Contents")]
		public byte[] Contents
		{
			get { return _Contents; }
			set
			{
				if (_Contents != value)
				{
					SendPropertyChanging();
					_Contents = value;
					SendPropertyChanged("Contents");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// UncompressedSize and CompressedSize have separate setters with no check against each
		/// other or against the length of Contents. A caller replacing Contents must set each one
		/// itself.
		/// </summary>
		[Mapped]
		[Column("UncompressedSize")]
		public int UncompressedSize
		{
			get { return _UncompressedSize; }
			set
			{
				if (_UncompressedSize != value)
				{
					SendPropertyChanging();
					_UncompressedSize = value;
					SendPropertyChanged("UncompressedSize");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("CompressedSize")]
		public int CompressedSize
		{
			get { return _CompressedSize; }
			set
			{
				if (_CompressedSize != value)
				{
					SendPropertyChanging();
					_CompressedSize = value;
					SendPropertyChanged("CompressedSize");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

			int IEntityServices.RealId => _RecordID;

		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// All PropertyChanging calls share this args instance with an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
 
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
 
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		
		#endregion


		#region IEntityServices Members

		/// <summary>
		/// Each factory runs only for a slot that is still null, so the first services supplied are
		/// kept until ClearServices.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// if these references are set, ignore.
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			
			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}
			
			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After this call, setters stop requesting change detection and the loaders are gone until
		/// SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			
			this._LoadInvoker = null;
			
			this._ForceDetectChanges = null;
		}
		
		/// <summary>
		/// The request is dropped when no service is set, so setters work on instances that have no
		/// services.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Resets the key to 0 directly, without the RecordID setter's events or change-detection
		/// request.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = default(int);
			
		}

		#endregion
			


	}
}
