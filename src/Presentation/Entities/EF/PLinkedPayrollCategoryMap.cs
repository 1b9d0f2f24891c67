/*
 * Maps a LinkedPayrollCategoryMap row linking a parent PEntitlementPayrollCategory to a
 * PPayrollCategory, keeping each integer foreign key in step with its navigation property.
 * Assigning PayrollCategory also moves this map between the parents' LinkedPayrollCategoryMap
 * collections, while LinkedHourlyWagesPayrollCategory updates only its id. The navigation getters
 * first ask the lazy loader to load the relation, then pass the result to the load invoker.
 * Setters finish by calling the change-detection service, and each service stays null until a
 * constructor or SetServices supplies it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;



namespace VALNEVIK.Huxley.Presentation.Entities.EF

{
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("LinkedPayrollCategoryMap")]
	public class PLinkedPayrollCategoryMap : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region - internals and constructor -

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[NonSerialized]
		protected ILazyLoader _LazyLoader = null;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker = null;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges = null;

		/// <summary>
		/// Starts with no relations and both foreign keys at 0.
		/// </summary>
		public PLinkedPayrollCategoryMap()
		{
			_PayrollCategory = null;
			_LinkedHourlyWagesPayrollCategory = null;
		}

		public PLinkedPayrollCategoryMap(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region - properties -

		#region Primitives

		private Int32 _RecordID;
		/// <summary>
		/// Gets or sets the RecordID field.
		/// </summary>
		[Key]
		[Mapped]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get { return _RecordID; }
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

		private Byte[] _ChangeCtr;
		/// <summary>
		/// Gets or sets the ChangeCtr field.
		/// </summary>
		[Timestamp]
		[Mapped]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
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

		/// <summary>
		/// Writing this id directly does not touch PayrollCategory, so the two can disagree; the
		/// PayrollCategory setter overwrites it without raising this property's events.
		/// </summary>
		private Int32 _ParentPayrollCategoryId;
		/// <summary>
		/// Gets or sets the ParentPayrollCategoryId field.
		/// </summary>
		[Mapped]
		[Column("ParentPayrollCategoryId")]
		public Int32 ParentPayrollCategoryId
		{
			get { return _ParentPayrollCategoryId; }
			set
			{
				if (_ParentPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_ParentPayrollCategoryId = value;
					SendPropertyChanged("ParentPayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private Int32 _LinkedHourlyWagesPayrollCategoryId;
		/// <summary>
		/// Gets or sets the LinkedHourlyWagesPayrollCategoryId field.
		/// </summary>
		[Mapped]
		[Column("LinkedHourlyWagesPayrollCategoryId")]
		public Int32 LinkedHourlyWagesPayrollCategoryId
		{
			get { return _LinkedHourlyWagesPayrollCategoryId; }
			set
			{
				if (_LinkedHourlyWagesPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_LinkedHourlyWagesPayrollCategoryId = value;
					SendPropertyChanged("LinkedHourlyWagesPayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region navigation properties

		private PEntitlementPayrollCategory _PayrollCategory = null;
		/// <summary>
		/// Gets or sets the PayrollCategory relation.
		/// </summary>
		[Mapped]
		public PEntitlementPayrollCategory PayrollCategory
		{
			get
			{
				// The loader gets this entity and the property name, then the invoker receives
				// whatever the field holds afterwards; with neither service set, the getter just
				// returns the field, possibly null.
				_LazyLoader?.Load((object)this, nameof(PayrollCategory));
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				PEntitlementPayrollCategory existing = _PayrollCategory;
				if (existing != value)
				{
					SendPropertyChanging();
					if (existing != null)
					{
						// Because the field is nulled before Remove, a removal that re-enters this
						// setter with null finds nothing to change and returns.
						_PayrollCategory = null;
						existing.LinkedPayrollCategoryMap.Remove(this);
					}
					_PayrollCategory = value;
					if (value != null)
					{
						value.LinkedPayrollCategoryMap.Add(this);
						// The key copies the new parent's RealId, its RecordID: a parent with
						// RecordID 42 gives ParentPayrollCategoryId 42, while a parent still at 0
						// leaves the key at 0.
						_ParentPayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the relation zeroes the key through the field, without
						// ParentPayrollCategoryId events.
						_ParentPayrollCategoryId = 0;
					}
					SendPropertyChanged("PayrollCategory");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private PPayrollCategory _LinkedHourlyWagesPayrollCategory = null;
		/// <summary>
		/// Gets or sets the LinkedHourlyWagesPayrollCategory relation.
		/// </summary>
		[Mapped]
		public PPayrollCategory LinkedHourlyWagesPayrollCategory
		{
			get
			{
				_LazyLoader?.Load((object)this, nameof(LinkedHourlyWagesPayrollCategory));
				_LoadInvoker?.Invoke(_LinkedHourlyWagesPayrollCategory);
				return _LinkedHourlyWagesPayrollCategory;
			}
			set
			{
				if (_LinkedHourlyWagesPayrollCategory != value)
				{
					SendPropertyChanging();
					// This link is one-way: no collection on the target category is updated.
					_LinkedHourlyWagesPayrollCategory = value;
					// PropertyChanged fires before the id is synced, so a listener here still
					// reads the old id: switching from a category with RecordID 3 to one with 7,
					// the handler sees 3.
					SendPropertyChanged("LinkedHourlyWagesPayrollCategory");
					if (value != null)
					{
						_LinkedHourlyWagesPayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_LinkedHourlyWagesPayrollCategoryId = 0;
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion
		#endregion

		#region entity services and support

		/// <summary>
		/// Returns the backing key field directly, without events.
		/// </summary>
		Int32 IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <inheritdoc/>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Fills only empty slots, calling just those factories, so constructor-supplied loader
			// and invoker are kept.
			if (_LazyLoader == null) _LazyLoader = lazyLoader();
			if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
		}

		/// <inheritdoc/>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		/// <inheritdoc/>
		void IEntityServices.ForceDetectChanges()
		{
			// Silent no-op when no change-detection service is attached.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		
		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, so the reset to 0 raises no events and skips change
			// detection.
			_RecordID = 0;
		}

		#endregion
	}
}
