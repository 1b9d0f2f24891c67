/*
 * Holds one row of the "Action" table as an Entity Framework Core entity with change notification.
 * Each scalar property setter raises PropertyChanging and PropertyChanged and then asks an
 * injected detector to run change detection. Each reference navigation setter keeps three things
 * in step: its backing field, the foreign key field and the related entity's Action collection.
 * Getters first let an injected ILazyLoader and ILoadInvoker act on the navigation, then return
 * the field. The services come from the lazy-load constructor or from IEntityServices.SetServices,
 * and ClearServices removes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Events and service fields are marked NonSerialized, so serializing an instance carries only
	/// the column values and the related entities.
	/// </summary>
	[Table("Action")]
	[Serializable]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated and must not be modified.")]
	public class PFAction : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region [ Changing/Changed Infrastructure ]
		
		/// <summary>
		/// One shared instance with an empty property name serves every property and every
		/// PFAction, so PropertyChanging never tells a listener which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// The field: target puts NonSerialized on the event's hidden delegate field, so
		/// subscribers are not serialized along with the entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		#region Send Changing/Changed Methods
		
		/// <summary>
		/// Copying the delegate to a local before the null check means an unsubscribe on another
		/// thread between the check and the call cannot lead to a null invocation.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			var handler = PropertyChanging;
			if (handler != null)
			{
				handler(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this passes the real property name and builds new event
		/// args on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Passed to the NotifyingHashSet in the constructor; sets the schedule action's Action
		/// back-reference to this entity so both sides agree.
		/// </summary>
		private void attach_ScheduleAction(PFScheduleAction entity)
		{
			SendPropertyChanging();
			entity.Action = this;
		}
		
		/// <summary>
		/// Counterpart of attach_ScheduleAction: clears the item's back-reference to null.
		/// </summary>
		private void detach_ScheduleAction(PFScheduleAction entity)
		{
			SendPropertyChanging();
			entity.Action = null;
		}

		#endregion
		
		#endregion
		
		#region [ Construction ]

		/// <summary>
		/// References start null and ScheduleAction starts as an empty NotifyingHashSet owned by
		/// this entity. All three services stay null, so getters load nothing and setters skip
		/// change detection until services are supplied.
		/// </summary>
		public PFAction()
		{
			_User = null;
			_BusinessEventTemplate = null;
			_PurchaseOrderTemplate = null;
			_PurchaseQuoteTemplate = null;
			_SaleOrderTemplate = null;
			_SaleQuoteTemplate = null;
			_ScheduleAction = new NotifyingHashSet<PFScheduleAction>(this, attach_ScheduleAction, detach_ScheduleAction);
		}

		#endregion
		
		#region [ Lazy Load Construction ]

		/// <summary>
		/// Chains to this() so the collection exists before the loader and invoker are stored.
		/// _ForceDetectChanges is left null here; only SetServices can fill it.
		/// </summary>
		public PFAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region [ Fields ]
		
		private int _RecordID;
		/// <summary>
		/// Row version column; the Timestamp attribute on ChangeCtr makes it a concurrency token.
		/// </summary>
		private byte[] _ChangeCtr;
		private short _Type;
		private string _Description;
		private bool _NotifyUser;
		private bool? _UseNextSequenceNumber;
		private string _CustomNumber;
		/// <summary>
		/// Foreign keys from here down are each paired with a reference navigation whose setter
		/// writes the field directly, bypassing the property setter and its events.
		/// </summary>
		private int? _UserId;
		private int? _EventTemplateId;
		private int? _PurchaseOrderTemplateId;
		private int? _PurchaseQuoteTemplateId;
		private int? _SaleOrderTemplateId;
		private int? _SaleQuoteTemplateId;
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		private PFUser _User;
		private PFBusinessEventTemplate _BusinessEventTemplate;
		private PFPurchaseOrderTemplate _PurchaseOrderTemplate;
		private PFPurchaseQuoteTemplate _PurchaseQuoteTemplate;
		private PFSaleOrderTemplate _SaleOrderTemplate;
		private PFSaleQuoteTemplate _SaleQuoteTemplate;
		private ICollection<PFScheduleAction> _ScheduleAction;

		#endregion

		#region [ Properties ]
		
		/// <summary>
		/// Primary key; IEntityServices.RealId returns this value, and ResetEntityId sets it to 0.
		/// </summary>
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
				// The equality test skips events and change detection when the same value is
				// assigned again. Otherwise the order is Changing, store, Changed, then
				// ForceDetectChanges.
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
		[Column("ChangeCtr")]
		[Timestamp]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// For byte[], != compares references, so a new array with the same bytes still
				// counts as a change and raises both events.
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
		[Column("Type")]
		public short Type
		{
			get
			{
				return _Type;
			}
			set
			{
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
		[Column("Description")]
		[StringLength(255)]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("NotifyUser")]
		public bool NotifyUser
		{
			get
			{
				return _NotifyUser;
			}
			set
			{
				if (_NotifyUser != value)
				{
					SendPropertyChanging();
					_NotifyUser = value;
					SendPropertyChanged("NotifyUser");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("UseNextSequenceNumber")]
		public bool? UseNextSequenceNumber
		{
			get
			{
				return _UseNextSequenceNumber;
			}
			set
			{
				// Lifted != on bool? treats null and false as different, so moving from null to
				// false raises both events.
				if (_UseNextSequenceNumber != value)
				{
					SendPropertyChanging();
					_UseNextSequenceNumber = value;
					SendPropertyChanged("UseNextSequenceNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("CustomNumber")]
		[StringLength(8)]
		public string CustomNumber
		{
			get
			{
				return _CustomNumber;
			}
			set
			{
				if (_CustomNumber != value)
				{
					SendPropertyChanging();
					_CustomNumber = value;
					SendPropertyChanged("CustomNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("UserId")]
		public int? UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				// Setting the key alone leaves the _User navigation untouched; only the User
				// setter updates both.
				if (_UserId != value)
				{
					SendPropertyChanging();
					_UserId = value;
					SendPropertyChanged("UserId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("EventTemplateId")]
		public int? EventTemplateId
		{
			get
			{
				return _EventTemplateId;
			}
			set
			{
				if (_EventTemplateId != value)
				{
					SendPropertyChanging();
					_EventTemplateId = value;
					SendPropertyChanged("EventTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("PurchaseOrderTemplateId")]
		public int? PurchaseOrderTemplateId
		{
			get
			{
				return _PurchaseOrderTemplateId;
			}
			set
			{
				if (_PurchaseOrderTemplateId != value)
				{
					SendPropertyChanging();
					_PurchaseOrderTemplateId = value;
					SendPropertyChanged("PurchaseOrderTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("PurchaseQuoteTemplateId")]
		public int? PurchaseQuoteTemplateId
		{
			get
			{
				return _PurchaseQuoteTemplateId;
			}
			set
			{
				if (_PurchaseQuoteTemplateId != value)
				{
					SendPropertyChanging();
					_PurchaseQuoteTemplateId = value;
					SendPropertyChanged("PurchaseQuoteTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("SaleOrderTemplateId")]
		public int? SaleOrderTemplateId
		{
			get
			{
				return _SaleOrderTemplateId;
			}
			set
			{
				if (_SaleOrderTemplateId != value)
				{
					SendPropertyChanging();
					_SaleOrderTemplateId = value;
					SendPropertyChanged("SaleOrderTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("SaleQuoteTemplateId")]
		public int? SaleQuoteTemplateId
		{
			get
			{
				return _SaleQuoteTemplateId;
			}
			set
			{
				if (_SaleQuoteTemplateId != value)
				{
					SendPropertyChanging();
					_SaleQuoteTemplateId = value;
					SendPropertyChanged("SaleQuoteTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFUser User
		{
			get
			{
				// The string must match the navigation's property name, since the loader is handed
				// the name and the entity rather than the field.
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "User");
				// Runs after the lazy loader, so the invoker receives the field as it stands after
				// any load, including null.
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_User);
				return _User;
			}
			set
			{
				var previousValue = _User;
				// Reference comparison: assigning a different but equal-looking user still counts
				// as a change.
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();

					if (previousValue != null)
					{
						// The field is cleared before Remove runs, so during the removal this
						// entity no longer points at the old user.
						_User = null;
						previousValue.Action.Remove(this);
					}

					_User = value;
					if (value != null)
					{
						value.Action.Add(this);
						// The key is copied from the new user's RealId at the moment of
						// assignment. For example, a user whose RealId is 42 sets UserId to 42,
						// and a later change to that user's id is not reflected here.
						_UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the navigation also clears the key to null.
						_UserId = default(int?);
					}
					SendPropertyChanged("User");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFBusinessEventTemplate BusinessEventTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "BusinessEventTemplate");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_BusinessEventTemplate);
				return _BusinessEventTemplate;
			}
			set
			{
				var previousValue = _BusinessEventTemplate;
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();

					if (previousValue != null)
					{
						_BusinessEventTemplate = null;
						previousValue.Action.Remove(this);
					}

					_BusinessEventTemplate = value;
					if (value != null)
					{
						value.Action.Add(this);
						// This navigation's key field is EventTemplateId, not
						// BusinessEventTemplateId, matching its column name.
						_EventTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_EventTemplateId = default(int?);
					}
					SendPropertyChanged("BusinessEventTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFPurchaseOrderTemplate PurchaseOrderTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "PurchaseOrderTemplate");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_PurchaseOrderTemplate);
				return _PurchaseOrderTemplate;
			}
			set
			{
				var previousValue = _PurchaseOrderTemplate;
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();

					if (previousValue != null)
					{
						_PurchaseOrderTemplate = null;
						previousValue.Action.Remove(this);
					}

					_PurchaseOrderTemplate = value;
					if (value != null)
					{
						value.Action.Add(this);
						// Same unlink, link and key-copy order as User, using
						// PurchaseOrderTemplateId.
						_PurchaseOrderTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PurchaseOrderTemplateId = default(int?);
					}
					SendPropertyChanged("PurchaseOrderTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFPurchaseQuoteTemplate PurchaseQuoteTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "PurchaseQuoteTemplate");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_PurchaseQuoteTemplate);
				return _PurchaseQuoteTemplate;
			}
			set
			{
				var previousValue = _PurchaseQuoteTemplate;
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();

					if (previousValue != null)
					{
						_PurchaseQuoteTemplate = null;
						previousValue.Action.Remove(this);
					}

					_PurchaseQuoteTemplate = value;
					if (value != null)
					{
						value.Action.Add(this);
						// Same pattern, keyed by PurchaseQuoteTemplateId.
						_PurchaseQuoteTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PurchaseQuoteTemplateId = default(int?);
					}
					SendPropertyChanged("PurchaseQuoteTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFSaleOrderTemplate SaleOrderTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "SaleOrderTemplate");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_SaleOrderTemplate);
				return _SaleOrderTemplate;
			}
			set
			{
				var previousValue = _SaleOrderTemplate;
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();

					if (previousValue != null)
					{
						_SaleOrderTemplate = null;
						previousValue.Action.Remove(this);
					}

					_SaleOrderTemplate = value;
					if (value != null)
					{
						value.Action.Add(this);
						// Same pattern, keyed by SaleOrderTemplateId.
						_SaleOrderTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SaleOrderTemplateId = default(int?);
					}
					SendPropertyChanged("SaleOrderTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFSaleQuoteTemplate SaleQuoteTemplate
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "SaleQuoteTemplate");
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_SaleQuoteTemplate);
				return _SaleQuoteTemplate;
			}
			set
			{
				var previousValue = _SaleQuoteTemplate;
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();

					if (previousValue != null)
					{
						_SaleQuoteTemplate = null;
						previousValue.Action.Remove(this);
					}

					_SaleQuoteTemplate = value;
					if (value != null)
					{
						value.Action.Add(this);
						// Same pattern, keyed by SaleQuoteTemplateId.
						_SaleQuoteTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SaleQuoteTemplateId = default(int?);
					}
					SendPropertyChanged("SaleQuoteTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PFScheduleAction> ScheduleAction
		{
			get
			{
				if (_LazyLoader != null)
					_LazyLoader.Load(this, "ScheduleAction");
				// The invoker receives the collection object itself, which may be the
				// NotifyingHashSet created in the constructor or one assigned later.
				if (_LoadInvoker != null)
					_LoadInvoker.Invoke(_ScheduleAction);
				return _ScheduleAction;
			}
			set
			{
				// The collection is replaced without a ReferenceEquals check and without
				// PropertyChanging or PropertyChanged; only change detection is requested.
				_ScheduleAction = value;
				var setValue = value as NotifyingHashSet<PFScheduleAction>;
				// Only a NotifyingHashSet receives this entity's services; a collection of any
				// other type is stored without that call.
				if (setValue != null)
					setValue.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		#endregion
		#region [ IEntityServices implementation ]
		int IEntityServices.RealId
		{
			// Returns the key field directly, with no lazy loading, and is 0 until a key is
			// assigned.
			get{ return this._RecordID; }
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader,
			Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only sets if previously was null...
			if (this._LazyLoader == null)
				this._LazyLoader = lazyLoader();
			// Each factory is invoked only when its slot is still null. For example, an entity
			// built by the lazy-load constructor keeps its loader and invoker, and only
			// forceDetectChanges() is called.
			if (this._LoadInvoker == null)
				this._LoadInvoker = loadInvoker();
			if (this._ForceDetectChanges == null)
				this._ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			// Clears all services by setting them to null...
			this._LazyLoader = null;
			// After clearing, getters return fields without loading and setters skip change
			// detection until SetServices runs again.
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Does nothing when no detector is set, so setters on an entity without services only
			// raise events.
			if (this._ForceDetectChanges != null)
				this._ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, bypassing the RecordID setter, so no events are raised
			// and no change detection runs.
			this._RecordID = default(int);
		}
		#endregion
	}
}
