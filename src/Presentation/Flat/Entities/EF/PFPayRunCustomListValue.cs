/*
 * Maps one row of the PayRunCustomListValue table, which links a process payroll employee filter
 * to a custom list value and carries a FieldIndex. Scalar setters raise PropertyChanging and
 * PropertyChanged only when the value really changes, then ask the injected detector to rescan.
 * The two navigation setters move this row between the parents' PayRunCustomListValue collections
 * and copy each parent's RealId into its key. Both keys are non-nullable, so unlinking leaves 0
 * rather than null. Services come from the constructor or SetServices and are dropped by
 * ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Service fields and events are NonSerialized, so a deserialized copy needs SetServices before
	/// it loads navigations or reports changes.
	/// </summary>
	[Serializable]
	[Table("PayRunCustomListValue")]
	public class PFPayRunCustomListValue : IEFFlatPresentationEntity
	{
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		private int _RecordID;
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// Only a different value raises events and asks for a change scan.
				if(_RecordID != value)
					{
						SendPropertyChanging();
						_RecordID = value;
						SendPropertyChanged("RecordID");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // RecordID

		private byte[] _ChangeCtr;
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// On arrays != is reference equality, so a new array with identical bytes still
				// counts as a change.
				if(_ChangeCtr != value)
					{
						SendPropertyChanging();
						_ChangeCtr = value;
						SendPropertyChanged("ChangeCtr");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // ChangeCtr

		private int _FieldIndex;
		[Mapped]
		[Column("FieldIndex")]
		public int FieldIndex
		{
			get { return _FieldIndex; }
			set
			{
				if(_FieldIndex != value)
					{
						SendPropertyChanging();
						_FieldIndex = value;
						SendPropertyChanged("FieldIndex");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // FieldIndex

		/// <summary>
		/// Non-nullable, unlike the nullable key on PayRun, so a row without a filter holds 0.
		/// </summary>
		private int _ProcessPayrollEmployeeFilterId;
		[Mapped]
		[Column("ProcessPayrollEmployeeFilterId")]
		public int ProcessPayrollEmployeeFilterId
		{
			get { return _ProcessPayrollEmployeeFilterId; }
			set
			{
				if(_ProcessPayrollEmployeeFilterId != value)
					{
						SendPropertyChanging();
						_ProcessPayrollEmployeeFilterId = value;
						SendPropertyChanged("ProcessPayrollEmployeeFilterId");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // ProcessPayrollEmployeeFilterId

		private int _CustomListValueId;
		[Mapped]
		[Column("CustomListValueId")]
		public int CustomListValueId
		{
			get { return _CustomListValueId; }
			set
			{
				if(_CustomListValueId != value)
					{
						SendPropertyChanging();
						_CustomListValueId = value;
						SendPropertyChanged("CustomListValueId");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // CustomListValueId

		private PFProcessPayrollEmployeeFilter _ProcessPayrollEmployeeFilter;
		[Mapped]
		public PFProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
		{
			get
			{
				// The loader is asked by property name, so the string must match; the invoker then
				// gets the field, which may still be null.
				_LazyLoader?.Load(this, "ProcessPayrollEmployeeFilter");
				_LoadInvoker?.Invoke(_ProcessPayrollEmployeeFilter);
				return _ProcessPayrollEmployeeFilter;
			}
			set
			{
				var current= _ProcessPayrollEmployeeFilter;
				if(!object.ReferenceEquals(current, value))
					{
						SendPropertyChanging();
						if(current != null)
							{
								// Cleared before Remove so a re-entrant assignment of null during
								// Remove finds null stored and returns at the ReferenceEquals
								// check.
								_ProcessPayrollEmployeeFilter= null;
								current.PayRunCustomListValue.Remove(this);
							}
						_ProcessPayrollEmployeeFilter= value;
						if(value != null)
							{
								value.PayRunCustomListValue.Add(this);
								// A filter whose RealId is 7 sets ProcessPayrollEmployeeFilterId
								// to 7; the field is written directly, so no key event fires.
								_ProcessPayrollEmployeeFilterId = ((IEntityServices)value).RealId;
							}
						else
							{
								// Unlinking writes 0, because this key cannot hold null.
								_ProcessPayrollEmployeeFilterId= 0;
							}
						SendPropertyChanged("ProcessPayrollEmployeeFilter");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // ProcessPayrollEmployeeFilter

		private PFCustomListValue _CustomListValue;
		[Mapped]
		public PFCustomListValue CustomListValue
		{
			get
			{
				_LazyLoader?.Load(this, "CustomListValue");
				_LoadInvoker?.Invoke(_CustomListValue);
				return _CustomListValue;
			}
			set
			{
				// Same relinking as ProcessPayrollEmployeeFilter, through the list value's
				// PayRunCustomListValue collection and CustomListValueId.
				var current= _CustomListValue;
				if(!object.ReferenceEquals(current, value))
					{
						SendPropertyChanging();
						if(current != null)
							{
								_CustomListValue= null;
								current.PayRunCustomListValue.Remove(this);
							}
						_CustomListValue= value;
						if(value != null)
							{
								value.PayRunCustomListValue.Add(this);
								_CustomListValueId = ((IEntityServices)value).RealId;
							}
						else
							{
								_CustomListValueId= 0;
							}
						SendPropertyChanged("CustomListValue");
						((IEntityServices)this).ForceDetectChanges();
					}
			}
		} // CustomListValue

		public PFPayRunCustomListValue()
			{
				this._ProcessPayrollEmployeeFilter = null;
				this._CustomListValue = null;
			}

		/// <summary>
		/// Loader and invoker set here are kept by SetServices, which only fills slots that are
		/// still null.
		/// </summary>
		public PFPayRunCustomListValue(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
			{
				_LazyLoader = lazyLoader;
				_LoadInvoker = loadInvoker;
			}

		int IEntityServices.RealId { get { return this._RecordID; } }

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
			{
				if(this.PropertyChanging != null)
					{
						PropertyChanging(this,emptyChangingEventArgs);
					}
			}

		protected virtual void SendPropertyChanged(String propertyName)
			{
				if(this.PropertyChanged != null)
					{
						PropertyChanged(this,new PropertyChangedEventArgs(propertyName));
					}
			}

		/// <summary>
		/// Shared args with an empty name, so PropertyChanging never says which property is
		/// changing.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
			{
				// A factory is invoked only for a slot that is still null.
				if(_LazyLoader == null)
					_LazyLoader= lazyLoader();
				if(_LoadInvoker == null)
					_LoadInvoker= loadInvoker();
				if(_ForceDetectChanges == null)
					_ForceDetectChanges= forceDetectChanges();
			}

		void IEntityServices.ClearServices()
			{
				// Afterwards setters still raise events, but no change scan happens and getters do
				// not load.
				_LazyLoader= null;
				_LoadInvoker= null;
				_ForceDetectChanges= null;
			}

		void IEntityServices.ForceDetectChanges()
			{
				_ForceDetectChanges?.ForceDetectChanges();
			}

		void IEntityServices.ResetEntityId()
			{
				// Writes the field directly, skipping events and change detection.
				_RecordID = 0;
			}
	} // PFPayRunCustomListValue
}
