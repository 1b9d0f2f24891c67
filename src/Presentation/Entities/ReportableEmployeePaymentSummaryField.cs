/*
 * Maps rows of the ReportableEmployeePaymentSummaryField table for LINQ to SQL, using the integer
 * Type discriminator to choose a subclass. Each row holds two amounts, a line number and two
 * foreign keys. Every setter compares with the stored field, validates where needed, raises
 * PropertyChanging, writes the field, then raises PropertyChanged by name. Both decimal amounts
 * are checked against the Decimal(19,6) column before they are stored. EmployeePaymentSummary
 * keeps the parent's ReportableEmployeePaymentSummaryField collection in step, while
 * ReportablePaymentSummaryField only copies the key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Diagnostics;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Codes 1 to 5 select the subclass on read, and code 1 is the default for unmatched values.
	/// Code 5 maps to the exempt fringe benefit subclass at the end of this file, which adds no
	/// columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ReportableEmployeePaymentSummaryField")]
	[InheritanceMapping(Code="1", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PStandardEmployeePaymentSummaryField), IsDefault=true)]
	[InheritanceMapping(Code="2", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PNameableEmployeePaymentSummaryField))]
	[InheritanceMapping(Code="3", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PSuperannuationEmployeePaymentSummaryField))]
	[InheritanceMapping(Code="5", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PExemptFringeBenefitEmployeePaymentSummaryField))]
	[InheritanceMapping(Code="4", Type=typeof(global::VALNEVIK.Huxley.Presentation.Entities.PFringeBenefitEmployeePaymentSummaryField))]
	[Serializable]	
	public class PReportableEmployeePaymentSummaryField : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
        /// <summary>
        /// A single empty-name args object is reused by every SendPropertyChanging call, so the
        /// changing event never says which member is about to change.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Protected, so subclasses can reach the key without raising notifications.
        /// </summary>
        protected int _RecordID;
        private Binary _ChangeCtr;
		private int _Type;
		private int _EmployeePaymentSummaryId;
		private decimal _GeneratedAmount;
		private decimal _Amount;
		private int _LineNumber;
		private int _ReportablePaymentSummaryFieldId;
		
		/// <summary>
		/// For each reference, HasLoadedOrAssignedValue decides whether the matching Id setter may
		/// still write the key directly.
		/// </summary>
		private EntityRef<PReportablePaymentSummaryField> _ReportablePaymentSummaryField;
		
		private EntityRef<PEmployeePaymentSummary> _EmployeePaymentSummary;
		
		[DebuggerNonUserCode()]
		public PReportableEmployeePaymentSummaryField()
		{
			this._ReportablePaymentSummaryField = default(EntityRef<PReportablePaymentSummaryField>);
			this._EmployeePaymentSummary = default(EntityRef<PEmployeePaymentSummary>);
		}

		/// <summary>
		/// The identity value is produced by the database and copied back into _RecordID after
		/// insert by AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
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
		/// As the IsVersion rowversion, this column drives the concurrency check and is refreshed
		/// after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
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

		/// <summary>
		/// The stored discriminator that LINQ to SQL reads to choose the subclass listed on the
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
		[DebuggerNonUserCode()]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentSummaryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
		public int EmployeePaymentSummaryId
		{
			get
			{
				return this._EmployeePaymentSummaryId;
			}
			set
			{
				if ((this._EmployeePaymentSummaryId != value))
				{
					// A direct key change throws once the EmployeePaymentSummary reference is
					// loaded or assigned; the change must then go through that association.
					if (this._EmployeePaymentSummary.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentSummaryId = value;
					this.SendPropertyChanged("EmployeePaymentSummaryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GeneratedAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
		public decimal GeneratedAmount
		{
			get
			{
				return this._GeneratedAmount;
			}
			set
			{
				if ((this._GeneratedAmount != value))
				{
				    try
				    {
				        // Converting to precision 19, scale 6 throws when the value needs more
				        // than 13 digits before the decimal point. For example, 12345678901234m
				        // (14 integer digits) fails, while 1234567890123.5m passes. The converted
				        // result is discarded, so only the exception matters.
				        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
				    }
				    catch (Exception ex)
				    {
				        // Any conversion failure is rethrown as HuxleyDataException with the
				        // generic invalid-parameter code and wraps the original exception; nothing
				        // is notified or written.
				        throw new API.HuxleyDataException(API.ExceptionCodes.GenericDBInvalidParameter,ex);
				    }
					this.SendPropertyChanging();
					this._GeneratedAmount = value;
					this.SendPropertyChanged("GeneratedAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
				    try
				    {
				        // Same Decimal(19,6) range check as GeneratedAmount, applied to the stored
				        // amount.
				        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
				    }
				    catch (Exception ex)
				    {
				        throw new API.HuxleyDataException(API.ExceptionCodes.GenericDBInvalidParameter,ex);
				    }
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
		public int LineNumber
		{
			get
			{
				return this._LineNumber;
			}
			set
			{
				if ((this._LineNumber != value))
				{
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportablePaymentSummaryFieldId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		[DebuggerNonUserCode()]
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
					// Same guard as the other key: once ReportablePaymentSummaryField is loaded or
					// assigned, the key must change through it.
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_ReportablePaymentSummaryField", Storage="_ReportablePaymentSummaryField", ThisKey="ReportablePaymentSummaryFieldId", OtherKey="RecordID", IsForeignKey=true)]
		[DebuggerNonUserCode()]
		public PReportablePaymentSummaryField ReportablePaymentSummaryField
		{
			get
			{
				return this._ReportablePaymentSummaryField.Entity;
			}
			set
			{
				// This setter copies the key from the new entity but updates no collection on the
				// other side, unlike EmployeePaymentSummary.
				if ((this._ReportablePaymentSummaryField.Entity != value))
				{
					// Because only inequality is tested, assigning null to a reference that was
					// never loaded or assigned changes nothing and leaves the key as it was.
					this.SendPropertyChanging();
					this._ReportablePaymentSummaryField.Entity = value;
					// A non-null entity supplies its current RecordID as the key, and null resets
					// the key to 0; the notification names only the association.
					if ((value != null))
					{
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_EmployeePaymentSummary", Storage="_EmployeePaymentSummary", ThisKey="EmployeePaymentSummaryId", OtherKey="RecordID", IsForeignKey=true)]
		[DebuggerNonUserCode()]
		public PEmployeePaymentSummary EmployeePaymentSummary
		{
			get
			{
				return this._EmployeePaymentSummary.Entity;
			}
			set
			{
				PEmployeePaymentSummary previousValue = this._EmployeePaymentSummary.Entity;
				// The setter proceeds on a real change or on a reference never loaded or assigned,
				// so assigning null to a fresh object still marks it assigned and sets the key to
				// 0.
				if (((previousValue != value) 
							|| (this._EmployeePaymentSummary.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before the collection removal means a callback
						// into this setter with null finds nothing left to change.
						this._EmployeePaymentSummary.Entity = null;
						previousValue.ReportableEmployeePaymentSummaryField.Remove(this);
					}
					this._EmployeePaymentSummary.Entity = value;
					if ((value != null))
					{
						((PEmployeePaymentSummary)(value)).ReportableEmployeePaymentSummaryField.Add(this);
						// The key is copied straight into the field, bypassing the Id setter's
						// guard. A parent with RecordID 7 leaves EmployeePaymentSummaryId at 7.
						this._EmployeePaymentSummaryId = ((PEmployeePaymentSummary)(value)).RecordID;
					}
					else
					{
						this._EmployeePaymentSummaryId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentSummary");
				}
			}
		}

		/// <summary>
		/// The field-targeted NonSerialized attributes leave subscriber delegates out of binary
		/// serialization, so deserialized copies start with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// A fresh args object carrying the setter's member name is created only when a handler
			// is attached.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
	}
	
	/// <summary>
	/// Materialized for Type code 5; it inherits every column and behaviour of the base class and
	/// adds none.
	/// </summary>
	[Serializable]
	public class PExemptFringeBenefitEmployeePaymentSummaryField : global::VALNEVIK.Huxley.Presentation.Entities.PReportableEmployeePaymentSummaryField
	{
	    [DebuggerNonUserCode()]
		public PExemptFringeBenefitEmployeePaymentSummaryField()
		{
		}
	}
}
