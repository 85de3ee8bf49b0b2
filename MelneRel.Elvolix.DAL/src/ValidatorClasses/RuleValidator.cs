///////////////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.5
// Code is generated on: 1/25/2012 9:47:25 AM
// Code is generated using templates: SD.TemplateBindings.SharedTemplates
// Templates vendor: Solutions Design.
//////////////////////////////////////////////////////////////
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using MelneRel.Elvolix.DAL.FactoryClasses;
using MelneRel.Elvolix.DAL.HelperClasses;
using MelneRel.Elvolix.DAL.RelationClasses;

namespace MelneRel.Elvolix.DAL.ValidatorClasses
{
	/// <summary>Validator class for entity RuleEntity. Used for custom validation in validator hooks</summary>
	[Serializable]
	public class RuleValidator : IValidator
	{
		/// <summary>Validates the specified field value.</summary>
		/// <param name="fieldIndex">Index of the field.</param>
		/// <param name="value">Value.</param>
		/// <returns>True if valid, otherwise false</returns>
		public virtual bool Validate(int fieldIndex, object value)
		{
			// No custom checks are made, so every field index and value, including null, is
			// accepted.
			bool toReturn = true;
			// Put any rule for a field index inside this method before the return, and return
			// false to reject the value.
			return toReturn;
		}

	}
}
