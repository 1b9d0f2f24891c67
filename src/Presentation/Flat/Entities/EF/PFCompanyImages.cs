/*
 * Maps a CompanyImages row: a type label, a default flag and the image bytes, with no navigation
 * properties. Each setter that sees a different value raises PropertyChanging, stores it, raises
 * PropertyChanged with the property name and then asks for change detection through the injected
 * service. Services arrive through the constructor or SetServices and are dropped by
 * ClearServices; none of them is serialized, so a deserialized copy has none until SetServices
 * runs again.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities.Context;

	
	#region Entity

	[Serializable]
	[Table("CompanyImages")]
	public class PFCompanyImages : IEFFlatPresentationEntity
	{
	    private int _RecordID;
	    private byte[] _ChangeCtr;
	    private string _Type;
	    private bool _IsDefault;
	    private byte[] _Image;
	
        public PFCompanyImages()
        {
        }

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Takes no change-detection service, so setters on an instance built this way detect
        /// nothing until SetServices adds one.
        /// </summary>
        public PFCompanyImages (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
	
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
    	[Mapped]
        [Key]
		[Column("RecordID")]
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
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }
    	[Mapped]
        [Timestamp]
		[Column("ChangeCtr")]
	    public byte[] ChangeCtr
		{
	        get
			{
	            return _ChangeCtr;
	        }
	        set
	        {
	            if (_ChangeCtr != value)
	            {
	                SendPropertyChanging();
	                _ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }
    	[Mapped]
        [StringLength(255)]
		[Column("Type")]
	    public string Type
		{
	        get
			{
	            return _Type;
	        }
	        set
	        {
	            // The 255-character limit from the attribute is not enforced by this setter; a
	            // longer string is stored and raises its events like any other.
	            if (_Type != value)
	            {
	                SendPropertyChanging();
	                _Type = value;
					SendPropertyChanged("Type");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }
    	[Mapped]
		[Column("IsDefault")]
	    public bool IsDefault
		{
	        get
			{
	            return _IsDefault;
	        }
	        set
	        {
	            if (_IsDefault != value)
	            {
	                SendPropertyChanging();
	                _IsDefault = value;
					SendPropertyChanged("IsDefault");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }
    	[Mapped]
		[Column("Image")]
	    public byte[] Image
		{
	        get
			{
	            return _Image;
	        }
	        set
	        {
	            // Byte arrays compare by reference: replacing the image with a copy of the same
	            // bytes still raises events, while changing bytes inside the current array raises
	            // none.
	            if (_Image != value)
	            {
	                SendPropertyChanging();
	                _Image = value;
					SendPropertyChanged("Image");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }

		#region INotifyPropertyChanging implementation

		/// <summary>
		/// Field-targeted NonSerialized keeps subscribers out of binary serialization of the
		/// entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
	
		protected virtual void SendPropertyChanging() 
        { 
            if (PropertyChanging != null) 
            { 
                PropertyChanging(this, emptyChangingEventArgs); 
            } 
        }
		
		#endregion
		
		#region INotifyPropertyChanged implementation
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// A new args object is made per call carrying the property name, unlike the shared
		/// empty-named args used for the changing event.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName) 
        { 
            if (PropertyChanged != null) 
            { 
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); 
            } 
        }
		
		#endregion
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		


		#region IEntityServices members

		/// <summary>
		/// Exposes the key field directly; it is 0 until a RecordID is set and again after
		/// ResetEntityId.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
		
		/// <summary>
		/// Each factory is called only when its field is null, so a loader set by the constructor
		/// is not replaced.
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

		/// <summary>
		/// Zeroes the key silently: no events and no change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		

		#endregion

	}
	
	#endregion
	
}
