/*
 * Represents one row of the CompanySendEmailProfile table: a sender display name, reply-to and CC
 * addresses, a CCMe flag and an integer SendEmailOption. Every mapped setter returns early on an
 * unchanged value, and otherwise raises PropertyChanging, stores the value, raises PropertyChanged
 * and requests change detection. The non-serialized services are filled by the constructor or
 * SetServices and cleared by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable]
    [Table("CompanySendEmailProfile")]
    public class PFCompanySendEmailProfile : IEFFlatPresentationEntity, IEntityServices
    {
        private int _RecordID;
        /// <summary>
        /// This is the key column. ResetEntityId clears it without events, and any other change
        /// goes through this setter.
        /// </summary>
        [Mapped, Key, Column("RecordID")]
        public int RecordID
        {
            get => _RecordID;
            set
            {
                if (_RecordID != value)
                {
                    // The order matters: Changing handlers see the old value, and detection runs
                    // only after the new value is stored.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private byte[] _ChangeCtr;
        /// <summary>
        /// This is the row-version concurrency token. The setter compares array references, so a
        /// new array with the same bytes still counts as a change.
        /// </summary>
        [Mapped, Timestamp, Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get => _ChangeCtr;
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

        private string _FromName;
        /// <summary>
        /// StringLength(256) applies to the three text columns as mapping metadata; the setters do
        /// not enforce it.
        /// </summary>
        [Mapped, StringLength(256), Column("FromName")]
        public string FromName
        {
            get => _FromName;
            set
            {
                if (_FromName != value)
                {
                    SendPropertyChanging();
                    _FromName = value;
                    SendPropertyChanged("FromName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _ReplyToEmail;
        [Mapped, StringLength(256), Column("ReplyToEmail")]
        public string ReplyToEmail
        {
            get => _ReplyToEmail;
            set
            {
                if (_ReplyToEmail != value)
                {
                    SendPropertyChanging();
                    _ReplyToEmail = value;
                    SendPropertyChanged("ReplyToEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private bool _CCMe;
        /// <summary>
        /// The flag is a non-nullable bool, so a new entity starts with false and events fire only
        /// when the value actually flips.
        /// </summary>
        [Mapped, Column("CCMe")]
        public bool CCMe
        {
            get => _CCMe;
            set
            {
                if (_CCMe != value)
                {
                    SendPropertyChanging();
                    _CCMe = value;
                    SendPropertyChanged("CCMe");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _CCToEmail;
        [Mapped, StringLength(256), Column("CCToEmail")]
        public string CCToEmail
        {
            get => _CCToEmail;
            set
            {
                if (_CCToEmail != value)
                {
                    SendPropertyChanging();
                    _CCToEmail = value;
                    SendPropertyChanged("CCToEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private int _SendEmailOption;
        /// <summary>
        /// A new entity starts at 0, and the setter accepts any int without checking it against a
        /// range.
        /// </summary>
        [Mapped, Column("SendEmailOption")]
        public int SendEmailOption
        {
            get => _SendEmailOption;
            set
            {
                if (_SendEmailOption != value)
                {
                    SendPropertyChanging();
                    _SendEmailOption = value;
                    SendPropertyChanged("SendEmailOption");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
		/// <summary>
		/// These fields are not serialized, so a deserialized entity has no services until
		/// SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Reads the backing field for the services interface, bypassing the property.
		/// </summary>
		int IEntityServices.RealId { get => _RecordID; }

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The shared argument carries an empty property name, so Changing listeners cannot tell
        /// which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFCompanySendEmailProfile()
		{
		}

		/// <summary>
		/// The change detector stays null here, so setters only raise events until SetServices
		/// provides one.
		/// </summary>
		public PFCompanySendEmailProfile(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
		: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		/// <summary>
		/// Each factory runs only when its field is still null, so services given to the
		/// constructor survive this call.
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
		/// After clearing, ForceDetectChanges becomes a no-op until SetServices runs again.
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
		/// This bypasses the setter, so listeners are not told and detection is not requested.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
