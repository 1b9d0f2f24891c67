/*
 * Maps a row of the SequenceNumber table to an Entity Framework entity that holds a 64-bit
 * LastNumber and owns a collection of PFIdentifierSequence rows. Each scalar setter ignores an
 * unchanged value. Otherwise it raises PropertyChanging, stores the value, raises PropertyChanged
 * with the property name and then forwards to the injected change detector. Reading the collection
 * goes through the injected lazy loader and load invoker, which are present only after the second
 * constructor or SetServices has supplied them. ClearServices removes them again.
 */
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("SequenceNumber")]
	public class PFSequenceNumber:IEFFlatPresentationEntity
	{
		#region Private Fields
		#pragma warning disable 649
		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		private Int64 _LastNumber;
		private ICollection<PFIdentifierSequence> _IdentifierSequence;
		#pragma warning restore 649
		#endregion

		#region Properties
		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID 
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
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public Byte[] ChangeCtr 
		{ 
			get 
			{ 
				return _ChangeCtr;
			} 
			set 
			{
				// Byte arrays compare by reference here, so assigning a new array with the same
				// bytes still counts as a change and raises both events.
				if (_ChangeCtr != value) 
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LastNumber")]
		public Int64 LastNumber 
		{ 
			get 
			{ 
				return _LastNumber;
			} 
			set 
			{
				if (_LastNumber != value) 
				{
					SendPropertyChanging();
					_LastNumber = value;
					SendPropertyChanged("LastNumber");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFIdentifierSequence> IdentifierSequence
		{
			get
			{
				// Load runs before the invoker sees the field, so the invoker gets the filled
				// collection. With no services attached the field is returned as it stands, which
				// for a new entity is the empty set from the constructor.
				if(_LazyLoader != null) _LazyLoader.Load(this, "IdentifierSequence");
				if(_LoadInvoker != null) _LoadInvoker.Invoke(_IdentifierSequence);
				return _IdentifierSequence;
			}
			set
			{
				// Replacing the collection raises no property events. Only a NotifyingHashSet is
				// given this entity's services; any other ICollection is stored as is.
				_IdentifierSequence = value;
				if(value is NotifyingHashSet<PFIdentifierSequence> v)
					v.InjectEntityServices(this);

				((IEntityServices) this).ForceDetectChanges();
			}
		}
		Int32 IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#endregion

		#region IPropertyNotifiers
		/// <summary>
		/// One shared instance with an empty property name is sent for every PropertyChanging call,
		/// so handlers learn only that some property of this entity is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#pragma warning disable 67
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
		#pragma warning restore 67
		
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region LazyLoading Infrastructure
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region Constructors
		public PFSequenceNumber()
		{
			// The set is built with the attach and detach callbacks below, which point each
			// PFIdentifierSequence's SequenceNumber at this owner or clear it.
			_IdentifierSequence = new NotifyingHashSet<PFIdentifierSequence>(this, attach_IdentifierSequence, detach_IdentifierSequence);
		}
		
		/// <summary>
		/// Only the loader and invoker are set here. _ForceDetectChanges stays null until
		/// SetServices runs, so setters skip change detection until then.
		/// </summary>
		public PFSequenceNumber(ILazyLoader lazyLoader, ILoadInvoker loadInvoker):this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
        
        #region NotifyingHashSet PropertyChanged Handlers
        private void attach_IdentifierSequence(PFIdentifierSequence entity)
        {
            SendPropertyChanging();
			entity.SequenceNumber = this;
        }
        private void detach_IdentifierSequence(PFIdentifierSequence entity)
        {
            SendPropertyChanging();
			entity.SequenceNumber = null;
        }
        #endregion
        
        #region IEntityServices
		
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
			// A factory is invoked only for a service that is still null, so services from the
			// constructor or an earlier call are kept.
			if(_LazyLoader == null) _LazyLoader = lazyLoader.Invoke();
			if(_LoadInvoker == null) _LoadInvoker = loadInvoker.Invoke();
			if(_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges.Invoke();
		}

		void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
        {
			if(_ForceDetectChanges != null) 
				_ForceDetectChanges.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, with no change events and no change detection, unlike the
			// RecordID setter.
			_RecordID = 0;
		}
		
		#endregion
	
	}
}
