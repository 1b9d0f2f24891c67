/*
 * Defines the draft sale entity, a mapped subclass of the draft entity that adds card reference,
 * comment, address, shipping method and terms columns, plus a collection of sale lines. Each
 * scalar setter ignores a write of an equal value. Otherwise it calls SendPropertyChanging, writes
 * the field, calls SendPropertyChanged with the property name and then calls ForceDetectChanges.
 * Navigation getters first ask the EF Core lazy loader to load the named navigation and then pass
 * the field to the load invoker. Navigation setters keep the matching foreign-key field in step.
 * The line collection is a NotifyingHashSet wired to callbacks that set or clear each line's
 * DraftEntity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PDraftSaleEvent : PDraftEntity
	{
		#region primitiveType Properties
		/// <summary>
		///  Maps to column - ReferenceForCard
		/// </summary>
		private string _ReferenceForCard;
		[Mapped]
		[StringLength(255)]
		[Column("ReferenceForCard")]
		public string ReferenceForCard
		{
			get
			{
				return _ReferenceForCard;
			}
			set
			{
				// Strings compare by value here, so assigning identical text again sends no
				// notifications; null replacing null is skipped too.
				if (_ReferenceForCard != value)
				{
					// Order matters: SendPropertyChanging runs while the field still holds the old
					// value, and SendPropertyChanged runs only after the new one is stored.
					SendPropertyChanging();
					_ReferenceForCard = value;
					SendPropertyChanged("ReferenceForCard");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - Comment
		/// </summary>
		private string _Comment;
		[Mapped]
		[StringLength(2000)]
		[Column("Comment")]
		public string Comment
		{
			get
			{
				return _Comment;
			}
			set
			{
				if (_Comment != value)
				{
					SendPropertyChanging();
					_Comment = value;
					SendPropertyChanged("Comment");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - ShippingMethodId
		/// </summary>
		private int? _ShippingMethodId;
		[Mapped]
		[Column("ShippingMethodId")]
		public int? ShippingMethodId
		{
			get
			{
				return _ShippingMethodId;
			}
			set
			{
				// This is a lifted int? comparison: null and 3 differ, while null and null are
				// equal, so clearing an already empty id does nothing. Writing this id leaves
				// _ShippingMethod as it was.
				if (_ShippingMethodId != value)
				{
					SendPropertyChanging();
					_ShippingMethodId = value;
					SendPropertyChanged("ShippingMethodId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - TermsId
		/// </summary>
		private int? _TermsId;
		[Mapped]
		[Column("TermsId")]
		public int? TermsId
		{
			get
			{
				return _TermsId;
			}
			set
			{
				if (_TermsId != value)
				{
					SendPropertyChanging();
					_TermsId = value;
					SendPropertyChanged("TermsId");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		/// <summary>
		///  Maps to column - Address
		/// </summary>
		private string _Address;
		[Mapped]
		[StringLength(4000)]
		[Column("Address")]
		public string Address
		{
			get
			{
				return _Address;
			}
			set
			{
				if (_Address != value)
				{
					SendPropertyChanging();
					_Address = value;
					SendPropertyChanged("Address");
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		#endregion

		
		#region reference type Properties
		
		private PShippingMethod _ShippingMethod;
		[Mapped]
		public PShippingMethod ShippingMethod
		{
			get
			{
				// Load is skipped when the entity was built without a lazy loader, as with the
				// parameterless constructor. The invoker then still receives the field, which may
				// be null.
				_LazyLoader?.Load(this, "ShippingMethod");
				_LoadInvoker?.Invoke((object)_ShippingMethod);
				return _ShippingMethod;
			}
			set
			{
				if (!ReferenceEquals(_ShippingMethod, value))
				{
					SendPropertyChanging();
					_ShippingMethod = value;
					SendPropertyChanged("ShippingMethod");
					// Writes the backing field directly rather than the ShippingMethodId property,
					// so no second notification fires. A method whose RealId is 4 sets the id to
					// 4, and null clears it.
					_ShippingMethodId = (value != null) ? new int?((value as IEntityServices).RealId) : null;
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		
		private PTerm _Term;
		[Mapped]
		public PTerm Term
		{
			get
			{
				_LazyLoader?.Load(this, "Term");
				_LoadInvoker?.Invoke((object)_Term);
				return _Term;
			}
			set
			{
				if (!ReferenceEquals(_Term, value))
				{
					SendPropertyChanging();
					_Term = value;
					SendPropertyChanged("Term");
					// Same foreign-key sync as for ShippingMethod, filling TermsId from the term's
					// RealId.
					_TermsId = (value != null) ? new int?((value as IEntityServices).RealId) : null;
					(this as IEntityServices).ForceDetectChanges();
				}
			}
		}
		
		#endregion

				
		#region collection properties

    	private ICollection<PDraftSaleEventLineBase> _DraftEntityLine;
		[Mapped]
		public ICollection<PDraftSaleEventLineBase> DraftEntityLine
		{
			get
			{
				_LazyLoader?.Load(this, "DraftEntityLine");
				_LoadInvoker?.Invoke<PDraftSaleEventLineBase>(_DraftEntityLine);
				return _DraftEntityLine ;
			}
			set
			{
				 // Unlike the scalar setters, there is no equality check and no
				 // SendPropertyChanging call. Only a NotifyingHashSet gets this entity injected;
				 // any other collection type is stored as given.
				 _DraftEntityLine  = value;
				 (value as NotifyingHashSet<PDraftSaleEventLineBase>)?.InjectEntityServices(this);
				 (this as IEntityServices).ForceDetectChanges();
			}
		}
		
		
		/// <summary>
		/// This is handed to the NotifyingHashSet as its first callback. Pointing the line's
		/// DraftEntity at this sale also sets the line's ParentDraftEntityId through that setter.
		/// </summary>
		private void attach_DraftEntityLine(PDraftSaleEventLineBase entity)
		{
			SendPropertyChanging();
			entity.DraftEntity = this;
		}
		
		/// <summary>
		/// This is the second callback; clearing DraftEntity nulls the line's ParentDraftEntityId
		/// as well.
		/// </summary>
		private void detach_DraftEntityLine(PDraftSaleEventLineBase entity)
		{
			SendPropertyChanging();
			entity.DraftEntity = null;
		}

		#endregion

        public PDraftSaleEvent()
		{
		
    		_ShippingMethod = null;
			_Term = null;
			// Creating the set here means DraftEntityLine is non-null on a new entity and is wired
			// to both callbacks from the start.
			_DraftEntityLine = new NotifyingHashSet<PDraftSaleEventLineBase>(this, attach_DraftEntityLine, detach_DraftEntityLine);
			
			// Type value for this class; it equals PDraftSaleEvent_TypeId below.
			_Type = 6;
            
		}

		public PDraftSaleEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Runs after this(), so the collection and _Type are already set and only the loader
			// and invoker are added.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		[NonSerialized]
		public static int PDraftSaleEvent_TypeId = 6;
     }
}
