/*
 * Maps one row of ExemptPayrollCategoryMap, linking a source payroll category to an exempt one,
 * both PPayrollCategoryBase. When a value differs, each scalar setter raises PropertyChanging,
 * stores the value, raises PropertyChanged and requests change detection. Each of the two
 * navigations keeps its own inverse collection on the category and its own id column in step.
 * PayrollCategoryBase drives SourcePayrollCategoryId through ExemptPayrollCategoryMap.
 * ExemptPayrollCategory drives ExemptPayrollCategoryId through
 * ExemptPayrollCategoryMap_ExemptPayrollCategoryId. Services come from the constructor or
 * SetServices and are dropped by ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Presentation.Entities;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("ExemptPayrollCategoryMap")]
	public class PExemptPayrollCategoryMap : IEFPresentationEntity
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _SourcePayrollCategoryId;
		private int _ExemptPayrollCategoryId;
		/// <summary>
		/// A plain column that neither navigation setter writes; it changes only through its own
		/// property.
		/// </summary>
		private int _ExemptPayrollCategoryType;
		private PPayrollCategoryBase _PayrollCategoryBase;
		private PPayrollCategoryBase _ExemptPayrollCategory;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// One shared instance with an empty name, so PropertyChanging listeners never learn which
		/// property is about to change.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Event for if a property is changing. 
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Event for if a property changed. s
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;







		/// <summary>
		/// This type has no discriminator to write, so the constructor only leaves both navigations
		/// null.
		/// </summary>
		public PExemptPayrollCategoryMap()
		{
			_PayrollCategoryBase = null;
			_ExemptPayrollCategory = null;
		}

		public PExemptPayrollCategoryMap(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// _ForceDetectChanges is not set here, so until SetServices runs, setters raise events
			// without triggering change detection.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Key, Column("RecordID")]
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
		[Timestamp, Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Arrays compare by reference, so a new array with identical bytes still counts as
				// a change.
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
		[Column("SourcePayrollCategoryId")]
		public int SourcePayrollCategoryId
		{
			get { return _SourcePayrollCategoryId; }
			set
			{
				// Writing the id directly leaves the PayrollCategoryBase navigation and its
				// inverse collection as they were.
				if (_SourcePayrollCategoryId != value)
				{
					SendPropertyChanging();
					_SourcePayrollCategoryId = value;
					SendPropertyChanged("SourcePayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}



		[Mapped]
		[Column("ExemptPayrollCategoryId")]
		public int ExemptPayrollCategoryId
		{
			get { return _ExemptPayrollCategoryId; }
			set
			{
				if (_ExemptPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_ExemptPayrollCategoryId = value;
					SendPropertyChanged("ExemptPayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}



		[Mapped]
		[Column("ExemptPayrollCategoryType")]
		public int ExemptPayrollCategoryType
		{
			get { return _ExemptPayrollCategoryType; }
			set
			{
				if (_ExemptPayrollCategoryType != value)
				{
					SendPropertyChanging();
					_ExemptPayrollCategoryType = value;
					SendPropertyChanged("ExemptPayrollCategoryType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}



		[Mapped]
		public PPayrollCategoryBase PayrollCategoryBase
		{
			get
			{
				// Each read asks the loader to fill the field, then passes the result, which may
				// be null, to the invoker.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "PayrollCategoryBase");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_PayrollCategoryBase);
				}
				return _PayrollCategoryBase;
			}
			set
			{
				var oldtarget = _PayrollCategoryBase;
				if (oldtarget != value)
				{
					SendPropertyChanging();
					if (oldtarget != null)
					{
						// The field is nulled before the old category's Remove runs, so anything
						// that call reaches sees this map as already detached from it.
						_PayrollCategoryBase = null;
						oldtarget.ExemptPayrollCategoryMap.Remove(this);
					}
					_PayrollCategoryBase = value;
					if (value != null)
					{
						value.ExemptPayrollCategoryMap.Add(this);
						// The new category's collection gets this map first, then the id is copied
						// from that category's RealId as it stands now; the id is not updated if
						// that value changes later.
						_SourcePayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the source navigation resets SourcePayrollCategoryId to 0.
						_SourcePayrollCategoryId = default(int);
					}
					SendPropertyChanged("PayrollCategoryBase");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}



		[Mapped]
		public PPayrollCategoryBase ExemptPayrollCategory
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "ExemptPayrollCategory");
				}
				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_ExemptPayrollCategory);
				}
				return _ExemptPayrollCategory;
			}
			set
			{
				var oldtarget = _ExemptPayrollCategory;
				if (oldtarget != value)
				{
					SendPropertyChanging();
					if (oldtarget != null)
					{
						_ExemptPayrollCategory = null;
						// This navigation uses the category's second collection, so a category
						// that is both the source and the exempt target of one map holds that map
						// in both collections.
						oldtarget.ExemptPayrollCategoryMap_ExemptPayrollCategoryId.Remove(this);
					}
					_ExemptPayrollCategory = value;
					if (value != null)
					{
						value.ExemptPayrollCategoryMap_ExemptPayrollCategoryId.Add(this);
						// Mirrors the source navigation: the id is copied from the new category's
						// RealId, or reset to 0 when the navigation is cleared.
						_ExemptPayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ExemptPayrollCategoryId = default(int);
					}
					SendPropertyChanged("ExemptPayrollCategory");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		#region Event Handlers

		/// <summary>
		/// Send a property Changing event
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Send a property Changed event
		/// </summary>
		/// <param name="propertyName"></param>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion Event Handlers

		#region Helpers
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
		/// <summary>
		/// Each factory is called only when its field is still null, so services passed to the
		/// constructor or set earlier are kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
            if (this._LazyLoader == null) { this._LazyLoader = lazyLoader(); }
            if (this._LoadInvoker == null) { this._LoadInvoker = loadInvoker(); }
            if (this._ForceDetectChanges == null) { this._ForceDetectChanges = forceDetectChanges(); }
		}



		void IEntityServices.ClearServices()
		{
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}



		void IEntityServices.ForceDetectChanges()
		{
			if (this._ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}


		/// <summary>
		/// Writes 0 straight into the key's backing field, raising no events and requesting no
		/// change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}

		#endregion Helpers




	}
}
