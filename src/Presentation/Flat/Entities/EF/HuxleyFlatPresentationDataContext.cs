/*
 * Configures an Entity Framework Core context over the flat presentation entities and adjusts its
 * model by reflection. The entity sets are private properties, and the constructor passes its
 * options to the base before calling OnCreated. RegisterUnmappedProperties tells EF to ignore
 * every property of a type that lacks the Mapped or NotMapped attribute, and throws if one
 * property name is both unattributed and marked Mapped within the type's hierarchy.
 * RegisterPropertyFieldMappings reads the entity types already in the model and binds each
 * property or navigation to an underscore-prefixed backing field, with field access, wherever such
 * a field exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Utilities.Context;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF {
	internal partial class HuxleyFlatPresentationDataContext : DbContext, IEFFlatPresentationContext, IDynamicQueryContext, IContextDisposedState {
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFAction> Action { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSupplierPaymentDetails> SupplierPaymentDetails { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFSyncInformation> SyncInformation { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTag> Tag { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTaxCode> TaxCode { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTaxCodeCollectedAccount> TaxCodeCollectedAccount { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTaxCodePaidAccount> TaxCodePaidAccount { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTaxTable> TaxTable { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTaxTableData> TaxTableData { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTaxTableLine> TaxTableLine { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTaxTransaction> TaxTransaction { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTaxTransactionComponent> TaxTransactionComponent { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTerm> Term { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimeBillingTaskRegister> TimeBillingTaskRegister { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimeBillingTaskRegisters> TimeBillingTaskRegisters { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimeSheetEntryTransaction> TimeSheetEntryTransaction { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimeSheetEntryTransactionLine> TimeSheetEntryTransactionLine { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimesheet> Timesheet { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTimesheetEntry> TimesheetEntry { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUnitOfMeasure> UnitOfMeasure { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUser> User { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUserAudit> UserAudit { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUserData> UserData { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUserPreferences> UserPreferences { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUserPrintFormsUsed> UserPrintFormsUsed { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUserProperty> UserProperty { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFUserRole> UserRole { get; set; }
		private DbSet<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFYearlyActivityHistory> YearlyActivityHistory { get; set; }

		/// <summary>
		/// The options reach DbContext before OnCreated runs, so that hook sees an
		/// already-configured base.
		/// </summary>
		public HuxleyFlatPresentationDataContext(DbContextOptions dbContextOptions) : base(dbContextOptions) { OnCreated(); }

		/// <summary>
		/// Collects the properties of T that carry neither Mapped nor NotMapped and registers each
		/// one as ignored on the EF entity for T.
		/// </summary>
		private void RegisterUnmappedProperties<T>(ModelBuilder modelBuilder, bool includeInheritedProps) where T : class {
			const System.Reflection.BindingFlags bindingFlagsInstancePropsIncludingBase = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			const System.Reflection.BindingFlags bindingFlagsInstancePropsDeclaredOnly = System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
			// Without inherited properties, only members declared directly on T are examined,
			// public or not.
			var bindingFlags = includeInheritedProps ? bindingFlagsInstancePropsIncludingBase : bindingFlagsInstancePropsDeclaredOnly;

			// A getter equal to its base definition means the property is not an override. For
			// example, a property overriding a base property is skipped here, so it is not ignored
			// again at T's level.
			Func<System.Reflection.PropertyInfo, bool> filterUnmapped = (p) => {
				var getMethod = p.GetGetMethod(true);
				var baseGetMethod = getMethod.GetBaseDefinition();
				return getMethod == baseGetMethod
					&& !Attribute.IsDefined(p, typeof(MappedAttribute))
					&& !Attribute.IsDefined(p, typeof(System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute))
				;
			};

			// Used both for the inherited-property pass and for the per-level hierarchy scan
			// below; unlike the filter above it does not exclude overrides.
			Func<System.Reflection.PropertyInfo, bool> filterUnmappedPropsIncludingBase = (p) =>
				!Attribute.IsDefined(p, typeof(MappedAttribute))
				&& !Attribute.IsDefined(p, typeof(System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute))
			;

			Func<System.Reflection.PropertyInfo, bool> filterMappedPropsIncludingBase = (p) => Attribute.IsDefined(p, typeof(MappedAttribute));

			// Walks T and each base type separately, because reflection on T alone does not return
			// private properties declared on its base classes.
			Func<IEnumerable<string>> potentialUnmappedPropsConfiguredASMapped = () => {
				var potentialUnmappedPropsIncludingBase = new List<string>();
				for(var currType = typeof(T); currType != null; currType = currType.BaseType) {
					var unmappedPropsForCurrType = currType.GetProperties(bindingFlagsInstancePropsIncludingBase)
						.Where(filterUnmappedPropsIncludingBase)
						.ToList();
					potentialUnmappedPropsIncludingBase.AddRange(
						unmappedPropsForCurrType.Select(s => s.Name));
				}

				// A public property is returned again at every level below its declaration, so
				// names are de-duplicated.
				return potentialUnmappedPropsIncludingBase.Distinct();
			};

			Func<IEnumerable<string>> mappedPropsIncludingBase = () =>
				typeof(T).GetProperties(bindingFlagsInstancePropsIncludingBase)
					.Where(filterMappedPropsIncludingBase).Select(s => s.Name);

			var effectiveFilter = includeInheritedProps ? filterUnmappedPropsIncludingBase : filterUnmapped;

			var unmappedProps = typeof(T).GetProperties(bindingFlags)
				.Where(effectiveFilter)
				.ToList();
			// The check runs in both modes. Example: a base type declares Code with no attribute
			// and T declares Code marked Mapped, so Code appears in both lists and the exception
			// names it.
			var mappedAndUnmapped = potentialUnmappedPropsConfiguredASMapped().Intersect(mappedPropsIncludingBase());
			if(mappedAndUnmapped.Any()) {
				throw new InvalidOperationException($"Conflicting Mapped Properties on {typeof(T)} : {String.Join(",", mappedAndUnmapped)}");
			}
			// Properties are ignored by name, so hidden properties sharing a name are treated as
			// one.
			unmappedProps.ForEach(p => { modelBuilder.Entity<T>().Ignore(p.Name); });
		}

		private void RegisterPropertyFieldMappings(ModelBuilder modelBuilder) {
			// Only entity types already registered are visited, so this has to run after the
			// entities have been added to the model.
			foreach(var entity in modelBuilder.Model.GetEntityTypes()) {
				// Navigations are included so relationship members get the same backing-field
				// binding as scalar properties.
				var properties = entity.GetProperties().Concat<Microsoft.EntityFrameworkCore.Metadata.IPropertyBase>(entity.GetNavigations());
				foreach(var member in properties) {
					// For example, a property named Amount is looked up as a field named _Amount,
					// matched by exact case.
					var fieldName = $"_{member.Name}";
					// Ignore shadow properties.
					if(member.IsShadowProperty()) {
						continue;
					}
					// Classes can inherits privates fields declared on their parent class,
					// when both of them are mapped. So lets check the hierarchy to get
					// the right field name to use.
					var currentType = entity.ClrType;
					// The search climbs the hierarchy because a non-public field lookup on a
					// derived type does not return private fields declared on its base types; the
					// first type that declares the field wins.
					while(currentType != null) {
						if(currentType.GetField(fieldName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) != null) {
							if(member is Microsoft.EntityFrameworkCore.Metadata.IMutableProperty prop) {
								prop.SetField(fieldName);
								// Field access makes EF read and write the field directly instead
								// of calling the property accessors.
								prop.SetPropertyAccessMode(PropertyAccessMode.Field);
								break;
							}
							if(member is Microsoft.EntityFrameworkCore.Metadata.IMutableNavigation nav) {
								nav.SetField(fieldName);
								nav.SetPropertyAccessMode(PropertyAccessMode.Field);
								break;
							}
							// A field was found but the member is neither mutable kind, so the
							// search stops without binding anything.
							break;
						}
						currentType = currentType.BaseType;
					}
				}
			}
		}
	}
}
