/*
 * Maps one ItemAutoBuildLine row: a component inventoried item and the quantity of it, belonging
 * to the ItemAutoBuild header whose RecordID is stored in BuiltItemId. The row holds two
 * foreign-key references, one to the component PInventoriedItem and one to the owning
 * PItemAutoBuild. Each reference setter updates the matching set on the other entity and copies
 * that entity's RecordID into the key column. Raw key setters refuse changes once their reference
 * has a loaded or assigned value. Change notifications use the same changing-then-changed pattern
 * as the header class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	[Table(Name = "ItemAutoBuildLine")]
	public class PItemAutoBuildLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;
		private Binary _ChangeCtr;
		private int _ComponentInventoriedItemId;
		private double _ComponentQuantity;
		private int _BuiltItemId;
		private EntityRef<PInventoriedItem> _InventoriedItem;
		/// <summary>
		/// Back reference to the header; PItemAutoBuild's attach and detach callbacks write it when
		/// the line enters or leaves the header's set.
		/// </summary>
		private EntityRef<PItemAutoBuild> _ItemAutoBuild;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public PItemAutoBuildLine()
		{
			_InventoriedItem = default(EntityRef<PInventoriedItem>);
			_ItemAutoBuild = default(EntityRef<PItemAutoBuild>);
		}

		/// <summary>
		/// Database identity key, read back on insert and 0 before that.
		/// </summary>
		[Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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
				}
			}
		}

		/// <summary>
		/// Row version for optimistic concurrency, refreshed after each insert and update.
		/// </summary>
		[Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
		public Binary ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
				}
			}
		}

		[Column(Storage = "_ComponentInventoriedItemId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int ComponentInventoriedItemId
		{
			get { return _ComponentInventoriedItemId; }
			set
			{
				if (_ComponentInventoriedItemId != value)
				{
					// With the component reference loaded or assigned, the id may only change
					// through InventoriedItem.
					if (_InventoriedItem.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_ComponentInventoriedItemId = value;
					SendPropertyChanged("ComponentInventoriedItemId");
				}
			}
		}

		[Column(Storage = "_ComponentQuantity", DbType = "Float NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public double ComponentQuantity
		{
			get { return _ComponentQuantity; }
			set
			{
				if (_ComponentQuantity != value)
				{
					SendPropertyChanging();
					_ComponentQuantity = value;
					SendPropertyChanged("ComponentQuantity");
				}
			}
		}

		[Column(Storage = "_BuiltItemId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int BuiltItemId
		{
			get { return _BuiltItemId; }
			set
			{
				if (_BuiltItemId != value)
				{
					// Guarded by the header reference rather than the component reference, because
					// this key belongs to the ItemAutoBuild association.
					if (_ItemAutoBuild.HasLoadedOrAssignedValue)
					{
						throw new ForeignKeyReferenceAlreadyHasValueException();
					}
					SendPropertyChanging();
					_BuiltItemId = value;
					SendPropertyChanged("BuiltItemId");
				}
			}
		}

		[Association(Name = "FK_ItemAutoBuildLine_InventoriedItem", Storage = "_InventoriedItem", ThisKey = "ComponentInventoriedItemId", OtherKey = "RecordID", IsForeignKey = true)]
		public PInventoriedItem InventoriedItem
		{
			get { return _InventoriedItem.Entity; }
			set
			{
				PInventoriedItem previousValue = _InventoriedItem.Entity;
				// Runs on a first assignment even when the value equals the current one, so the
				// reference is marked as assigned.
				if (previousValue != value || !_InventoriedItem.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_InventoriedItem.Entity = null;
						previousValue.ItemAutoBuildLine.Remove(this);
					}
					_InventoriedItem.Entity = value;
					if (value != null)
					{
						value.ItemAutoBuildLine.Add(this);
						// The component key follows the assigned item's RecordID, and becomes 0
						// when the item is cleared.
						_ComponentInventoriedItemId = value.RecordID;
					}
					else
					{
						_ComponentInventoriedItemId = default(int);
					}
					SendPropertyChanged("InventoriedItem");
				}
			}
		}

		[Association(Name = "FK_ItemAutoBuildLine_ItemAutoBuild", Storage = "_ItemAutoBuild", ThisKey = "BuiltItemId", OtherKey = "RecordID", IsForeignKey = true)]
		public PItemAutoBuild ItemAutoBuild
		{
			get { return _ItemAutoBuild.Entity; }
			set
			{
				PItemAutoBuild previousValue = _ItemAutoBuild.Entity;
				// Re-entry from the header's callbacks stops here: when previousValue already
				// equals value and the reference is assigned, nothing is done.
				if (previousValue != value || !_ItemAutoBuild.HasLoadedOrAssignedValue)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// Clearing first matters: Remove runs detach_ItemAutoBuildLine, which sets
						// this property to null again; that nested call sees previousValue null
						// and an assigned reference, so it returns at once.
						_ItemAutoBuild.Entity = null;
						previousValue.ItemAutoBuildLine.Remove(this);
					}
					// Setting the entity before Add matters: Add runs attach_ItemAutoBuildLine,
					// which assigns this same header again, and the nested call finds
					// previousValue equal to value and stops instead of adding twice.
					_ItemAutoBuild.Entity = value;
					if (value != null)
					{
						value.ItemAutoBuildLine.Add(this);
						// Copies the header's RecordID as it is at assignment time.
						_BuiltItemId = value.RecordID;
					}
					else
					{
						_BuiltItemId = default(int);
					}
					SendPropertyChanged("ItemAutoBuild");
				}
			}
		}

		/// <summary>
		/// Virtual so a derived entity can change how notifications are raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
