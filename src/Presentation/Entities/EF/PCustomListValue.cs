/*
 * Holds one value row of a custom list, mapped to the CustomListValue table, with a parent list
 * and three collections of rows that refer back to it. Each mapped scalar setter acts only on a
 * real change: it raises PropertyChanging, writes the field, raises PropertyChanged and asks the
 * injected change detector to run. The CustomList setter and the attach/detach callbacks keep both
 * ends of each relation in step. Services come from the second constructor or SetServices; until
 * they arrive, getters return fields as they are and change detection does nothing.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Utilities.Context;
using System.Runtime.CompilerServices;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("CustomListValue")]
    public class PCustomListValue : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
    {
 		private int _RecordID;
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
 			get { return _RecordID; }
            set 
			{
				// Assigning the value already held raises no events and triggers no change
				// detection.
				if (_RecordID != value)
				{ 
					SendPropertyChanging(); 
					_RecordID = value; 
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private byte[] _ChangeCtr;
        [Mapped]
        [Column("ChangeCtr")]
        [Timestamp]
        public byte[] ChangeCtr
        {
 			get { return _ChangeCtr; }
            set 
			{
				// Byte arrays are compared by reference, so a new array with the same bytes still
				// counts as a change.
				if (_ChangeCtr != value)
				{ 
					SendPropertyChanging(); 
					_ChangeCtr = value; 
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private int _CustomListRecordId;
        [Mapped]
        [Column("CustomListRecordId")]
        public int CustomListRecordId
        {
 			get { return _CustomListRecordId; }
            set 
			{
				// Only the id is written here; the CustomList navigation field is left as it is.
				if (_CustomListRecordId != value)
				{ 
					SendPropertyChanging(); 
					_CustomListRecordId = value; 
					SendPropertyChanged(nameof(CustomListRecordId));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private string _Value;
        [Mapped]
        [Column("Value")]
        [StringLength(255)]
        public string Value
        {
 			get { return _Value; }
            set 
			{
				// String inequality compares contents, so an equal string copy is not a change.
				if (_Value != value)
				{ 
					SendPropertyChanging(); 
					_Value = value; 
					SendPropertyChanged(nameof(Value));
					((IEntityServices)this).ForceDetectChanges();
				}
			} 
 		} 

 		private PCustomList _CustomList;
        [Mapped]
        public PCustomList CustomList
        {
             get 
             {
				// The lazy loader fills the navigation before the load invoker is handed the
				// field; either step is skipped when its service is null.
				_LazyLoader?.Load(this, "CustomList");
				_LoadInvoker?.Invoke(_CustomList);
 				return _CustomList; 
 			}
			set
			{
				PCustomList __PreviousEntity = _CustomList;
				if (!ReferenceEquals(__PreviousEntity, value))
				{
					this.SendPropertyChanging(); 
 					
 					if (__PreviousEntity != null)
					{
						// Clearing the field before Remove means any re-entrant assignment of null
						// to CustomList during that call meets the reference check and returns.
						_CustomList = null;
						__PreviousEntity.CustomListValue.Remove(this);
					}
					_CustomList = value;
					if (value != null)
					{
						// Joining the new list's collection and copying its id keeps both ends in
						// step; a list whose RealId is 7 gives CustomListRecordId 7, and null
						// gives 0. The id field is written directly, so no CustomListRecordId
						// events are raised.
						value.CustomListValue.Add(this);
						_CustomListRecordId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CustomListRecordId = default(int);
					}	
 					this.SendPropertyChanged(nameof(CustomList));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
         }

		#region Collections

 		private ICollection<PCardCustomListValue> _CardCustomListValue;
        [Mapped]
        public ICollection<PCardCustomListValue> CardCustomListValue 
        {
 			get 
  			{ 
				_LazyLoader?.Load(this, "CardCustomListValue");
				_LoadInvoker?.Invoke(_CardCustomListValue);
 				return _CardCustomListValue; 
 			}
            set
            {
                // Only a NotifyingHashSet gets this entity's services injected; any other
                // collection type is stored as it is.
                _CardCustomListValue = value;
                (value as NotifyingHashSet<PCardCustomListValue>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
		}

 		private ICollection<PInventoryCustomListValue> _InventoryCustomListValue;
        [Mapped]
        public ICollection<PInventoryCustomListValue> InventoryCustomListValue 
        {
 			get 
  			{ 
				_LazyLoader?.Load(this, "InventoryCustomListValue");
				_LoadInvoker?.Invoke(_InventoryCustomListValue);
 				return _InventoryCustomListValue; 
 			}
            set
            {
                _InventoryCustomListValue = value;
                (value as NotifyingHashSet<PInventoryCustomListValue>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
		}

 		private ICollection<PPayRunCustomListValue> _PayRunCustomListValue;
        [Mapped]
        public ICollection<PPayRunCustomListValue> PayRunCustomListValue 
        {
 			get 
  			{ 
				_LazyLoader?.Load(this, "PayRunCustomListValue");
				_LoadInvoker?.Invoke(_PayRunCustomListValue);
 				return _PayRunCustomListValue; 
 			}
            set
            {
                _PayRunCustomListValue = value;
                (value as NotifyingHashSet<PPayRunCustomListValue>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
		}

		#endregion

		#region Entity changed events

        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One shared args object with an empty property name is used, so every PropertyChanging
        /// event carries that empty name whichever property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        protected virtual void SendPropertyChanging()
        {
			if ((PropertyChanging != null)) 
			{ 
				PropertyChanging(this, emptyChangingEventArgs); 
			}
        }
        protected virtual void SendPropertyChanged(String propertyName)
        {
			if (PropertyChanged != null) 
			{ 
				// PropertyChanged, unlike PropertyChanging, names the property that changed.
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); 
			}
        }

		#endregion

		/// <summary>
		/// Each set is given the attach and detach callbacks below, so adding a child to a
		/// collection sets the child's back-reference to this value and removing it clears that
		/// reference.
		/// </summary>
		public PCustomListValue()
        {
			_CustomList = null;
			_CardCustomListValue = new NotifyingHashSet<PCardCustomListValue>(this, attach_CardCustomListValue, detach_CardCustomListValue);
			_InventoryCustomListValue = new NotifyingHashSet<PInventoryCustomListValue>(this, attach_InventoryCustomListValue, detach_InventoryCustomListValue);
			_PayRunCustomListValue = new NotifyingHashSet<PPayRunCustomListValue>(this, attach_PayRunCustomListValue, detach_PayRunCustomListValue);
        }

		/// <summary>
		/// Only the loader and invoker are set here; the change detector stays null until
		/// SetServices supplies it.
		/// </summary>
		public PCustomListValue(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		#region Attachment handling
		private void attach_CardCustomListValue(PCardCustomListValue entity)
        {
            // Listeners are told this entity is changing before the child's reference is set.
            this.SendPropertyChanging();
            entity.CustomListValue = this;
        }

        private void detach_CardCustomListValue(PCardCustomListValue entity)
        {
            this.SendPropertyChanging();
            // Removal from the collection clears the child's reference to this value.
            entity.CustomListValue = null;
        }

		private void attach_InventoryCustomListValue(PInventoryCustomListValue entity)
        {
            this.SendPropertyChanging();
            entity.CustomListValue = this;
        }

        private void detach_InventoryCustomListValue(PInventoryCustomListValue entity)
        {
            this.SendPropertyChanging();
            entity.CustomListValue = null;
        }

		private void attach_PayRunCustomListValue(PPayRunCustomListValue entity)
        {
            this.SendPropertyChanging();
            entity.CustomListValue = this;
        }

        private void detach_PayRunCustomListValue(PPayRunCustomListValue entity)
        {
            this.SendPropertyChanging();
            entity.CustomListValue = null;
        }

		#endregion


		#region Legacy Loading
		[NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Only empty slots are filled, so a factory is called only when its service is missing;
        /// after the second constructor, only the change-detector factory runs.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader is null) { _LazyLoader = lazyLoader(); }
            if (_LoadInvoker is null) { _LoadInvoker = loadInvoker(); }
            if (_ForceDetectChanges is null) { _ForceDetectChanges = forceDetectChanges(); }
        }
        
        void IEntityServices.ClearServices()
        {
            // Afterwards navigation getters load nothing and ForceDetectChanges does nothing; the
            // same holds after deserialization, because these fields are not serialized.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

		#endregion

        #region LLBLFramework Legacy

        /// <summary>
        /// Other entities' navigation setters read this to fill their foreign keys, as CustomList
        /// does with its parent.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges is not null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // The key is written straight to the field, so no events are raised and no change
            // detection runs.
            _RecordID = 0;
        }

        #endregion
    }

}
