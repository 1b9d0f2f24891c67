/*
 * Maps one row of the DataValidation table as an Entity Framework Core entity with an integer key,
 * a Timestamp concurrency column and three hash byte arrays. Every property setter follows the
 * same sequence. It returns early when the value is equal, raises PropertyChanging, stores the
 * field, raises PropertyChanged, then asks the injected change detector to run. The lazy loader,
 * load invoker and change detector sit in non-serialized fields. They are filled by the
 * constructor or by IEntityServices.SetServices, and ClearServices empties them again. Until a
 * detector is set, setters only raise the two events.
 */
#pragma warning disable 1591
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
    using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;
    using Microsoft.EntityFrameworkCore.Infrastructure;

	[Serializable, Table("DataValidation")]
    public class PDataValidation : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
		#region Constructors

		public PDataValidation()
		{
        }

        /// <summary>
        /// Sets only the loader and invoker, so change detection stays inactive until SetServices
        /// supplies a detector.
        /// </summary>
        public PDataValidation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker ) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
		#endregion 

		#region Events
        [field: NonSerialized] public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            // One shared args instance with an empty property name is sent for every property.
            // Changing handlers learn that something is about to change, but not which property,
            // and they still see the old field value.
            if ((PropertyChanging != null)) { PropertyChanging(this, emptyChangingEventArgs); }
        }
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null)) { PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        }
		#endregion

		#region Value Properties
		#endregion

		#region Value Properties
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
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        /// <summary>
        /// Exposes the key to code that works through IEntityServices, for example an entity
        /// copying it into its own foreign-key field.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        private byte[] _ChangeCtr;
        /// <summary>
        /// Timestamp makes Entity Framework treat this column as a row version checked for
        /// optimistic concurrency on update.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays compare by reference here, so assigning a new array with identical bytes
				// still counts as a change and raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private int _TableIdentifier;
        [Mapped]
        [Column("TableIdentifier")]
		public int TableIdentifier
		{
			get { return _TableIdentifier; }
			set
			{
				if (_TableIdentifier != value)
				{
					SendPropertyChanging();
					_TableIdentifier = value;
					SendPropertyChanged("TableIdentifier");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private byte[] _SeedHash;
        [Mapped]
        [Column("SeedHash")]
		public byte[] SeedHash
		{
			get { return _SeedHash; }
			set
			{
				if (_SeedHash != value)
				{
					SendPropertyChanging();
					_SeedHash = value;
					SendPropertyChanged("SeedHash");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private byte[] _FinalHash;
        [Mapped]
        [Column("FinalHash")]
		public byte[] FinalHash
		{
			get { return _FinalHash; }
			set
			{
				if (_FinalHash != value)
				{
					SendPropertyChanging();
					_FinalHash = value;
					SendPropertyChanged("FinalHash");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

        private byte[] _Hash;
        [Mapped]
        [Column("Hash")]
		public byte[] Hash
		{
			get { return _Hash; }
			set
			{
				if (_Hash != value)
				{
					SendPropertyChanging();
					_Hash = value;
					SendPropertyChanged("Hash");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}

		#endregion




		#region Foreign Keys
		#endregion

		#region Navigation Properties
		#endregion
		#region Explicit Interface Implementations

        
        [NonSerialized] protected ILazyLoader _LazyLoader;
        [NonSerialized] protected ILoadInvoker _LoadInvoker;
        [NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each service is taken only when its field is empty. Values passed to the constructor
            // are kept, and a factory runs only for a field that is still null.
            if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
            if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
            if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
        }

        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null) { _ForceDetectChanges.ForceDetectChanges(); }
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, so resetting the key raises no property events and
            // triggers no change detection.
            _RecordID = 0;
        }
        #endregion

		#region Utility
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion
    }
}
#pragma warning restore 1591
