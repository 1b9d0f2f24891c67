/*
 * Maps a row of the NonFinancialInventoryEventLine table as a change-notifying entity that links
 * one event and one item, plus an optional location and an optional job. Scalar setters skip equal
 * values, validate where needed, raise the two change events and then call the injected
 * change-detection service. Each reference setter removes the line from the old target's
 * NonFinancialInventoryEventLine collection, adds it to the new target's collection and copies the
 * target's RealId into the matching foreign-key field. Loading hooks and change detection come
 * from the constructor or SetServices, and each is checked for null at every use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using ILoadInvoker = VALNEVIK.Huxley.Utilities.Context.ILoadInvoker;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("NonFinancialInventoryEventLine")]
	public class PNonFinancialInventoryEventLine : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Private fields
		/// <summary>
		/// One instance serves every PropertyChanging raise and carries an empty property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected int _RecordID;
		private byte[] _ChangeCtr;
		private int _NonFinancialInventoryEventId;
		private int _ItemId;
		private Int32? _LocationId;
		private Int32? _JobId;
		private String _Memo;
		private Decimal? _UnitCount;
		protected int _Type;
		#endregion

		#region Virtual Type Ids

		[NonSerialized]
		public static System.Collections.Generic.IEnumerable<int> PNonFinancialInventoryEventLine_TypeIds
			= new System.Collections.Generic.List<int> { 1, 2, 3 };

		#endregion

		#region Navigation Properties
		private PItem _Item;

		private PJob _Job;

		private PLocation _Location;

		private PNonFinancialInventoryEvent _NonFinancialInventoryEvent;

		/// <summary>
		/// All references start null and _Type starts at 1. With no services yet, reads load
		/// nothing and edits trigger no change detection.
		/// </summary>
		public PNonFinancialInventoryEventLine()
		{
			_Item = null;

			_Job = null;

			_Location = null;

			_NonFinancialInventoryEvent = null;
			_Type = 1;
		}

		/// <summary>
		/// _ForceDetectChanges stays null until SetServices runs, and that method keeps these two
		/// hooks because it fills only empty slots.
		/// </summary>
		public PNonFinancialInventoryEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		#region Persistent Properties

		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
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

		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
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
		/// Setting the id alone leaves _NonFinancialInventoryEvent untouched, so the id and the
		/// reference can disagree until the reference is loaded or reassigned.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("NonFinancialInventoryEventId")]
		public int NonFinancialInventoryEventId
		{
			get { return _NonFinancialInventoryEventId; }
			set
			{
				if (_NonFinancialInventoryEventId != value)
				{
					SendPropertyChanging();
					_NonFinancialInventoryEventId = value;
					SendPropertyChanged("NonFinancialInventoryEventId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The id is a non-nullable int, so a line with no item holds 0 here, which is the value
		/// the Item setter writes when the item is cleared.
		/// </summary>
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("ItemId")]
		public int ItemId
		{
			get { return _ItemId; }
			set
			{
				if (_ItemId != value)
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("LocationId")]
		public Int32? LocationId
		{
			get { return _LocationId; }
			set
			{
				if (_LocationId != value)
				{
					SendPropertyChanging();
					_LocationId = value;
					SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("JobId")]
		public Int32? JobId
		{
			get { return _JobId; }
			set
			{
				if (_JobId != value)
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Memo")]
		public String Memo
		{
			get { return _Memo; }
			set
			{
				if (_Memo != value)
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("UnitCount")]
		public Decimal? UnitCount
		{
			get { return _UnitCount; }
			set
			{
				if (_UnitCount != value)
				{
					// Null skips the check and is stored as is. Otherwise the conversion to
					// precision 19, scale 6 serves only as a range test: its result is discarded
					// and the original decimal is stored. For example, 10000000000000 has 14
					// integer digits and needs 20 digits at scale 6, so the conversion fails and
					// the wrapped exception is thrown before any event fires.
					if (value != null)
					{
						try
						{
							var converted = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((System.Data.SqlTypes.SqlDecimal)value.Value, 19, 6);
						}
						catch (Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, ex);
						}
					}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("Type")]
		public int Type
		{
			get { return _Type; }
			set
			{
				// This follows the same guard as the event's Type: the starting value can be
				// reassigned and anything else throws.
				if (_Type != value)
				{
					throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidTypeForEntity, "Invalid Discriminator Value", new object[]{value});
				}
			}
		}
		#endregion

		#region Navigation Properties

		#region Navigational References
		[Mapped]
		public PItem Item
		{
			// On each read, the lazy loader for Item and then the load invoker run when they are
			// set.
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Item");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Item);
				}
				return _Item;
			}
			set
			{
				var oldValue = _Item;
				if (oldValue != value)
				{
					SendPropertyChanging();

					// _Item is cleared before Remove and set before Add. A collection callback
					// that reassigns Item then finds the value already in place and stops.
					if (oldValue != null)
					{
						_Item = null;
						oldValue.NonFinancialInventoryEventLine.Remove(this);
					}

					_Item = value;

					if (value != null)
					{
						value.NonFinancialInventoryEventLine.Add(this);
						// The new item's RealId, its _RecordID at this moment, goes straight to
						// the backing field, so no ItemId event fires.
						_ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						// ItemId is a non-nullable int, so clearing the reference leaves 0 rather
						// than null.
						_ItemId = 0;
					}
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PJob Job
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Job");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Job);
				}
				return _Job;
			}
			set
			{
				var oldValue = _Job;
				if (oldValue != value)
				{
					SendPropertyChanging();

					if (oldValue != null)
					{
						_Job = null;
						oldValue.NonFinancialInventoryEventLine.Remove(this);
					}

					_Job = value;

					if (value != null)
					{
						value.NonFinancialInventoryEventLine.Add(this);
						// Job is optional, so clearing it sets JobId to null instead of 0.
						_JobId = ((IEntityServices)value).RealId;
					}
					else
					{
						_JobId = null;
					}
					SendPropertyChanged("Job");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PLocation Location
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Location");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Location);
				}
				return _Location;
			}
			set
			{
				// The swap follows the same order as Item, and the nullable LocationId becomes
				// null when the location is cleared.
				var oldValue = _Location;
				if (oldValue != value)
				{
					SendPropertyChanging();

					if (oldValue != null)
					{
						_Location = null;
						oldValue.NonFinancialInventoryEventLine.Remove(this);
					}

					_Location = value;

					if (value != null)
					{
						value.NonFinancialInventoryEventLine.Add(this);
						_LocationId = ((IEntityServices)value).RealId;
					}
					else
					{
						_LocationId = null;
					}
					SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PNonFinancialInventoryEvent NonFinancialInventoryEvent
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "NonFinancialInventoryEvent");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_NonFinancialInventoryEvent);
				}
				return _NonFinancialInventoryEvent;
			}
			set
			{
				var oldValue = _NonFinancialInventoryEvent;
				if (oldValue != value)
				{
					SendPropertyChanging();

					if (oldValue != null)
					{
						_NonFinancialInventoryEvent = null;
						// The event's detach callback assigns null back to this property. The
						// field is already null at that point, so the nested call stops at the
						// equality check.
						oldValue.NonFinancialInventoryEventLine.Remove(this);
					}

					_NonFinancialInventoryEvent = value;

					if (value != null)
					{
						// The event's attach callback likewise reassigns this property to the same
						// event, which the field assignment just above turns into a no-op. A new,
						// unsaved event's id is copied as it stands, for example 0.
						value.NonFinancialInventoryEventLine.Add(this);
						_NonFinancialInventoryEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_NonFinancialInventoryEventId = 0;
					}
					SendPropertyChanged("NonFinancialInventoryEvent");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion

		#endregion

		#region Implementation of PropertyChanging & PropertyChanged
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Unlike PropertyChanging, this builds new arguments on each call, so PropertyChanged
		/// listeners get the member name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        #endregion

		#region Loader Invoker and Force Detect
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Each factory is invoked only for an empty slot, so a second call cannot replace hooks
		/// that are already in place.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}
		/// <summary>
		/// After this call, getters return fields without loading and ForceDetectChanges becomes a
		/// no-op.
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

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
        #endregion

		#region Reset Methods
		/// <summary>
		/// Zeroes the key without events or change detection, and leaves ChangeCtr and the foreign
		/// keys unchanged.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		#endregion
	}
}
