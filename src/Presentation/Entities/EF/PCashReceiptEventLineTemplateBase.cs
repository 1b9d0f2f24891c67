/*
 * Common base for cash-receipt line templates. It carries a range-checked UnitCount and a link to
 * a PCashReceiptEventTemplate through BusinessEventTemplateId and a lazily loaded navigation.
 * Assigning BusinessEventTemplate removes this template line from the old template's
 * BusinessEventLineTemplate set and adds it to the new one's, then copies the template's RealId
 * into the key. PCashReceiptEventTemplate's attach and detach callbacks assign this same property,
 * so both sides go through this setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PCashReceiptEventLineTemplateBase : PBusinessEventLineTemplate
	{
		private System.Decimal? _UnitCount;
		private System.Int32? _BusinessEventTemplateId;
		private PCashReceiptEventTemplate _BusinessEventTemplate;

		public PCashReceiptEventLineTemplateBase() 
		{
			this._BusinessEventTemplate = null;

			// Subclasses overwrite this value after this constructor returns, with 5 or 6 in this
			// document.
			_Type = 3;
		}

		public PCashReceiptEventLineTemplateBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[System.ComponentModel.DataAnnotations.Schema.Column("UnitCount")]
		[Mapped()]
		public System.Decimal? UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if (_UnitCount != value)
				{
					// A null value is stored without the range check.
					if (value != null)
					{
				       try
				       {
				          System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
				       }
				       catch (Exception ex)
				       {
				          // Any failure is wrapped and thrown before SendPropertyChanging, so a
				          // rejected value changes nothing.
				          throw new HuxleyDataException(ExceptionCodes.DATA_ERROR_FIELD_LENGTH_OVERFLOW, ex);
				       }
					}

					this.SendPropertyChanging();
					this._UnitCount = value;
					SendPropertyChanged("UnitCount");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[System.ComponentModel.DataAnnotations.Schema.Column("BusinessEventTemplateId")]
		[Mapped()]
		public System.Int32? BusinessEventTemplateId
		{
			get
			{
				return this._BusinessEventTemplateId;
			}
			set
			{
				if (_BusinessEventTemplateId != value)
				{
					this.SendPropertyChanging();
					this._BusinessEventTemplateId = value;
					SendPropertyChanged("BusinessEventTemplateId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public PCashReceiptEventTemplate BusinessEventTemplate
		{
			get
			{
				// Without injected loaders, which is the case with the parameterless constructor,
				// the getter returns only the field.
				_LazyLoader?.Load(this, nameof(BusinessEventTemplate));
				_LoadInvoker?.Invoke(_BusinessEventTemplate);
				return _BusinessEventTemplate;

			}
			set
			{
				if (_BusinessEventTemplate != value)
				{
					SendPropertyChanging();
					var businessEventTemplateEntity = _BusinessEventTemplate;
					if (businessEventTemplateEntity != null)
					{
						// The field is cleared before Remove. If the removal re-enters this setter
						// with null, the guard then returns at once.
						_BusinessEventTemplate = null;
						businessEventTemplateEntity.BusinessEventLineTemplate.Remove(this);
					}

					_BusinessEventTemplate = value;					
					if (value != null)
					{
						// This adds the line to the template's set; that set was built with the
						// template's attach callback.
						value.BusinessEventLineTemplate.Add(this);
						// The key field is assigned directly, so BusinessEventTemplateId raises no
						// notification of its own.
						_BusinessEventTemplateId = ((IEntityServices)value).RealId;
					}
					else
					{
						_BusinessEventTemplateId = null;
					}

					SendPropertyChanged("BusinessEventTemplate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[NonSerialized]
		public static IEnumerable<int> PCashReceiptEventLineTemplateBase_TypeIds = new List<int> {3, 5, 6};

	}
}
