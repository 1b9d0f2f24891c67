/*
 * Maps a business-event line template that adds a unit count, two unit amounts and optional links
 * to an item and a location on top of the PBusinessEventLineTemplate base. Each decimal setter
 * first checks that a non-null value fits a Decimal(19,6) column, and otherwise throws
 * HuxleyDataException with the truncation code. The Item and Location properties keep three things
 * in step: the entity reference, the matching ItemId or LocationId key, and the other side's
 * BuildItemEventLineTemplate collection. The raw key setters refuse to run once the reference has
 * been loaded or assigned. Every accepted change raises a changing notice before the write and a
 * changed notice after it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable]
	public class PBuildItemEventLineTemplate : global::VALNEVIK.Huxley.Presentation.Entities.PBusinessEventLineTemplate
	{
		private System.Nullable<decimal> _UnitCount;
		private System.Nullable<decimal> _UnitAmount;
		private System.Nullable<decimal> _UnitAmountForeign;
		private System.Nullable<int> _ItemId;
		private System.Nullable<int> _LocationId;
		private EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PLocation> _Location;
		private EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PItem> _Item;

		public PBuildItemEventLineTemplate()
		{
			// A default EntityRef has no loaded or assigned entity, so a fresh object starts with
			// both key setters open.
			this._Location = default(EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PLocation>);
			this._Item = default(EntityRef<global::VALNEVIK.Huxley.Presentation.Entities.PItem>);
		}

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				// An equal value returns at once, with no validation and no notifications; null
				// skips only the fit check below.
				if ((this._UnitCount != value))
				{
					if (value.HasValue)
					{
						try
						{
							// Only the fit test matters here: the converted result is discarded
							// and the value is stored as given. With scale 6 in precision 19, at
							// most 13 digits may come before the point, so 12345678901234 (14
							// digits) makes the conversion throw. That is rethrown as a data
							// exception wrapping the original.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(((decimal)(value))), 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PDALCode_FieldDataTruncated, ex);
						}
					}

					// Changing is raised before the field write so a listener can still read the
					// old value.
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
				if ((this._UnitAmount != value))
				{
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(((decimal)(value))), 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PDALCode_FieldDataTruncated, ex);
						}
					}

					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitAmountForeign
		{
			get
			{
				return this._UnitAmountForeign;
			}
			set
			{
				if ((this._UnitAmountForeign != value))
				{
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(((decimal)(value))), 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PDALCode_FieldDataTruncated, ex);
						}
					}

					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
		public System.Nullable<int> ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					// Once Item holds a loaded or assigned entity, the key must change through
					// Item, which rewrites _ItemId itself; changing it here would leave key and
					// entity disagreeing.
					if (this._Item.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int")]
		public System.Nullable<int> LocationId
		{
			get
			{
				return this._LocationId;
			}
			set
			{
				if ((this._LocationId != value))
				{
					if (this._Location.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}

					this.SendPropertyChanging();
					this._LocationId = value;
					this.SendPropertyChanged("LocationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public global::VALNEVIK.Huxley.Presentation.Entities.PLocation Location
		{
			get
			{
				return this._Location.Entity;
			}
			set
			{
				global::VALNEVIK.Huxley.Presentation.Entities.PLocation previousValue = this._Location.Entity;
				// This also runs when the value is unchanged but the reference was never loaded or
				// assigned, so assigning null to a fresh line marks the reference assigned and
				// clears LocationId.
				if (((previousValue != value) 
							|| (this._Location.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before removal from the old location's
						// collection, so the line no longer points at it while that collection
						// updates.
						this._Location.Entity = null;
						previousValue.BuildItemEventLineTemplate.Remove(this);
					}

					this._Location.Entity = value;
					if ((value != null))
					{
						value.BuildItemEventLineTemplate.Add(this);
						// The backing field is written directly because the LocationId setter
						// would now throw; a location with RecordID 7 leaves LocationId at 7.
						this._LocationId = value.RecordID;
					}
					else
					{
						this._LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public global::VALNEVIK.Huxley.Presentation.Entities.PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				global::VALNEVIK.Huxley.Presentation.Entities.PItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						previousValue.BuildItemEventLineTemplate.Remove(this);
					}

					// Same sequence as Location: detach from the old item, attach to the new one's
					// collection, then copy its RecordID into _ItemId, or null it when the value
					// is null.
					this._Item.Entity = value;
					if ((value != null))
					{
						value.BuildItemEventLineTemplate.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
	}
}
#pragma warning restore 1591
