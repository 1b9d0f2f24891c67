/*
 * Maps one sale order line to the SaleOrderLine table for Entity Framework Core, and reports each
 * change to subscribers. Every mapped setter does nothing when the value is unchanged. Otherwise
 * it checks the value where a range applies, raises PropertyChanging, stores the value, raises
 * PropertyChanged and asks the injected change detector to run. Navigation setters also move this
 * line between the related entities' SaleOrderLine collections and copy the related entity's
 * RealId into the matching foreign-key field. Getters of navigations first give the lazy loader
 * and load invoker a chance to fill the field. Those services arrive through a constructor or
 * through IEntityServices.SetServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Data.SqlTypes;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

using SqlBoolean = System.Data.SqlTypes.SqlBoolean;
using SqlByte = System.Data.SqlTypes.SqlByte;
using SqlBytes = System.Data.SqlTypes.SqlBytes;
using SqlChars = System.Data.SqlTypes.SqlChars;
using SqlDateTime = System.Data.SqlTypes.SqlDateTime;
using SqlDecimal = System.Data.SqlTypes.SqlDecimal;
using SqlDouble = System.Data.SqlTypes.SqlDouble;
using SqlGuid = System.Data.SqlTypes.SqlGuid;
using SqlInt16 = System.Data.SqlTypes.SqlInt16;
using SqlInt32 = System.Data.SqlTypes.SqlInt32;
using SqlInt64 = System.Data.SqlTypes.SqlInt64;
using SqlMoney = System.Data.SqlTypes.SqlMoney;
using SqlSingle = System.Data.SqlTypes.SqlSingle;
using SqlString = System.Data.SqlTypes.SqlString;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Only the data fields are serialized. The service fields and the event handlers are marked
	/// NonSerialized, so a deserialized instance has no services and no subscribers until
	/// SetServices is called and handlers are attached again.
	/// </summary>
	[Serializable]
	[Table("SaleOrderLine")]
	public class PFSaleOrderLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Model

		/// <summary>
		/// These backing fields hold the mapped values. Setters compare against them before raising
		/// any event, so assigning the current value is silent.
		/// </summary>
		private int	_RecordID;
		private byte[]	_ChangeCtr;
		private int	_Type;
		private string	_Description;
		private int	_LineNumber;
		private decimal?	_Amount;
		private decimal?	_AmountForeign;
		private DateTime?	_Date;
		private decimal?	_UnitCount;
		private string	_UnitOfMeasure;
		private decimal?	_UnitAmount;
		private decimal?	_UnitAmountForeign;
		private decimal?	_PercentDiscount;
		private decimal?	_UnitAmountInclusive;
		private decimal?	_UnitAmountInclusiveForeign;
		private int	_ParentSaleOrderId;
		private int?	_AccountId;
		private int?	_JobId;
		private int?	_TaxTransactionId;
		private int?	_ItemId;
		private int?	_LocationId;
		private int?	_ActivityId;
		/// <summary>
		/// These fields hold navigation targets. The public getters may trigger loading before
		/// reading them. The public setters also update the matching Id field.
		/// </summary>
		private PFSaleOrder	_SaleOrder;
		private PFAccount	_Account;
		private PFJob	_Job;
		private PFTaxTransaction	_TaxTransaction;
		private PFItem	_Item;
		private PFLocation	_Location;
		private PFActivity	_Activity;
		/// <summary>
		/// When this is null, navigation getters return the backing field as it stands, with no
		/// loading attempt.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Primary key. IEntityServices.RealId exposes this value to related entities, and
		/// ResetEntityId sets it to 0 without raising events.
		/// </summary>
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Every scalar setter follows this order: compare, PropertyChanging, assign,
				// PropertyChanged, then ForceDetectChanges. Listeners on PropertyChanging
				// therefore still see the old value.
				var raiseEvent = _RecordID != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		/// <summary>
		/// Row version used for concurrency. The != here compares array references, so assigning a
		/// new array with identical bytes still counts as a change and raises both events.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// For byte[] the inequality is reference-based. Setting the same array instance
				// back is ignored.
				var raiseEvent = _ChangeCtr != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("Type")]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				var raiseEvent = _Type != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		/// <summary>
		/// Strings compare by content here, so assigning an equal string from another source raises
		/// no events.
		/// </summary>
		[Mapped]
		[StringLength(1000)]
		[Column("Description")]
		public string Description
		{
			get
			{
				return _Description;
			}
			set
			{
				var raiseEvent = _Description != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged("Description");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("LineNumber")]
		public int LineNumber
		{
			get
			{
				return _LineNumber;
			}
			set
			{
				var raiseEvent = _LineNumber != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_LineNumber = value;
					SendPropertyChanged("LineNumber");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		/// <summary>
		/// Each nullable decimal property below uses the same precision check before storing.
		/// </summary>
		[Mapped]
		[Column("Amount")]
		public decimal? Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				var raiseEvent = _Amount != value;
				if (raiseEvent)
				{
					// Null skips the range check and is stored directly.
					if (value != null)
					{
						try
						{
							// Used only as a check; the converted result is discarded, so the
							// field keeps the value as passed. A value that cannot be expressed
							// with precision 19 and scale 6 throws. That leaves at most 13 digits
							// before the point, so 9999999999999.5 passes and 10000000000000
							// fails.
							SqlDecimal
								.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (System.Exception ex)
						{
							// The original exception is wrapped. The throw happens before
							// SendPropertyChanging, so a rejected value leaves the field and
							// subscribers untouched.
							throw new HuxleyDataException(ExceptionCodes.Model_Data_Error_Out_of_range, ex);
						}

					}
					SendPropertyChanging();
					_Amount = value;
					SendPropertyChanged("Amount");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("AmountForeign")]
		public decimal? AmountForeign
		{
			get
			{
				return _AmountForeign;
			}
			set
			{
				var raiseEvent = _AmountForeign != value;
				if (raiseEvent)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal
								.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.Model_Data_Error_Out_of_range, ex);
						}

					}
					SendPropertyChanging();
					_AmountForeign = value;
					SendPropertyChanged("AmountForeign");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		/// <summary>
		/// Stored with the SQL datetime column type, whose range is narrower than System.DateTime.
		/// </summary>
		[Mapped]
		[Column("Date", TypeName = "datetime")]
		public DateTime? Date
		{
			get
			{
				return _Date;
			}
			set
			{
				var raiseEvent = _Date != value;
				if (raiseEvent)
				{
					// Rejects values outside SqlDateTime.MinValue..MaxValue, for example
					// DateTime.MinValue, with an out-of-range HuxleyDataException. Null is
					// accepted.
					if (value != null)
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
							throw new HuxleyDataException(ExceptionCodes.Model_Data_Error_Out_of_range, "Invalid Date", value);
					SendPropertyChanging();
					_Date = value;
					SendPropertyChanged("Date");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("UnitCount")]
		public decimal? UnitCount
		{
			get
			{
				return _UnitCount;
			}
			set
			{
				var raiseEvent = _UnitCount != value;
				if (raiseEvent)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal
								.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.Model_Data_Error_Out_of_range, ex);
						}

					}
					SendPropertyChanging();
					_UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		/// <summary>
		/// The setter performs no length check of its own. The StringLength attribute is metadata
		/// only.
		/// </summary>
		[Mapped]
		[StringLength(5)]
		[Column("UnitOfMeasure")]
		public string UnitOfMeasure
		{
			get
			{
				return _UnitOfMeasure;
			}
			set
			{
				var raiseEvent = _UnitOfMeasure != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_UnitOfMeasure = value;
					SendPropertyChanged("UnitOfMeasure");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("UnitAmount")]
		public decimal? UnitAmount
		{
			get
			{
				return _UnitAmount;
			}
			set
			{
				var raiseEvent = _UnitAmount != value;
				if (raiseEvent)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal
								.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.Model_Data_Error_Out_of_range, ex);
						}

					}
					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged("UnitAmount");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("UnitAmountForeign")]
		public decimal? UnitAmountForeign
		{
			get
			{
				return _UnitAmountForeign;
			}
			set
			{
				var raiseEvent = _UnitAmountForeign != value;
				if (raiseEvent)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal
								.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.Model_Data_Error_Out_of_range, ex);
						}

					}
					SendPropertyChanging();
					_UnitAmountForeign = value;
					SendPropertyChanged("UnitAmountForeign");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("PercentDiscount")]
		public decimal? PercentDiscount
		{
			get
			{
				return _PercentDiscount;
			}
			set
			{
				var raiseEvent = _PercentDiscount != value;
				if (raiseEvent)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal
								.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.Model_Data_Error_Out_of_range, ex);
						}

					}
					SendPropertyChanging();
					_PercentDiscount = value;
					SendPropertyChanged("PercentDiscount");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("UnitAmountInclusive")]
		public decimal? UnitAmountInclusive
		{
			get
			{
				return _UnitAmountInclusive;
			}
			set
			{
				var raiseEvent = _UnitAmountInclusive != value;
				if (raiseEvent)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal
								.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.Model_Data_Error_Out_of_range, ex);
						}

					}
					SendPropertyChanging();
					_UnitAmountInclusive = value;
					SendPropertyChanged("UnitAmountInclusive");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("UnitAmountInclusiveForeign")]
		public decimal? UnitAmountInclusiveForeign
		{
			get
			{
				return _UnitAmountInclusiveForeign;
			}
			set
			{
				var raiseEvent = _UnitAmountInclusiveForeign != value;
				if (raiseEvent)
				{
					if (value != null)
					{
						try
						{
							SqlDecimal
								.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (System.Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.Model_Data_Error_Out_of_range, ex);
						}

					}
					SendPropertyChanging();
					_UnitAmountInclusiveForeign = value;
					SendPropertyChanged("UnitAmountInclusiveForeign");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		/// <summary>
		/// Setting this id directly does not change _SaleOrder. The id and the navigation can
		/// therefore disagree until something reconciles them.
		/// </summary>
		[Mapped]
		[Column("ParentSaleOrderId")]
		public int ParentSaleOrderId
		{
			get
			{
				return _ParentSaleOrderId;
			}
			set
			{
				var raiseEvent = _ParentSaleOrderId != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_ParentSaleOrderId = value;
					SendPropertyChanged("ParentSaleOrderId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		/// <summary>
		/// Nullable foreign key. Like the other Id properties, assigning it leaves the Account
		/// navigation field as it is.
		/// </summary>
		[Mapped]
		[Column("AccountId")]
		public int? AccountId
		{
			get
			{
				return _AccountId;
			}
			set
			{
				var raiseEvent = _AccountId != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("JobId")]
		public int? JobId
		{
			get
			{
				return _JobId;
			}
			set
			{
				var raiseEvent = _JobId != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_JobId = value;
					SendPropertyChanged("JobId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("TaxTransactionId")]
		public int? TaxTransactionId
		{
			get
			{
				return _TaxTransactionId;
			}
			set
			{
				var raiseEvent = _TaxTransactionId != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_TaxTransactionId = value;
					SendPropertyChanged("TaxTransactionId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("ItemId")]
		public int? ItemId
		{
			get
			{
				return _ItemId;
			}
			set
			{
				var raiseEvent = _ItemId != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("LocationId")]
		public int? LocationId
		{
			get
			{
				return _LocationId;
			}
			set
			{
				var raiseEvent = _LocationId != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_LocationId = value;
					SendPropertyChanged("LocationId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		[Mapped]
		[Column("ActivityId")]
		public int? ActivityId
		{
			get
			{
				return _ActivityId;
			}
			set
			{
				var raiseEvent = _ActivityId != value;
				if (raiseEvent)
				{
					SendPropertyChanging();
					_ActivityId = value;
					SendPropertyChanged("ActivityId");
					((IEntityServices) this).ForceDetectChanges();
				}
			}

		}

		/// <summary>
		/// Navigation to the owning order. Its setter keeps ParentSaleOrderId aligned with the
		/// assigned order.
		/// </summary>
		[Mapped]
		public PFSaleOrder SaleOrder
		{
			get
			{
				// The lazy loader receives the property name as a string, so it must match this
				// property's name. The load invoker then receives the current field, possibly
				// still null, before it is returned.
				_LazyLoader?.Load(this, "SaleOrder"); _LoadInvoker?.Invoke(_SaleOrder); return _SaleOrder;
			}
			set
			{
				// The current target is read from the field, not the getter, so changing the
				// parent never triggers lazy loading.
				var oldParent = _SaleOrder;
				if (oldParent != value)
				{
					SendPropertyChanging();
					if (oldParent != null)
					{
						// The field is cleared before Remove is called, so while the old order's
						// collection is being updated this line no longer points at it.
						_SaleOrder = null;
						oldParent.SaleOrderLine.Remove(this);
					}
					_SaleOrder = value;
					if (value != null)
					{
						value.SaleOrderLine.Add(this);
						// The id is copied from the new order's RealId. For an order whose RealId
						// is 42, ParentSaleOrderId becomes 42. The field is written directly, so
						// only a "SaleOrder" change is announced, not a "ParentSaleOrderId" one.
						_ParentSaleOrderId = ((IEntityServices) value).RealId;
					}
					else
						_ParentSaleOrderId = 0;
					SendPropertyChanged("SaleOrder");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Same pattern as SaleOrder, but AccountId is nullable and becomes null when the account
		/// is cleared.
		/// </summary>
		[Mapped]
		public PFAccount Account
		{
			get
			{
				_LazyLoader?.Load(this, "Account"); _LoadInvoker?.Invoke(_Account); return _Account;
			}
			set
			{
				var oldParent = _Account;
				if (oldParent != value)
				{
					SendPropertyChanging();
					if (oldParent != null)
					{
						_Account = null;
						// The line is taken out of the old account's SaleOrderLine collection, and
						// added to the new one's below.
						oldParent.SaleOrderLine.Remove(this);
					}
					_Account = value;
					if (value != null)
					{
						value.SaleOrderLine.Add(this);
						_AccountId = ((IEntityServices) value).RealId;
					}
					else
						_AccountId = null;
					SendPropertyChanged("Account");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Job navigation. Assigning it moves this line between jobs' SaleOrderLine collections and
		/// sets JobId from the job's RealId, or to null.
		/// </summary>
		[Mapped]
		public PFJob Job
		{
			get
			{
				_LazyLoader?.Load(this, "Job"); _LoadInvoker?.Invoke(_Job); return _Job;
			}
			set
			{
				var oldParent = _Job;
				if (oldParent != value)
				{
					SendPropertyChanging();
					if (oldParent != null)
					{
						_Job = null;
						oldParent.SaleOrderLine.Remove(this);
					}
					_Job = value;
					if (value != null)
					{
						value.SaleOrderLine.Add(this);
						_JobId = ((IEntityServices) value).RealId;
					}
					else
						_JobId = null;
					SendPropertyChanged("Job");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Tax transaction navigation. It keeps TaxTransactionId in step the same way, with null
		/// when cleared.
		/// </summary>
		[Mapped]
		public PFTaxTransaction TaxTransaction
		{
			get
			{
				_LazyLoader?.Load(this, "TaxTransaction"); _LoadInvoker?.Invoke(_TaxTransaction); return _TaxTransaction;
			}
			set
			{
				var oldParent = _TaxTransaction;
				if (oldParent != value)
				{
					SendPropertyChanging();
					if (oldParent != null)
					{
						_TaxTransaction = null;
						oldParent.SaleOrderLine.Remove(this);
					}
					_TaxTransaction = value;
					if (value != null)
					{
						value.SaleOrderLine.Add(this);
						_TaxTransactionId = ((IEntityServices) value).RealId;
					}
					else
						_TaxTransactionId = null;
					SendPropertyChanged("TaxTransaction");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Item navigation. ItemId follows the item's RealId, or becomes null when the item is
		/// removed.
		/// </summary>
		[Mapped]
		public PFItem Item
		{
			get
			{
				_LazyLoader?.Load(this, "Item"); _LoadInvoker?.Invoke(_Item); return _Item;
			}
			set
			{
				var oldParent = _Item;
				if (oldParent != value)
				{
					SendPropertyChanging();
					if (oldParent != null)
					{
						_Item = null;
						oldParent.SaleOrderLine.Remove(this);
					}
					_Item = value;
					if (value != null)
					{
						value.SaleOrderLine.Add(this);
						_ItemId = ((IEntityServices) value).RealId;
					}
					else
						_ItemId = null;
					SendPropertyChanged("Item");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Location navigation. It maintains LocationId and the locations' SaleOrderLine
		/// collections like the other navigations.
		/// </summary>
		[Mapped]
		public PFLocation Location
		{
			get
			{
				_LazyLoader?.Load(this, "Location"); _LoadInvoker?.Invoke(_Location); return _Location;
			}
			set
			{
				var oldParent = _Location;
				if (oldParent != value)
				{
					SendPropertyChanging();
					if (oldParent != null)
					{
						_Location = null;
						oldParent.SaleOrderLine.Remove(this);
					}
					_Location = value;
					if (value != null)
					{
						value.SaleOrderLine.Add(this);
						_LocationId = ((IEntityServices) value).RealId;
					}
					else
						_LocationId = null;
					SendPropertyChanged("Location");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Activity navigation. ActivityId is copied from the activity's RealId, or set to null on
		/// clearing.
		/// </summary>
		[Mapped]
		public PFActivity Activity
		{
			get
			{
				_LazyLoader?.Load(this, "Activity"); _LoadInvoker?.Invoke(_Activity); return _Activity;
			}
			set
			{
				var oldParent = _Activity;
				if (oldParent != value)
				{
					SendPropertyChanging();
					if (oldParent != null)
					{
						_Activity = null;
						oldParent.SaleOrderLine.Remove(this);
					}
					_Activity = value;
					if (value != null)
					{
						value.SaleOrderLine.Add(this);
						_ActivityId = ((IEntityServices) value).RealId;
					}
					else
						_ActivityId = null;
					SendPropertyChanged("Activity");
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}


		#endregion Model


		#region Extensions

		/// <summary>
		/// Starts with no services. Navigation getters return raw fields and setters skip change
		/// detection until services are supplied.
		/// </summary>
		public PFSaleOrderLine()
		{
			_SaleOrder = null;
			_Account = null;
			_Job = null;
			_TaxTransaction = null;
			_Item = null;
			_Location = null;
			_Activity = null;
		}

		/// <summary>
		/// Receives the loading services at construction. _ForceDetectChanges stays null until
		/// SetServices provides it.
		/// </summary>
		public PFSaleOrderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Related entities read this when this line is assigned to their navigation. It mirrors
		/// _RecordID, so it is 0 after ResetEntityId.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Always passes the shared args with an empty property name, so handlers of this event
		/// cannot tell which property is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A fresh args object carries the property name given by the caller. Each setter passes
		/// its own name as a literal.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// ??= keeps any service already present, for example one passed to the constructor. Each
		/// factory is called only when its field is null.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			_LazyLoader ??= lazyLoader();
			_LoadInvoker ??= loadInvoker();
			_ForceDetectChanges ??= forceDetectChanges();
		}

		/// <summary>
		/// After this, navigation getters stop loading and setters no longer trigger change
		/// detection, until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Does nothing when no change detector has been set.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so no events fire and no change detection is requested.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		/// <summary>
		/// One shared instance is reused for every PropertyChanging notification instead of
		/// allocating per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		#endregion Extensions

	}
}
