/*
 * Maps the Comment table to an Entity Framework Core entity that reports every real property
 * change through INotifyPropertyChanging and INotifyPropertyChanged, then asks an injected
 * IForceDetectChanges service to run change detection. The two child collections load lazily on
 * read through ILazyLoader and ILoadInvoker. The callbacks given to those collections keep each
 * child's Comment pointing at this entity. Services come from the second constructor or
 * SetServices and are dropped by ClearServices; without them, loading and forced detection do
 * nothing.
 */
using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("Comment")]
	public class PComment : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
	{
		public PComment()
		{
			// Each set gets this entity and two callbacks. The attach callback raises
			// PropertyChanging here and then sets the child's Comment to this entity; the detach
			// callback does the same but sets it to null.
			_CustomerSellingDetails = new NotifyingHashSet<PCustomerSellingDetails>(this, (entity) => { attach_CustomerSellingDetails(entity);}, (entity) => { detach_CustomerSellingDetails(entity);});
			_SupplierBuyingDetails = new NotifyingHashSet<PSupplierBuyingDetails>(this, (entity) => { attach_SupplierBuyingDetails(entity);}, (entity) => { detach_SupplierBuyingDetails(entity);});
		}
	
		/// <summary>
		/// Stores only the two loaders; forced detection stays off until SetServices supplies the
		/// IForceDetectChanges service.
		/// </summary>
		public PComment(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	
		private int _RecordID;

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			// Assigning the current value returns at once, with no events and no forced detection.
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
	
		private byte[] _ChangeCtr;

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
	
		private string _Description;

		[Mapped]
		[StringLength(2000)]
		[Column("Description")]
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
	
		private string _Title;

		[Mapped]
		[StringLength(255)]
		[Column("Title")]
		public string Title
		{
			get
			{
				return _Title;
			}
			set
			{
				if (_Title != value)
				{
					SendPropertyChanging();
					_Title = value;
					SendPropertyChanged("Title");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		private ICollection<PCustomerSellingDetails> _CustomerSellingDetails;

		[Mapped]
		public ICollection<PCustomerSellingDetails> CustomerSellingDetails
		{
			get
			{
				// Asks EF Core to load the navigation if it is not loaded yet, then hands the
				// collection to the load invoker. With no services attached, both steps are
				// skipped and the field is returned as it stands.
				this._LazyLoader?.Load(this, "CustomerSellingDetails");
				this._LoadInvoker?.Invoke(_CustomerSellingDetails);
				return _CustomerSellingDetails;
			}
			set
			{
				// Replacing the whole collection raises no property events. Only a
				// NotifyingHashSet gets this entity's services injected; any other ICollection is
				// stored as is.
				_CustomerSellingDetails = value;
				(value as NotifyingHashSet<PCustomerSellingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	
		private ICollection<PSupplierBuyingDetails> _SupplierBuyingDetails;

		[Mapped]
		public ICollection<PSupplierBuyingDetails> SupplierBuyingDetails
		{
			get
			{
				this._LazyLoader?.Load(this, "SupplierBuyingDetails");
				this._LoadInvoker?.Invoke(_SupplierBuyingDetails);
				return _SupplierBuyingDetails;
			}
			set
			{
				_SupplierBuyingDetails = value;
				(value as NotifyingHashSet<PSupplierBuyingDetails>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
	
		/// <summary>
		/// Reads the backing field directly, so it returns 0 for an entity whose key was never
		/// assigned or was reset by ResetEntityId.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
	
		/// <summary>
		/// Handlers are left out of serialization, as are the three service fields below, so a
		/// deserialized entity starts with no subscribers and no services.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				// Passes the shared args with an empty property name, so listeners learn that
				// something will change but not which property.
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[NonSerialized] 
		protected ILazyLoader _LazyLoader;
		[NonSerialized] 
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized] 
		protected IForceDetectChanges _ForceDetectChanges;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private void attach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			SendPropertyChanging();
			entity.Comment = this;
		}
	
		private void detach_CustomerSellingDetails(PCustomerSellingDetails entity)
		{
			SendPropertyChanging();
			entity.Comment = null;
		}
	
	
	
		private void attach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			SendPropertyChanging();
			entity.Comment = this;
		}
	
		private void detach_SupplierBuyingDetails(PSupplierBuyingDetails entity)
		{
			SendPropertyChanging();
			entity.Comment = null;
		}
	
	
	
		/// <summary>
		/// Fills only the services that are still null, so ones passed to the constructor are kept
		/// and their factories are never called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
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
		/// After this, collection getters stop lazy loading and setters stop forcing detection
		/// until SetServices runs again.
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
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
	
		/// <summary>
		/// Writes the field directly, bypassing the RecordID setter, so no events are raised and no
		/// change detection is forced.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
