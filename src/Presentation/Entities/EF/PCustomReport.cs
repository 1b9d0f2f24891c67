/*
 * Holds a stored report definition, mapped to the CustomReport table: name, description, report
 * bytes, type, creator and modifier ids and a creation date. Each mapped scalar setter acts only
 * on a real change, raising PropertyChanging and PropertyChanged around the write and then asking
 * the injected change detector to run. CreatedDate rejects dates outside the SQL Server datetime
 * range before anything else happens. The User and ModifiedByUser navigations fill CreatedBy and
 * ModifiedBy, and each one registers this report in a different collection on PUser. Services are
 * injected and cleared as in the other entities.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Utilities.Context;
using System.Runtime.CompilerServices;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("CustomReport")]
    public class PCustomReport : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
 		private int _RecordID;
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
 			get { return _RecordID; }
            set 
			{
				// Assigning the same key again raises nothing.
				if (_RecordID != value)
				{ 
					SendPropertyChanging(); 
					_RecordID = value; 
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private byte[] _ChangeCtr;
        [Mapped]
        [Column("ChangeCtr")]
        [Timestamp]
        public byte[] ChangeCtr
        {
 			get { return _ChangeCtr; }
            set 
			{
				// Byte arrays are compared by reference, so a new array with the same bytes counts
				// as a change.
				if (_ChangeCtr != value)
				{ 
					SendPropertyChanging(); 
					_ChangeCtr = value; 
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private string _ReportName;
        [Mapped]
        [Column("ReportName")]
        [StringLength(255)]
        public string ReportName
        {
 			get { return _ReportName; }
            set 
			{
				if (_ReportName != value)
				{ 
					SendPropertyChanging(); 
					_ReportName = value; 
					SendPropertyChanged(nameof(ReportName));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private string _Description;
        [Mapped]
        [Column("Description")]
        [StringLength(255)]
        public string Description
        {
 			get { return _Description; }
            set 
			{
				if (_Description != value)
				{ 
					SendPropertyChanging(); 
					_Description = value; 
					SendPropertyChanged(nameof(Description));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private byte[] _ReportData;
        [Mapped]
        [Column("ReportData")]
        public byte[] ReportData
        {
 			get { return _ReportData; }
            set 
			{
				// The report bytes are compared by reference, not by content, in the same way.
				if (_ReportData != value)
				{ 
					SendPropertyChanging(); 
					_ReportData = value; 
					SendPropertyChanged(nameof(ReportData));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private int? _ReportType;
        [Mapped]
        [Column("ReportType")]
        public int? ReportType
        {
 			get { return _ReportType; }
            set 
			{
				// Nullable.Equals treats two nulls as equal and null versus 0 as different, so
				// changing 0 to null raises events.
				if (!Nullable.Equals(_ReportType, value))
				{ 
					SendPropertyChanging(); 
					_ReportType = value; 
					SendPropertyChanged(nameof(ReportType));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private int? _CreatedBy;
        [Mapped]
        [Column("CreatedBy")]
        public int? CreatedBy
        {
 			get { return _CreatedBy; }
            set 
			{
				if (!Nullable.Equals(_CreatedBy, value))
				{ 
					SendPropertyChanging(); 
					_CreatedBy = value; 
					SendPropertyChanged(nameof(CreatedBy));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private DateTime? _CreatedDate;
        [Mapped]
        [Column("CreatedDate", TypeName="datetime")]
        public DateTime? CreatedDate
        {
 			get { return _CreatedDate; }
            set 
			{
				if (_CreatedDate != value)
				{
					// A set value must lie within the SqlDateTime range, 1753-01-01 to 9999-12-31
					// 23:59:59.997; DateTime.MinValue throws, while null passes. The throw comes
					// before any event, so the field keeps its old value.
					if ( (value.HasValue) && ( (value.GetValueOrDefault() < (DateTime) SqlDateTime.MinValue) || (value.GetValueOrDefault() > (DateTime) SqlDateTime.MaxValue) ) )
					{
						throw new HuxleyDataException(ExceptionCodes.DataFormatInvalid, "Invalid Date", value);
					}
					SendPropertyChanging(); 
					_CreatedDate = value; 
					SendPropertyChanged(nameof(CreatedDate));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private int? _ModifiedBy;
        [Mapped]
        [Column("ModifiedBy")]
        public int? ModifiedBy
        {
 			get { return _ModifiedBy; }
            set 
			{
				if (!Nullable.Equals(_ModifiedBy, value))
				{ 
					SendPropertyChanging(); 
					_ModifiedBy = value; 
					SendPropertyChanged(nameof(ModifiedBy));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private PUser _User;
        [Mapped]
        public PUser User
        {
             get 
             {
				_LazyLoader?.Load(this, "User");
				_LoadInvoker?.Invoke(_User);
 				return _User; 
 			}
			set
			{
				// User is the creator navigation: a user with RealId 12 gives CreatedBy 12, and
				// null gives a null CreatedBy. CreatedBy is written directly, so its own events
				// are not raised.
				PUser __PreviousEntity = _User;
				if (!ReferenceEquals(__PreviousEntity, value))
				{
					this.SendPropertyChanging(); 
 					
 					if (__PreviousEntity != null)
					{
						// Clearing the field before Remove means any re-entrant null assignment
						// during that call stops at the reference check.
						_User = null;
						__PreviousEntity.CustomReport.Remove(this);
					}
					_User = value;
					if (value != null)
					{
						value.CustomReport.Add(this);
						_CreatedBy = ((IEntityServices)value).RealId;
					}
					else
					{
						_CreatedBy = default(int?);
					}	
 					this.SendPropertyChanged(nameof(User));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
         }

 		private PUser _ModifiedByUser;
        [Mapped]
        public PUser ModifiedByUser
        {
             get 
             {
				_LazyLoader?.Load(this, "ModifiedByUser");
				_LoadInvoker?.Invoke(_ModifiedByUser);
 				return _ModifiedByUser; 
 			}
			set
			{
				// This setter mirrors User but registers in CustomReport_ModifiedUser and fills
				// ModifiedBy, so one user can be both creator and modifier through separate
				// collections.
				PUser __PreviousEntity = _ModifiedByUser;
				if (!ReferenceEquals(__PreviousEntity, value))
				{
					this.SendPropertyChanging(); 
 					
 					if (__PreviousEntity != null)
					{
						_ModifiedByUser = null;
						__PreviousEntity.CustomReport_ModifiedUser.Remove(this);
					}
					_ModifiedByUser = value;
					if (value != null)
					{
						value.CustomReport_ModifiedUser.Add(this);
						_ModifiedBy = ((IEntityServices)value).RealId;
					}
					else
					{
						_ModifiedBy = default(int?);
					}	
 					this.SendPropertyChanged(nameof(ModifiedByUser));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
         }

		#region Entity changed events

        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every PropertyChanging event shares this args object and its empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        protected virtual void SendPropertyChanging()
        {
			if ((PropertyChanging != null)) 
			{ 
				PropertyChanging(this, emptyChangingEventArgs); 
			}
        }
        protected virtual void SendPropertyChanged(String propertyName)
        {
			if (PropertyChanged != null) 
			{ 
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); 
			}
        }

		#endregion

		/// <summary>
		/// There are no collections to build, so only the two navigations are set to null.
		/// </summary>
		public PCustomReport()
        {
			_User = null;
			_ModifiedByUser = null;
        }

		/// <summary>
		/// The change detector stays null until SetServices supplies it.
		/// </summary>
		public PCustomReport(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		

		#region Legacy Loading
		[NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Factories run only for slots that are still null, so services from the constructor are
        /// kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader is null) { _LazyLoader = lazyLoader(); }
            if (_LoadInvoker is null) { _LoadInvoker = loadInvoker(); }
            if (_ForceDetectChanges is null) { _ForceDetectChanges = forceDetectChanges(); }
        }
        
        void IEntityServices.ClearServices()
        {
            // Once cleared, getters load nothing and ForceDetectChanges does nothing until
            // SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

		#endregion

        #region LLBLFramework Legacy

        /// <summary>
        /// Other entities read this key to fill their foreign keys to this report.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges is not null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // The key field is written directly, with no events and no change detection.
            _RecordID = 0;
        }

        #endregion
    }

}
