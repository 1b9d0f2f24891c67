/*
 * Maps a row of the OscConnectionLog table, which holds a timestamp, an integer duration,
 * free-text details and a status string, keyed by RecordID with a ChangeCtr row version. Each
 * setter skips unchanged values, raises PropertyChanging, stores the value, raises PropertyChanged
 * by name and then requests change detection. LogTimestamp adds a range check in front of that
 * sequence. Service references arrive through the constructor or SetServices and are left out of
 * serialization, along with the event handlers.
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
	[Table("OscConnectionLog")]
	public class PFOscConnectionLog : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _LogTimestamp;
		private int _Duration;
		private string _Details;
		private string _Status;

		/// <summary>
		/// These are not serialized, so after deserialization they are null until SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

				
		public PFOscConnectionLog()
		{
						
			
		}
		
		/// <summary>
		/// _ForceDetectChanges is left null here, so setters request no change detection until
		/// SetServices supplies it.
		/// </summary>
		public PFOscConnectionLog(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
		/// [Timestamp] makes this the concurrency token. The != test compares array references, not
		/// contents.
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
		[Column("LogTimestamp", TypeName = "datetime")]
		public DateTime LogTimestamp
		{
			get { return _LogTimestamp; }
			set
			{
				// The range check sits inside the inequality test. A new instance's field already
				// holds DateTime.MinValue, so assigning DateTime.MinValue to it passes silently
				// without being checked.
				if (_LogTimestamp != value)
				{
					// Any value outside SqlDateTime's range throws here before any event fires,
					// leaving the stored value untouched. For example, DateTime.MinValue throws
					// when the field holds some other date.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidDateEntered, "Invalid Date", value);
					}
					SendPropertyChanging();
					_LogTimestamp = value;
					SendPropertyChanged("LogTimestamp");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("Duration")]
		public int Duration
		{
			get { return _Duration; }
			set
			{
				if (_Duration != value)
				{
					SendPropertyChanging();
					_Duration = value;
					SendPropertyChanged("Duration");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Unlike Status, Details carries no StringLength attribute, and this setter places no
		/// bound on its length.
		/// </summary>
		[Mapped]
		[Column("Details")]
		public string Details
		{
			get { return _Details; }
			set
			{
				if (_Details != value)
				{
					SendPropertyChanging();
					_Details = value;
					SendPropertyChanged("Details");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// The 255 limit is an attribute only, and the setter itself does not enforce it.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Status")]
		public string Status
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

			/// <summary>
			/// Returns the key straight from the field for IEntityServices callers.
			/// </summary>
			int IEntityServices.RealId => _RecordID;

		
		#region INotifyPropertyChanged Members

		/// <summary>
		/// This shared args instance has an empty property name, so PropertyChanging listeners
		/// cannot tell which property is changing.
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
		/// Only null slots call their factory, so existing services are kept and their factories
		/// are never invoked.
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

		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			
			this._LoadInvoker = null;
			
			this._ForceDetectChanges = null;
		}
		
		/// <summary>
		/// If no service has been set, the request is silently dropped.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Sets the key to 0 through the field, so no events fire and no change detection is
		/// requested.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = default(int);
			
		}

		#endregion
			


	}
}
