using SD.LLBLGen.Pro.ORMSupportClasses;


namespace MelneRel.Elvolix.DAL.DatabaseSpecific
{
	/// <summary>Base class for stored procedures defined in the <i>Elvolix</i> database.</summary>
	public class RetrievalProcedures
	{
		/// <summary>CTor. Declared private to prevent instantiation.</summary>
		private RetrievalProcedures()
		{
		}
	}
}
