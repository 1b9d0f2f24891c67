/*
 * Maps one row of the UnitOfMeasure table to an Entity Framework Core entity with a key, a
 * row-version token and a name. Each setter ignores equal values, then raises PropertyChanging,
 * stores the value, raises PropertyChanged and runs the injected change-detection service when one
 * is present. The entity has no navigation properties, so it never loads related data. Services
 * arrive through the two-argument constructor or SetServices and are removed by ClearServices.
 */
using System;

using ms = System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'PFUnitOfMeasure'.<br/><br/>
	/// 
	/// </summary>
	[Serializable]
	[Table("UnitOfMeasure")]
	public class PFUnitOfMeasure : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// RealId returns _RecordID, and ResetEntityId sets it to 0 without raising events.
		/// </summary>
		private int _RecordID;
		private Byte[] _ChangeCtr;
		private string _Name;
		#region EntityServices

        [NonSerialized]
	    protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Constructors

        /// <summary>
        /// With no collections to create, this constructor leaves every field at its default.
        /// </summary>
        public PFUnitOfMeasure()
        {
        }

        /// <summary>
        /// Leaves _ForceDetectChanges null, so setters skip change detection until SetServices
        /// runs.
        /// </summary>
        public PFUnitOfMeasure(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
		#region Class Property Declarations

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
		
		[Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Compares arrays by reference, so an equal but distinct byte array still counts
				// as a change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}		
			}
		}
		
		/// <summary>
		/// The setter does not enforce the 5-character limit; [StringLength] is metadata for the
		/// model and validators.
		/// </summary>
		[Mapped]
		[StringLength(5)]
        [Column("Name")]
		public string Name
		{
			get { return _Name; }
			set
			{
				if(_Name != value)
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		

		#endregion
		#region INotifyPropertyChanged and INotifyPropertyChanging Members

		// These events are explicitly implemented so that the methods can be attributed with the [field:NonSerialized] attribute. If this was auto-implemented the field would not be.
		#pragma warning disable 0067 // "The event is never used"
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		#pragma warning restore 0067

		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				// Sends the shared empty-name args, so handlers learn only that some property is
				// about to change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion

    #region EntityServices

    int IEntityServices.RealId
    {
        get { return _RecordID; }
    }

    /// <summary>
    /// Calls a factory only for a service that is still null, keeping any service set by the
    /// constructor.
    /// </summary>
    void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
    {
        if (_LazyLoader == null)
            _LazyLoader = lazyLoader();
        if (_LoadInvoker == null)
            _LoadInvoker = loadInvoker();
        if (_ForceDetectChanges == null)
            _ForceDetectChanges = forceDetectChanges();
    }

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

    void IEntityServices.ResetEntityId()
    {
	    _RecordID = 0;
    }

    #endregion
  }
}
