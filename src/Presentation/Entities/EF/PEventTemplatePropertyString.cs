/*
 * Subclass for discriminator 2, storing text in ValueString, which is declared with a
 * 255-character length. The setter compares strings by value and enforces no length itself. Null
 * and empty are distinct values, so switching between them raises events.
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
	public class PEventTemplatePropertyString : PEventTemplateProperty
	{
		private String _ValueString;

		[NonSerialized]
		public static int PEventTemplatePropertyString_TypeId = 2;

		public PEventTemplatePropertyString()
		{
			_Type = PEventTemplatePropertyString_TypeId;
		}

		public PEventTemplatePropertyString(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		[StringLength(255), Column("ValueString")]
		public String ValueString
		{
			get { return _ValueString; }
			set
			{
				if (_ValueString != value)
				{
					SendPropertyChanging();
					_ValueString = value;
					SendPropertyChanged("ValueString");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}








	}
}
