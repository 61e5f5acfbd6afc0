// Stand-in for UnityScript's dynamic array, handed on to System.Collections.ArrayList.
namespace UnityScript.Lang
{
	public class Array : System.Collections.ArrayList
	{
	}
}
