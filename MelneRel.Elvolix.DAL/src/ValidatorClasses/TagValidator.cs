using System;
using System.Xml.XPath;
using MelneRel.Elvolix.DAL;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.RelationClasses;
using MelneRel.Elvolix.DAL.ValidatorClasses;
using MelneRel.Elvolix.DAL.EntityClasses;

namespace MelneRel.Elvolix.DAL.ValidatorClasses
{
	/// <summary>Validator implementation for the TagEntity</summary>
	[Serializable]
	public class TagValidator : SD.LLBLGen.Pro.ORMSupportClasses.IValidator
	{ 
		/// <summary>CTor</summary>
		public TagValidator()
		{
		}

		/// <summary>Validates the value for the field with the given index. Every value is accepted.</summary>
		/// <param name="fieldIndex">Field index to validate.</param> 
        /// <param name="value">Field value to validate. This value is not the value contained inside the field, but is the value
        /// for that field (so you can do an early check before you actually set the value to the entity field)</param>
		/// <returns>Always true.</returns>
		public virtual bool Validate(int fieldIndex, object value)
		{
			// No field value is ever rejected, so any checks on tag values must happen before they
			// reach this class.
			return true;
		}
	}
}
