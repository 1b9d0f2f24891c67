using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity type for the &quot;EmployeePaymentEventTaxLine&quot; table.
	/// </summary>
	[Serializable]
	public class PEmployeePaymentEventTaxLine : VALNEVIK.Huxley.Presentation.Entities.EF.PEmployeePaymentEventFinancialLine
	{
		#region Constructors
		/// <summary>
		/// <see cref="PEmployeePaymentEventTaxLine" /> constructor
		/// </summary>
		public PEmployeePaymentEventTaxLine()
			: base()
		{
			// Starts with no category; PayrollCategoryId stays 0 until a category is assigned.
			_PayrollCategory = null;
			// Discriminator value shared with PEmployeePaymentEventTaxLine_TypeId; the two must
			// stay equal.
			_Type = 2;
			// The attach and detach callbacks keep each detail's EmployeePaymentEventLine pointing
			// back at this line as items are added or removed.
			_PayLiabilityDetails = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Entities.EF.PPayLiabilityDetails>(this, attach_PayLiabilityDetails, detach_PayLiabilityDetails);
		}

		/// <summary>
		/// <see cref="PEmployeePaymentEventTaxLine"/> constructor
		/// Called by the Entity Framework.
		/// </summary>
		public PEmployeePaymentEventTaxLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Services passed in here are kept, so a later SetServices call leaves them as they
			// are if it only fills null slots.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		#endregion
		#region Implementation of IEnlistedObject
		#endregion
		#region Property Getters and Setters
		/// <summary>
		/// Sets a value indicating whether liability is paid for this line
		/// </summary>
		private bool _IsLiabilityPaid;
		/// <summary>
		/// Gets or sets a value indicating whether liability is paid for this line
		/// </summary>
		/// <value>The value for <see cref="PEmployeePaymentEventTaxLine"/>.<c>IsLiabilityPaid</c> service property</value>
		/// <remarks>This service property is stored in column &quot;IsLiabilityPaid&quot;.</remarks>
		[Mapped]
		[Column("IsLiabilityPaid")]
		public bool IsLiabilityPaid
		{
			get
			{
				return _IsLiabilityPaid;
			}
			set
			{
				if (_IsLiabilityPaid != value)
				{
					SendPropertyChanging();
					_IsLiabilityPaid = value;
					SendPropertyChanged("IsLiabilityPaid");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Retrieves the related <see cref="PPayrollCategory"/> instance via the &quot;PayrollCategory&quot; relationship.
		/// May cause data access.
		/// </summary>
		[Mapped]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, nameof(PayrollCategory));
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				// Unlike the other line types, this setter touches no collection on the category;
				// it only stores the reference and its key.
				if (_PayrollCategory != value)
				{
					SendPropertyChanging();
					_PayrollCategory = value;
					SendPropertyChanged("PayrollCategory");
					// PropertyChanged for PayrollCategory fires before the id is updated, so a
					// handler reading PayrollCategoryId at that point sees the old id.
					if (value != null)
					{
						_PayrollCategoryId = (value as IEntityServices).RealId;
					}
					else
					{
						// Clearing the category writes 0, not null, because the key column is a
						// non-nullable int.
						_PayrollCategoryId = default(int);
					}

					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private int _PayrollCategoryId;
		/// <summary>
		/// Sets the Id for <see cref="PayrollCategory"/> association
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
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private PPayrollCategory _PayrollCategory;

		private ICollection<PPayLiabilityDetails> _PayLiabilityDetails;
		/// <summary>
		/// Retrieves the related <see cref="PPayLiabilityDetails"/> instances via the &quot;PayLiabilityDetails&quot; relationship.
		/// May cause data access.
		/// </summary>
		[Mapped]
		public ICollection<PPayLiabilityDetails> PayLiabilityDetails
		{
			get
			{
				_LazyLoader?.Load(this, nameof(PayLiabilityDetails));
				_LoadInvoker?.Invoke(_PayLiabilityDetails);
				return _PayLiabilityDetails;
			}
			set
			{
				// A collection that is not a NotifyingHashSet is stored as is, with no entity
				// services and no attach or detach callbacks.
				_PayLiabilityDetails = value;
				(value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Entities.EF.PPayLiabilityDetails>)?.InjectEntityServices(this);
				((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}

		private void attach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			SendPropertyChanging();
			// Adding a detail through the collection points its EmployeePaymentEventLine at this
			// line.
			entity.EmployeePaymentEventLine = this;
		}

		private void detach_PayLiabilityDetails(PPayLiabilityDetails entity)
		{
			SendPropertyChanging();
			// Removing a detail through the collection clears its EmployeePaymentEventLine.
			entity.EmployeePaymentEventLine = null;
		}

		#endregion
		#region "Metadata"
		/// <summary>
		/// For "PEmployeePaymentEventTaxLine"
		/// </summary>
		[NonSerialized()]
		public static int PEmployeePaymentEventTaxLine_TypeId = 2;
		#endregion
	}
}
