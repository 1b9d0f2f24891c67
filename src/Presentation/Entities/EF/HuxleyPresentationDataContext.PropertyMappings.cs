/*
 * Configures how the EF Core model binds entity members. RegisterUnmappedProperties<T> tells the
 * model to ignore properties of one entity type that carry neither mapping attribute.
 * RegisterPropertyFieldMappings points each scalar property and navigation at an
 * underscore-prefixed backing field where one exists. Both work on the ModelBuilder, so they act
 * while the model is being built. The field mapping only reaches entity types that are already in
 * the model when it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	internal partial class HuxleyPresentationDataContext : DbContext, IEFPresentationContext
	{
		private DbSet<PSupplierBuyingDetails> SupplierBuyingDetails { get; set; }
		private DbSet<PSupplierPaymentDetails> SupplierPaymentDetails { get; set; }
		private DbSet<PSyncInformation> SyncInformation { get; set; }
		private DbSet<PTag> Tag { get; set; }
		private DbSet<PTaxCode> TaxCode { get; set; }
		private DbSet<PTaxCodeCollectedAccount> TaxCodeCollectedAccount { get; set; }
		private DbSet<PTaxCodePaidAccount> TaxCodePaidAccount { get; set; }
		private DbSet<PTaxTable> TaxTable { get; set; }
		private DbSet<PTaxTableData> TaxTableData { get; set; }
		private DbSet<PTaxTableLine> TaxTableLine { get; set; }
		private DbSet<PTaxTransaction> TaxTransaction { get; set; }
		private DbSet<PTaxTransactionComponent> TaxTransactionComponent { get; set; }
		private DbSet<PTerm> Term { get; set; }
		private DbSet<PTimeBillingTaskRegister> TimeBillingTaskRegister { get; set; }
		private DbSet<PTimeBillingTaskRegisters> TimeBillingTaskRegisters { get; set; }
		private DbSet<PTimeSheetEntryTransaction> TimeSheetEntryTransaction { get; set; }
		private DbSet<PTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine { get; set; }
		private DbSet<PTimesheet> Timesheet { get; set; }
		private DbSet<PTimesheetEntry> TimesheetEntry { get; set; }
		private DbSet<PUnitOfMeasure> UnitOfMeasure { get; set; }
		private DbSet<PUser> User { get; set; }
		private DbSet<PUserAudit> UserAudit { get; set; }
		private DbSet<PUserData> UserData { get; set; }
		private DbSet<PUserPreferences> UserPreferences { get; set; }
		private DbSet<PUserPrintFormsUsed> UserPrintFormsUsed { get; set; }
		private DbSet<PUserProperty> UserProperty { get; set; }
		private DbSet<PUserRole> UserRole { get; set; }
		private DbSet<PYearlyActivityHistory> YearlyActivityHistory { get; set; }

		public HuxleyPresentationDataContext(DbContextOptions dbContextOptions) : base(dbContextOptions)
		{
			OnCreated();
		}

		/// <summary>
		/// Ignores in the model the properties of T that carry neither a MappedAttribute nor a NotMappedAttribute.
		/// Pass false to ignore only such properties declared on T itself that do not override a base property.
		/// Throws if a property name is both mapped and unmapped in the type hierarchy.
		/// </summary>
		private void RegisterUnmappedProperties<T>(ModelBuilder modelBuilder, bool includeInheritedProps) where T : class
		{
			// Without DeclaredOnly, GetProperties still returns inherited public properties but
			// not private ones declared on base types. DeclaredOnly limits the results to members
			// declared on the type itself.
			const BindingFlags bindingFlagsInstancePropsIncludingBase = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
			const BindingFlags bindingFlagsInstancePropsExcludingBase = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

			var bindingFlags = includeInheritedProps ? bindingFlagsInstancePropsIncludingBase : bindingFlagsInstancePropsExcludingBase;

			// A getter equal to its base definition means the property introduces the member
			// rather than overriding one. Overriding properties therefore stay in the model when
			// inherited properties are excluded.
			Func<PropertyInfo, bool> filterUnmappedPropsExcludingBase = p =>
			{
				var getter = p.GetGetMethod(true);
				var baseGetter = getter.GetBaseDefinition();
				return (getter == baseGetter) &&
								!Attribute.IsDefined(p, typeof(MappedAttribute)) &&
								!Attribute.IsDefined(p, typeof(NotMappedAttribute));
			};

			Func<PropertyInfo, bool> filterUnmappedPropsIncludingBase = p =>
			{
				return
				 !Attribute.IsDefined(p, typeof(MappedAttribute)) &&
					!Attribute.IsDefined(p, typeof(NotMappedAttribute));
			};

			Func<PropertyInfo, bool> filterMappedPropsIncludingBase = p =>
			{
				return
					Attribute.IsDefined(p, typeof(MappedAttribute));
			};

			// Walks T and each base type, collecting the names of properties that have neither
			// attribute. For example, if a base class declares Total without attributes and T
			// overrides Total with [Mapped], "Total" appears both here and in getMappedProps, so
			// the method throws.
			Func<IEnumerable<string>> getConcreateUnmappedPropsAndSuperflousVirtualMappings = () =>
			{
				var interfaceProps = new List<string>();

				var type = typeof(T);
				while (type != null)
				{
					var unmappedProps = type.GetProperties(bindingFlagsInstancePropsIncludingBase).Where(filterUnmappedPropsIncludingBase).ToList();

					interfaceProps.AddRange(unmappedProps.Select(s => s.Name));

					type = type.BaseType;
				}
				return interfaceProps.Distinct();
			};

			Func<IEnumerable<string>> getMappedProps = () =>
			{
				return typeof(T).GetProperties(bindingFlagsInstancePropsIncludingBase).Where(filterMappedPropsIncludingBase).Select(s => s.Name);
			};

			// With inherited props, every unmapped property is excluded;
			// otherwise only the type's own properties that don't override a base property.
			var propertyFilter = includeInheritedProps ? filterUnmappedPropsIncludingBase : filterUnmappedPropsExcludingBase;

			// Captured before the conflict check, but nothing is applied until after it.
			var propsToExclude = typeof(T).GetProperties(bindingFlags).Where(propertyFilter).ToList();

			var conflictingProperties = getConcreateUnmappedPropsAndSuperflousVirtualMappings().Intersect(getMappedProps());

			// The exception comes before any Ignore call, so a conflict leaves the model unchanged
			// by this method.
			if (conflictingProperties.Any())
			{
				throw new InvalidOperationException(String.Format("Conflicting Mapped Properties on {0} : {1}", typeof(T), String.Join(",", conflictingProperties)));
			}

			// Ignores each property by name on T's entity builder; a name appears once per
			// property returned by GetProperties.
			propsToExclude.ForEach(p => { modelBuilder.Entity<T>().Ignore(p.Name); });
		}

		/// <summary>
		/// Maps the backing Field for all mapped properties.
		/// </summary>
		private void RegisterPropertyFieldMappings(ModelBuilder modelBuilder)
		{
			// Only entity types already registered on the model are visited, so this has to run
			// after they are added.
			foreach (IMutableEntityType entity in modelBuilder.Model.GetEntityTypes())
			{
				foreach (IPropertyBase property in entity.GetProperties().Concat<IPropertyBase>(entity.GetNavigations()))
				{
					const string underscore = "_";

					var backingFieldName = underscore + property.Name;

					// Shadow properties have no CLR member, so there is no field to bind.
					if (!property.IsShadowProperty())
					{
						Type type = entity.ClrType;

						while (type != null)
						{
							// A NonPublic lookup on one type doesn't find private fields declared
							// on its base types. The loop therefore checks each class in turn, and
							// the break makes the nearest declaration win.
							var propertyFieldInfo = type.GetField(backingFieldName, BindingFlags.Instance | BindingFlags.NonPublic);

							if (propertyFieldInfo != null)
							{
								var iproperty = property as IMutableProperty;
								if (iproperty != null)
								{
									iproperty.SetField(backingFieldName);
									// Field access mode makes EF read and write the field directly
									// instead of going through the property accessors. For
									// example, a property named Amount binds to the field _Amount.
									iproperty.SetPropertyAccessMode(PropertyAccessMode.Field);
								}
								else
								{
									var inavigation = property as IMutableNavigation;
									if (inavigation != null)
									{
										inavigation.SetField(backingFieldName);
										inavigation.SetPropertyAccessMode(PropertyAccessMode.Field);
									}
								}
								break;
							}

							// If no class in the chain declares the field, the property keeps EF's
							// default access.
							type = type.BaseType;
						}
					}
				}
			}
		}
	}
}
