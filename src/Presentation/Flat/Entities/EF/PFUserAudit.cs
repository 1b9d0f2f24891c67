/*
 * Maps one row of the UserAudit table as an Entity Framework entity. Each public property wraps a
 * private field, and on a real change it raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name, then asks the attached change-detection service to run.
 * Services for lazy loading, load callbacks and change detection come either from the two-argument
 * constructor or from IEntityServices.SetServices, and ClearServices detaches them. The User
 * navigation keeps both sides linked by moving this record between users' UserAudit collections
 * and copying the user's RealId into the nullable UserId foreign key.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Although the class is serializable, the services and event handlers are marked
	/// NonSerialized, so a deserialized copy has no subscribers and no services until SetServices
	/// runs again.
	/// </summary>
	[global::System.Serializable]
	[Table("UserAudit")]
	public class PFUserAudit : IEFFlatPresentationEntity
	{
		#region Private fields
		private int _RecordID;
		private byte[] _ChangeCtr;
		private DateTime _DateOccurred;
		private string _UserName;
		private int _EventType;
		private Guid _SessionId;
		private byte[] _RowIntegrity;
		private Guid? _UserAuthenticationId;
		private int? _UserId;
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
		/// <summary>
		/// The lazy-loading constructor chains here, so _User starts null before any service is
		/// stored.
		/// </summary>
		public PFUserAudit()
		{
			ResetMemberVariables();
		}
		#endregion

		#region Lazy loading constructor
		/// <summary>
		/// Services passed here are kept later, because SetServices only fills fields that are
		/// still null.
		/// </summary>
		public PFUserAudit(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
		/// One shared instance with an empty property name is sent for every PropertyChanging call,
		/// so handlers cannot tell which property is about to change.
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
				// Arrays are compared by reference, so assigning a different array with the same
				// bytes still counts as a change and raises both events.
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
		[Column("DateOccurred", TypeName = "datetime")]
		public DateTime DateOccurred
		{
			get { return _DateOccurred; }
			set
			{
				if(_DateOccurred != value)
				{
					// The check runs only when the value differs from the stored one. A new
					// instance already holds default(DateTime), so assigning it again does
					// nothing, but assigning it after another date throws because it lies below
					// SqlDateTime.MinValue. The throw happens before any event fires, so the
					// stored value stays as it was.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new Huxley.API.HuxleyDataException((ExceptionCodes)10012, "Invalid Date", new object[] { value });
					}
					SendPropertyChanging();
					_DateOccurred = value;
					SendPropertyChanged("DateOccurred");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UserName")]
		[StringLength(255)]
		public string UserName
		{
			get { return _UserName; }
			set
			{
				if(_UserName != value)
				{
					SendPropertyChanging();
					_UserName = value;
					SendPropertyChanged("UserName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("EventType")]
		public int EventType
		{
			get { return _EventType; }
			set
			{
				if(_EventType != value)
				{
					SendPropertyChanging();
					_EventType = value;
					SendPropertyChanged("EventType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SessionId")]
		public Guid SessionId
		{
			get { return _SessionId; }
			set
			{
				if(_SessionId != value)
				{
					SendPropertyChanging();
					_SessionId = value;
					SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("RowIntegrity")]
		public byte[] RowIntegrity
		{
			get { return _RowIntegrity; }
			set
			{
				if(_RowIntegrity != value)
				{
					SendPropertyChanging();
					_RowIntegrity = value;
					SendPropertyChanged("RowIntegrity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UserAuthenticationId")]
		public System.Guid? UserAuthenticationId
		{
			get { return _UserAuthenticationId; }
			set
			{
				if(_UserAuthenticationId != value)
				{
					SendPropertyChanging();
					_UserAuthenticationId = value;
					SendPropertyChanged("UserAuthenticationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UserId")]
		public int? UserId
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
				// Each read asks the lazy loader to load "User", then passes the current _User to
				// the load invoker even when it is null. With no services attached, the getter
				// just returns the field.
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
						// The field is cleared before the old user's collection is updated. If
						// that Remove call sets User back to null here, the equality check finds
						// nothing to change and returns without recursing.
						_User = null;
						previousUser.UserAudit.Remove(this);
					}
					_User = value;
					if (value != null)
					{
						value.UserAudit.Add(this);
						// The foreign key is written to the field directly, so UserId raises no
						// events of its own and only "User" is reported.
						_UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Unassigning the user leaves UserId null, which the nullable column
						// allows.
						_UserId = null;
					}
					SendPropertyChanged("User");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		/// <summary>
		/// The primary key is exposed here, and another entity's navigation setter copies it into
		/// that entity's foreign key.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, 
			Func<IForceDetectChanges> forceDetectChanges)
		{
			// We only want to fill in services that are defined by this Entity the first time they are set.
			// After assignment, this method does nothing as they never change.
			if (_LazyLoader == null)
			{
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

		/// <summary>
		/// After clearing, reads of User return the field without loading, and ForceDetectChanges
		/// does nothing until SetServices fills all three services again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		[field: NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		void IEntityServices.ForceDetectChanges()
		{
			// Without an attached service, setters still raise their events but trigger no change
			// detection.
			_ForceDetectChanges?.ForceDetectChanges();
		}
		
		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so no change events fire and change detection is not
			// forced.
			_RecordID = 0;
		}
	}
}
