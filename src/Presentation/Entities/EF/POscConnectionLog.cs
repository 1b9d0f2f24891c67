/*
 * Maps a row of the OscConnectionLog table, recording a timestamp, a duration, details and a
 * status, to an object that reports its own changes. Each setter returns on an equal value;
 * otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and calls the
 * change detector. LogTimestamp additionally rejects values outside the SQL datetime range before
 * any event fires. The class holds a lazy loader and load invoker but has no navigation property
 * that uses them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.ComponentModel;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region Entity POscConnectionLog

	/// <summary>
	/// Definition for POscConnectionLog Persistent Class
	/// </summary>
	[Serializable]
	[Table("OscConnectionLog")]
	public class POscConnectionLog : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _LogTimestamp;
		private int _Duration;
		private string _Details;
		private string _Status;
				
		
		/// <summary>
		/// Excluded from serialization, so after deserialization these are null until SetServices
		/// supplies them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		/// <summary>
		/// Default Constructor
		/// </summary>
		public POscConnectionLog()
		{
		}
		public POscConnectionLog(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region primitive type properties

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if (_RecordID == value) return;
				SendPropertyChanging();
				_RecordID = value;
				SendPropertyChanged("RecordID");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr == value) return;
				SendPropertyChanging();
				_ChangeCtr = value;
				SendPropertyChanged("ChangeCtr");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// The column type is SQL datetime, whose range the setter enforces below.
		/// </summary>
		[Mapped]
		[Column("LogTimestamp", TypeName = "datetime")]
		public DateTime LogTimestamp
		{
			get { return _LogTimestamp; }
			set
			{
				// The equality test comes first, so assigning default(DateTime) to a new instance,
				// whose field already holds that value, returns without reaching the range check.
				if (_LogTimestamp == value) return;
				// Values outside SqlDateTime's range throw HuxleyDataException with
				// ValueOutOfRange, carrying the rejected value, and nothing is stored or raised.
				// For example, DateTime.MinValue falls below SqlDateTime.MinValue and is rejected
				// once the field holds any other value.
				if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
				{ throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ValueOutOfRange, "Invalid Date", new object[] { value }); }
				SendPropertyChanging();
				_LogTimestamp = value;
				SendPropertyChanged("LogTimestamp");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// No unit or range check applies here; zero and negative values are stored as given.
		/// </summary>
		[Mapped]
		[Column("Duration")]
		public int Duration
		{
			get { return _Duration; }
			set
			{
				if (_Duration == value) return;
				SendPropertyChanging();
				_Duration = value;
				SendPropertyChanged("Duration");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// No length limit is declared for this column, unlike Status.
		/// </summary>
		[Mapped]
		[Column("Details")]
		public string Details
		{
			get { return _Details; }
			set
			{
				if (_Details == value) return;
				SendPropertyChanging();
				_Details = value;
				SendPropertyChanged("Details");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// The 255 limit is declared for EF and validation only; the setter does not check it.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Status")]
		public string Status
		{
			get { return _Status; }
			set
			{
				if (_Status == value) return;
				SendPropertyChanging();
				_Status = value;
				SendPropertyChanged("Status");
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		#endregion primitive type properties

		#region navigation properties
				
		#endregion navigation properties
		
		#region entity definition
		
		[NotMapped]
		int IEntityServices.RealId => _RecordID;
		
		#endregion entity definition
		
		#region INotifyPropertyChanging members
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Static and shared by all instances, with an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging() 
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}
		
		#endregion INotifyPropertyChanging members
		
		#region INotifyPropertyChanged Members
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		
		#endregion INotifyPropertyChanged Members
		
		#region IEntityServices Members
		
		/// <summary>
		/// Uses ??, so a factory runs only when its field is null; services from the constructor
		/// are kept.
		/// </summary>
		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader, 
			Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
			_LazyLoader = _LazyLoader ?? lazyLoader();
			_LoadInvoker = _LoadInvoker ?? loadInvoker();
			_ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
		}
		
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		/// <summary>
		/// Without a detector, which is the case after ClearServices or before SetServices, this
		/// call does nothing.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}
		
		/// <summary>
		/// A direct field write, so no PropertyChanging or PropertyChanged event fires.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		
		#endregion IEntityServices Members
	}

	#endregion Entity POscConnectionLog
}
