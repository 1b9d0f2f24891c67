/*
 * Adds three relationships to a payroll category: an optional link to an account, and two sets of
 * group-map rows, one in which this category is the parent and one in which it is the member. The
 * Account setter keeps both sides in step by leaving the old account's PayrollCategory collection,
 * joining the new one and copying its RecordID into AccountId. Each EntitySet receives attach and
 * detach callbacks, so adding a map row to a set points that row back at this category, and
 * removing it clears that link.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;

    [global::System.Serializable]
	public class PPayrollCategory : PPayrollCategoryBase
	{
		/// <summary>
		/// Foreign key to the account's RecordID; null means the category has no account.
		/// </summary>
		private int? _AccountId;

		/// <summary>
		/// Starts with no loaded or assigned value, which the key setter and the Account setter
		/// both test.
		/// </summary>
		private EntityRef<PAccount> _Account;
        private EntitySet<PGroupPayrollCategoryMap> _GroupPayrollCategoryMap;

        /// <summary>
        /// Holds rows of the same type as the set above; the two sets are told apart by OtherKey,
        /// MemberPayrollCategoryId here and ParentGroupPayrollCategoryId there.
        /// </summary>
        private EntitySet<PGroupPayrollCategoryMap> _GroupPayrollCategoryMap_PayrollCategory1;

		public PPayrollCategory()
		{
			this._Account = default(EntityRef<PAccount>);
            this._GroupPayrollCategoryMap = new EntitySet<PGroupPayrollCategoryMap>(attach_GroupPayrollCategoryMap, detach_GroupPayrollCategoryMap);
            this._GroupPayrollCategoryMap_PayrollCategory1 = new EntitySet<PGroupPayrollCategoryMap>(attach_GroupPayrollCategoryMap_PayrollCategory1, detach_GroupPayrollCategoryMap_PayrollCategory1);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int")]
		public int? AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					// Once the Account reference is loaded or assigned, changing only the key
					// would contradict it, so the key must be changed through Account instead.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The second test also lets an assignment of null to a never-loaded reference
				// through, which marks it assigned and clears AccountId.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing from the old collection, so any
						// nested call to this setter during Remove finds no previous value.
						this._Account.Entity = null;
						previousValue.PayrollCategory.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.PayrollCategory.Add(this);
						// Keeps the key in step with the reference: an account with RecordID 7
						// sets AccountId to 7, and assigning null sets AccountId to null.
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(System.Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_GroupPayrollCategoryMap_PayrollCategory", Storage = "_GroupPayrollCategoryMap", ThisKey = "RecordID", OtherKey = "ParentGroupPayrollCategoryId", DeleteRule = "NO ACTION")]
        public EntitySet<PGroupPayrollCategoryMap> GroupPayrollCategoryMap
        {
            get
            {
                return this._GroupPayrollCategoryMap;
            }
            set
            {
                // EntitySet.Assign replaces the whole contents, running the detach callback for
                // each row removed and the attach callback for each row added.
                this._GroupPayrollCategoryMap.Assign(value);
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_GroupPayrollCategoryMap_PayrollCategory1", Storage = "_GroupPayrollCategoryMap_PayrollCategory1", ThisKey = "RecordID", OtherKey = "MemberPayrollCategoryId", DeleteRule = "NO ACTION")]
        public EntitySet<PGroupPayrollCategoryMap> GroupPayrollCategoryMap_PayrollCategory1
        {
            get
            {
                return this._GroupPayrollCategoryMap_PayrollCategory1;
            }
            set
            {
                this._GroupPayrollCategoryMap_PayrollCategory1.Assign(value);
            }
        }

        /// <summary>
        /// Runs when a row enters the parent-side set; it raises PropertyChanging on this category,
        /// then sets the row's PayrollCategory to this.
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

        private void attach_GroupPayrollCategoryMap_PayrollCategory1(PGroupPayrollCategoryMap entity)
        {
            this.SendPropertyChanging();
            // The member-side counterpart: it sets MemberPayrollCategory rather than
            // PayrollCategory.
            entity.MemberPayrollCategory = this;
        }

        private void detach_GroupPayrollCategoryMap_PayrollCategory1(PGroupPayrollCategoryMap entity)
        {
            this.SendPropertyChanging();
            entity.MemberPayrollCategory = null;
        }
	}

}
