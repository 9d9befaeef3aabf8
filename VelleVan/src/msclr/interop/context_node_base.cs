namespace msclr.interop
{
	/// <summary>
	/// Base of the nodes that hold a native block for a marshal_context.
	/// </summary>
	internal abstract class context_node_base
	{
	}
}
