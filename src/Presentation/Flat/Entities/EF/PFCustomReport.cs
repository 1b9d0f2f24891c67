/*
 * Maps one row of the CustomReport table, holding a report's name, description, binary data, type
 * and creation details, plus references to the creating and the modifying user. Scalar setters
 * skip unchanged values, raise PropertyChanging and PropertyChanged around the store, then ask an
 * injected change-detection service to run. The two user setters keep each user's report
 * collection and the matching CreatedBy or ModifiedBy key in step. Navigation reads go through an
 * injected lazy loader and load invoker when those services are present.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable()]
	[Table("CustomReport")]
	public class PFCustomReport : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanged, INotifyPropertyChanging, IEntityServices
	{
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		/// <summary>
		/// Only the two user references are initialised; this entity has no child collections.
		/// </summary>
		public PFCustomReport()
		{
			_User = null;
			_ModifiedByUser = null;
		}

		/// <summary>
		/// Chains to this(); no change-detection service is set, so setters skip detection until
		/// SetServices provides one.
		/// </summary>
		public PFCustomReport(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		private int _RecordID;
		[Column("RecordID")]
		[Mapped]
		[Key]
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
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		private byte[] _ChangeCtr;
		[Column("ChangeCtr")]
		[Mapped]
		[Timestamp()]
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
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		private string _ReportName;
		[Column("ReportName")]
		[Mapped]
		[StringLength(255)]
		public string ReportName
		{
			get { return _ReportName; }
			set
			{
				if (_ReportName != value)
				{
					this.SendPropertyChanging();
					_ReportName = value;
					this.SendPropertyChanged("ReportName");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		private string _Description;
		[Column("Description")]
		[Mapped]
		[StringLength(255)]
		public string Description
		{
			get { return _Description; }
			set
			{
				if (_Description != value)
				{
					this.SendPropertyChanging();
					_Description = value;
					this.SendPropertyChanged("Description");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		private byte[] _ReportData;
		[Column("ReportData")]
		[Mapped]
		public byte[] ReportData
		{
			get { return _ReportData; }
			set
			{
				// Array != compares references, so a new array with identical bytes still raises
				// events.
				if (_ReportData != value)
				{
					this.SendPropertyChanging();
					_ReportData = value;
					this.SendPropertyChanged("ReportData");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		private int? _ReportType;
		[Column("ReportType")]
		[Mapped]
		public int? ReportType
		{
			get { return _ReportType; }
			set
			{
				// Nullable comparison treats null and 0 as different, so changing null to 0 raises
				// events.
				if (_ReportType != value)
				{
					this.SendPropertyChanging();
					_ReportType = value;
					this.SendPropertyChanged("ReportType");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		private DateTime? _CreatedDate;
		[Column("CreatedDate", TypeName = "datetime")]
		[Mapped]
		public DateTime? CreatedDate
		{
			get { return _CreatedDate; }
			set
			{
				if (_CreatedDate != value)
				{
					// Values outside the SQL Server datetime range throw before any event fires,
					// leaving the field and listeners untouched; null always passes.
					if (value.HasValue && (value.Value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", value);
					}

					this.SendPropertyChanging();
					_CreatedDate = value;
					this.SendPropertyChanged("CreatedDate");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// CreatedBy holds the User key; setting it here does not change _User.
		/// </summary>
		private int? _CreatedBy;
		[Column("CreatedBy")]
		[Mapped]
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set
			{
				if (_CreatedBy != value)
				{
					this.SendPropertyChanging();
					_CreatedBy = value;
					this.SendPropertyChanged("CreatedBy");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// ModifiedBy holds the ModifiedByUser key; setting it here does not change
		/// _ModifiedByUser.
		/// </summary>
		private int? _ModifiedBy;
		[Column("ModifiedBy")]
		[Mapped]
		public int? ModifiedBy
		{
			get { return _ModifiedBy; }
			set
			{
				if (_ModifiedBy != value)
				{
					this.SendPropertyChanging();
					_ModifiedBy = value;
					this.SendPropertyChanged("ModifiedBy");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		

		private PFUser _User;
		[Mapped]
		public PFUser User
		{
			get
			{
				if (_LazyLoader != null) { _LazyLoader.Load(this, "User"); }
				if (_LoadInvoker != null) { _LoadInvoker.Invoke(_User); }
				return _User;
			}
			set
			{
				var previousValue = _User;
				if (!object.ReferenceEquals(previousValue, value))
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						// Clearing the field first means a callback from Remove that sets User to
						// null finds null equal to null and returns without recursing.
						_User = null;
						previousValue.CustomReport.Remove(this);
					}

					_User = value;

					if (value != null)
					{
						value.CustomReport.Add(this);
						// The key is written to the field directly, so no CreatedBy event fires
						// alongside the User event.
						_CreatedBy = (value as IEntityServices).RealId;
					}
					else
					{
						// default(int?) is null, so detaching the user leaves CreatedBy null
						// rather than 0.
						_CreatedBy = default(int?);
					}
					
					this.SendPropertyChanged("User");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		private PFUser _ModifiedByUser;
		[Mapped]
		public PFUser ModifiedByUser
		{
			get
			{
				if (_LazyLoader != null) { _LazyLoader.Load(this, "ModifiedByUser"); }
				if (_LoadInvoker != null) { _LoadInvoker.Invoke(_ModifiedByUser); }
				return _ModifiedByUser;
			}
			set
			{
				var previousValue = _ModifiedByUser;
				if (!object.ReferenceEquals(previousValue, value))
				{
					this.SendPropertyChanging();

					if (previousValue != null)
					{
						_ModifiedByUser = null;
						// The modifying user is tracked in CustomReport_ModifiedUser, separate
						// from CustomReport, so one user who both created and modified a report
						// holds it in both collections.
						previousValue.CustomReport_ModifiedUser.Remove(this);
					}

					_ModifiedByUser = value;

					if (value != null)
					{
						value.CustomReport_ModifiedUser.Add(this);
						_ModifiedBy = (value as IEntityServices).RealId;
					}
					else
					{
						_ModifiedBy = default(int?);
					}
					
					this.SendPropertyChanged("ModifiedByUser");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// A single shared argument object with an empty property name serves every
		/// PropertyChanging event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Only null services are filled in, so constructor-supplied services are kept and their
		/// factories are not called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
			if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
			if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
		}
		
		/// <summary>
		/// After clearing, reads return the raw fields and setters skip change detection.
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
		/// Resets the key to 0 directly, raising no events and running no change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
	}
}
