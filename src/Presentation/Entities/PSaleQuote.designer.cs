namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PSaleQuoteLineBase), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="12", Type=typeof(PSaleQuoteProfessionalLine))]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="SaleQuoteLine")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PSaleQuoteFinancialLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PSaleQuoteLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PSaleQuoteFreightLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PSaleQuoteTimeBillingLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PSaleQuoteItemLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PSaleQuoteRoundingLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="10", Type=typeof(PSaleQuoteAdjustmentLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="11", Type=typeof(PSaleQuoteMiscellaneousLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PSaleQuoteHeaderLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PSaleQuoteSubTotalLine))]
	[Serializable()]
	public class PSaleQuoteLineBase : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		protected int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;
		
		private string _Description;
		
		private int _ParentSaleQuoteId;
		
		private int _LineNumber;
		
		private EntityRef<PSaleQuote> _SaleQuote;

		public PSaleQuoteLineBase()
		{
			this._SaleQuote = default(EntityRef<PSaleQuote>);
		}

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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", IsDiscriminator=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentSaleQuoteId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ParentSaleQuoteId
		{
			get
			{
				return this._ParentSaleQuoteId;
			}
			set
			{
				if ((this._ParentSaleQuoteId != value))
				{
					if (this._SaleQuote.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentSaleQuoteId = value;
					this.SendPropertyChanged("ParentSaleQuoteId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleQuoteLine_SaleQuote", Storage="_SaleQuote", ThisKey="ParentSaleQuoteId", OtherKey="RecordID", IsForeignKey=true)]
		public PSaleQuote SaleQuote
		{
			get
			{
				return this._SaleQuote.Entity;
			}
			set
			{
				PSaleQuote previousValue = this._SaleQuote.Entity;
				if (((previousValue != value) 
							|| (this._SaleQuote.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SaleQuote.Entity = null;
						previousValue.SaleQuoteLine.Remove(this);
					}
					this._SaleQuote.Entity = value;
					if ((value != null))
					{
						value.SaleQuoteLine.Add(this);
						this._ParentSaleQuoteId = value.RecordID;
					}
					else
					{
						this._ParentSaleQuoteId = default(int);
					}
					this.SendPropertyChanged("SaleQuote");
				}
			}
		}
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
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

    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "10", Type = typeof(PSaleQuoteProfessionalLineTemplate))]
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "SaleQuoteLineTemplate")]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "1", Type = typeof(PSaleQuoteLineTemplateBase), IsDefault = true)]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "2", Type = typeof(PSaleQuoteHeaderLineTemplate))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "3", Type = typeof(PSaleQuoteSubTotalLineTemplate))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "4", Type = typeof(PSaleQuoteFinancialLineTemplate))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "5", Type = typeof(PSaleQuoteLineTemplate))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "6", Type = typeof(PSaleQuoteFreightLineTemplate))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "7", Type = typeof(PSaleQuoteTimeBillingLineTemplate))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "8", Type = typeof(PSaleQuoteItemLineTemplate))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code = "9", Type = typeof(PSaleQuoteMiscellaneousLineTemplate))]
    [Serializable()]
    public class PSaleQuoteLineTemplateBase : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        protected int _RecordID;

        private System.Data.Linq.Binary _ChangeCtr;

        private int _Type;

        private string _Description;

        private int _ParentSaleQuoteTemplateId;

        private int _LineNumber;

        private EntityRef<PSaleQuoteTemplate> _SaleQuoteTemplate;

        public PSaleQuoteLineTemplateBase()
        {
            this._SaleQuoteTemplate = default(EntityRef<PSaleQuoteTemplate>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
        public System.Data.Linq.Binary ChangeCtr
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Type", DbType = "Int NOT NULL", IsDiscriminator = true, UpdateCheck = UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Description", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if ((this._Description != value))
                {
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ParentSaleQuoteTemplateId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
        public int ParentSaleQuoteTemplateId
        {
            get
            {
                return this._ParentSaleQuoteTemplateId;
            }
            set
            {
                if ((this._ParentSaleQuoteTemplateId != value))
                {
                    if (this._SaleQuoteTemplate.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentSaleQuoteTemplateId = value;
                    this.SendPropertyChanged("ParentSaleQuoteTemplateId");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LineNumber", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_SaleQuoteLineTemplate_SaleQuoteTemplate", Storage = "_SaleQuoteTemplate", ThisKey = "ParentSaleQuoteTemplateId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSaleQuoteTemplate SaleQuoteTemplate
        {
            get
            {
                return this._SaleQuoteTemplate.Entity;
            }
            set
            {
                PSaleQuoteTemplate previousValue = this._SaleQuoteTemplate.Entity;
                if (((previousValue != value)
                            || (this._SaleQuoteTemplate.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._SaleQuoteTemplate.Entity = null;
                        previousValue.SaleQuoteLineTemplate.Remove(this);
                    }
                    this._SaleQuoteTemplate.Entity = value;
                    if ((value != null))
                    {
                        value.SaleQuoteLineTemplate.Add(this);
                        this._ParentSaleQuoteTemplateId = value.RecordID;
                    }
                    else
                    {
                        this._ParentSaleQuoteTemplateId = default(int);
                    }
                    this.SendPropertyChanged("SaleQuoteTemplate");
                }
            }
        }

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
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
#pragma warning restore 1591
