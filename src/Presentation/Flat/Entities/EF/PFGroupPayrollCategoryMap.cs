/*
 * Maps a GroupPayrollCategoryMap row that links two PFPayrollCategory records: a parent through
 * ParentGroupPayrollCategoryId and a member through MemberPayrollCategoryId. Each link has a
 * navigation property whose setter keeps the backing field, the other side's collection and the
 * integer key in step. The plain key setters change only the integer. The parent side uses the
 * GroupPayrollCategoryMap collection on PFPayrollCategory, and the member side uses
 * GroupPayrollCategoryMap_PayrollCategory1, so swapping them attaches the row to the wrong list.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable()]
	[Table("GroupPayrollCategoryMap")]
	public class PFGroupPayrollCategoryMap : IEFFlatPresentationEntity
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		/// <summary>
		/// Not nullable, so an unlinked parent shows as 0 rather than null.
		/// </summary>
		private int _ParentGroupPayrollCategoryId;
		private int _MemberPayrollCategoryId;
		private PFPayrollCategory _PayrollCategory;
		private PFPayrollCategory _MemberPayrollCategory;
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PFGroupPayrollCategoryMap()
		{
			_PayrollCategory = null;
			_MemberPayrollCategory = null;
		}

		public PFGroupPayrollCategoryMap(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
		[Mapped]
		[Key]
		[Column("RecordID")]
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
		[Timestamp]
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

		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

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

		void IEntityServices.ResetEntityId()
		{
			// Resets only the row key to 0; the parent and member keys and navigations keep their
			// values.
			_RecordID = 0;
		}

		int IEntityServices.RealId => _RecordID;

		/// <summary>
		/// Setting this key directly leaves the PayrollCategory navigation untouched, so the two
		/// can disagree.
		/// </summary>
		[Mapped]
		[Column("ParentGroupPayrollCategoryId")]
		public int ParentGroupPayrollCategoryId
		{
			get { return _ParentGroupPayrollCategoryId; }
			set
			{
				if (_ParentGroupPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_ParentGroupPayrollCategoryId = value;
					SendPropertyChanged("ParentGroupPayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("MemberPayrollCategoryId")]
		public int MemberPayrollCategoryId
		{
			get { return _MemberPayrollCategoryId; }
			set
			{
				if (_MemberPayrollCategoryId != value)
				{
					SendPropertyChanging();
					_MemberPayrollCategoryId = value;
					SendPropertyChanged("MemberPayrollCategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFPayrollCategory PayrollCategory
		{
			get 
			{
				// The navigation name passed to the loader must match the property, and nameof
				// keeps it matching if the property is renamed.
				_LazyLoader?.Load(this, nameof(PayrollCategory));
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
			}
			set
			{
				var oldValue = _PayrollCategory;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_PayrollCategory = null;
						// Removal from the old parent's collection happens after the field is
						// cleared and before the new value is stored, so the old list loses this
						// entity before the new one gains it.
						oldValue.GroupPayrollCategoryMap.Remove(this);
					}
					_PayrollCategory = value;
					if (value != null)
					{
						value.GroupPayrollCategoryMap.Add(this);
						// The parent key takes the new category's RealId without raising that
						// key's own events; a category with RealId 7 gives
						// ParentGroupPayrollCategoryId 7.
						_ParentGroupPayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the parent navigation sets the key to default(int), which is 0,
						// because the column is not nullable.
						_ParentGroupPayrollCategoryId = default(int);
					}
					SendPropertyChanged("PayrollCategory");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFPayrollCategory MemberPayrollCategory
		{
			get 
			{
				_LazyLoader?.Load(this, nameof(MemberPayrollCategory));
                _LoadInvoker?.Invoke(_MemberPayrollCategory);
                return _MemberPayrollCategory;
			}
			set
			{
				var oldValue = _MemberPayrollCategory;
				if (oldValue != value)
				{
					SendPropertyChanging();
					if (oldValue != null)
					{
						_MemberPayrollCategory = null;
						// The member side uses the second collection on PFPayrollCategory, which
						// keeps parent and member links in separate lists even when both point to
						// the same category.
						oldValue.GroupPayrollCategoryMap_PayrollCategory1.Remove(this);
					}
					_MemberPayrollCategory = value;
					if (value != null)
					{
						value.GroupPayrollCategoryMap_PayrollCategory1.Add(this);
						// Filled the same way from the member's RealId; for example, RealId 12
						// gives MemberPayrollCategoryId 12.
						_MemberPayrollCategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_MemberPayrollCategoryId = default(int);
					}
					// The event names the navigation, not MemberPayrollCategoryId, so bindings on
					// the key are not told that it changed.
					SendPropertyChanged("MemberPayrollCategory");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	} //class GroupPayrollCategoryMap
}
