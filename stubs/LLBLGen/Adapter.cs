// Stand-in for the LLBLGen Pro 2.5 runtime (SD.LLBLGen.Pro.ORMSupportClasses): the data access
// adapter. SQL Server and Access can't be had here, so it runs its queries on the SQLite file
// that the connection string's Data Source names (Mono.Data.Sqlite).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SD.LLBLGen.Pro.ORMSupportClasses
{
	/// <summary>How catalog names are written into queries. SQLite has no catalogs, so none is ever written.</summary>
	public enum CatalogNameUsage
	{
		Clear
	}

	/// <summary>Where a field is stored: table and column.</summary>
	public interface IFieldPersistenceInfo
	{
		string SourceObjectName { get; }
		string SourceColumnName { get; }
	}

	/// <summary>Where a field is stored. Catalog and schema are left out: SQLite has neither.</summary>
	public class FieldPersistenceInfo : IFieldPersistenceInfo
	{
		private readonly string _sourceObjectName;
		private readonly string _sourceColumnName;

		public FieldPersistenceInfo(string sourceCatalogName, string sourceSchemaName, string sourceObjectName, string sourceColumnName, bool sourceColumnIsNullable, int sourceColumnDbType, int sourceColumnMaxLength, int sourceColumnScale, int sourceColumnPrecision, bool isIdentity, string identityValueSequenceName, TypeConverter typeConverterToUse, Type actualDotNetType)
		{
			_sourceObjectName = sourceObjectName;
			_sourceColumnName = sourceColumnName;
		}

		public string SourceObjectName { get { return _sourceObjectName; } }
		public string SourceColumnName { get { return _sourceColumnName; } }
	}

	/// <summary>Fetches entities from the database.</summary>
	public interface IDataAccessAdapter : IDisposable
	{
		bool FetchEntityUsingUniqueConstraint(IEntity2 entityToFetch, IPredicateExpression uniqueConstraintFilter, PrefetchPath2 prefetchPath);
		void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket);
	}

	/// <summary>Builds each SELECT from the persistence info of the generated adapter and runs it with its values as parameters.</summary>
	public abstract class DataAccessAdapterBase : IDataAccessAdapter
	{
		private readonly string _connectionString;
		private readonly bool _keepConnectionOpen;
		private SqliteConnection _connection;

		protected DataAccessAdapterBase(string connectionString, bool keepConnectionOpen)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			SqliteConnectionStringBuilder sqliteBuilder = new SqliteConnectionStringBuilder();
			sqliteBuilder.DataSource = (string)builder["Data Source"];
			sqliteBuilder.BinaryGUID = false;
			_connectionString = sqliteBuilder.ToString();
			_keepConnectionOpen = keepConnectionOpen;
		}

		protected internal abstract IFieldPersistenceInfo GetFieldPersistenceInfo(IEntityFieldCore field);
		protected internal abstract IFieldPersistenceInfo[] GetFieldPersistenceInfos(IEntity2 entity);

		/// <summary>Fetches the one row the filter on a unique constraint selects into the entity, then its prefetch path.</summary>
		/// <returns>True if a row was found.</returns>
		public bool FetchEntityUsingUniqueConstraint(IEntity2 entityToFetch, IPredicateExpression uniqueConstraintFilter, PrefetchPath2 prefetchPath)
		{
			try
			{
				List<object[]> rows = Select(entityToFetch, uniqueConstraintFilter, 1, null);
				if(rows.Count == 0)
				{
					return false;
				}
				((EntityBase2)entityToFetch).SetStoredValues(rows[0]);
				if(prefetchPath != null)
				{
					FetchPrefetchPath(entityToFetch, prefetchPath);
				}
				return true;
			}
			finally
			{
				CloseConnectionIfNotKeptOpen();
			}
		}

		/// <summary>Fills the collection with the entities the bucket's filter selects.</summary>
		public void FetchEntityCollection(IEntityCollection2 collectionToFill, IRelationPredicateBucket filterBucket)
		{
			try
			{
				Fill(collectionToFill, filterBucket == null ? null : filterBucket.PredicateExpression, 0, null);
			}
			finally
			{
				CloseConnectionIfNotKeptOpen();
			}
		}

		/// <summary>Fetches each element's related entities and hands them to the parent's property.</summary>
		private void FetchPrefetchPath(IEntity2 parent, PrefetchPath2 prefetchPath)
		{
			foreach(IPrefetchPathElement2 element in prefetchPath)
			{
				IEntityRelation relation = element.Relation;
				PredicateExpression filter = new PredicateExpression();
				for(int i = 0; i < relation.PkFields.Count; i++)
				{
					IEntityField2 parentField = relation.StartEntityIsPkSide ? relation.PkFields[i] : relation.FkFields[i];
					IEntityField2 relatedField = relation.StartEntityIsPkSide ? relation.FkFields[i] : relation.PkFields[i];
					filter.Add(new FieldCompareValuePredicate(relatedField, null, ComparisonOperator.Equal, parent.Fields[parentField.FieldIndex].CurrentValue));
				}
				if(element.Filter != null)
				{
					filter.Add(element.Filter);
				}
				List<IEntity2> related = Fill(element.RetrievalCollection, filter, element.MaxAmountOfItemsToReturn, element.Sorter);
				foreach(IEntity2 entity in related)
				{
					parent.SetRelatedEntityProperty(element.PropertyName, entity);
				}
			}
		}

		/// <summary>Creates an entity through the collection's factory for each row selected, and adds it to the collection.</summary>
		private List<IEntity2> Fill(IEntityCollection2 collection, IPredicate filter, int maxAmountOfItemsToReturn, ISortClause sorter)
		{
			EntityCollectionBase2 entityCollection = (EntityCollectionBase2)collection;
			List<IEntity2> entities = new List<IEntity2>();
			foreach(object[] row in Select(entityCollection.CreateEntity(), filter, maxAmountOfItemsToReturn, sorter))
			{
				IEntity2 entity = entityCollection.CreateEntity();
				((EntityBase2)entity).SetStoredValues(row);
				collection.Add(entity);
				entities.Add(entity);
			}
			return entities;
		}

		/// <summary>Selects the columns of the entity's fields, in field order.</summary>
		private List<object[]> Select(IEntity2 entity, IPredicate filter, int maxAmountOfItemsToReturn, ISortClause sorter)
		{
			IFieldPersistenceInfo[] persistenceInfos = GetFieldPersistenceInfos(entity);
			List<object[]> rows = new List<object[]>();
			using(IDbCommand command = OpenConnection().CreateCommand())
			{
				string[] columns = Array.ConvertAll(persistenceInfos, QualifiedColumnName);
				string sql = "SELECT " + string.Join(", ", columns) + " FROM [" + persistenceInfos[0].SourceObjectName + "]";
				string where = filter == null ? string.Empty : filter.ToQueryText(this, command);
				if(where.Length > 0)
				{
					sql += " WHERE " + where;
				}
				if(sorter != null)
				{
					IFieldPersistenceInfo sortInfo = sorter.PersistenceInfo ?? GetFieldPersistenceInfo(sorter.FieldToSortCore);
					sql += " ORDER BY " + QualifiedColumnName(sortInfo) + (sorter.SortOperatorToUse == SortOperator.Descending ? " DESC" : string.Empty);
				}
				if(maxAmountOfItemsToReturn > 0)
				{
					sql += " LIMIT " + maxAmountOfItemsToReturn;
				}
				command.CommandText = sql;
				using(IDataReader reader = command.ExecuteReader())
				{
					while(reader.Read())
					{
						object[] row = new object[columns.Length];
						reader.GetValues(row);
						rows.Add(row);
					}
				}
			}
			return rows;
		}

		/// <summary>The column as [table].[column], as SELECT, ORDER BY and filters write it.</summary>
		internal static string QualifiedColumnName(IFieldPersistenceInfo persistenceInfo)
		{
			return "[" + persistenceInfo.SourceObjectName + "].[" + persistenceInfo.SourceColumnName + "]";
		}

		private SqliteConnection OpenConnection()
		{
			if(_connection == null)
			{
				_connection = new SqliteConnection(_connectionString);
				_connection.Open();
			}
			return _connection;
		}

		private void CloseConnectionIfNotKeptOpen()
		{
			if(!_keepConnectionOpen)
			{
				CloseConnection();
			}
		}

		private void CloseConnection()
		{
			if(_connection != null)
			{
				_connection.Dispose();
				_connection = null;
			}
		}

		public void Dispose()
		{
			CloseConnection();
		}
	}
}
