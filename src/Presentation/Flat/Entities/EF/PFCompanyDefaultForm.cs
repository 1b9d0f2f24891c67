/*
 * Maps a CompanyDefaultForm row holding a form type number and a form name, with no links to other
 * entities. Every setter skips unchanged values and otherwise raises PropertyChanging, stores the
 * value, raises PropertyChanged and asks the injected change-detection service to run. The
 * lazy-loading, load-invoker and change-detection services sit in non-serialized fields; with them
 * cleared the setters still raise events but detect nothing.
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
	[Table("CompanyDefaultForm")]
	public class PFCompanyDefaultForm : IEFFlatPresentationEntity
	{
	    private int _RecordID;
	    private byte[] _ChangeCtr;
	    private int _FormType;
	    private string _FormName;
	
        public PFCompanyDefaultForm()
        {
        }

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// EF Core can build an entity through a constructor taking ILazyLoader; the load invoker
        /// comes along here, but change detection must still be supplied by SetServices.
        /// </summary>
        public PFCompanyDefaultForm (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
	            // Reference comparison of arrays: only assigning a different array instance counts
	            // as a change, whatever its contents.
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
		[Column("FormType")]
	    public int FormType
		{
	        get
			{
	            return _FormType;
	        }
	        set
	        {
	            if (_FormType != value)
	            {
	                // Changing comes first so listeners see the old value, changed follows the
	                // store, and change detection runs last, once the entity already holds the new
	                // value.
	                SendPropertyChanging();
	                _FormType = value;
					SendPropertyChanged("FormType");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }
    	[Mapped]
        [StringLength(256)]
		[Column("FormName")]
	    public string FormName
		{
	        get
			{
	            return _FormName;
	        }
	        set
	        {
	            // Equal strings compare equal by value, so reassigning the same name is silent;
	            // the 256-length limit is not checked here.
	            if (_FormName != value)
	            {
	                SendPropertyChanging();
	                _FormName = value;
					SendPropertyChanged("FormName");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }

		#region INotifyPropertyChanging implementation

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
	
		protected virtual void SendPropertyChanging() 
        { 
            if (PropertyChanging != null) 
            { 
                // Shares one static args instance with an empty name for every property.
                PropertyChanging(this, emptyChangingEventArgs); 
            } 
        }
		
		#endregion
		
		#region INotifyPropertyChanged implementation
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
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

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
		
		/// <summary>
		/// Existing services win; each factory runs only for an empty field.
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

		/// <summary>
		/// After this the entity keeps its data and events but no longer loads or reports changes
		/// through the services.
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

		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		

		#endregion

	}
	
	#endregion
	
}
