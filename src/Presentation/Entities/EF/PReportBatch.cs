namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Xml.Serialization;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities;
	using VALNEVIK.Huxley.Utilities.Context;

	[Serializable]
	[Table("ReportBatch")]
	public partial class PReportBatch : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Private Fields
		
		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Int32 _RecordID;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Byte[] _ChangeCtr;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.String _BatchName;

		/// <summary>
        /// Private Backing field.
        /// </summary>
        private System.Collections.Generic.ICollection<PReportBatchLine> _ReportBatchLine;

		/// <summary>
        /// Lazy loader service injected by Entity Framework.
        /// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		/// <summary>
        /// Invocation service for entity loading events.
        /// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
        /// Service that forces change detection on the owning context.
        /// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// One shared empty-name args object, so PropertyChanging never names the property
		/// involved.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion

		#region Constructors.

		/// <summary>
        /// When Entity Framework creates instances of your entities it calls your parameterless constructor.
        ///  If however there is a constructor that takes parameters then the constructor will
        ///  be called with all the property values set (wherever those properties are present in the constructor parameters)
        /// </summary>
        public PReportBatch()
		{
			// Items added to or removed from ReportBatchLine have their ReportBatch set or cleared
			// through these handlers.
			this._ReportBatchLine = new NotifyingHashSet<PReportBatchLine>(this, attach_ReportBatchLine, detach_ReportBatchLine);
		}
		
		/// <summary>
        /// This constructor is used by Entity Framework to create an object, and then inject services into it.
        /// </summary>
        /// <param name="lazyLoader">Lazy loader service.</param>
        /// <param name="loadInvoker">Invocation event for entity loading events.</param>
        public PReportBatch(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
        #endregion

		#region Public Properties.		
		
        /// <summary>
        /// Hook for RecordID.
        /// When provided in a partial class, allows value of RecordID to be changed before setting.
        /// </summary>
        partial void OnRecordIDSet(global::System.Int32 oldValue, ref global::System.Int32 newValue);

        /// <summary>
        /// Hook for RecordID.
        /// When provided in a partial class, allows value of RecordID to be changed before returning.
        /// </summary>
        partial void OnRecordIDGet(global::System.Int32 value);

		/// <summary>
		/// Primary key; ResetEntityId sets it back to 0 without raising events.
		/// </summary>
		[Key]
        [Mapped]
        [Column("RecordID")]
        public System.Int32 RecordID
        {
            get
            {
				this.OnRecordIDGet(_RecordID);
				return _RecordID;
            }
            set
            {
				global::System.Int32 oldValue = _RecordID;
                global::System.Int32 newValue = value;
                OnRecordIDSet(oldValue, ref newValue);
                if (oldValue != newValue)
                {
                    SendPropertyChanging();
                    _RecordID = newValue;
                    SendPropertyChanged("RecordID");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Hook for ChangeCtr.
        /// When provided in a partial class, allows value of ChangeCtr to be changed before setting.
        /// </summary>
        partial void OnChangeCtrSet(global::System.Byte[] oldValue, ref global::System.Byte[] newValue);

        /// <summary>
        /// Hook for ChangeCtr.
        /// When provided in a partial class, allows value of ChangeCtr to be changed before returning.
        /// </summary>
        partial void OnChangeCtrGet(global::System.Byte[] value);

		/// <summary>
		/// Concurrency token compared by reference, so assigning an equal copy of the array still
		/// raises the change events.
		/// </summary>
		[Timestamp]
        [Mapped]
        [Column("ChangeCtr")]
        public System.Byte[] ChangeCtr
        {
            get
            {
				this.OnChangeCtrGet(_ChangeCtr);
				return _ChangeCtr;
            }
            set
            {
				global::System.Byte[] oldValue = _ChangeCtr;
                global::System.Byte[] newValue = value;
                OnChangeCtrSet(oldValue, ref newValue);
                if (oldValue != newValue)
                {
                    SendPropertyChanging();
                    _ChangeCtr = newValue;
                    SendPropertyChanged("ChangeCtr");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Hook for BatchName.
        /// When provided in a partial class, allows value of BatchName to be changed before setting.
        /// </summary>
        partial void OnBatchNameSet(global::System.String oldValue, ref global::System.String newValue);

        /// <summary>
        /// Hook for BatchName.
        /// When provided in a partial class, allows value of BatchName to be changed before returning.
        /// </summary>
        partial void OnBatchNameGet(global::System.String value);

		[StringLength(255)]
        [Mapped]
        [Column("BatchName")]
        public System.String BatchName
        {
            get
            {
				this.OnBatchNameGet(_BatchName);
				return _BatchName;
            }
            set
            {
				global::System.String oldValue = _BatchName;
                global::System.String newValue = value;
                OnBatchNameSet(oldValue, ref newValue);
                // Ordinal string equality; going from null to the empty string counts as a change.
                if (oldValue != newValue)
                {
                    SendPropertyChanging();
                    _BatchName = newValue;
                    SendPropertyChanged("BatchName");
                    ((global::VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public System.Collections.Generic.ICollection<PReportBatchLine> ReportBatchLine
        {
            get
            {
				this._LazyLoader?.Load(this, "ReportBatchLine");
				this._LoadInvoker?.Invoke(this._ReportBatchLine);
				return _ReportBatchLine;
            }
            set
            {
				// Setting a new collection raises no property events; only a NotifyingHashSet gets
				// services injected, so only it keeps ReportBatch in step on the lines.
				_ReportBatchLine = value;
				((global::System.Collections.Generic.ICollection<PReportBatchLine>)value as NotifyingHashSet<PReportBatchLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
            }
        }		
		#endregion 

		#region Change notification.

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion

		#region Association handlers.

		/// <summary>
		/// Called by the collection on add, so the line's ReportBatch points back to this batch.
		/// </summary>
		private void attach_ReportBatchLine(PReportBatchLine entity)
		{
			SendPropertyChanging();
			entity.ReportBatch = this;
		}

		/// <summary>
		/// Called by the collection on remove, which clears the line's ReportBatch.
		/// </summary>
		private void detach_ReportBatchLine(PReportBatchLine entity)
		{
			SendPropertyChanging();
			entity.ReportBatch = null;
		}

		#endregion
		
		#region IEntityServices implementation.

		//Part of IEntityServices. Used for common property mapping.
		System.Int32 IEntityServices.RealId { get { return _RecordID; } }

		/// <summary>
		/// Keeps any service already present, so one set through the constructor is never replaced.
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
		/// After this, reads no longer lazy load and setters no longer force change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		/// <summary>
		/// Safe to call before services are set; it then has no effect.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			this._ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Sets the key back to 0 quietly, with no change events and no forced change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			this._RecordID = 0;
		}

		#endregion
	}
}
