// Replacement for the part of Boo's runtime that the Boo-compiled scripts call: op_Addition joins
// its two operands as text, so "stars" + 3 gives "stars3".
namespace Boo.Lang.Runtime {

	public static class RuntimeServices {

		public static string op_Addition (string lhs, object rhs) {
			return lhs + rhs;
		}
	}
}
