/*
 * Maps one row of the UserPrintFormsUsed table as an Entity Framework Core entity whose columns
 * are all plain scalar properties, with no navigations. Each setter does nothing when the value is
 * unchanged. Otherwise it raises PropertyChanging, writes the field, raises PropertyChanged with
 * the property name, and finally asks the attached change detector, if there is one, to detect
 * changes. Services arrive either through the two-argument constructor or later through
 * IEntityServices.SetServices, and ClearServices removes them. Service fields and event backing
 * fields are non-serialized, so a deserialized copy starts with no services and no listeners.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{	
	[Serializable()]
	[Table("UserPrintFormsUsed")]
	public class PFUserPrintFormsUsed : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		
		/// <summary>
		/// The Timestamp attribute makes EF Core treat this row version as a concurrency token. The
		/// setter compares array references, not contents, so assigning a distinct array with equal
		/// bytes still counts as a change.
		/// </summary>
		private byte[] _ChangeCtr;
		
		private int _UserRecordId;
		
		private short _OSIndex;
		
		private short _PrintFormIndex;
		
		private short _PrintFormUsed;
		
		[NonSerialized()]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized()]
		protected ILoadInvoker _LoadInvoker;
		
		/// <summary>
		/// Target of the change-detection call made at the end of every setter; while it is null,
		/// that call does nothing.
		/// </summary>
		[NonSerialized()]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFUserPrintFormsUsed()
			: base()
		{
		}
		
		
		/// <summary>
		/// Leaves the change detector null, so setters skip change detection until SetServices
		/// supplies one.
		/// </summary>
		public PFUserPrintFormsUsed(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		
		[Mapped()]
		[Key()]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Guard: assigning the current value raises no events and triggers no change
				// detection.
				if ((_RecordID != value))
				{
					// PropertyChanging fires before the field is written and PropertyChanged after
					// it, so listeners see the old value and then the new one; change detection
					// runs only once both events are out.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Timestamp()]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if ((_ChangeCtr != value))
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("UserRecordId")]
		public int UserRecordId
		{
			get
			{
				return _UserRecordId;
			}
			set
			{
				if ((_UserRecordId != value))
				{
					SendPropertyChanging();
					_UserRecordId = value;
					SendPropertyChanged("UserRecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("OSIndex")]
		public short OSIndex
		{
			get
			{
				return _OSIndex;
			}
			set
			{
				if ((_OSIndex != value))
				{
					SendPropertyChanging();
					_OSIndex = value;
					SendPropertyChanged("OSIndex");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("PrintFormIndex")]
		public short PrintFormIndex
		{
			get
			{
				return _PrintFormIndex;
			}
			set
			{
				if ((_PrintFormIndex != value))
				{
					SendPropertyChanging();
					_PrintFormIndex = value;
					SendPropertyChanged("PrintFormIndex");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped()]
		[Column("PrintFormUsed")]
		public short PrintFormUsed
		{
			get
			{
				return _PrintFormUsed;
			}
			set
			{
				if ((_PrintFormUsed != value))
				{
					SendPropertyChanging();
					_PrintFormUsed = value;
					SendPropertyChanged("PrintFormUsed");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Reads the key field directly rather than through RecordID, so reading it raises nothing.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return this._RecordID;
			}
		}

		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Uses one shared static args object whose property name is empty, so
				// PropertyChanging listeners are not told which property is changing.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Fills only services that are still null, so services passed to the constructor or set by
		/// an earlier call are kept, and each factory is invoked only when its slot is empty.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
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
		/// After this call, setters still raise events but skip change detection until SetServices
		/// runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				this._ForceDetectChanges.ForceDetectChanges();
			}
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so zeroing the key raises no property events and triggers
			// no change detection.
			this._RecordID = default(int);
		}

		/// <summary>
		/// Static, so it is created once per type and is never part of serialized state.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
