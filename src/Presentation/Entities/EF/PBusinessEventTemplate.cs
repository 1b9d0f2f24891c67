/*
 * An Entity Framework Core entity mapped to the BusinessEventTemplate table. Every scalar setter
 * ignores an equal value; otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name, and asks the injected change detector to run. Reference
 * navigations keep their foreign-key field in step, and Category and Session also update the
 * inverse collection on the other entity. The two child collections are NotifyingHashSet instances
 * whose attach and detach callbacks set or clear each child's back reference. The lazy loader,
 * load invoker and change detector come from the second constructor or SetServices; until one is
 * set, the calls that use it do nothing.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("BusinessEventTemplate")]
	public class PBusinessEventTemplate : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Key backing field; ResetEntityId writes 0 here directly, so no events fire.
		/// </summary>
		protected int _RecordID;
		byte[] _ChangeCtr;
		/// <summary>
		/// Discriminator backing field; only this class or a subclass can change it, because the
		/// public setter never stores a value.
		/// </summary>
		protected int _Type;
		DateTime _DateCreated;
		string _Description;
		string _Memo;
		int? _OnlinePaymentMethod;
		int? _CategoryId;
		int? _ForeignCurrencyId;
		string _ForeignCurrencyCode;
		int? _SessionId;
		bool _DateOccurredIs13Period;
		string _Text01;
		string _Text02;
		string _Text03;
		bool _TaxInclusiveAmounts;
		bool? _SaveChanges;
		bool? _TaxablePaymentsReporting;
		PCategory _Category;
		PCurrency _Currency;
		PSession _Session;
		ICollection<PEventTemplateProperty> _EventTemplateProperty;
		ICollection<PBusinessEvent> _BusinessEvent;
		
		public PBusinessEventTemplate()
		{
			_Category = null;
			_Currency = null;
			_Session = null;
			// Each set is created with this entity as owner and the callbacks below, so adding a
			// child points that child at this template and removing it clears the link.
			_EventTemplateProperty = new NotifyingHashSet<PEventTemplateProperty>(this, attach_EventTemplateProperty, detach_EventTemplateProperty);
			_BusinessEvent = new NotifyingHashSet<PBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
			// Default discriminator; it is the first entry in PBusinessEventTemplate_TypeIds.
			_Type = 1;
		}

		/// <summary>
		/// Stores the two services the navigation getters call before returning a value;
		/// SetServices later leaves them unchanged because they are no longer null.
		/// </summary>
		public PBusinessEventTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Assigning the current value is a no-op: no events and no change detection.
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
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// The comparison is by array reference, so a new array with the same bytes still
				// counts as a change.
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
		[Column("Type")]
		public int Type
		{
			get { return _Type; }
			set
			{
				// Any value different from the current one throws, and nothing is ever stored:
				// with _Type = 1, assigning 1 passes silently, while assigning 2 raises
				// INVALID_DISCRIMINATOR_VALUE.
				if(_Type != value)
				{
					throw new HuxleyDataException(ExceptionCodes.INVALID_DISCRIMINATOR_VALUE, "Invalid Discriminator Value", new object[]{value});
				}
			}
		}

		[Mapped]
		[Column("DateCreated", TypeName="datetime")]
		public DateTime DateCreated
		{
			get { return _DateCreated; }
			set
			{
				if(_DateCreated != value)
				{
					// Rejects values outside the range SqlDateTime can hold, such as the default
					// DateTime.MinValue; the check runs before PropertyChanging, so a rejected
					// value raises no events.
					if(value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new HuxleyDataException(ExceptionCodes.INVALID_DATE, "Invalid Date", new object[]{value});
					}
					SendPropertyChanging();
					_DateCreated = value;
					SendPropertyChanged("DateCreated");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 255 limit is only declared for the mapping; the setter does not check length.
		/// </summary>
		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get { return _Description; }
			set
			{
				if(_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Memo")]
		public string Memo
		{
			get { return _Memo; }
			set
			{
				if(_Memo != value)
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("OnlinePaymentMethod")]
		public int? OnlinePaymentMethod
		{
			get { return _OnlinePaymentMethod; }
			set
			{
				if(_OnlinePaymentMethod != value)
				{
					SendPropertyChanging();
					_OnlinePaymentMethod = value;
					SendPropertyChanged("OnlinePaymentMethod");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Setting the id directly leaves Category as it is; the Category setter writes the backing
		/// field without raising a CategoryId event.
		/// </summary>
		[Mapped]
		[Column("CategoryId")]
		public int? CategoryId
		{
			get { return _CategoryId; }
			set
			{
				if(_CategoryId != value)
				{
					SendPropertyChanging();
					_CategoryId = value;
					SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Setting the id directly leaves Currency untouched; the Currency setter writes the
		/// backing field itself.
		/// </summary>
		[Mapped]
		[Column("ForeignCurrencyId")]
		public int? ForeignCurrencyId
		{
			get { return _ForeignCurrencyId; }
			set
			{
				if(_ForeignCurrencyId != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyId = value;
					SendPropertyChanged("ForeignCurrencyId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The three-character limit is declared for the mapping only and is not checked here.
		/// </summary>
		[Mapped]
		[StringLength(3)]
		[Column("ForeignCurrencyCode")]
		public string ForeignCurrencyCode
		{
			get { return _ForeignCurrencyCode; }
			set
			{
				if(_ForeignCurrencyCode != value)
				{
					SendPropertyChanging();
					_ForeignCurrencyCode = value;
					SendPropertyChanged("ForeignCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SessionId")]
		public int? SessionId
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
		[Column("DateOccurredIs13Period")]
		public bool DateOccurredIs13Period
		{
			get { return _DateOccurredIs13Period; }
			set
			{
				if(_DateOccurredIs13Period != value)
				{
					SendPropertyChanging();
					_DateOccurredIs13Period = value;
					SendPropertyChanged("DateOccurredIs13Period");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Text01")]
		public string Text01
		{
			get { return _Text01; }
			set
			{
				if(_Text01 != value)
				{
					SendPropertyChanging();
					_Text01 = value;
					SendPropertyChanged("Text01");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Text02")]
		public string Text02
		{
			get { return _Text02; }
			set
			{
				if(_Text02 != value)
				{
					SendPropertyChanging();
					_Text02 = value;
					SendPropertyChanged("Text02");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Text03")]
		public string Text03
		{
			get { return _Text03; }
			set
			{
				if(_Text03 != value)
				{
					SendPropertyChanging();
					_Text03 = value;
					SendPropertyChanged("Text03");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("TaxInclusiveAmounts")]
		public bool TaxInclusiveAmounts
		{
			get { return _TaxInclusiveAmounts; }
			set
			{
				if(_TaxInclusiveAmounts != value)
				{
					SendPropertyChanging();
					_TaxInclusiveAmounts = value;
					SendPropertyChanged("TaxInclusiveAmounts");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SaveChanges")]
		public bool? SaveChanges
		{
			get { return _SaveChanges; }
			set
			{
				if(_SaveChanges != value)
				{
					SendPropertyChanging();
					_SaveChanges = value;
					SendPropertyChanged("SaveChanges");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("TaxablePaymentsReporting")]
		public bool? TaxablePaymentsReporting
		{
			get { return _TaxablePaymentsReporting; }
			set
			{
				if(_TaxablePaymentsReporting != value)
				{
					SendPropertyChanging();
					_TaxablePaymentsReporting = value;
					SendPropertyChanged("TaxablePaymentsReporting");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PCategory Category
		{
			get
			{
				// Since this is an 'AllowLazyLoading=true' member, before returning it,
				// we need to ensure it's 'loaded'. 
				var lazyLoader = this._LazyLoader;
				if (lazyLoader != null) { lazyLoader.Load(this, "Category"); }
				// Runs after the lazy loader and receives the current value, which may still be
				// null.
				_LoadInvoker?.Invoke(_Category);
				return _Category;
			}
			set
			{
				PCategory previous = _Category;
				// If the inverse collection assigns Category back during Add or Remove, that
				// nested call sees an equal value and returns, so the two sides do not recurse.
				if(previous != value)
				{
					SendPropertyChanging();
					if(previous != null)
					{
						// Cleared before Remove, so a nested assignment of null during the removal
						// finds nothing to change.
						_Category = null;
						previous.BusinessEventTemplate.Remove(this);
					}
					_Category = value;
					if(value != null)
					{
						value.BusinessEventTemplate.Add(this);
						// The foreign key comes from the new category's RealId; no CategoryId
						// change event is raised.
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CategoryId = default(int?);
					}
					SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PCurrency Currency
		{
			get
			{
				// Since this is an 'AllowLazyLoading=true' member, before returning it,
				// we need to ensure it's 'loaded'. 
				var lazyLoader = this._LazyLoader;
				if (lazyLoader != null) { lazyLoader.Load(this, "Currency"); }
				_LoadInvoker?.Invoke(_Currency);
				return _Currency;
			}
			set
			{
				// Only the foreign key is kept in step here; no collection on the currency is
				// updated.
				if(_Currency != value)
				{
					SendPropertyChanging();
					_Currency = value;
					SendPropertyChanged("Currency");
					if(value != null)
					{
						// ForeignCurrencyId is set after PropertyChanged("Currency") has been
						// raised, and no event names it.
						_ForeignCurrencyId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ForeignCurrencyId = default(int?);
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PSession Session
		{
			get
			{
				// Since this is an 'AllowLazyLoading=true' member, before returning it,
				// we need to ensure it's 'loaded'. 
				var lazyLoader = this._LazyLoader;
				if (lazyLoader != null) { lazyLoader.Load(this, "Session"); }
				_LoadInvoker?.Invoke(_Session);
				return _Session;
			}
			set
			{
				PSession previous = _Session;
				// Same order as Category: clear the field, remove from the old session's set,
				// assign, add to the new set, then copy its RealId into SessionId.
				if(previous != value)
				{
					SendPropertyChanging();
					if(previous != null)
					{
						_Session = null;
						previous.BusinessEventTemplate.Remove(this);
					}
					_Session = value;
					if(value != null)
					{
						value.BusinessEventTemplate.Add(this);
						_SessionId = ((IEntityServices)value).RealId;
					}
					else
					{
						_SessionId = default(int?);
					}
					SendPropertyChanged("Session");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PEventTemplateProperty> EventTemplateProperty
		{
			get { 
				// Since this is an 'AllowLazyLoading=true' member, before returning it,
				// we need to ensure it's 'loaded'. 
				var lazyLoader = this._LazyLoader;
				if (lazyLoader != null) { lazyLoader.Load(this, "EventTemplateProperty"); }
				_LoadInvoker?.Invoke(_EventTemplateProperty);
				return _EventTemplateProperty;
			}
			set
			{
				// Replaces the whole collection without comparing or raising property events; only
				// a NotifyingHashSet gets this entity injected, and any other ICollection is
				// stored as it is.
				_EventTemplateProperty = value;
				(value as NotifyingHashSet<PEventTemplateProperty>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
}
		}

		[Mapped]
		public ICollection<PBusinessEvent> BusinessEvent
		{
			get { 
				// Since this is an 'AllowLazyLoading=true' member, before returning it,
				// we need to ensure it's 'loaded'. 
				var lazyLoader = this._LazyLoader;
				if (lazyLoader != null) { lazyLoader.Load(this, "BusinessEvent"); }
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				// Same as EventTemplateProperty: no equality check, and only a NotifyingHashSet is
				// given this entity.
				_BusinessEvent = value;
				(value as NotifyingHashSet<PBusinessEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
}
		}

		/// <summary>
		/// RealId is what the navigation setters on related entities copy into their foreign-key
		/// fields.
		/// </summary>
		int IEntityServices.RealId { get { return RecordID; } }

		
		#region INotifyPropertyChanging Members

		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		// used to make saving more efficient and to avoid cyclic updates.
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		/// <summary>
		/// Every call passes the shared empty-name args, so listeners learn only that something on
		/// the entity is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((PropertyChanging != null)) 
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
		
		#region INotifyPropertyChanged, INotifyPropertyChanging Members

		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Unlike the changing event, each call builds new args that carry the property name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) 
		{
			if ((PropertyChanged != null)) 
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion

		/// <summary>
		/// NotifyingHashSet add callback: raises PropertyChanging on this template, then sets the
		/// child's back reference.
		/// </summary>
		private void attach_EventTemplateProperty(PEventTemplateProperty entity)
		{
			SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}

		/// <summary>
		/// Remove callback: raises PropertyChanging, then sets the child's back reference to null.
		/// </summary>
		private void detach_EventTemplateProperty(PEventTemplateProperty entity)
		{
			SendPropertyChanging();
			entity.BusinessEventTemplate = null;
		}

		private void attach_BusinessEvent(PBusinessEvent entity)
		{
			SendPropertyChanging();
			entity.BusinessEventTemplate = this;
		}

		private void detach_BusinessEvent(PBusinessEvent entity)
		{
			SendPropertyChanging();
			entity.BusinessEventTemplate = null;
		}

		
		#region VI Support
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Each factory is invoked only while its field is still null, so services set earlier are
		/// kept; ClearServices must run first to replace them.
		/// </summary>
		void IEntityServices.SetServices(System.Func<ILazyLoader> lazyLoader, System.Func<ILoadInvoker> loadInvoker, System.Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) { _LazyLoader = lazyLoader.Invoke(); }
			if (_LoadInvoker == null) { _LoadInvoker = loadInvoker.Invoke(); }
			if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges.Invoke(); }
		}
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		/// <summary>
		/// Does nothing until a change detector has been set, so the setters still work when no
		/// change detector is attached.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}
		/// <summary>
		/// Writes 0 straight to the field, bypassing the RecordID setter and its notifications.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);

		}
		#endregion		


		/// <summary>
		/// Discriminator values 1 through 11; the constructor default of 1 is the first.
		/// </summary>
		[NonSerialized]
		public static IEnumerable<int> PBusinessEventTemplate_TypeIds = new List<int>(){1,2,3,4,5,6,7,8,9,10,11};
		
	}
}
