/*
 * Maps the CompanySendEmailProfile table as a change-notifying entity keyed by RecordID, with
 * ChangeCtr as its concurrency token. It holds a sender display name, reply-to and CC addresses, a
 * CC-me flag and an integer send option. Unlike the company-property classes, it has no
 * discriminator. Every setter skips equal values, raises PropertyChanging, stores the value,
 * raises PropertyChanged and then calls the injected change-detection service. The IEntityServices
 * members fill, clear and use those services, which are kept out of serialization.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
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
	[Table("CompanySendEmailProfile")]
	public class PCompanySendEmailProfile : IEFPresentationEntity
	{

        /// <summary>
        /// The same shared instance goes to every PropertyChanging handler, so handlers cannot tell
        /// which property is about to change.
        /// </summary>
        static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Only the RecordID setter and the IEntityServices members read or write this key.
		/// </summary>
		private int _RecordID;
		
		private byte[] _ChangeCtr;
		
		private String _FromName;
		private String _ReplyToEmail;
		/// <summary>
		/// CCMe and SendEmailOption are plain bool and int, so a new profile starts with CCMe false
		/// and SendEmailOption 0 rather than null.
		/// </summary>
		private Boolean _CCMe;
		private String _CCToEmail;
		private Int32 _SendEmailOption;
        // Lazy Loader, Load Invoker and Change Detection fields
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;


		#region Constructor

		public PCompanySendEmailProfile()
        {
		}

		/// <summary>
		/// Calls the empty constructor first. The change-detection service is left null here, so
		/// setters trigger no detection until SetServices supplies it.
		/// </summary>
		public PCompanySendEmailProfile(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// Reference comparison: a new array with identical bytes is still treated as a
				// change and raises both events again.
				if (this._ChangeCtr != value)
                {
                
					this.SendPropertyChanging();
                    this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		/// <summary>
		/// StringLength 256 applies to FromName, ReplyToEmail and CCToEmail alike, and the setters
		/// do not check it themselves.
		/// </summary>
		[Mapped]
		[StringLength(256)]
        [Column("FromName")]
		public String FromName
		{
			get
			{
				return this._FromName;
			}
			set
			{
				if (this._FromName != value)
                {
                
					this.SendPropertyChanging();
                    this._FromName = value;
					this.SendPropertyChanged("FromName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		[Mapped]
		[StringLength(256)]
        [Column("ReplyToEmail")]
		public String ReplyToEmail
		{
			get
			{
				return this._ReplyToEmail;
			}
			set
			{
				if (this._ReplyToEmail != value)
                {
                
					this.SendPropertyChanging();
                    this._ReplyToEmail = value;
					this.SendPropertyChanged("ReplyToEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		[Mapped]
		[Column("CCMe")]
		public Boolean CCMe
		{
			get
			{
				return this._CCMe;
			}
			set
			{
				// Only a flip between true and false passes this check and raises events.
				if (this._CCMe != value)
                {
                
					this.SendPropertyChanging();
                    this._CCMe = value;
					this.SendPropertyChanged("CCMe");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		[Mapped]
		[StringLength(256)]
        [Column("CCToEmail")]
		public String CCToEmail
		{
			get
			{
				return this._CCToEmail;
			}
			set
			{
				if (this._CCToEmail != value)
                {
                
					this.SendPropertyChanging();
                    this._CCToEmail = value;
					this.SendPropertyChanged("CCToEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}
		
		[Mapped]
		[Column("SendEmailOption")]
		public Int32 SendEmailOption
		{
			get
			{
				return this._SendEmailOption;
			}
			set
			{
				// The option is stored as a raw integer, with no range check in the setter.
				if (this._SendEmailOption != value)
                {
                
					this.SendPropertyChanging();
                    this._SendEmailOption = value;
					this.SendPropertyChanged("SendEmailOption");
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
		/// Each setter calls this before its write. It does nothing when there are no subscribers.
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
            // Fills only empty slots and invokes each factory only when needed. Services passed to
            // the constructor survive, and repeated calls keep the existing instances.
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

        /// <summary>
        /// Called at the end of every setter. It does nothing when no service is attached, for
        /// example after ClearServices.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Resets the key to 0 without events or change detection, unlike assigning RecordID =
            // 0 through the setter.
            _RecordID = default(int);
        }
        #endregion
        int IEntityServices.RealId
        {
            get { return this._RecordID; }
        }
        #endregion
	}
}
