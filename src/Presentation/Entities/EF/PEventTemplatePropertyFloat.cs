/*
 * Subclass for discriminator 3, storing a double in ValueFloat. The setter compares with !=, so
 * assigning NaN over a stored NaN still counts as a change and raises events every time.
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
	public class PEventTemplatePropertyFloat : PEventTemplateProperty
	{
		private Double _ValueFloat;

		[NonSerialized]
		public static int PEventTemplatePropertyFloat_TypeId = 3;

		/// <summary>
		/// Runs after the base constructor and overwrites its discriminator 6 with 3.
		/// </summary>
		public PEventTemplatePropertyFloat()
		{
			_Type = PEventTemplatePropertyFloat_TypeId;
		}

		public PEventTemplatePropertyFloat(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Column("ValueFloat")]
		public Double ValueFloat
		{
			get { return _ValueFloat; }
			set
			{
				if (_ValueFloat != value)
				{
					SendPropertyChanging();
					_ValueFloat = value;
					SendPropertyChanged("ValueFloat");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}








	}
}
