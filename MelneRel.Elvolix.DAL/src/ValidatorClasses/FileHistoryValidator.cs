using System;
using SD.LLBLGen.Pro.ORMSupportClasses;

using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses; 
using MelneRel.Elvolix.DAL.HelperClasses;

namespace MelneRel.Elvolix.DAL.ValidatorClasses
{
	/// <summary>Validator class for FileHistory. Contains all logic to validate if all conditions are met in order persist the data succesfully</summary>
	[Serializable()]
	public class FileHistoryValidator : SD.LLBLGen.Pro.ORMSupportClasses.IValidator
	{
		/// <summary>CTor</summary>
		public FileHistoryValidator()
		{
		}

		/// <summary>Performs the validation for a field value, but only a single field, not a check for optional fields. 
		/// Implements custom validation logic of a field.</summary>
		/// <param name="fieldIndex">Fieldindex for the field which is to be checked</param>
		/// <param name="value">Value which is to be filled in the field in question.</param>
		/// <returns>True if it succeeded, false otherwise.</returns>
		public virtual bool Validate(int fieldIndex, object value)
		{
			// Accepts every value for every field index, so this validator never blocks a
			// FileHistory field from being set. Per-field checks belong before this return, keyed
			// on fieldIndex.
			return true;
		}
	}
}
