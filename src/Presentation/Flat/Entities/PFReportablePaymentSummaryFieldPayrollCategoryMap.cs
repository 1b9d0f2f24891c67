/*
 * Maps one row of ReportablePaymentSummaryFieldPayrollCategoryMap for LINQ to SQL, linking one
 * reportable payment summary field to one payroll category. Each link is a foreign key column
 * paired with an EntityRef. Setting the reference updates the key and moves this row between the
 * parents' ReportablePaymentSummaryFieldPayrollCategoryMap collections, while setting the key
 * directly is allowed only before the reference is loaded or assigned. Setters raise
 * PropertyChanging before and PropertyChanged after each real change, and conflicting updates are
 * detected through the ChangeCtr row version.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ReportablePaymentSummaryFieldPayrollCategoryMap")]
	[Serializable()]
	public class PFReportablePaymentSummaryFieldPayrollCategoryMap : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Shared args with an empty name for every PropertyChanging, so the event does not
		/// identify the changing property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private global::System.Data.Linq.Binary _ChangeCtr;
		private int _PayrollCategoryType;
		private int _ReportablePaymentSummaryFieldId;
		private int _PayrollCategoryId;
		private EntityRef<PFReportablePaymentSummaryField> _ReportablePaymentSummaryField;
		private EntityRef<PFPayrollCategory> _PayrollCategory;
		public PFReportablePaymentSummaryFieldPayrollCategoryMap()
		{
			// Both references start empty; they are filled either by deferred loading from the
			// keys or by assignment through the properties below.
			_ReportablePaymentSummaryField = default(EntityRef<PFReportablePaymentSummaryField>);
			_PayrollCategory = default(EntityRef<PFPayrollCategory>);
		}
		/// <summary>
		/// Database identity; it keeps its default until insert, when AutoSync.OnInsert copies the
		/// generated value back.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		/// <summary>
		/// Row version written by the database and reread after each insert and update; because
		/// every other column uses UpdateCheck.Never, conflicting edits are detected through this
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollCategoryType
		{
			get
			{
				return this._PayrollCategoryType;
			}
			set
			{
				if ((this._PayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategoryType = value;
					this.SendPropertyChanged("PayrollCategoryType");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportablePaymentSummaryFieldId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ReportablePaymentSummaryFieldId
		{
			get
			{
				return this._ReportablePaymentSummaryFieldId;
			}
			set
			{
				if ((this._ReportablePaymentSummaryFieldId != value))
				{
					// Once the parent field has been loaded or assigned, the key may change only
					// through ReportablePaymentSummaryField, so a direct change throws; an equal
					// value never reaches this check.
					if (this._ReportablePaymentSummaryField.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ReportablePaymentSummaryFieldId = value;
					this.SendPropertyChanged("ReportablePaymentSummaryFieldId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					// The payroll category key follows the same rule: with PayrollCategory loaded
					// or assigned, setting PayrollCategoryId to a different value throws.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryFieldPayrollCategoryMap_ReportablePaymentSummaryField", Storage="_ReportablePaymentSummaryField", ThisKey="ReportablePaymentSummaryFieldId", OtherKey="RecordID", IsForeignKey=true)]
		public PFReportablePaymentSummaryField ReportablePaymentSummaryField
		{
			get
			{
				return this._ReportablePaymentSummaryField.Entity;
			}
			set
			{
				PFReportablePaymentSummaryField previousValue = this._ReportablePaymentSummaryField.Entity;
				// The change is applied if the parent differs or nothing has been loaded or
				// assigned yet, so a first null assignment still counts.
				if (((previousValue != value) 
							|| (this._ReportablePaymentSummaryField.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The stored parent is cleared before this row is removed from the old
						// parent's collection, so that parent's detach callback, which sets this
						// property to null, finds no change and returns.
						this._ReportablePaymentSummaryField.Entity = null;
						previousValue.ReportablePaymentSummaryFieldPayrollCategoryMap.Remove(this);
					}
					// The new parent is stored before the Add, so that parent's attach callback,
					// which assigns this same parent back, finds no change and does not recurse.
					this._ReportablePaymentSummaryField.Entity = value;
					if ((value != null))
					{
						value.ReportablePaymentSummaryFieldPayrollCategoryMap.Add(this);
						// Example: a field with RecordID 12 sets this key to 12, and assigning
						// null sets it to 0.
						this._ReportablePaymentSummaryFieldId = value.RecordID;
					}
					else
					{
						this._ReportablePaymentSummaryFieldId = default(int);
					}
					this.SendPropertyChanged("ReportablePaymentSummaryField");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryFieldPayrollCategoryMap_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				// Mirrors the parent-field setter: the stored category is cleared before the
				// removal and set before the Add, so a call back into this setter with the same
				// value does no further work.
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.ReportablePaymentSummaryFieldPayrollCategoryMap.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.ReportablePaymentSummaryFieldPayrollCategoryMap.Add(this);
						// The key follows the category's RecordID and resets to 0 when the
						// category is null.
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
		[field: NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raised before any field is written so a listener can still read the old values.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, PFReportablePaymentSummaryFieldPayrollCategoryMap.emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
