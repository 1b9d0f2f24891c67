/*
 * Models a payroll category entity for EF Core, with a nullable account key, a payslip name, an
 * account navigation and two collections of group-category map rows. Scalar and account setters
 * act only on a real change: they raise changing and changed notifications, then force change
 * detection. Navigation getters first ask the lazy loader to load the relation and then pass the
 * loaded value to the load invoker. The account setter keeps both sides in step, and the two
 * notifying sets write this category back onto each map row that is added or removed.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities;
	using VALNEVIK.Huxley.Utilities.Context;

	[Serializable]
	public class PPayrollCategory : PPayrollCategoryBase
	{
		public PPayrollCategory() : base()
		{
			this._Account = null;
			this._GroupPayrollCategoryMap = new NotifyingHashSet<PGroupPayrollCategoryMap>(this,
															   attach_GroupPayrollCategoryMap, detach_GroupPayrollCategoryMap);
			this._GroupPayrollCategoryMap_PayrollCategory1 = new NotifyingHashSet<PGroupPayrollCategoryMap>(this,
															   attach_GroupPayrollCategoryMap_PayrollCategory1, detach_GroupPayrollCategoryMap_PayrollCategory1);
			// The default of 13 is one of the ids listed in PPayrollCategory_TypeIds.
			this._Type = 13;
		}

		/// <summary>
		/// Chaining to this() builds both notifying sets before the loader and invoker are stored.
		/// </summary>
		public PPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Column("AccountId")]
		public Nullable<int> AccountId
		{
			get
			{
				return _AccountId;
			}
			set
			{
				// Nullable comparison, so setting null over null or 5 over 5 raises no
				// notifications.
				if (_AccountId != value)
				{
					this.SendPropertyChanging();
					_AccountId = value;
					this.SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("PayslipName")]
		public String PayslipName
		{
			get
			{
				return _PayslipName;
			}
			set
			{
				// String inequality compares by value, so assigning an equal string is a no-op.
				if (_PayslipName != value)
				{
					this.SendPropertyChanging();
					_PayslipName = value;
					this.SendPropertyChanged("PayslipName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[NonSerialized]
		public static IEnumerable<Int32> PPayrollCategory_TypeIds = new List<Int32> {2,3,4,5,7,8,9,10,13,14,15};


		[Mapped]
		public PAccount Account
		{
			get
			{
				_LazyLoader?.Load(this, @"Account");
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				if(this._Account != value)
				{
					var previousValue = this._Account;
					this.SendPropertyChanging();

                    if(previousValue != null)
                    {
                        // The field is cleared before Remove, so any re-entry into this setter
                        // during Remove sees null and stops at the inequality check.
                        this._Account = null;
                        previousValue.PayrollCategory.Remove(this);
                    }

                    this._Account = value;

					if (value != null)
					{
                        value.PayrollCategory.Add(this);
						// The key is written to the field directly, so only "Account" is reported
						// changed, not "AccountId".
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Detaching the account also clears the foreign key.
						_AccountId = default(Int32?);
					}
					this.SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PGroupPayrollCategoryMap> GroupPayrollCategoryMap
		{
			get
			{
				_LazyLoader?.Load(this, @"GroupPayrollCategoryMap");
				_LoadInvoker?.Invoke(_GroupPayrollCategoryMap);
				return _GroupPayrollCategoryMap;
			}
			set
			{
				// The assigned collection replaces the old one as is, and only a NotifyingHashSet
				// gets entity services injected.
				_GroupPayrollCategoryMap = value;
				(value as NotifyingHashSet<PGroupPayrollCategoryMap>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PGroupPayrollCategoryMap> GroupPayrollCategoryMap_PayrollCategory1
		{
			get
			{
				_LazyLoader?.Load(this, @"GroupPayrollCategoryMap_PayrollCategory1");
				_LoadInvoker?.Invoke(_GroupPayrollCategoryMap_PayrollCategory1);
				return _GroupPayrollCategoryMap_PayrollCategory1;
			}
			set
			{
				_GroupPayrollCategoryMap_PayrollCategory1 = value;
				(value as NotifyingHashSet<PGroupPayrollCategoryMap>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Called when a row is added to GroupPayrollCategoryMap, this points the row's
		/// PayrollCategory at this category. The detach callback below sets it back to null.
		/// </summary>
		private void attach_GroupPayrollCategoryMap(PGroupPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_GroupPayrollCategoryMap(PGroupPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		/// <summary>
		/// The second set links rows through MemberPayrollCategory rather than PayrollCategory.
		/// </summary>
		private void attach_GroupPayrollCategoryMap_PayrollCategory1(PGroupPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.MemberPayrollCategory = this;
		}
		
		private void detach_GroupPayrollCategoryMap_PayrollCategory1(PGroupPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.MemberPayrollCategory = null;
		}
		
		private Nullable<int> _AccountId;
		
		private String _PayslipName;
		
		private PAccount _Account;
		
		private ICollection<PGroupPayrollCategoryMap> _GroupPayrollCategoryMap;
		
		private ICollection<PGroupPayrollCategoryMap> _GroupPayrollCategoryMap_PayrollCategory1;
	}
}
