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
	/// Entity type for the &quot;EmployeePaymentEventSuperannuationExpenseLine&quot; table.
	/// </summary>
	[Serializable]
	public class PEmployeePaymentEventSuperannuationExpenseLine : VALNEVIK.Huxley.Presentation.Entities.EF.PEmployeePaymentEventFinancialLine
	{
		#region Constructors
		/// <summary>
		/// <see cref="PEmployeePaymentEventSuperannuationExpenseLine" /> constructor
		/// </summary>
		public PEmployeePaymentEventSuperannuationExpenseLine()
			: base()
		{
			// Starts with no category and no expense account; the category key stays 0 and the
			// account key null until the references are assigned.
			_PayrollCategory = null;
			_ExpenseAccount = null;
			// Discriminator value shared with
			// PEmployeePaymentEventSuperannuationExpenseLine_TypeId; the two must stay equal.
			_Type = 9;
			// The attach and detach callbacks keep each detail's EmployeePaymentEventLine pointing
			// back at this line as items are added or removed.
			_PayLiabilityDetails = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Entities.EF.PPayLiabilityDetails>(this, attach_PayLiabilityDetails, detach_PayLiabilityDetails);
		}

		/// <summary>
		/// <see cref="PEmployeePaymentEventSuperannuationExpenseLine"/> constructor
		/// Called by the Entity Framework.
		/// </summary>
		public PEmployeePaymentEventSuperannuationExpenseLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// Setting the id directly does not change the loaded PayrollCategory reference, so
				// the two can disagree until the entity is reloaded.
				if (_PayrollCategoryId != value)
				{
					SendPropertyChanging();
					_PayrollCategoryId = value;
					SendPropertyChanged("PayrollCategoryId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Retrieves the related <see cref="PSuperannuationExpensePayrollCategory"/> instance via the &quot;PayrollCategory&quot; relationship.
		/// May cause data access.
		/// </summary>
		[Mapped]
		public PSuperannuationExpensePayrollCategory PayrollCategory
		{
			get
			{
				_LazyLoader?.Load(this, nameof(PayrollCategory));
				_LoadInvoker?.Invoke(_PayrollCategory);
				return _PayrollCategory;
			}
			set
			{
				// The old category is captured before the field changes so this line can be taken
				// out of that category's collection.
				var previousValue = _PayrollCategory;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before Remove so that any callback raised by the
						// old category's collection sees no current category and does not recurse
						// back into this setter.
						_PayrollCategory = null;
						previousValue.EmployeePaymentEventSuperannuationExpenseLine.Remove(this);
					}

					_PayrollCategory = value;
					if (value != null)
					{
						// Adding to the new category's collection keeps both ends of the
						// relationship in step in memory.
						value.EmployeePaymentEventSuperannuationExpenseLine.Add(this);
						// The key comes from RealId; an entity not yet saved may still carry its
						// default id here.
						_PayrollCategoryId = (value as IEntityServices).RealId;
					}
					else
					{
						// Clearing the category writes 0, not null, because the key column is a
						// non-nullable int.
						_PayrollCategoryId = default(int);
					}

					SendPropertyChanged("PayrollCategory");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private int? _ExpenseAccountId;
		/// <summary>
		/// Sets the Id for <see cref="ExpenseAccount"/> association
		/// </summary>
		[Mapped]
		[Column("ExpenseAccountId")]
		public int? ExpenseAccountId
		{
			get
			{
				return _ExpenseAccountId;
			}
			set
			{
				// Setting the id directly does not change the loaded ExpenseAccount reference, so
				// the two can disagree until the entity is reloaded.
				if (_ExpenseAccountId != value)
				{
					SendPropertyChanging();
					_ExpenseAccountId = value;
					SendPropertyChanged("ExpenseAccountId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Sets a value indicating whether liability is paid for this line
		/// </summary>
		private bool _IsLiabilityPaid;
		/// <summary>
		/// Gets or sets a value indicating whether liability is paid for this line
		/// </summary>
		/// <value>The value for <see cref="PEmployeePaymentEventSuperannuationExpenseLine"/>.<c>IsLiabilityPaid</c> service property</value>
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
		/// Retrieves the related <see cref="PAccount"/> instance via the &quot;ExpenseAccount&quot; relationship.
		/// May cause data access.
		/// </summary>
		[Mapped]
		public PAccount ExpenseAccount
		{
			get
			{
				_LazyLoader?.Load(this, nameof(ExpenseAccount));
				_LoadInvoker?.Invoke(_ExpenseAccount);
				return _ExpenseAccount;
			}
			set
			{
				// The old account is captured so this line can be taken out of that account's
				// collection before the new account is linked.
				var previousValue = _ExpenseAccount;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before Remove so that any callback raised by the
						// old account's collection does not see this account as still current.
						_ExpenseAccount = null;
						previousValue.EmployeePaymentEventSuperannuationExpenseLine.Remove(this);
					}

					_ExpenseAccount = value;
					if (value != null)
					{
						value.EmployeePaymentEventSuperannuationExpenseLine.Add(this);
						// The account key comes from RealId, and clearing the account writes null
						// because the key column is nullable.
						_ExpenseAccountId = (value as IEntityServices).RealId;
					}
					else
					{
						_ExpenseAccountId = default(int?);
					}

					SendPropertyChanged("ExpenseAccount");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		private PSuperannuationExpensePayrollCategory _PayrollCategory;

		private PAccount _ExpenseAccount;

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
		/// For "PEmployeePaymentEventSuperannuationExpenseLine"
		/// </summary>
		[NonSerialized()]
		public static int PEmployeePaymentEventSuperannuationExpenseLine_TypeId = 9;
		#endregion
	}
}
