/*
 * Line template with a unit count and a unit of measure. Before storing the count, its setter
 * checks it against precision 19, scale 6 and rethrows any failure as a HuxleyDataException.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;

	[Serializable]
	public class PSaleEventLineTemplate : PSaleEventFinancialLineTemplate
	{
		public PSaleEventLineTemplate()
		{
			// Overwrites the code set by the base constructors; 17 also appears in
			// PSaleEventLineTemplateBase_TypeIds.
			_Type = 17;
		}

		public PSaleEventLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		// --------------------------
		#region Column Properties
		// --------------------------

		[Mapped]
		[Column("UnitCount")]
		public decimal? UnitCount
		{
			get => _UnitCount;

			set
			{
				if (_UnitCount != value)
				{
					// Check the value fits the database schema, so we can throw a nicer error message if not.
					if (value != default)
					{
						try
						{
							// The converted result is discarded, so only the check matters: with
							// scale 6, at most 13 digits fit before the point, so a count of 10^13
							// (14 digits) is rejected.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception objException)
						{
							throw new HuxleyDataException(ExceptionCodes.DataColumnConstainsOutOfRangeValues, objException);
						}
					}

					SendPropertyChanging();

					_UnitCount = value;

					SendPropertyChanged(nameof(UnitCount));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private decimal? _UnitCount;

		/// <summary>
		/// Limited to five characters by the StringLength attribute; the setter itself does not
		/// check the length.
		/// </summary>
		[Mapped]
		[StringLength(5)]
		[Column("UnitOfMeasure")]
		public string UnitOfMeasure
		{
			get => _UnitOfMeasure;

			set
			{
				if (_UnitOfMeasure != value)
				{
					SendPropertyChanging();

					_UnitOfMeasure = value;

					SendPropertyChanged(nameof(UnitOfMeasure));
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private string _UnitOfMeasure;

		#endregion

		[NonSerialized]
		public static int PSaleEventLineTemplate_TypeId = 17;
	}
}
