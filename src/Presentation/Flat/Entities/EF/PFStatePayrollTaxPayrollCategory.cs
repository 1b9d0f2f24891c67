namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Utilities.Context;
	#endregion

	/// <summary>
	/// Flat persistence model entity class which represents the 'State Payroll Tax Payroll Category' table.
	/// </summary>
	[Serializable]
	[Table("StatePayrollTaxPayrollCategory")]
	public class PFStatePayrollTaxPayrollCategory : IEFFlatPresentationEntity
	{
		#region Instance fields...

		private int _RecordId;
		private byte[] _ChangeCtr;
		private int _PayrollCategoryType;
		private int _StatePayrollTaxId;
		private int _PayrollCategoryId;
		private PFStatePayrollTax _StatePayrollTax;
		private PFPayrollCategory _PayrollCategory;

		#endregion

		#region Empty Constructor...

		/// <summary>
		/// Empty constructor required for instantiation by persistence.
		/// </summary>
		public PFStatePayrollTaxPayrollCategory()
		{
			// Reference fields start null, so the key fields stay 0 until a parent or category is
			// assigned or the keys are set directly.
			_StatePayrollTax = null;
			_PayrollCategory = null;
		}

		#endregion

		#region Later Bound Constructor...

		/// <summary>
		/// Later bound constructor.
		/// </summary>
		/// <param name="lazyLoader">Lazy loader instance; provided by persistence.</param>
		/// <param name="loadInvoker">Load wrapper invoker; provided by persistence.</param>
		public PFStatePayrollTaxPayrollCategory(
				ILazyLoader lazyLoader,
				ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion

		#region Instance properties...

		/// <summary>
		/// Gets or sets a <see cref="System.Int32"/> which represents the value of the 'RecordId' column.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordId")]
		public int RecordId
		{
			get
			{
				return _RecordId;
			}

			set
			{
				if (_RecordId != value)
				{
					SendPropertyChanging();
					_RecordId = value;
					SendPropertyChanged("RecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets an array of <see cref="System.Byte"/> which represents the value of the 'ChangeCtr' column.
		/// </summary>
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

		/// <summary>
		/// Gets or sets a <see cref="System.Int32"/> which represents the value of the 'PayrollCategoryType' column.
		/// </summary>
		[Mapped]
		[Column("PayrollCategoryType")]
		public int PayrollCategoryType
		{
			get
			{
				return _PayrollCategoryType;
			}

			set
			{
				if (_PayrollCategoryType != value)
				{
					SendPropertyChanging();
					_PayrollCategoryType = value;
					SendPropertyChanged("PayrollCategoryType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Int32"/> which represents the value of the 'StatePayrollTaxId' column.
		/// </summary>
		[Mapped]
		[Column("StatePayrollTaxId")]
		public int StatePayrollTaxId
		{
			get
			{
				return _StatePayrollTaxId;
			}

			set
			{
				if (_StatePayrollTaxId != value)
				{
					SendPropertyChanging();
					_StatePayrollTaxId = value;
					SendPropertyChanged("StatePayrollTaxId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets a <see cref="System.Int32"/> which represents the value of the 'PayrollCategoryId' column.
		/// </summary>
		[Mapped]
		[Column("PayrollCategoryId")]
		public int PayrollCategoryId
		{
			get
			{
				return _PayrollCategoryId;
			}

			set
			{
				if (_PayrollCategoryId != value)
				{
					SendPropertyChanging();
					_PayrollCategoryId = value;
					SendPropertyChanged("PayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets <see cref="PFStatePayrollTax"/> instance via a <em>n:1</em> relationship.
		/// </summary>
		[Mapped]
		public PFStatePayrollTax StatePayrollTax
		{
			get
			{
				// Same loading order as the parent's collections; with no services the cached
				// reference, possibly null, is returned.
				_LazyLoader?.Load(this, "StatePayrollTax");
				_LoadInvoker?.Invoke(_StatePayrollTax);
				return _StatePayrollTax;
			}

			set
			{
				var previousValue = _StatePayrollTax;

				if (previousValue != value)
				{
					// Raised once, before both the old parent's removal and the new parent's add,
					// so listeners see one change for the whole reassignment.
					SendPropertyChanging();

					if (previousValue != null)
					{
						// The field is cleared before removing from the old parent's set; the
						// detach callback then sets this property to null, which now matches the
						// field and stops at the equality check rather than running this setter
						// again.
						_StatePayrollTax = null;
						previousValue.StatePayrollTaxPayrollCategory.Remove(this);
					}

					_StatePayrollTax = value;

					if (value != null)
					{
						// Adding to the new parent's set runs its attach callback, which assigns
						// this property to the same value; the field was already set above, so
						// that inner call stops at the equality check.
						value.StatePayrollTaxPayrollCategory.Add(this);
						// The foreign key copies the parent's key at the moment of assignment. A
						// parent not yet saved may still have key 0, and this copy is not updated
						// later when the parent gets its key.
						_StatePayrollTaxId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the reference also sets the foreign key to 0 rather than
						// leaving the old parent's key.
						_StatePayrollTaxId = 0;
					}

					SendPropertyChanged("StatePayrollTax");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Gets or sets <see cref="PFPayrollCategory"/> instance via a <em>n:1</em> relationship.
		/// </summary>
		[Mapped]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, "PayrollCategory");
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}

			set
			{
				var previousValue = _PayrollCategory;

				if (previousValue != value)
				{
					SendPropertyChanging();

					if (previousValue != null)
					{
						// Cleared before removal, as with StatePayrollTax, so any callback the
						// category's set runs on removal finds the field already null and does not
						// run this setter again.
						_PayrollCategory = null;
						previousValue.StatePayrollTaxPayrollCategory.Remove(this);
					}

					_PayrollCategory = value;

					if (value != null)
					{
						value.StatePayrollTaxPayrollCategory.Add(this);
						// Copies the category's key when assigned, so a category with no saved key
						// yet gives 0 here.
						_PayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_PayrollCategoryId = 0;
					}

					SendPropertyChanged("PayrollCategory");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Explicit Entity Services implementation...

		/// <summary>
		/// Gets the actual identifier contained in the Id property.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordId;
			}
		}

		#endregion

		#region NotifyPropertyChanged members...

		#region Instance fields...

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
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

		#endregion

		#region Static fields...

		private static PropertyChangingEventArgs emptyChangingEventArgs =
				new PropertyChangingEventArgs(String.Empty);

		#endregion

		#endregion

		#region Lazy Loading implementation...

		#region Instance fields...

		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region Explicit IEntityServices implementation...

		void IEntityServices.SetServices(
				Func<ILazyLoader> lazyLoader,
				Func<ILoadInvoker> loadInvoker,
				Func<IForceDetectChanges> forceDetectChanges)
		{
			// As in the parent entity, only null services are replaced, so ones passed to the
			// constructor are kept.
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

		void IEntityServices.ResetEntityId()
		{
			_RecordId = 0;
		}

		#endregion

		#endregion
	}
}
