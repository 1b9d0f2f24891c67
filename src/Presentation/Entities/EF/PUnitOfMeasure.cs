using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking.Internal;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using System.Xml.Serialization;
using Microsoft.EntityFrameworkCore.Storage;

#pragma warning disable CS0114

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    #region PUnitOfMeasure entity

    /// <summary>
    /// Represents the entity mapped onto the 'Unit Of Measure' table/view.
    /// </summary>
    [Serializable]
    [Table("UnitOfMeasure")]
    public partial class PUnitOfMeasure : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Class Data Members

        // Private Variables for each field. Naming convention is an underscore then the field name
        private int _RecordID;

        /// <summary>
        /// Concurrency token mapped as a row version through the Timestamp attribute.
        /// </summary>
        private byte[] _ChangeCtr;

        private string _Name;

        #region Interfaces implementation

        // PropertyChanging(Of String)() Handling and Properties
        
        /// <summary>Occurs before a change is made to a property value.</summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>Occurs after a change has been made to a property value.</summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>Sends the PropertyChanging event to all listeners.</summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                // One shared argument with an empty property name is used for every property, so
                // listeners cannot tell which property is about to change.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>Sends the PropertyChanged event to all listeners.</summary>
        /// <param name="propertyName">Name of the property that has changed.</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

	    [NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Fills only services not yet set, so loaders passed to the constructor are kept; the
		/// factories are called only when needed.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (this._LazyLoader == null) this._LazyLoader = lazyLoader();
			if (this._LoadInvoker == null) this._LoadInvoker = loadInvoker();
			if (this._ForceDetectChanges == null) this._ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// After this call, lazy loading and forced change detection stop until SetServices runs
		/// again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Nothing happens when no change detector has been supplied, such as when the entity
			// is created with a constructor.
			if(this._ForceDetectChanges != null) this._ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no change events are raised and no change detection is
			// forced.
			this._RecordID = 0;
		}

        /// <summary>
        /// Other entities copy this value into their foreign keys when linked to this one.
        /// </summary>
        int IEntityServices.RealId => this._RecordID;

        #endregion
        
        // Shared event argument object used when raising PropertyChanging.
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        #endregion
        
        #region Class Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PUnitOfMeasure"/> class.
        /// </summary>
        public PUnitOfMeasure()
            : this(null, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PUnitOfMeasure"/> class.
        /// </summary>
        /// <param name="lazyLoader">The lazy loader.</param>
        /// <param name="loadInvoker">The load invoker.</param>
        public PUnitOfMeasure(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
        {

            // Change detection is not set here; it is only supplied through SetServices.
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion
        
        #region Class Property Declarations

        /// <summary>
        /// Gets or sets the value of the RecordID field.
        /// </summary>
        [Mapped]
        [Column("RecordID")]
        [Key]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the ChangeCtr field.
        /// </summary>
        [Mapped]
        [Column("ChangeCtr")]
        [System.ComponentModel.DataAnnotations.Timestamp]    
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Byte arrays compare by reference, so a new array with the same contents still
                // counts as a change.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the Name field.
        /// </summary>
        [Mapped]
        [Column("Name")]
        [StringLength(5)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // Ordinal string comparison; the 5-character limit from StringLength is not
                // checked in this setter.
                if (_Name != value)
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        #endregion
    }

    #endregion


}

#pragma warning restore CS0114
