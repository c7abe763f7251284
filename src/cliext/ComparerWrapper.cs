using System.Collections;

namespace cliext
{

internal class ComparerWrapper
{
	/// <summary>
	/// The constructor does no null check, so a null comparer is kept.
	/// </summary>
	internal IComparer _Mycomp;

	public ComparerWrapper(IComparer _Comp)
	{
		_Mycomp = _Comp;
	}
}
}
