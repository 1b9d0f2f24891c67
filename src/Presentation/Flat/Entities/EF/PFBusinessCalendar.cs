/*
 * Represents one row of the BusinessCalendar table as an Entity Framework Core entity keyed by
 * RecordID, holding a year, an optional record id and a byte array of holidays. It follows the
 * same setter pattern as the other flat entities: an unchanged value is ignored, and a change
 * raises PropertyChanging and PropertyChanged and then runs the attached change-detection service.
 * Services are held in non-serialized fields and attached or cleared through the explicit
 * IEntityServices members.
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
	/// <summary>
	/// Serialization keeps only the column values; events and runtime services must be attached
	/// again after deserialization.
	/// </summary>
	[Serializable]
	[Table("BusinessCalendar")]
	public class PFBusinessCalendar : IEFFlatPresentationEntity, IEntity
	{
		#region Primitive Properties
		
		private int _RecordID;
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
					this.SendPropertyChanging();
					_RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private byte[] _ChangeCtr;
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
					this.SendPropertyChanging();
					_ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private int? _ImpDatesAlphaFileRecordId;
		[Mapped]
		[Column("ImpDatesAlphaFileRecordId")]
		public int? ImpDatesAlphaFileRecordId
		{
			get { return _ImpDatesAlphaFileRecordId; }
			set
			{
				// Nullable != treats null and a value as different and two nulls as equal, so
				// going from null to 5 raises the events while null to null does not.
				if (_ImpDatesAlphaFileRecordId != value)
				{
					this.SendPropertyChanging();
					_ImpDatesAlphaFileRecordId = value;
					this.SendPropertyChanged("ImpDatesAlphaFileRecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private short _Year;
		[Mapped]
		[Column("Year")]
		public short Year
		{
			get { return _Year; }
			set
			{
				if (_Year != value)
				{
					this.SendPropertyChanging();
					_Year = value;
					this.SendPropertyChanged("Year");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private byte[] _Holidays;
		[Mapped]
		[Column("Holidays")]
		public byte[] Holidays
		{
			get { return _Holidays; }
			set
			{
				// Reference comparison: replacing the array with an equal copy still counts as a
				// change, but changing bytes inside the current array goes through no setter and
				// raises nothing.
				if (_Holidays != value)
				{
					this.SendPropertyChanging();
					_Holidays = value;
					this.SendPropertyChanged("Holidays");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		#region Navigation Properties

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		#endregion
		#region Non-database Runtime Services

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion
		#region Constructors

		public PFBusinessCalendar() { }

		/// <summary>
		/// This leaves _ForceDetectChanges null, so setters do no change detection until
		/// SetServices supplies it.
		/// </summary>
		public PFBusinessCalendar(
			ILazyLoader lazyLoader,
			ILoadInvoker loadInvoker
			): this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
		#region IEntity

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#endregion
		#region INotifyPropertyChanging

		/// <summary>
		/// This object is shared by all instances, and its empty name gives PropertyChanging
		/// listeners no property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		#endregion
		#region INotifyPropertyChanged

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		#region Public Entity Services

		/// <summary>
		/// Only null services are filled, each from its factory, so existing ones are kept on
		/// repeated calls.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Detaches all three services; setters then raise events only.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Bypasses the RecordID setter, so no events or change detection accompany the reset to 0.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion
	}
}
