using System;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.EntityClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace MelneRel.Elvolix.DAL.FactoryClasses
{
	/// <summary>
	/// Factory class which produce sort clauses with specified sorting fields, prepared for usage by DataAccessClasses
	/// </summary>
	public class SortClauseFactory
	{				
		/// <summary>Private CTor, due to only statics in class</summary>
		private SortClauseFactory() {}

		#region Create methods for fields part of an entity

		/// <summary>General Create() method which will create a SortClause object for this field.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(CategoryFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// The enum type of fieldToSort picks the entity. A literal 0 converts to every one of
			// these enums, so a call with 0 is ambiguous and needs a cast.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse);
		}

		/// <summary>General Create() method which can be passed a possible alias.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <param name="objectAlias">The object alias to use for creating the entityfield object</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(CategoryFieldIndex fieldToSort, SortOperator operatorToUse, string objectAlias)
		{
			// The alias binds the sort field to one occurrence of Category in a query that uses
			// that entity under more than one alias. It must match the alias used where the entity
			// enters the query.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse, objectAlias);
		}

		/// <summary>General Create() method which will create a SortClause object for this field.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(EventLogFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// This has the same shape as the Category pair. Only the index type differs, and that
			// type selects the EventLog field.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse);
		}

		/// <summary>General Create() method which can be passed a possible alias.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <param name="objectAlias">The object alias to use for creating the entityfield object</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(EventLogFieldIndex fieldToSort, SortOperator operatorToUse, string objectAlias)
		{
			// The alias must name the EventLog occurrence the query actually uses.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse, objectAlias);
		}

		/// <summary>General Create() method which will create a SortClause object for this field.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(FileFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// A FileFieldIndex value resolves here, not to the FileHistory overload. The two enums
			// are distinct types even though their names overlap.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse);
		}

		/// <summary>General Create() method which can be passed a possible alias.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <param name="objectAlias">The object alias to use for creating the entityfield object</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(FileFieldIndex fieldToSort, SortOperator operatorToUse, string objectAlias)
		{
			// The alias must match the File occurrence in the query. A wrong alias sorts on a
			// field the query does not select from.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse, objectAlias);
		}

		/// <summary>General Create() method which will create a SortClause object for this field.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(FileHistoryFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// The FileHistory field is chosen by the enum type alone. The operator is passed
			// through unchanged.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse);
		}

		/// <summary>General Create() method which can be passed a possible alias.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <param name="objectAlias">The object alias to use for creating the entityfield object</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(FileHistoryFieldIndex fieldToSort, SortOperator operatorToUse, string objectAlias)
		{
			// With an alias, this resolves to the aliased FileHistory occurrence.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse, objectAlias);
		}

		/// <summary>General Create() method which will create a SortClause object for this field.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(RuleFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// This builds a sort on a Rule field with no alias, so it applies to the single
			// unaliased Rule in the query.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse);
		}

		/// <summary>General Create() method which can be passed a possible alias.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <param name="objectAlias">The object alias to use for creating the entityfield object</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(RuleFieldIndex fieldToSort, SortOperator operatorToUse, string objectAlias)
		{
			// The alias selects which Rule occurrence the sort refers to.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse, objectAlias);
		}

		/// <summary>General Create() method which will create a SortClause object for this field.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(TagFieldIndex fieldToSort, SortOperator operatorToUse)
		{
			// This builds a sort on a Tag field with no alias.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse);
		}

		/// <summary>General Create() method which can be passed a possible alias.</summary>
		/// <param name="fieldToSort">Field used to sort</param>
		/// <param name="operatorToUse">Operator to use, either Ascending or Descending</param>
		/// <param name="objectAlias">The object alias to use for creating the entityfield object</param>
		/// <returns>A Sort Clause Object.</returns>
		public static ISortClause Create(TagFieldIndex fieldToSort, SortOperator operatorToUse, string objectAlias)
		{
			// The alias selects which Tag occurrence the sort refers to when Tag appears more than
			// once.
			return new SortClause(EntityFieldFactory.Create(fieldToSort), null, operatorToUse, objectAlias);
		}

		#endregion
	}
}
