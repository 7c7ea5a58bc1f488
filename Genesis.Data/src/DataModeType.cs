/*
 * Marks how an inheritable entry relates to its parent's data.
 */
namespace Genesis {

	public enum DataModeType
	{
		Parent,
		Inherit,
		Override,
		Ignore
	}

}
