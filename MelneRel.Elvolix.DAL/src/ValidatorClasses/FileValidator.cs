using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.RelationClasses;

namespace MelneRel.Elvolix.DAL.ValidatorClasses
{
	/// <summary>Validator class for entity FileEntity. Used for custom validation in validator hooks</summary>
	[Serializable]
	public class FileValidator : IValidator
	{
		/// <summary>Validates the specified field value.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="value">Value.</param>
		/// <returns>True if valid, otherwise false</returns>
		public virtual bool Validate(int fieldIndex, object value)
		{
			bool toReturn = true;
			return toReturn;
		}

	}
}
