// Stand-in for the LLBLGen Pro 2.5 runtime (SD.LLBLGen.Pro.ORMSupportClasses): filters,
// relations, prefetch paths, sort clauses and inheritance info.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>A filter that writes itself as SQL, its values as parameters of the command.</summary>
	public interface IPredicate
	{
		string ToQueryText(DataAccessAdapterBase adapter, IDbCommand command);
	}

	/// <summary>Predicates joined with AND.</summary>
	public interface IPredicateExpression : IPredicate
	{
		IPredicateExpression Add(IPredicate predicate);
	}

	/// <summary>A filter with the relations it needs.</summary>
	public interface IRelationPredicateBucket
	{
		IPredicateExpression PredicateExpression { get; }
	}

	/// <summary>Comparison operators of a field with a value.</summary>
	public enum ComparisonOperator
	{
		Equal,
		NotEqual
	}

	/// <summary>Compares a field with a value.</summary>
	[Serializable]
	public class FieldCompareValuePredicate : IPredicate
	{
		private readonly IEntityFieldCore _field;
		private readonly IFieldPersistenceInfo _persistenceInfo;
		private readonly ComparisonOperator _comparisonOperator;
		private readonly object _value;

		public FieldCompareValuePredicate(IEntityFieldCore field, IFieldPersistenceInfo persistenceInfo, ComparisonOperator comparisonOperator, object value)
		{
			_field = field;
			_persistenceInfo = persistenceInfo;
			_comparisonOperator = comparisonOperator;
			_value = value;
		}

		public string ToQueryText(DataAccessAdapterBase adapter, IDbCommand command)
		{
			string column = DataAccessAdapterBase.QualifiedColumnName(_persistenceInfo ?? adapter.GetFieldPersistenceInfo(_field));
			bool equal = _comparisonOperator == ComparisonOperator.Equal;
			if(_value == null)
			{
				return column + (equal ? " IS NULL" : " IS NOT NULL");
			}
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@p" + command.Parameters.Count;
			parameter.Value = _value;
			command.Parameters.Add(parameter);
			return column + (equal ? " = " : " <> ") + parameter.ParameterName;
		}
	}

	/// <summary>Predicates joined with AND.</summary>
	[Serializable]
	public class PredicateExpression : IPredicateExpression
	{
		private readonly List<IPredicate> _predicates = new List<IPredicate>();

		public PredicateExpression()
		{
		}

		public PredicateExpression(IPredicate predicate)
		{
			Add(predicate);
		}

		public IPredicateExpression Add(IPredicate predicate)
		{
			_predicates.Add(predicate);
			return this;
		}

		/// <summary>The predicates as SQL; empty when there are none.</summary>
		public string ToQueryText(DataAccessAdapterBase adapter, IDbCommand command)
		{
			List<string> texts = _predicates.ConvertAll(p => p.ToQueryText(adapter, command));
			return texts.Count == 0 ? string.Empty : "(" + string.Join(" AND ", texts) + ")";
		}
	}

	/// <summary>A filter with the relations it needs.</summary>
	[Serializable]
	public class RelationPredicateBucket : IRelationPredicateBucket
	{
		private readonly IPredicateExpression _predicateExpression = new PredicateExpression();

		public IPredicateExpression PredicateExpression { get { return _predicateExpression; } }
	}

	/// <summary>Kinds of relation between two entities.</summary>
	public enum RelationType
	{
		OneToMany,
		ManyToOne
	}

	/// <summary>Inheritance info of an entity in a hierarchy.</summary>
	public interface IInheritanceInfo
	{
	}

	/// <summary>Relations joined into a query.</summary>
	public interface IRelationCollection
	{
	}

	/// <summary>A relation between two entities through pairs of primary key and foreign key fields.</summary>
	public interface IEntityRelation
	{
		bool StartEntityIsPkSide { get; set; }
		IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		IList<IEntityField2> PkFields { get; }
		IList<IEntityField2> FkFields { get; }
		void AddEntityFieldPair(IEntityField2 primaryKeyField, IEntityField2 foreignKeyField);
	}

	/// <summary>A relation between two entities.</summary>
	[Serializable]
	public class EntityRelation : IEntityRelation
	{
		private readonly List<IEntityField2> _pkFields = new List<IEntityField2>();
		private readonly List<IEntityField2> _fkFields = new List<IEntityField2>();

		/// <summary>The direction follows from StartEntityIsPkSide.</summary>
		public EntityRelation(RelationType typeOfRelation)
		{
		}

		public bool StartEntityIsPkSide { get; set; }
		public IInheritanceInfo InheritanceInfoPkSideEntity { get; set; }
		public IInheritanceInfo InheritanceInfoFkSideEntity { get; set; }
		public IList<IEntityField2> PkFields { get { return _pkFields; } }
		public IList<IEntityField2> FkFields { get { return _fkFields; } }

		public void AddEntityFieldPair(IEntityField2 primaryKeyField, IEntityField2 foreignKeyField)
		{
			_pkFields.Add(primaryKeyField);
			_fkFields.Add(foreignKeyField);
		}
	}

	/// <summary>Sort directions.</summary>
	public enum SortOperator
	{
		Ascending,
		Descending
	}

	/// <summary>A field to sort on.</summary>
	public interface ISortClause
	{
		IEntityFieldCore FieldToSortCore { get; }
		IFieldPersistenceInfo PersistenceInfo { get; }
		SortOperator SortOperatorToUse { get; }
	}

	/// <summary>A field to sort on.</summary>
	[Serializable]
	public class SortClause : ISortClause
	{
		private readonly IEntityFieldCore _fieldToSort;
		private readonly IFieldPersistenceInfo _persistenceInfo;
		private readonly SortOperator _sortOperator;

		public SortClause(IEntityFieldCore fieldToSort, IFieldPersistenceInfo persistenceInfo, SortOperator sortOperator)
		{
			_fieldToSort = fieldToSort;
			_persistenceInfo = persistenceInfo;
			_sortOperator = sortOperator;
		}

		/// <summary>The alias is not used: a query here names each entity once.</summary>
		public SortClause(IEntityFieldCore fieldToSort, IFieldPersistenceInfo persistenceInfo, SortOperator sortOperator, string objectAlias) : this(fieldToSort, persistenceInfo, sortOperator)
		{
		}

		public IEntityFieldCore FieldToSortCore { get { return _fieldToSort; } }
		public IFieldPersistenceInfo PersistenceInfo { get { return _persistenceInfo; } }
		public SortOperator SortOperatorToUse { get { return _sortOperator; } }
	}

	/// <summary>Related entities to fetch with their parents, stored into a property of each parent.</summary>
	public interface IPrefetchPathElement2
	{
		IEntityCollection2 RetrievalCollection { get; }
		IEntityRelation Relation { get; }
		int MaxAmountOfItemsToReturn { get; }
		ISortClause Sorter { get; }
		IPredicateExpression Filter { get; }
		string PropertyName { get; }
	}

	/// <summary>Related entities to fetch with their parents.</summary>
	public class PrefetchPathElement2 : IPrefetchPathElement2
	{
		private readonly IEntityCollection2 _retrievalCollection;
		private readonly IEntityRelation _relation;
		private readonly int _maxAmountOfItemsToReturn;
		private readonly ISortClause _sorter;
		private readonly IPredicateExpression _filter;
		private readonly string _propertyName;

		/// <summary>The entity types, the filter's relations, the factory and the relation type are not used: the collection's factory makes the entities and the relation gives the join.</summary>
		public PrefetchPathElement2(IEntityCollection2 retrievalCollection, IEntityRelation relation, int destinationEntityType, int toFetchEntityType, int maxAmountOfItemsToReturn, ISortClause sorter, IPredicateExpression filter, IRelationCollection filterRelations, IEntityFactory2 entityFactoryToUse, string propertyName, RelationType typeOfRelation)
		{
			_retrievalCollection = retrievalCollection;
			_relation = relation;
			_maxAmountOfItemsToReturn = maxAmountOfItemsToReturn;
			_sorter = sorter;
			_filter = filter;
			_propertyName = propertyName;
		}

		public IEntityCollection2 RetrievalCollection { get { return _retrievalCollection; } }
		public IEntityRelation Relation { get { return _relation; } }
		public int MaxAmountOfItemsToReturn { get { return _maxAmountOfItemsToReturn; } }
		public ISortClause Sorter { get { return _sorter; } }
		public IPredicateExpression Filter { get { return _filter; } }
		public string PropertyName { get { return _propertyName; } }
	}

	/// <summary>The related entities to fetch with an entity of the given type.</summary>
	public class PrefetchPath2 : List<IPrefetchPathElement2>
	{
		public PrefetchPath2(int entityType)
		{
		}

		public new IPrefetchPathElement2 Add(IPrefetchPathElement2 element)
		{
			base.Add(element);
			return element;
		}
	}

	/// <summary>Inheritance information of the entities.</summary>
	public interface IInheritanceInfoProvider
	{
		bool CheckIfIsSubTypeOf(string entityName, string typeOfEntity);
		IInheritanceInfo GetInheritanceInfo(string entityName, bool forPkSide);
		IPredicateExpression GetEntityTypeFilter(string entityName, bool negate);
	}

	/// <summary>Inheritance information. No entity of this data layer is in a hierarchy, so every entity is its own type, has no inheritance info and needs no type filter.</summary>
	public abstract class InheritanceInfoProviderBase : IInheritanceInfoProvider
	{
		protected void BuildHierarchyInfoStore()
		{
		}

		public abstract IEntityFieldCore[] GetEntityFields(string entityName);

		public bool CheckIfIsSubTypeOf(string entityName, string typeOfEntity)
		{
			return false;
		}

		public IInheritanceInfo GetInheritanceInfo(string entityName, bool forPkSide)
		{
			return null;
		}

		public IPredicateExpression GetEntityTypeFilter(string entityName, bool negate)
		{
			return null;
		}
	}
}
