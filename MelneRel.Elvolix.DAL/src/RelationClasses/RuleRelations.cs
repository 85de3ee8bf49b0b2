using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.ValidatorClasses;

namespace MelneRel.Elvolix.DAL.RelationClasses
{
	/// <summary>Implements the relations factory for the entity: Rule. </summary>
	public class RuleRelations
	{
		/// <summary>CTor</summary>
		public RuleRelations()
		{
		}

		/// <summary>Gets the relation between this element and the given subtype in this inheritance hierarchy. Will return null if not available</summary>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSubTypeRelation(string subTypeEntityName)
		{
			// Rule has no subtypes, so null is returned for every name.
			return null;
		}

		/// <summary>Gets the inheritance relation which is applicable for this element in this inheritance hierarchy. Will return null if not available</summary>
		/// <returns>SuperType relation if applicable, otherwise null</returns>
		public virtual SD.LLBLGen.Pro.ORMSupportClasses.IEntityRelation GetSuperTypeRelation()
		{
			// Rule has no supertype, and no relations to other entities are defined in this class.
			return null;
		}
	}
}
