/*
 * Holds one row of the EmployeePayrollCategoryRegisters table: a year, a category type, foreign
 * keys to a PEmployeePayrollDetails row and a PPayrollCategory row, and a set of child
 * PEmployeePayrollCategoryRegister rows. The child set is a NotifyingHashSet built with attach and
 * detach callbacks. These callbacks set each child's parent reference, while the child's own
 * setter adds itself to this set; the change checks in both setters stop the loop. The details
 * link is kept in step with the details row's collection, while the payroll category link updates
 * only this side. Scalar setters follow the same pattern of changing event, store, changed event,
 * then change detection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Table("EmployeePayrollCategoryRegisters")]
	[Serializable()]
	public class PEmployeePayrollCategoryRegisters : IEFPresentationEntity
	{
		public PEmployeePayrollCategoryRegisters()
		{
			_EmployeePayrollDetails = null;
			_PayrollCategory = null;
			// Every new instance starts with an empty notifying set wired to this entity's attach
			// and detach methods, so the getter returns a set unless the setter has replaced it.
			_EmployeePayrollCategoryRegister = new NotifyingHashSet<PEmployeePayrollCategoryRegister>(this, attach_EmployeePayrollCategoryRegister, detach_EmployeePayrollCategoryRegister);
		}

		public PEmployeePayrollCategoryRegisters(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		#region Property Declares

		private int _RecordID;

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set { if (_RecordID != value)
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
			get { return _ChangeCtr; }
			set { if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private int _EmployeePayrollDetailsId;

		[Mapped]
		[Column("EmployeePayrollDetailsId")]
		public int EmployeePayrollDetailsId
		{
			get { return _EmployeePayrollDetailsId; }
			set { if (_EmployeePayrollDetailsId != value)
				{
					SendPropertyChanging();
					_EmployeePayrollDetailsId = value;
					SendPropertyChanged("EmployeePayrollDetailsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private int _PayrollCategoryId;

		[Mapped]
		[Column("PayrollCategoryId")]
		public int PayrollCategoryId
		{
			get { return _PayrollCategoryId; }
			set { if (_PayrollCategoryId != value)
				{
					SendPropertyChanging();
					_PayrollCategoryId = value;
					SendPropertyChanged("PayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private int _PayrollCategoryType;

		[Mapped]
		[Column("PayrollCategoryType")]
		public int PayrollCategoryType
		{
			get { return _PayrollCategoryType; }
			set { if (_PayrollCategoryType != value)
				{
					SendPropertyChanging();
					_PayrollCategoryType = value;
					SendPropertyChanged("PayrollCategoryType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private int _Year;

		[Mapped]
		[Column("Year")]
		public int Year
		{
			get { return _Year; }
			set { if (_Year != value)
				{
					SendPropertyChanging();
					_Year = value;
					SendPropertyChanged("Year");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private PEmployeePayrollDetails _EmployeePayrollDetails;

		[Mapped]
		public PEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
				// Loads the link by name, then passes the field to the load invoker; both steps
				// are skipped when no services are set.
				_LazyLoader?.Load(this, "EmployeePayrollDetails");
				_LoadInvoker?.Invoke(_EmployeePayrollDetails);
				return _EmployeePayrollDetails;
			}
			set
			{
				PEmployeePayrollDetails oldValue = _EmployeePayrollDetails;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						// The field is cleared before Remove, so any reentrant set of this
						// property to null during Remove finds no change.
						_EmployeePayrollDetails = null;
						oldValue.EmployeePayrollCategoryRegisters.Remove(this);
					}
					_EmployeePayrollDetails = value;
					if (value != null)
					{
						value.EmployeePayrollCategoryRegisters.Add(this);
						// Copies the RealId from the details row into the foreign-key field
						// without raising a change event for EmployeePayrollDetailsId. A value of
						// 0 means the details row has no key yet.
						_EmployeePayrollDetailsId = ((IEntityServices)value).RealId;
					}
					else
					{
						_EmployeePayrollDetailsId = default(int);
					}
					SendPropertyChanged("EmployeePayrollDetails");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private PPayrollCategory _PayrollCategory;

		[Mapped]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, "PayrollCategory");
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				// This link updates only this side: no collection on PPayrollCategory is touched.
				if (_PayrollCategory != value)
				{
					SendPropertyChanging();
					_PayrollCategory = value;
					// PropertyChanged fires before PayrollCategoryId is updated, so handlers
					// reading the id at that point see the old one.
					SendPropertyChanged("PayrollCategory");
					if (value != null)
					{
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = default(int);
					}
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private ICollection<PEmployeePayrollCategoryRegister> _EmployeePayrollCategoryRegister;

		[Mapped]
		public ICollection<PEmployeePayrollCategoryRegister> EmployeePayrollCategoryRegister
		{
			get
			{
				_LazyLoader?.Load(this, "EmployeePayrollCategoryRegister");
				_LoadInvoker?.Invoke(_EmployeePayrollCategoryRegister);
				return _EmployeePayrollCategoryRegister;
			}
			set
			{
				// Replaces the whole set with no equality check and no property events. Only a
				// NotifyingHashSet is handed this entity; any other collection gets no attach or
				// detach calls.
				_EmployeePayrollCategoryRegister = value;
				(value as NotifyingHashSet<PEmployeePayrollCategoryRegister>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}



		#endregion Property Declares

		#region INotifyPropertyChanging/INotifyPropertyChanged Members
		[field: NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}
		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion



		#region Attach\Detach Members
		/// <summary>
		/// Called for a child added to the set. Setting the child's parent makes the child's setter
		/// move it off any previous parent and copy this row's RealId into its foreign key.
		/// </summary>
		private void attach_EmployeePayrollCategoryRegister(PEmployeePayrollCategoryRegister entity)
		{
			SendPropertyChanging();
			entity.EmployeePayrollCategoryRegisters = this;
		}
		/// <summary>
		/// Called for a child removed from the set. Setting the child's parent to null also sets
		/// its foreign key to 0.
		/// </summary>
		private void detach_EmployeePayrollCategoryRegister(PEmployeePayrollCategoryRegister entity)
		{
			SendPropertyChanging();
			entity.EmployeePayrollCategoryRegisters = null;
		}
		#endregion Attach\Detach Members

		#region IEntityServices Members
		/// <summary>
		/// Each factory is invoked only when its slot is still null, so services passed to the
		/// constructor are kept.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null) { _LazyLoader = lazyLoader.Invoke(); }
			if (_LoadInvoker == null) { _LoadInvoker = loadInvoker.Invoke(); }
			if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges.Invoke(); }
		}
		/// <summary>
		/// After this, the link and collection getters stop loading, and setters skip change
		/// detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}
		/// <summary>
		/// Bypasses the RecordID setter, so no events are raised and change detection is not
		/// triggered.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
		/// <summary>
		/// These services are not serialized and must be supplied again through SetServices.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

	} // class PEmployeePayrollCategoryRegisters
} // namespace VALNEVIK.Huxley.Presentation.Entities.EF
#pragma warning restore 1591
