/*
 * Subclass for rows whose discriminator is 4, with the value held as a boolean in the ValueBool
 * column. Its constructor runs after the base one and replaces the base discriminator 6 with 4.
 * ValueBool follows the base order of changing, store, changed, then change detection.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PEventTemplatePropertyBool : PEventTemplateProperty
	{
		private Boolean _ValueBool;

		[NonSerialized]
		public static int PEventTemplatePropertyBool_TypeId = 4;

		public PEventTemplatePropertyBool()
		{
			_Type = PEventTemplatePropertyBool_TypeId;
		}

		public PEventTemplatePropertyBool(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Column("ValueBool")]
		public Boolean ValueBool
		{
			get { return _ValueBool; }
			set
			{
				// A new instance holds false, so assigning false to it raises nothing.
				if (_ValueBool != value)
				{
					SendPropertyChanging();
					_ValueBool = value;
					SendPropertyChanged("ValueBool");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}








	}
}
