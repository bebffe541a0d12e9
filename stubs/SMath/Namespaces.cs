// Stand-in for SMath Studio's SDK: namespaces that the plug-in's files import without using a type
// of theirs. A namespace is seen through another assembly only by a type in it, so each holds one.
namespace SMath.Controls
{
	public static class Marker { }
}

namespace SMath.Controls.FunctionalBlocks
{
	public static class Marker { }
}
