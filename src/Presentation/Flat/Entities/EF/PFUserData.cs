/*
 * Maps one row of the UserData table and uses the same setter sequence: PropertyChanging, store,
 * PropertyChanged, then forced change detection through the attached service. It holds an integer
 * D1, two byte-array columns D2 and D3, and a required integer UserId. The User navigation moves
 * this record between users' UserData collections and copies the user's RealId into UserId.
 * Services come from the lazy-loading constructor or from SetServices, and ClearServices detaches
 * them.
 */
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Services and event handlers are not serialized, so after deserialization a copy raises no
	/// events to old subscribers and loads nothing until SetServices runs.
	/// </summary>
	[global::System.Serializable]
	[Table("UserData")]
	public class PFUserData : IEFFlatPresentationEntity
	{
		#region Private fields
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _D1;
		private byte[] _D2;
		private byte[] _D3;
		private int _UserId;
		#region Related Entities
		private PFUser _User;
		#endregion
		#endregion

		#region Method that sets all Related Entities to null
		// Set all Related Entities to null.
		public void ResetMemberVariables()
		{
			_User = null;
		}
		#endregion

		#region Constructors, called by Entity Framework
		public PFUserData()
		{
			ResetMemberVariables();
		}
		#endregion

		#region Lazy loading constructor
		public PFUserData(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion

		#region Lazy loading
		[field: NonSerialized]
		protected ILazyLoader _LazyLoader;

		[field: NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		#endregion

		#region Helper events/methods to handle PropertyChanges

		/// <summary>
		/// Every PropertyChanging call reuses this empty-name instance, so the property name is
		/// only known from the later PropertyChanged event.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
				this.PropertyChanging(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if(_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ChangeCtr")]
		[Timestamp]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if(_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("D1")]
		public int D1
		{
			get { return _D1; }
			set
			{
				if(_D1 != value)
				{
					SendPropertyChanging();
					_D1 = value;
					SendPropertyChanged("D1");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("D2")]
		public byte[] D2
		{
			get { return _D2; }
			set
			{
				// Array comparison is by reference, so a new array with identical bytes still
				// raises events and forces change detection.
				if(_D2 != value)
				{
					SendPropertyChanging();
					_D2 = value;
					SendPropertyChanged("D2");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("D3")]
		public byte[] D3
		{
			get { return _D3; }
			set
			{
				if(_D3 != value)
				{
					SendPropertyChanging();
					_D3 = value;
					SendPropertyChanged("D3");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UserId")]
		public int UserId
		{
			get { return _UserId; }
			set
			{
				if(_UserId != value)
				{
					SendPropertyChanging();
					_UserId = value;
					SendPropertyChanged("UserId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#region Related Entities

		[Mapped]
		public PFUser User
		{
			get
			{
				// Each read triggers the lazy loader and then the load invoker on whatever _User
				// holds, including null.
				_LazyLoader?.Load(this, "User");
				_LoadInvoker?.Invoke(_User);
				return _User;
			}
			set
			{
				PFUser previousUser = _User;
				if (previousUser != value)
				{
					SendPropertyChanging();
					if (previousUser != null)
					{
						// Clearing first means that if Remove re-enters this setter with null, the
						// equality check stops it at once.
						_User = null;
						previousUser.UserData.Remove(this);
					}
					_User = value;
					if (value != null)
					{
						value.UserData.Add(this);
						// UserId is set through its field, so no separate UserId events fire and
						// only "User" is reported.
						_UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						// UserId is a non-nullable int, so an unassigned user is stored as 0
						// rather than null.
						_UserId = 0;
					}
					SendPropertyChanged("User");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		int IEntityServices.RealId { get { return _RecordID; } }
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, 
			Func<IForceDetectChanges> forceDetectChanges)
		{
			// We only want to fill in services that are defined by this Entity the first time they are set.
			// After assignment, this method does nothing as they never change.
			if (_LazyLoader == null)
			{
				// Services passed to the constructor take precedence, and a factory is invoked
				// only for a field that is still null.
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		void IEntityServices.ClearServices()
		{
			// Once cleared, the next SetServices call fills every service again from its factory.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		[field: NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}
		
		void IEntityServices.ResetEntityId()
		{
			// The field is set directly, so no events fire and change detection is not forced.
			_RecordID = 0;
		}
	}
}
