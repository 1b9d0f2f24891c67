/*
 * Maps the CompanyProperty table as a change-notifying entity whose Type column selects one of six
 * row kinds: 6 for this base class and 1 to 5 for the typed subclasses, each of which adds one
 * value column. Every mapped setter follows the same path: return if the value is unchanged, raise
 * PropertyChanging, store the value, raise PropertyChanged, then call the injected
 * change-detection service. The IEntityServices members fill, clear and use the service fields,
 * and change detection does nothing until those fields are set.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("CompanyProperty")]
	public class PCompanyProperty : IEFPresentationEntity
	{
    	/// <summary>
    	/// Lists every discriminator value in use: this class's constructor sets 6, and
    	/// PCompanyPropertyInt, String, Float, Bool and DateTime set 1 to 5.
    	/// </summary>
    	[NonSerialized]
        public static IEnumerable<int> PCompanyProperty_TypeIds =
		new List<int>
		{
			1,
			2,
			3,
			4,
			5,
			6
		};

        /// <summary>
        /// The same shared instance goes to every PropertyChanging handler, so handlers are not
        /// told which property is about to change.
        /// </summary>
        static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		protected int _RecordID;
		
		private byte[] _ChangeCtr;
		/// <summary>
		/// This is the discriminator. It is protected so subclass constructors can overwrite the 6
		/// set here, because the public Type setter refuses any new value.
		/// </summary>
		protected int _Type;
		
		
		private string _Name;
		private long? _ValueLong;
        // Lazy Loader, Load Invoker and Change Detection fields
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;


		#region Constructor

		public PCompanyProperty()
        {
			this._Type = 6;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so Type is already 6. The
		/// change-detection service is not passed here and stays null until SetServices runs.
		/// </summary>
		public PCompanyProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
		}
        #endregion

		#region Public Properties

		[Mapped]
		[Key()]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Equal values return early, so assigning the same key again raises no events and
				// triggers no change detection.
				if (this._RecordID != value)
                {
                
					this.SendPropertyChanging();
                    this._RecordID = value;
					this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		[Mapped]
		[Timestamp()]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Arrays compare by reference here, so a new array holding the same bytes still
				// counts as a change.
				if (this._ChangeCtr != value)
                {
                
					this.SendPropertyChanging();
                    this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		
		
		
		
		
		[Mapped]
		[Column("Type")]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				// The setter never stores a value. Assigning the current value is accepted
				// silently and anything else throws; for example, setting 4 on a base instance
				// holding 6 throws.
				if (value != this._Type)
				{
					throw new HuxleyDataException(ExceptionCodes.Invalid_Discriminator_Value, "Invalid Discriminator Value", value);
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
        [Column("Name")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if (this._Name != value)
                {
                
					this.SendPropertyChanging();
                    this._Name = value;
					this.SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		[Mapped]
		[Column("ValueLong")]
		public long? ValueLong
		{
			get
			{
				return this._ValueLong;
			}
			set
			{
				if (this._ValueLong != value)
                {
                
					this.SendPropertyChanging();
                    this._ValueLong = value;
					this.SendPropertyChanged("ValueLong");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		#endregion
        #region INotifyPropertyChanging Members
		
        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		#endregion
        #region INotifyPropertyChanged Members
		
        [field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

        
		#region Protected Members

        #region INotifyPropertyChanging Support

		/// <summary>
		/// Every setter calls this before writing its field. It does nothing when no handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
            if ((this.PropertyChanging != null))
			{
				this.PropertyChanging((this), emptyChangingEventArgs);
			}
		}

        #endregion


        #region INotifyPropertyChanged Support
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
            if ((this.PropertyChanged != null))
			{
                this.PropertyChanged((this), new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
        #endregion

        #region IEntityServices

        #region  IEntityServices Members
        // Lazyloader
        // Load Invoker
        // Change Detection
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory is invoked only for a slot that is still null. Services given to the
            // constructor are therefore kept, and repeated calls do not replace existing ones.
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();

            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();

            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// After this runs, ForceDetectChanges does nothing until SetServices is called again.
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
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, so resetting the key to 0 raises no notifications and skips
        /// change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
        #endregion
        /// <summary>
        /// Reads the backing field, so it gives the same value as RecordID.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID; }
        }
        #endregion
	}
}
