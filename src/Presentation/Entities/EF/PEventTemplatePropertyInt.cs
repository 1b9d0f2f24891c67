/*
 * Subclass for discriminator 1, storing an int in ValueInt. The two-argument constructor first
 * runs the parameterless one, so both paths write 1 before the loader and invoker are assigned.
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
	public class PEventTemplatePropertyInt : PEventTemplateProperty
	{
		private int _ValueInt;

		[NonSerialized]
		public static int PEventTemplatePropertyInt_TypeId = 1;

		public PEventTemplatePropertyInt()
		{
			_Type = PEventTemplatePropertyInt_TypeId;
		}

		public PEventTemplatePropertyInt(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Column("ValueInt")]
		public int ValueInt
		{
			get { return _ValueInt; }
			set
			{
				// A new instance holds 0, so assigning 0 raises nothing and triggers no change
				// detection.
				if (_ValueInt != value)
				{
					SendPropertyChanging();
					_ValueInt = value;
					SendPropertyChanged("ValueInt");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}








	}
}
