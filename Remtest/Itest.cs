namespace Remtest
{
	/// <summary>
	/// A test plug-in: runs its test and tells whether it passed.
	/// </summary>
	public interface Itest
	{
		bool test();
	}
}
