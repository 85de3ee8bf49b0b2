using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.FactoryClasses;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace MelneRel.Elvolix.DAL.HelperClasses
{
	/// <summary>Singleton implementation of the InheritanceInfoProvider. Acts as the single source for inheritance information in the project.</summary>
	public sealed class InheritanceInfoProviderSingleton
	{
		#region Class Member Declarations
		/// <summary>
		/// Assigned once in the static constructor and never replaced, so every caller of
		/// GetInstance gets the same provider object.
		/// </summary>
		private static readonly IInheritanceInfoProvider _providerInstance;
		#endregion

		/// <summary>CTor</summary>
		private InheritanceInfoProviderSingleton()
		{
		}

		/// <summary>CCtor</summary>
		static InheritanceInfoProviderSingleton()
		{
			// A static constructor runs before any static member is first used, so GetInstance
			// never returns an unassigned field.
			_providerInstance = new InheritanceInfoProviderCore();
		}

		/// <summary>Retrieves the IInheritanceInfoProvider implementation stored in this singleton.</summary>
		/// <returns>The IInheritanceInfoProvider implementation stored in this singleton.</returns>
		public static IInheritanceInfoProvider GetInstance()
		{
			return _providerInstance;
		}
	}

	/// <summary>Actual implementation class for the InheritanceInfoProviderSingleton.</summary>
	internal class InheritanceInfoProviderCore : InheritanceInfoProviderBase
	{
		#region Class Constructor
		/// <summary> CTor </summary>
		internal InheritanceInfoProviderCore()
		{
			Init();
		}
		#endregion
		
		/// <summary> Inits all inheritance info static information </summary>
		private void Init()
		{
			// The hierarchy store is built in the constructor, so it is ready before any query
			// such as CheckIfIsSubTypeOf reaches this single instance.
			BuildHierarchyInfoStore();
		}

		/// <summary>Returns a new EntityFields object of the Entity specified.</summary>
		/// <param name="entityName">Name of the entity to return the EntityFields object for.</param>
		/// <returns>A new init'ed EntityFields instance for the Entity specified.</returns>
		public override IEntityFieldCore[] GetEntityFields(string entityName)
		{
			return EntityFieldsFactory.CreateFields(entityName);
		}
	}

}
